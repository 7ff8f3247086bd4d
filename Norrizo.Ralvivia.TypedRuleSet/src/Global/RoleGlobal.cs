/*
 * Exposes typed event hooks for Role records. Each public event forwards a subscription to the
 * matching node-level event on typedRuleSet.Structure, either on the Role kind itself or on one of
 * its fields: Name, Logged, Theme or CreateDefaultAccess. A handler is wrapped in a small
 * convertor struct whose Perform method matches the node delegate. When the node set raises the
 * event, Perform wraps the raw node as a Role and the raw arguments as EventContextArgs before
 * calling the handler. The only state is the TypedRuleSet given to the constructor and one lazily
 * built boolean expression.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class RoleGlobal : __TypedRuleSetGlobal
	{
		#region expressions

		/// <summary>
		/// Source of the expression parser, the writable node set and the Structure whose node
		/// events every hook below attaches to; it is set once in the constructor and not replaced
		/// here.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		BoolSourceExpression isApplicationRoleExpression;
		/// <summary>
		/// Built on the first read and cached in isApplicationRoleExpression, so the text is parsed
		/// once per RoleGlobal. The expression is bound to the kind that the node set finds under
		/// the name Role.
		/// </summary>
		internal BoolSourceExpression IsApplicationRoleExpression
		{
			get
			{
				if(isApplicationRoleExpression == null)
					isApplicationRoleExpression = new BoolSourceExpression(typedRuleSet.ExpressionParser, "sourceRole.IsApplicationRole", typedRuleSet.WritableNodeSet.FindKind("Role"));
				return isApplicationRoleExpression;
			}
		}
		#endregion
		/// <summary>
		/// No null check is done here, so a null argument only fails later, when an event is
		/// subscribed or the expression is read.
		/// </summary>
		public RoleGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		/// <summary>
		/// Handler shape for events without parameters: the affected node arrives already wrapped
		/// as a Role, and the raw event data is in advancedDetails.
		/// </summary>
		public delegate void EventDelegate(Role role, EventContextArgs advancedDetails);
		/// <summary>
		/// Shape used only by the CreateDefaultAccess events, which also receive the string
		/// parameters carried by the node event in args.Parameters.
		/// </summary>
		public delegate void EventWithParametersDelegate(Role role, string[] parameters, EventContextArgs advancedDetails);
		/// <summary>
		/// Before events bind BeforeNodeActionDelegate. Each add builds a fresh convertor holding
		/// this rule set and the handler.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.Role.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.Role.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdateName
		{
			// Field-level Before events hook BeforeChange on the field's own structure node, here
			// Role__Name, not on the Role kind.
			add { typedRuleSet.Structure.Role__Name.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Name.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdateLogged
		{
			add { typedRuleSet.Structure.Role__Logged.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Logged.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate BeforeUpdateTheme
		{
			add { typedRuleSet.Structure.Role__Theme.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Theme.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventWithParametersDelegate BeforeUpdateCreateDefaultAccess
		{
			// Uses the parameterised convertor, so the handler gets args.Parameters between the
			// Role and the context.
			add { typedRuleSet.Structure.Role__CreateDefaultAccess.BeforeChange += new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__CreateDefaultAccess.BeforeChange -= new BeforeNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// After events bind AfterNodeActionDelegate; whole-record ones hook AfterChange,
		/// AfterInsert and AfterDelete on the Role kind.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.Role.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.Role.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.Role.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateName
		{
			// Field-level After events hook OnChange on the field node rather than an AfterChange
			// member.
			add { typedRuleSet.Structure.Role__Name.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Name.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateLogged
		{
			add { typedRuleSet.Structure.Role__Logged.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Logged.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate AfterUpdateTheme
		{
			add { typedRuleSet.Structure.Role__Theme.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Theme.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventWithParametersDelegate AfterUpdateCreateDefaultAccess
		{
			add { typedRuleSet.Structure.Role__CreateDefaultAccess.OnChange += new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__CreateDefaultAccess.OnChange -= new AfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// JustAfter events bind JustAfterNodeActionDelegate and mirror the After set; the field
		/// variants use the field node's JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.Role.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.Role.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.Role.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateName
		{
			add { typedRuleSet.Structure.Role__Name.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Name.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateLogged
		{
			add { typedRuleSet.Structure.Role__Logged.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Logged.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventDelegate JustAfterUpdateTheme
		{
			add { typedRuleSet.Structure.Role__Theme.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__Theme.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
		}
		public event EventWithParametersDelegate JustAfterUpdateCreateDefaultAccess
		{
			add { typedRuleSet.Structure.Role__CreateDefaultAccess.JustAfterChange += new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
			remove { typedRuleSet.Structure.Role__CreateDefaultAccess.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventWithParametersConvertor(typedRuleSet, value).Perform); }
		}
		/// <summary>
		/// Adapter that turns a typed EventDelegate into a node-level callback. Binding Perform to
		/// a delegate boxes a copy, which holds the rule set and handler as long as the delegate is
		/// referenced.
		/// </summary>
		private struct _EventConvertor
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
				// The raised node must be a HeapNode, or the cast throws InvalidCastException
				// before the handler runs. A new Role wrapper and a new EventContextArgs are built
				// on every raise.
				function.Invoke(Role.New(typedRuleSet, (HeapNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		private struct _EventWithParametersConvertor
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
				// Same as the plain convertor, but it also passes args.Parameters unchanged as the
				// handler's string array.
				function.Invoke(Role.New(typedRuleSet, (HeapNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
	}
}
