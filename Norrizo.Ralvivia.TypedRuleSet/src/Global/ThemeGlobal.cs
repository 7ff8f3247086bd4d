/*
 * Re-exposes the rule set's Theme notifications so that handlers get typed objects instead of raw
 * nodes. Every accessor goes through the stored rule set's Structure to either an event on Theme
 * itself or an event on one per-attribute Theme__ structure. It subscribes or unsubscribes the
 * Perform method of a convertor struct built on the spot from the rule set and the caller's
 * handler. When the node set raises the event, Perform turns the node into a Theme through
 * Theme.New and the raw arguments into an EventContextArgs, then calls the handler. Only the
 * ApplyToAll pairs also pass on the arguments' Parameters array. The rule set reference is the
 * only shared state, and the constructor sets it before any accessor can run.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Keeps no handler list of its own, because every event is a custom add/remove pair that
  /// forwards to the node set. The subscriptions therefore live in the Structure objects. The
  /// registered wrappers hold the rule set and the handler but no reference back to this
  /// ThemeGlobal instance.
  /// </summary>
  public class ThemeGlobal : __TypedRuleSetGlobal
  {

    /// <summary>
    /// Handler shape for the plain events. The raised node arrives already passed through
    /// Theme.New, and the node-set arguments arrive inside an EventContextArgs that also carries
    /// the rule set.
    /// </summary>
    public delegate void EventDelegate(Theme theme, EventContextArgs advancedDetails);
    /// <summary>
    /// Handler shape for the ApplyToAll and ApplyToAllNotDefined events. The parameters array is
    /// the raised arguments' Parameters, handed over as-is with no check on null or length.
    /// </summary>
    public delegate void EventWithParametersDelegate(Theme theme, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Whole-theme change, bound to BeforeChange on the Theme structure. Turning the struct's
    /// Perform into a delegate boxes a copy of the convertor, so each add registers its own
    /// separate wrapper object.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeChange
    {
      // The handler in value is stored without a null check, so it must be non-null. With a null
      // handler the wrapper would still be subscribed and would invoke a null delegate each time
      // the event fires.
      add
      {
       typedRuleSet.Structure.Theme.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      // Builds a new convertor from the same rule set and handler and unsubscribes its Perform.
      // This class keeps no reference to the wrapper that add created.
      remove
      {
        typedRuleSet.Structure.Theme.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to BeforeDelete on the Theme structure. The handler receives the node named in the
    /// raised event, converted with Theme.New.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeDelete
    {
      add
      {
       typedRuleSet.Structure.Theme.BeforeDelete += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.BeforeDelete -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Name has no Theme__ structure of its own. A rename is reported as a key change on Theme, so
    /// this event binds to BeforeKeyChange. The After and JustAfter name events follow the same
    /// mapping with OnKeyChange and JustAfterKeyChange.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateName
    {
      add
      {
        typedRuleSet.Structure.Theme.BeforeKeyChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.BeforeKeyChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// From here to BeforeUpdateApplyToAllNotDefined, each event binds to BeforeChange on one
    /// attribute structure named Theme__ plus the attribute. Whatever node that structure raises is
    /// handed to Theme.New as it is and reaches the handler as a Theme.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateRank
    {
      add
      {
       typedRuleSet.Structure.Theme__Rank.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__Rank.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Add and remove must name the same structure, here Theme__WindowTitle. If they named
    /// different ones, removing would target an event the handler was never added to, and the
    /// handler would stay subscribed.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateWindowTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowTitle.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowTitle.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Only the structure property differs from the neighbouring events. A new attribute event is
    /// therefore made by copying a pair and changing that single name in both accessors.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateTabPageTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__TabPageTitle.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TabPageTitle.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Uses _EventConvertor, so the handler receives only the Theme and the context. Only the
    /// ApplyToAll pairs forward Parameters; this event and the other attribute events drop them.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontSize.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontSize.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Listens only to Theme__GridBackgroundImage. The image layout has its own structure, and a
    /// change raised there reaches BeforeUpdateGridBackgroundImageLayout, not this event.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateGridBackgroundImage
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImage.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImage.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// The PropertyGrid attributes are bound to structures separate from their TreeView namesakes.
    /// A handler added here is not called for changes raised on Theme__TreeViewFontSize.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontSize.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontSize.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to BeforeChange on Theme__WindowIcon, with the same wrapping as every other attribute
    /// event.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateWindowIcon
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowIcon.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowIcon.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewIconSize.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewIconSize.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontFamily.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontFamily.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewBackgroundColor.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewBackgroundColor.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Foreground colour and font style are separate structures, both for the TreeView attributes
    /// and for the PropertyGrid ones. Each of them needs its own subscription.
    /// </summary>
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdateTreeViewDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdateGridBackgroundImageLayout
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImageLayout.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImageLayout.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridIconSize.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridIconSize.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontFamily.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontFamily.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate BeforeUpdatePropertyGridDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.BeforeChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.BeforeChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// One of the two Before events that use _EventWithParametersConvertor. A handler with the
    /// EventWithParametersDelegate signature gets args.Parameters as its second argument, between
    /// the Theme and the context.
    /// </summary>
    public event ThemeGlobal.EventWithParametersDelegate BeforeUpdateApplyToAll
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAll.BeforeChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAll.BeforeChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to a structure separate from ApplyToAll, so a subscriber to one of the two is not
    /// called for the other.
    /// </summary>
    public event ThemeGlobal.EventWithParametersDelegate BeforeUpdateApplyToAllNotDefined
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAllNotDefined.BeforeChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAllNotDefined.BeforeChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }

    /// <summary>
    /// In the After phase the whole-theme events bind to AfterChange, AfterInsert and AfterDelete
    /// on the Theme structure. The attribute events bind to OnChange on their structures, so not
    /// every After-named event reads an After-named source.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterChange
    {
      add
      {
       typedRuleSet.Structure.Theme.AfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.AfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Insert appears only in the After and JustAfter phases. No Before counterpart is forwarded by
    /// this class.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterInsert
    {
      add
      {
       typedRuleSet.Structure.Theme.AfterInsert += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.AfterInsert -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to AfterDelete on the Theme structure, as the delete counterpart of BeforeDelete.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterDelete
    {
      add
      {
       typedRuleSet.Structure.Theme.AfterDelete += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.AfterDelete -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Maps to OnKeyChange on Theme, which is the key-change counterpart of the OnChange used by
    /// the attribute events below.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterUpdateName
    {
      add
      {
        typedRuleSet.Structure.Theme.OnKeyChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.OnKeyChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// From here to AfterUpdateApplyToAllNotDefined, each event subscribes to OnChange on its
    /// attribute structure. Handlers added here and to the Before event of the same attribute
    /// therefore sit on two different source events.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterUpdateRank
    {
      add
      {
       typedRuleSet.Structure.Theme__Rank.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__Rank.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateWindowTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowTitle.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowTitle.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTabPageTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__TabPageTitle.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TabPageTitle.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontSize.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontSize.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateGridBackgroundImage
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImage.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImage.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontSize.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontSize.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to OnChange on Theme__WindowIcon. Removal has to use the same structure and OnChange,
    /// not AfterChange.
    /// </summary>
    public event ThemeGlobal.EventDelegate AfterUpdateWindowIcon
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowIcon.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowIcon.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewIconSize.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewIconSize.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontFamily.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontFamily.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewBackgroundColor.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewBackgroundColor.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateTreeViewDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdateGridBackgroundImageLayout
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImageLayout.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImageLayout.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridIconSize.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridIconSize.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontFamily.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontFamily.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate AfterUpdatePropertyGridDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.OnChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.OnChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Uses the parameters convertor, so the handler again receives the raised Parameters array
    /// along with the Theme and the context.
    /// </summary>
    public event ThemeGlobal.EventWithParametersDelegate AfterUpdateApplyToAll
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAll.OnChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAll.OnChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to OnChange on Theme__ApplyToAllNotDefined, separate from the ApplyToAll subscription
    /// above.
    /// </summary>
    public event ThemeGlobal.EventWithParametersDelegate AfterUpdateApplyToAllNotDefined
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAllNotDefined.OnChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAllNotDefined.OnChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }

    /// <summary>
    /// The JustAfter phase maps name for name onto the JustAfter sources, on Theme for change,
    /// insert, delete and key change, and on each attribute structure for the rest.
    /// </summary>
    public event ThemeGlobal.EventDelegate JustAfterChange
    {
      add
      {
       typedRuleSet.Structure.Theme.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterInsert
    {
      add
      {
       typedRuleSet.Structure.Theme.JustAfterInsert += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.JustAfterInsert -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterDelete
    {
      add
      {
       typedRuleSet.Structure.Theme.JustAfterDelete += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.JustAfterDelete -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// Bound to JustAfterKeyChange on Theme, following the same rename-as-key-change mapping as the
    /// Before and After name events.
    /// </summary>
    public event ThemeGlobal.EventDelegate JustAfterUpdateName
    {
      add
      {
        typedRuleSet.Structure.Theme.JustAfterKeyChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme.JustAfterKeyChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// From here to the end of the events, each attribute event subscribes to JustAfterChange on
    /// its Theme__ structure.
    /// </summary>
    public event ThemeGlobal.EventDelegate JustAfterUpdateRank
    {
      add
      {
       typedRuleSet.Structure.Theme__Rank.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__Rank.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateWindowTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowTitle.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowTitle.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTabPageTitle
    {
      add
      {
       typedRuleSet.Structure.Theme__TabPageTitle.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TabPageTitle.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontSize.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontSize.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateGridBackgroundImage
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImage.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImage.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridFontSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontSize.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontSize.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateWindowIcon
    {
      add
      {
       typedRuleSet.Structure.Theme__WindowIcon.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__WindowIcon.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewIconSize.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewIconSize.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewFontFamily.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewFontFamily.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewBackgroundColor.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewBackgroundColor.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateTreeViewDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdateGridBackgroundImageLayout
    {
      add
      {
       typedRuleSet.Structure.Theme__GridBackgroundImageLayout.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__GridBackgroundImageLayout.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridIconSize
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridIconSize.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridIconSize.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridFontFamily
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridFontFamily.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridFontFamily.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridBackgroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridBackgroundColor.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridDefaultForegroundColor
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventDelegate JustAfterUpdatePropertyGridDefaultFontStyle
    {
      add
      {
       typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.JustAfterChange += (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle.JustAfterChange -= (new ThemeGlobal._EventConvertor(typedRuleSet, value)).Perform;
      }
    }
    /// <summary>
    /// The parameters variant again, so the handler also receives args.Parameters from
    /// JustAfterChange on Theme__ApplyToAll.
    /// </summary>
    public event ThemeGlobal.EventWithParametersDelegate JustAfterUpdateApplyToAll
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAll.JustAfterChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAll.JustAfterChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }
    public event ThemeGlobal.EventWithParametersDelegate JustAfterUpdateApplyToAllNotDefined
    {
      add
      {
       typedRuleSet.Structure.Theme__ApplyToAllNotDefined.JustAfterChange += (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
      remove
      {
        typedRuleSet.Structure.Theme__ApplyToAllNotDefined.JustAfterChange -= (new ThemeGlobal._EventWithParametersConvertor(typedRuleSet, value)).Perform;
      }
    }

    /// <summary>
    /// Stores the rule set that every accessor reads and every convertor copies. A null argument is
    /// accepted here, but every later add or remove would then throw NullReferenceException when
    /// reading Structure.
    /// </summary>
    public ThemeGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Assigned only in the constructor. Each convertor takes its own copy of the reference at add
    /// time, and Perform uses that copy rather than this field.
    /// </summary>
    private TypedRuleSet typedRuleSet;
   /// <summary>
   /// Adapts a node-set handler taking (Node, NodeSetEventArgs) to EventDelegate. Because it is a
   /// struct, the delegate built from Perform boxes a copy, and Perform reads the fields stored in
   /// that box.
   /// </summary>
   private struct _EventConvertor
   {
     /// <summary>
     /// Captures the rule set and the handler. In this class every instance is created through this
     /// constructor.
     /// </summary>
     public _EventConvertor(TypedRuleSet typedRuleSet, ThemeGlobal.EventDelegate function)
     {
       this.typedRuleSet = typedRuleSet;
       this.function = function;
     }

     /// <summary>
     /// A default-initialised instance would leave both fields null. Perform on such an instance
     /// would then fail, which is why instances are only created through the constructor.
     /// </summary>
     private TypedRuleSet typedRuleSet;
     private ThemeGlobal.EventDelegate function;
     /// <summary>
     /// For example, when Theme__Rank raises OnChange with node n and arguments a, this calls
     /// handler(Theme.New(rs, (TreeNode)n), new EventContextArgs(a, rs)). Theme.New and the
     /// EventContextArgs constructor run on every firing.
     /// </summary>
     public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
     {
       // The detour through object lets the cast compile whatever the static relation between Node
       // and TreeNode. At run time it throws InvalidCastException, before the handler runs, if the
       // node is not a TreeNode.
       function(Theme.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), new EventContextArgs(args, typedRuleSet));
     }
    }
   /// <summary>
   /// Same adapter as _EventConvertor for EventWithParametersDelegate. It is used only by the six
   /// ApplyToAll and ApplyToAllNotDefined events.
   /// </summary>
   private struct _EventWithParametersConvertor
   {
     public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ThemeGlobal.EventWithParametersDelegate function)
     {
       this.typedRuleSet = typedRuleSet;
       this.function = function;
     }

     /// <summary>
     /// Set once by the constructor, and Perform reads these fields from the boxed copy the
     /// delegate holds.
     /// </summary>
     private TypedRuleSet typedRuleSet;
     private ThemeGlobal.EventWithParametersDelegate function;
     /// <summary>
     /// Receives the same (Node, NodeSetEventArgs) pair as the plain adapter. It differs only in
     /// forwarding the arguments' Parameters.
     /// </summary>
     public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
     {
       // Argument order is Theme, then Parameters, then context, which matches
       // EventWithParametersDelegate. The node cast behaves as in _EventConvertor and throws
       // InvalidCastException if the node is not a TreeNode.
       function(Theme.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)(object)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
     }
    }
  }
}
