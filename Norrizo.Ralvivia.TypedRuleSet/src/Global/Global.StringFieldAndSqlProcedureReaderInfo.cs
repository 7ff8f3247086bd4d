#pragma warning disable 1591

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	
	/// <summary>
	/// Exposes string-field rules as typed events. Each add or remove forwards to the matching
	/// event on the node-set structure, so rules live there and not in this object.
	/// </summary>
	public class StringFieldGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Shared with every wrapper this class creates, so each rule sees its node through the
		/// same rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public StringFieldGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Signature for typed string-field rules. The node-set arguments arrive wrapped in an
		/// EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(StringField stringField, EventContextArgs advancedDetails);

		/// <summary>
		/// Same as EventDelegate, plus the string parameters carried on the node-set event
		/// arguments.
		/// </summary>
		public delegate void EventWithParametersDelegate(StringField stringField, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapts a typed rule to the untyped node-set delegate. It holds only the rule set and the
		/// rule, so two wrappers built from the same pair carry equal field values.
		/// </summary>
		struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			/// <summary>
			/// Casts to TreeNode. If a non-tree node reaches a string-field event, this throws
			/// InvalidCastException before the rule runs.
			/// </summary>
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// A new StringField and a new EventContextArgs are built on every call, so a rule
				// cannot keep state on either between calls.
				function(StringField.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		/// <summary>
		/// Like _EventConvertor, but it also passes args.Parameters through to the rule.
		/// </summary>
		struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// The parameters array is passed as it stands, with no check for null or empty.
				function(StringField.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
					
		/// <summary>
		/// Adds a rule that is executed before a n instance is changed. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Each add wraps the rule in a new convertor. Adding the same rule twice registers two
			// wrappers, and it then runs twice.
			add { typedRuleSet.Structure.StringField.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal builds a new wrapper from the same rule set and rule, not the instance
			// created by add.
			remove { typedRuleSet.Structure.StringField.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}


		/// <summary>
		/// Adds a rule that is executed before a n instance is deleted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.StringField.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			
		/// <summary>
		/// Adds a rule that is executed before a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeUpdateMinLength
		{
			// Property rules attach to the StringField__MinLength structure entry, not to
			// StringField. A BeforeChange rule on the field does not cover them.
			add { typedRuleSet.Structure.StringField__MinLength.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MinLength.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed before a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeUpdateMaxLength
		{
			add { typedRuleSet.Structure.StringField__MaxLength.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MaxLength.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed before a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeUpdateMask
		{
			add { typedRuleSet.Structure.StringField__Mask.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__Mask.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed before a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeUpdateTextBoxLinesCount
		{
			add { typedRuleSet.Structure.StringField__TextBoxLinesCount.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__TextBoxLinesCount.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is changed. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterChange
		{
			// Uses the AfterNodeActionDelegate form. The property-level after rules below use the
			// same delegate type but hook OnChange.
			add { typedRuleSet.Structure.StringField.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is inserted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterInsert
		{
			// There is no BeforeInsert here. Rules can run on insert only after it, through
			// AfterInsert or JustAfterInsert.
			add { typedRuleSet.Structure.StringField.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is deleted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.StringField.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			
		/// <summary>
		/// Adds a rule that is executed after a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterUpdateMinLength
		{
			// After-update rules for properties hook the structure's OnChange event. Property
			// entries expose OnChange where whole instances expose AfterChange.
			add { typedRuleSet.Structure.StringField__MinLength.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MinLength.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterUpdateMaxLength
		{
			add { typedRuleSet.Structure.StringField__MaxLength.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MaxLength.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterUpdateMask
		{
			add { typedRuleSet.Structure.StringField__Mask.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__Mask.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterUpdateTextBoxLinesCount
		{
			add { typedRuleSet.Structure.StringField__TextBoxLinesCount.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__TextBoxLinesCount.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is changed and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// JustAfter events use their own delegate type, JustAfterNodeActionDelegate. They are
			// a separate stage from After, per the doc comments tied to validation functions.
			add { typedRuleSet.Structure.StringField.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is inserted and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.StringField.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is deleted and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.StringField.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			
		/// <summary>
		/// Adds a rule that is executed after a property is updated and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterUpdateMinLength
		{
			// Hooks the JustAfterChange stage of the MinLength property entry, which is separate
			// from its OnChange stage used by AfterUpdateMinLength.
			add { typedRuleSet.Structure.StringField__MinLength.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MinLength.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterUpdateMaxLength
		{
			add { typedRuleSet.Structure.StringField__MaxLength.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__MaxLength.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterUpdateMask
		{
			add { typedRuleSet.Structure.StringField__Mask.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__Mask.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
			
		/// <summary>
		/// Adds a rule that is executed after a property is updated and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterUpdateTextBoxLinesCount
		{
			add { typedRuleSet.Structure.StringField__TextBoxLinesCount.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.StringField__TextBoxLinesCount.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}


	}
	
	/// <summary>
	/// Exposes reader-info rules as typed events, in the same way StringFieldGlobal does for string
	/// fields. Only instance-level events are offered, with no per-property update events.
	/// </summary>
	public class SqlProcedureReaderInfoGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Shared with every wrapper created here, so each rule sees its node through the same rule
		/// set.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		public SqlProcedureReaderInfoGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}

		/// <summary>
		/// Signature for typed reader-info rules. The node-set arguments arrive wrapped in an
		/// EventContextArgs.
		/// </summary>
		public delegate void EventDelegate(SqlProcedureReaderInfo sqlProcedureReaderInfo, EventContextArgs advancedDetails);

		public delegate void EventWithParametersDelegate(SqlProcedureReaderInfo sqlProcedureReaderInfo, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapts a typed reader-info rule to the untyped node-set delegate. It holds only the rule
		/// set and the rule.
		/// </summary>
		struct _EventConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventDelegate function;
			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// Reader-info nodes are cast to LinkNode, unlike string fields, which are
				// TreeNode. A node of the other kind throws InvalidCastException.
				function(SqlProcedureReaderInfo.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		struct _EventWithParametersConvertor
		{
			private TypedRuleSet typedRuleSet;
			private EventWithParametersDelegate function;
			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}
			public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				// The parameters array is passed as it stands, with no check for null or empty.
				function(SqlProcedureReaderInfo.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
					
		/// <summary>
		/// Adds a rule that is executed before a n instance is changed. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeChange
		{
			// Each add registers a new wrapper, so a rule added twice runs twice.
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			// Removal builds a new wrapper from the same rule set and rule, not the instance
			// created by add.
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}


		/// <summary>
		/// Adds a rule that is executed before a n instance is deleted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			

		/// <summary>
		/// Adds a rule that is executed after a n instance is changed. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is inserted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterInsert
		{
			// As with string fields, inserts offer no before stage, only AfterInsert and
			// JustAfterInsert.
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is deleted. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			

		/// <summary>
		/// Adds a rule that is executed after a n instance is changed and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			// The JustAfter stage uses JustAfterNodeActionDelegate and is registered separately
			// from the After stage.
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is inserted and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

		/// <summary>
		/// Adds a rule that is executed after a n instance is deleted and validation functions. <see cref="Event actions and rules"/>
		/// </summary>
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.SqlProcedureReaderInfo.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}

			


	}
	
}
#pragma warning restore 1591
