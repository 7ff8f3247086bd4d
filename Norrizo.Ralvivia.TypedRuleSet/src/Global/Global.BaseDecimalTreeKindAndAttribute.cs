/*
 * Exposes typed rule events for two node kinds by forwarding each subscription to the untyped Kind
 * and Property objects held in the rule set's Structure. Each add or remove accessor wraps the
 * caller's handler in a small struct that stores the rule set and the handler, and subscribes that
 * struct's Perform method to the underlying event. When the node set raises the event, Perform
 * casts the raw node to TreeNode, builds a typed wrapper with New, wraps the raw arguments in an
 * EventContextArgs, and calls the handler. Whole-node events attach to the Kind, while per-field
 * events attach to the matching Property, mapping "Before" to BeforeChange, "After" to OnChange
 * and "JustAfter" to JustAfterChange.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using System;
	using Norrizo.Ralvivia.WritableNodeSet;
	
	
	/// <summary>
	/// Keeps no handler list of its own: every subscription lives on the Kind or Property objects
	/// of the rule set passed to the constructor, so two instances built over the same rule set
	/// feed the same underlying events.
	/// </summary>
	public class BaseDecimalTreeKindGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Shape of typed handlers: the changed node arrives already wrapped as
		/// BaseDecimalTreeKind, plus an EventContextArgs that carries the raw node-set arguments
		/// together with the rule set.
		/// </summary>
		public delegate void EventDelegate(BaseDecimalTreeKind baseDecimalTreeKind, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the string parameters taken from NodeSetEventArgs.Parameters;
		/// _EventWithParametersConvertor produces calls of this shape.
		/// </summary>
		public delegate void EventWithParametersDelegate(BaseDecimalTreeKind baseDecimalTreeKind, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Read on every add and remove, so the Structure lookup and cast happen at subscription
		/// time, not at construction; a null rule set makes each accessor throw
		/// NullReferenceException.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		/// <summary>
		/// Stores the rule set without checking it; nothing is subscribed until a caller uses one
		/// of the events below.
		/// </summary>
		public BaseDecimalTreeKindGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		#region Event handlers for BaseDecimalTreeKind
		/// <summary>
		/// Whole-node events cast Structure.BaseDecimalTreeKind to Kind, which throws
		/// InvalidCastException if Structure returns another type. Each add creates a fresh
		/// _EventConvertor, so adding the same handler twice registers two wrappers and the handler
		/// runs twice per raised event.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			// Builds a new wrapper from the same rule set and handler and passes it to the
			// underlying -=, which uses delegate equality to decide which earlier subscription, if
			// any, is dropped.
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// Per-field events attach to the Property object for KeyMinValue rather than to the Kind;
		/// the "Before" form maps to the property's BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateKeyMinValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeUpdateKeyMaxValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeUpdateKeyFormat
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// Kind-level "After" events forward to events of the same name on the Kind: AfterChange,
		/// AfterInsert and AfterDelete.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// For a property, "After" maps to OnChange, not to an event named AfterChange, so this
		/// pairing has to be kept when either side is renamed.
		/// </summary>
		public event EventDelegate AfterUpdateKeyMinValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterUpdateKeyMaxValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterUpdateKeyFormat
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// JustAfter events subscribe to the kind's JustAfterChange, JustAfterInsert and
		/// JustAfterDelete; when they fire relative to the After events is decided by the node set,
		/// not by this class.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.BaseDecimalTreeKind).JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// For properties the JustAfter form maps to the property's JustAfterChange, mirroring the
		/// kind-level naming.
		/// </summary>
		public event EventDelegate JustAfterUpdateKeyMinValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMinValue).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterUpdateKeyMaxValue
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyMaxValue).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterUpdateKeyFormat
		{
			add
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.BaseDecimalTreeKind__KeyFormat).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// Adapter from the node set's (Node, NodeSetEventArgs) callback shape to EventDelegate.
		/// Being a struct, it is boxed when Perform is bound into a delegate, so each subscription
		/// keeps its own copy of the rule set reference and the handler.
		/// </summary>
		struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			/// <summary>
			/// Runs once per raised event: the cast to TreeNode throws InvalidCastException for any
			/// other Node subtype, and New is called and a new EventContextArgs is constructed on
			/// every call before the handler runs.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(BaseDecimalTreeKind.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Same adapter for EventWithParametersDelegate; it forwards args.Parameters as given, so a
		/// null or empty array reaches the handler unchanged.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(BaseDecimalTreeKind.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		#endregion
	}
	/// <summary>
	/// Same forwarding scheme as above, applied to the Attribute kind and its AllowNull,
	/// DefaultValue and UniqueInParent properties.
	/// </summary>
	public class AttributeGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// The fully qualified Attribute type is needed because the using System directive inside
		/// this namespace would otherwise make a bare "Attribute" resolve to System.Attribute.
		/// </summary>
		public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.Attribute attribute, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.Attribute attribute, string[] parameters, EventContextArgs advancedDetails);
		
		private TypedRuleSet typedRuleSet;
		
		public AttributeGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		#region Event handlers for Attribute
		/// <summary>
		/// Kind-level Attribute events; as above, each add casts Structure.Attribute to Kind at
		/// subscription time and binds a new _EventConvertor.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// AllowNull changes are observed through the Property object
		/// Structure.Attribute__AllowNull; BeforeUpdate maps to its BeforeChange.
		/// </summary>
		public event EventDelegate BeforeUpdateAllowNull
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeUpdateDefaultValue
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate BeforeUpdateUniqueInParent
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterInsert
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// AfterUpdate on an Attribute property maps to that property's OnChange, as for the
		/// decimal tree kind.
		/// </summary>
		public event EventDelegate AfterUpdateAllowNull
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterUpdateDefaultValue
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate AfterUpdateUniqueInParent
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterChange
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterInsert
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterDelete
		{
			add
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Kind)typedRuleSet.Structure.Attribute).JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// JustAfterUpdate maps to the property's JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateAllowNull
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__AllowNull).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterUpdateDefaultValue
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__DefaultValue).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		public event EventDelegate JustAfterUpdateUniqueInParent
		{
			add
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			}
			remove
			{
				((Property)typedRuleSet.Structure.Attribute__UniqueInParent).JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			}
		}
		
		/// <summary>
		/// Produces Norrizo.Ralvivia.TypedRuleSet.Attribute values through Attribute.New; the
		/// TreeNode cast rule of the first adapter applies here too.
		/// </summary>
		struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;
			
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Parameter-carrying adapter for Attribute; args.Parameters is passed through untouched
		/// along with a new EventContextArgs.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;
			
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function(Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		#endregion
	}
}
