/*
 * Bridges the SqlProcedureNonQuery structure's node events to handlers that receive a typed
 * SqlProcedureNonQuery. Each of the eight public events forwards its add and remove to the
 * same-named event on typedRuleSet.Structure.SqlProcedureNonQuery, subscribing the Perform method
 * of an _EventConvertor built from the rule set and the handler. When the structure fires, Perform
 * creates the typed object with the static SqlProcedureNonQuery.New rather than a generic factory
 * and cast. It then calls the handler with that object and an EventContextArgs wrapping the raw
 * arguments and the rule set. Handlers live only in the structure event, not in this class.
 */
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using NodeSetEventArgs = Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs;
using TreeNode = Norrizo.Ralvivia.WritableNodeSet.TreeNode;
using Norrizo.Ralvivia.WritableNodeSet;
using Date = System.DateTime;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	 public class SqlProcedureNonQueryGlobal : __TypedRuleSetGlobal {
		 

 



		  public delegate void EventDelegate(SqlProcedureNonQuery sqlProcedureNonQuery, EventContextArgs advancedDetails);

		 /// <summary>
		 /// Handler form with the extra string parameters taken from the raw event arguments, as
		 /// passed by _EventWithParametersConvertor.
		 /// </summary>
		 public delegate void EventWithParametersDelegate(SqlProcedureNonQuery sqlProcedureNonQuery, string[] parameters, EventContextArgs advancedDetails);

		 /// <summary>
		 /// The rule set captured here feeds every wrapper and every accessor; because accessors
		 /// read its Structure property on each add or remove, a null value shows up only at that
		 /// point.
		 /// </summary>
		 public SqlProcedureNonQueryGlobal(TypedRuleSet typedRuleSet) {
			this.typedRuleSet = typedRuleSet;
		 }


	 	 private TypedRuleSet typedRuleSet;

	 	 /// <summary>
	 	 /// Adapter storing the rule set and the typed handler; when Perform becomes a delegate,
	 	 /// the struct is boxed, so the captured pair cannot change after subscribing.
	 	 /// </summary>
	 	 private struct _EventConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventDelegate function;
	 	 	 public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // Only the (TreeNode) cast can throw here, with InvalidCastException for a
	 	 	 	 // non-tree node, since SqlProcedureNonQuery.New already yields the typed object;
	 	 	 	 // a new EventContextArgs is made for each firing.
	 	 	 	 function(SqlProcedureNonQuery.New(typedRuleSet, (TreeNode)updatedNode) , new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

	 	 /// <summary>
	 	 /// Same adapter, for handlers that take the parameter strings too.
	 	 /// </summary>
	 	 private struct _EventWithParametersConvertor {
	 	 	 private TypedRuleSet typedRuleSet;
	 	 	 private EventWithParametersDelegate function;
	 	 	 public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
	 	 	 	 this.typedRuleSet = typedRuleSet;
	 	 	 	 this.function = function;
	 	 	 }


	 	 	 public void Perform(Node updatedNode, NodeSetEventArgs args) {
	 	 	 	 // args.Parameters is passed as given, between the typed object and the context.
	 	 	 	 function(SqlProcedureNonQuery.New(typedRuleSet, (TreeNode)updatedNode) , args.Parameters, new EventContextArgs(args, typedRuleSet));
	 	 	 }
	 	 }

  	     /// <summary>
  	     /// All eight events share one pattern: add subscribes a new wrapper's Perform, and remove
  	     /// constructs a second wrapper from the same rule set and handler and passes its Perform
  	     /// to the structure event's removal.
  	     /// </summary>
  	     public event EventDelegate BeforeChange {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate BeforeDelete {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterChange {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate AfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterChange {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     public event EventDelegate JustAfterInsert {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

  	     /// <summary>
  	     /// Last forwarding event; each JustAfterDelete on the SqlProcedureNonQuery structure
  	     /// reaches every handler added here as a typed SqlProcedureNonQuery with its
  	     /// EventContextArgs.
  	     /// </summary>
  	     public event EventDelegate JustAfterDelete {
	 	     add {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
	 	     } remove {
	 	         typedRuleSet.Structure.SqlProcedureNonQuery.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
	 	     }
		 }

 	 }

}
