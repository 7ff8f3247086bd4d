/*
 * Exposes typed subscription points for changes to contribution links and decimal fields, layered
 * over the untyped events of the writable node set. Each public event has no storage of its own:
 * its add and remove accessors reach the shared structure through the stored rule set, select
 * either the whole kind or a single property of it, and attach or detach a handler there. The
 * handler is the Perform method of a small convertor struct that keeps the rule set and the
 * caller's delegate. When the node set fires, Perform turns the raw node into the typed wrapper
 * and the raw event args into context args before calling the caller's delegate.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
    public partial class ContributionLinkGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Every accessor below reads the structure through this reference at subscribe time.
		/// Nothing else is cached, so a handler is always attached to whatever kind or property the
		/// structure returns at that moment.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// The rule set is stored unchecked. A null argument only fails later, when the first add
		/// or remove accessor dereferences its Structure.
		/// </summary>
		public ContributionLinkGlobal (TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Whole-kind event raised before any change to a contribution link. The caller's delegate
		/// is wrapped in a new convertor, and the convertor's Perform is attached to the kind's
		/// BeforeChange event as a BeforeNodeActionDelegate.
		/// </summary>
		public event EventDelegate		BeforeChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		BeforeDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.BeforeDelete	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.BeforeDelete	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Unlike the kind-level events, this one is scoped to a single property. It hooks the
		/// BeforeChange event of the NodeTextStyle property, so it fires only for updates to that
		/// property.
		/// </summary>
		public event EventDelegate		BeforeUpdateNodeTextStyle
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		BeforeUpdateNodeTextAlignment
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Kind-level after-event. It shares the Perform signature with the before variant but is
		/// wrapped as an AfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate		AfterChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterInsert
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterInsert	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterInsert	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterDelete	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.AfterDelete	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// The after-update events for properties attach to the property's OnChange event rather
		/// than to an AfterChange event. The kind-level AfterChange event is reached through the
		/// Kind cast instead.
		/// </summary>
		public event EventDelegate		AfterUpdateNodeTextStyle
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.OnChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.OnChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterUpdateNodeTextAlignment
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.OnChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.OnChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Third tier of notification, wrapped as a JustAfterNodeActionDelegate and attached to the
		/// kind's JustAfterChange event. The same convertor serves all three tiers, so handlers
		/// receive the same typed arguments whichever tier fires.
		/// </summary>
		public event EventDelegate		JustAfterChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterInsert
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterInsert	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterInsert	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterDelete	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.ContributionLink)	.JustAfterDelete	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// JustAfterChange of the NodeTextStyle property. It follows the same scoping as the before
		/// and after style events, but uses the just-after tier.
		/// </summary>
		public event EventDelegate		JustAfterUpdateNodeTextStyle
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextStyle)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterUpdateNodeTextAlignment
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.ContributionLink__NodeTextAlignment)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Signature that every public event of this class expects. The node arrives already
		/// wrapped as a ContributionLink, and the raw event args arrive wrapped together with the
		/// rule set.
		/// </summary>
		public delegate void EventDelegate (ContributionLink contributionLink, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Variant that also passes a string array. Its convertor fills that array from the event
		/// args' Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate (ContributionLink contributionLink, string[] parameters, EventContextArgs advancedDetails);
    }
    
    public partial class DecimalFieldGlobal : __TypedRuleSetGlobal
    {
		/// <summary>
		/// Same role as in the contribution link class: the source of the Structure that every
		/// DecimalField accessor resolves its kind or property from.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public DecimalFieldGlobal (TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Whole-kind before-change event for decimal fields. It wraps the delegate exactly as the
		/// contribution link events do, but targets the DecimalField kind.
		/// </summary>
		public event EventDelegate		BeforeChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		BeforeDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.BeforeDelete	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.BeforeDelete	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Property-scoped before event on MinValue. MaxValue and Format below follow the same
		/// pattern, each on its own property object, so one subscription never sees updates to the
		/// other two properties.
		/// </summary>
		public event EventDelegate		BeforeUpdateMinValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		BeforeUpdateMaxValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		BeforeUpdateFormat
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.BeforeChange	+= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.BeforeChange	-= new BeforeNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterInsert
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterInsert	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterInsert	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterDelete	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.AfterDelete	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// After-update events for the three properties hook each property's OnChange event,
		/// mirroring the contribution link class.
		/// </summary>
		public event EventDelegate		AfterUpdateMinValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.OnChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.OnChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterUpdateMaxValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.OnChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.OnChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		AfterUpdateFormat
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.OnChange	+= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.OnChange	-= new AfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Just-after tier for the whole DecimalField kind. It is attached as a
		/// JustAfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate		JustAfterChange
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterInsert
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterInsert	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterInsert	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterDelete
		{
			add		{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterDelete	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((WritableNodeSet.Kind)typedRuleSet.Structure.DecimalField)	.JustAfterDelete	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Just-after tier scoped to MinValue. The MaxValue and Format events below repeat it for
		/// their own properties.
		/// </summary>
		public event EventDelegate		JustAfterUpdateMinValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MinValue)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterUpdateMaxValue
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__MaxValue)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		public event EventDelegate		JustAfterUpdateFormat
		{
			add		{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.JustAfterChange	+= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
			remove	{	((Norrizo.Ralvivia.WritableNodeSet.Property)typedRuleSet.Structure.DecimalField__Format)	.JustAfterChange	-= new JustAfterNodeActionDelegate	(new _EventConvertor (typedRuleSet, value).Perform);	}
		}
		
		/// <summary>
		/// Handler shape for the DecimalField events. It receives the node wrapped by
		/// DecimalField.New instead of the raw node.
		/// </summary>
		public delegate void EventDelegate (DecimalField decimalField, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Handler shape that also takes the string array read from the event args' Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate (DecimalField decimalField, string[] parameters, EventContextArgs advancedDetails);
    }
    

	partial class ContributionLinkGlobal
	{
		/// <summary>
		/// Adapter from the node set's untyped callback to this class's typed delegate. Each
		/// accessor call creates a fresh struct that holds the rule set and the caller's delegate.
		/// Binding Perform into a node-set delegate keeps that copy reachable for as long as the
		/// subscription lasts.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Receives the raw node and args from the node set and forwards them as typed values
			/// to the stored delegate.
			/// </summary>
			public void Perform (Node updatedNode, NodeSetEventArgs args)
			{
				// The node is cast to LinkNode before ContributionLink.New wraps it. If the event
				// delivers a node of any other type, the cast throws InvalidCastException and the
				// caller's delegate is never invoked. A null stored delegate would throw when
				// Invoke is called.
				function.Invoke (ContributionLink.New (typedRuleSet, (LinkNode) updatedNode), new EventContextArgs (args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Counterpart of the convertor above for delegates that also take parameters. It has the
		/// same fields and the same wrapping steps.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform (Node updatedNode, NodeSetEventArgs args)
			{
				// Same conversion as the plain convertor, with args.Parameters passed through
				// unchanged as the middle argument, ahead of the context args.
				function.Invoke (ContributionLink.New (typedRuleSet, (LinkNode) updatedNode), args.Parameters, new EventContextArgs (args, typedRuleSet));
			}
		}
	}
	
	partial class DecimalFieldGlobal
	{
		/// <summary>
		/// DecimalField version of the adapter. It differs from the contribution link one only in
		/// the wrapper factory and the node type it casts to.
		/// </summary>
		private struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			
			public _EventConvertor (TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform (Node updatedNode, NodeSetEventArgs args)
			{
				// DecimalField nodes are cast to TreeNode, whereas contribution links are cast to
				// LinkNode. A node of another type throws InvalidCastException here, before the
				// handler runs.
				function.Invoke (DecimalField.New (typedRuleSet, (TreeNode) updatedNode), new EventContextArgs (args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Parameterised adapter for DecimalField. It forwards the event args' Parameters alongside
		/// the wrapped node.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor (TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform (Node updatedNode, NodeSetEventArgs args)
			{
				// The order matches EventWithParametersDelegate: the wrapped TreeNode first, then
				// the raw Parameters array, then the new context args built from the same event
				// args and rule set.
				function.Invoke (DecimalField.New (typedRuleSet, (TreeNode) updatedNode), args.Parameters, new EventContextArgs (args, typedRuleSet));
			}
		}
	}
}
