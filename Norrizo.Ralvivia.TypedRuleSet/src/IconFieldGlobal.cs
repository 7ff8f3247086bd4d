/*
 * Exposes the change notifications of icon field nodes as events whose handlers receive an
 * IconField. Most events attach to typedRuleSet.Structure.IconField. The three UseAsNodeIcon
 * events, one per phase, attach instead to typedRuleSet.Structure.IconField__UseAsNodeIcon. Every
 * add wraps the handler in an _EventConvertor, whose Perform casts the raised node to TreeNode,
 * makes an IconField with IconField.New, and calls the handler with an EventContextArgs that pairs
 * the NodeSetEventArgs with the rule set. Remove builds a new convertor from the same rule set and
 * handler and detaches it from the same structure event.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

using Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.TypedRuleSet
{
  namespace Global
  {
    /// <summary>
    /// Keeps only the rule set, and typedRuleSet.Structure is read afresh inside every accessor.
    /// </summary>
    public class IconFieldGlobal : __TypedRuleSetGlobal
    {
      /// <summary>
      /// What a handler receives: the IconField for the affected node, then the context built from
      /// the event args and the rule set.
      /// </summary>
      public delegate void EventDelegate(IconField iconField, EventContextArgs advancedDetails);
      /// <summary>
      /// Variant handler shape that also receives the event's Parameters array between the field
      /// and the context.
      /// </summary>
      public delegate void EventWithParametersDelegate(IconField iconField, string[] parameters, EventContextArgs advancedDetails);

      /// <summary>
      /// Given to every convertor so that IconField.New and EventContextArgs share this rule set.
      /// </summary>
      private TypedRuleSet typedRuleSet;

      public IconFieldGlobal(TypedRuleSet typedRuleSet)
      {
        this.typedRuleSet = typedRuleSet;
      }
      /// <summary>
      /// Before-phase events on the icon field node use BeforeNodeActionDelegate.
      /// </summary>
      public event EventDelegate BeforeChange
      {
        add { typedRuleSet.Structure.IconField.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate BeforeDelete
      {
        add { typedRuleSet.Structure.IconField.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// Hooks BeforeChange on IconField__UseAsNodeIcon, not on IconField, so it fires for changes
      /// to that entry and not for other changes to the icon field. Handlers still receive an
      /// IconField because Perform is the same.
      /// </summary>
      public event EventDelegate BeforeUpdateUseAsNodeIcon
      {
        add { typedRuleSet.Structure.IconField__UseAsNodeIcon.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField__UseAsNodeIcon.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// After-phase events on the icon field node use AfterNodeActionDelegate.
      /// </summary>
      public event EventDelegate AfterChange
      {
        add { typedRuleSet.Structure.IconField.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterInsert
      {
        add { typedRuleSet.Structure.IconField.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate AfterDelete
      {
        add { typedRuleSet.Structure.IconField.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// The after-phase UseAsNodeIcon event hooks OnChange on IconField__UseAsNodeIcon, not
      /// AfterChange. That event still takes an AfterNodeActionDelegate, so the same Perform fits.
      /// </summary>
      public event EventDelegate AfterUpdateUseAsNodeIcon
      {
        add { typedRuleSet.Structure.IconField__UseAsNodeIcon.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField__UseAsNodeIcon.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// Just-after-phase events on the icon field node use JustAfterNodeActionDelegate.
      /// </summary>
      public event EventDelegate JustAfterChange
      {
        add { typedRuleSet.Structure.IconField.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterInsert
      {
        add { typedRuleSet.Structure.IconField.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      public event EventDelegate JustAfterDelete
      {
        add { typedRuleSet.Structure.IconField.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }
      /// <summary>
      /// Hooks JustAfterChange on IconField__UseAsNodeIcon, completing the Before, After and
      /// JustAfter set for that entry.
      /// </summary>
      public event EventDelegate JustAfterUpdateUseAsNodeIcon
      {
        add { typedRuleSet.Structure.IconField__UseAsNodeIcon.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
        remove { typedRuleSet.Structure.IconField__UseAsNodeIcon.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
      }

      /// <summary>
      /// Holds the rule set and handler for Perform. Creating a delegate from this struct's
      /// instance method boxes a copy, and that copy lives as long as the subscription.
      /// </summary>
      private struct _EventConvertor
      {
        private TypedRuleSet typedRuleSet;
        private EventDelegate function;

        public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
        {
          this.typedRuleSet = typedRuleSet;
          this.function = function;
        }

        /// <summary>
        /// The node is cast to TreeNode here. Any other Node type throws InvalidCastException
        /// before the handler runs. A new IconField and EventContextArgs are built on every raise.
        /// </summary>
        public void Perform(Node updatedNode, NodeSetEventArgs args)
        {
          function(IconField.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
        }
      }

      /// <summary>
      /// Parameter-carrying form of _EventConvertor for EventWithParametersDelegate handlers.
      /// </summary>
      private struct _EventWithParametersConvertor
      {
        private TypedRuleSet typedRuleSet;
        private EventWithParametersDelegate function;

        public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
        {
          this.typedRuleSet = typedRuleSet;
          this.function = function;
        }

        public void Perform(Node updatedNode, NodeSetEventArgs args)
        {
          // Same TreeNode cast and construction as _EventConvertor, with args.Parameters passed as
          // the middle argument.
          function(IconField.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
        }
      }
    }
  } // namespace Global

}
