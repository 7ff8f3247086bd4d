using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	#region ApplyingOfInheritance_MandatoryOnlyGlobal
	/// <summary>
	/// Typed access to the global value of ApplyingOfInheritance_MandatoryOnly; every event here
	/// forwards to the matching event on the rule-set structure node.
	/// </summary>
	public class ApplyingOfInheritance_MandatoryOnlyGlobal : __TypedRuleSetGlobal
	{
		#region Constructor
		// implementation variable's declarations
		TypedRuleSet typedRuleSet;

		public ApplyingOfInheritance_MandatoryOnlyGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		#endregion

		#region BeforeChange events
		/// <summary>
		/// Handlers receive a typed wrapper built fresh for each notification, so reference
		/// identity between two calls cannot be relied on.
		/// </summary>
		public delegate void EventDelegate(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly, EventContextArgs advancedDetails);

		public delegate void EventWithParametersDelegate(ApplyingOfInheritance_MandatoryOnly applyingOfInheritance_MandatoryOnly, string[] parameters, EventContextArgs advancedDetails);

		// Note: using a struct here, to avoid loosing an enclosing reference on this.
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// The cast assumes the structure only raises these events for LinkNode instances;
				// any other node type throws InvalidCastException here.
				function((@ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, (LinkNode)updatedNode)), new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Same adaptor as _EventConvertor, but it also passes the raw parameters from the event
		/// args through to the handler.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(WritableNodeSet.Node updatedNode, NodeSetEventArgs args)
			{
				// args.Parameters is handed over as is, so a null from the event args reaches the
				// handler unchanged.
				function((@ApplyingOfInheritance_MandatoryOnly.New(typedRuleSet, (LinkNode)updatedNode)), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}

		/// <summary>
		/// Occurs before changing the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is not allowed to create, modify or drop bufferable nodes.
		/// That is because it could interfere with the buffering mechanism.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				// Each add wraps the handler in a new struct instance; the bound Perform delegate
				// boxes that copy, so it holds the rule set and the handler by value.
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.BeforeChange += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				// Removal builds a fresh convertor for the same handler and relies on delegate
				// equality over the boxed struct's field values; if equality were by reference,
				// the handler would stay subscribed.
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.BeforeChange -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}

		/// <summary>
		/// Occurs before deleting the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is not allowed to create, modify or drop bufferable nodes.
		/// That is because it could interfere with the buffering mechanism.
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add
			{
				// BeforeDelete uses the same convertor as BeforeChange, so handlers see the node
				// that is about to be removed.
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.BeforeDelete += new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.BeforeDelete -= new BeforeNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}
		#endregion

		#region AfterChange events
		/// <summary>
		/// Occurs after changing the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is not allowed to create, modify or drop any bufferable node.
		/// That is because it could interfere with the buffering mechanism.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				// After events use AfterNodeActionDelegate, but the convertor's Perform signature
				// fits all three delegate kinds.
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterChange += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterChange -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}

		/// <summary>
		/// Occurs after inserting the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is not allowed to create, modify or drop any bufferable node.
		/// That is because it could interfere with the buffering mechanism.
		/// </summary>
		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterInsert += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterInsert -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}

		/// <summary>
		/// Occurs after deleting the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is not allowed to create, modify or drop any bufferable node.
		/// That is because it could interfere with the buffering mechanism.
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterDelete += new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.AfterDelete -= new AfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}
		#endregion

		#region JustAfterChange events
		/// <summary>
		/// Occurs after changing the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is allowed to create, modify or drop bufferable nodes.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				// JustAfter events are the only ones whose documentation allows bufferable nodes
				// to be created, changed or dropped inside the handler.
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterChange += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterChange -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}

		/// <summary>
		/// Occurs after inserting the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is allowed to create, modify or drop bufferable nodes.
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterInsert += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterInsert -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}

		/// <summary>
		/// Occurs after deleting the global value of <see cref='Global.ApplyingOfInheritance_MandatoryOnlyGlobal'/>.
		/// Note: Within the event handler, it is allowed to create, modify or drop bufferable nodes.
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterDelete += new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
			remove 
			{
				typedRuleSet.Structure.ApplyingOfInheritance_MandatoryOnly.JustAfterDelete -= new JustAfterNodeActionDelegate((new _EventConvertor(typedRuleSet, value)).Perform);
			}
		}
		#endregion
	}
	#endregion
}
