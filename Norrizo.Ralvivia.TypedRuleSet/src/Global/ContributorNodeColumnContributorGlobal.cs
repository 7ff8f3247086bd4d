/*
 * Bridges node-set events on a typed rule set's ContributorNodeColumnContributor entries to
 * handlers typed on ContributorNodeColumnContributor. Each event's accessors wrap the supplied
 * handler in an _EventConvertor and attach or detach its Perform method on the matching event of
 * typedRuleSet.Structure. When the node set raises the event, Perform casts the node to a
 * LinkNode, wraps it, and calls the handler with that wrapper and an EventContextArgs. Unlike the
 * combo-box counterpart, this class caches no named instances; the rule set reference is its only
 * state.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  using nss = Norrizo.Ralvivia.WritableNodeSet;

  public class ContributorNodeColumnContributorGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Set once in the constructor and copied into every convertor, so that each wrapper built in
    /// Perform belongs to this rule set.
    /// </summary>
    TypedRuleSet typedRuleSet;
    public ContributorNodeColumnContributorGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shapes typed on ContributorNodeColumnContributor. The new modifier hides same-named
    /// delegate types of __TypedRuleSetGlobal, so callers holding the base type see those and not
    /// these.
    /// </summary>
    new public delegate void EventDelegate(ContributorNodeColumnContributor contributorNodeColumnContributor, EventContextArgs advancedDetails);
    new public delegate void EventWithParametersDelegate(ContributorNodeColumnContributor contributorNodeColumnContributor, string[] parameters, EventContextArgs advancedDetails);

    #region event handlers
    /// <summary>
    /// Each add subscribes the Perform of a fresh convertor around value. Each remove builds
    /// another convertor around value and unsubscribes its Perform.
    /// </summary>
    new public event ContributorNodeColumnContributorGlobal.EventDelegate BeforeChange {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate BeforeDelete {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// AlternativeNodeLabel events bind to their own structure member,
    /// ContributorNodeColumnContributor__AlternativeNodeLabel, so they fire for that field and not
    /// through the whole-entry change events.
    /// </summary>
    new public event ContributorNodeColumnContributorGlobal.EventDelegate BeforeUpdateAlternativeNodeLabel {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// WrappingWayVertex events likewise go through
    /// ContributorNodeColumnContributor__WrappingWayVertex, using its BeforeChange, OnChange and
    /// JustAfterChange.
    /// </summary>
    new public event ContributorNodeColumnContributorGlobal.EventDelegate BeforeUpdateWrappingWayVertex {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate AfterChange {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate AfterInsert {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate AfterDelete {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The After events for a field map to that member's OnChange, mirroring BeforeChange in the
    /// Before event.
    /// </summary>
    new public event ContributorNodeColumnContributorGlobal.EventDelegate AfterUpdateAlternativeNodeLabel {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate AfterUpdateWrappingWayVertex {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// The JustAfter events bind to the structure's JustAfter* members, which are separate events
    /// from the After* ones above.
    /// </summary>
    new public event ContributorNodeColumnContributorGlobal.EventDelegate JustAfterChange {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate JustAfterInsert {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate JustAfterDelete {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate JustAfterUpdateAlternativeNodeLabel {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__AlternativeNodeLabel.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    new public event ContributorNodeColumnContributorGlobal.EventDelegate JustAfterUpdateWrappingWayVertex {
      add { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
      remove { typedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
    }
    /// <summary>
    /// Adapter that holds the rule set and the typed handler, so that Perform matches the node
    /// set's (Node, NodeSetEventArgs) event signature.
    /// </summary>
    struct _EventConvertor {
      TypedRuleSet typedRuleSet;
      ContributorNodeColumnContributorGlobal.EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, ContributorNodeColumnContributorGlobal.EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(nss::Node updatedNode, nss::NodeSetEventArgs args) {
        // Here the node is cast to LinkNode, where the combo-box global uses TreeNode; any other
        // node kind throws InvalidCastException. A new wrapper and a new context are created on
        // each raise.
        function(ContributorNodeColumnContributor.New(typedRuleSet,(nss::LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    /// <summary>
    /// Variant for handlers that also take the event's string parameters.
    /// </summary>
    struct _EventWithParametersConvertor {
      TypedRuleSet typedRuleSet;
      ContributorNodeColumnContributorGlobal.EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, ContributorNodeColumnContributorGlobal.EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(nss::Node updatedNode, nss::NodeSetEventArgs args) {
        // args.Parameters is handed over unchanged, between the typed entry and the context.
        function(ContributorNodeColumnContributor.New(typedRuleSet, (nss::LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
    #endregion
  }
}
