/*
 * Looks up typed rule-set objects by their key values. Each public method takes the parts of one
 * object's key and finds the matching node, either in a Structure table or, for three types,
 * through WritableNodeSet.ConvertToNode from a single contributor string. It then wraps that node
 * in a typed object bound to this rule set. Structure offers three lookup shapes, tree nodes, link
 * nodes and only nodes, and each type uses one of them. Most wrappers come from the type's own
 * static New. Edges, kinds, vertices and some node actions instead come from factories on
 * _InterfaceManager, and the narrower of those results are cast down.
 */
using System;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public partial class TypedRuleSet : IDisposable
	{ 

		/// <summary>
		/// Key parts go to FindTreeNodeByPK by position, in parameter order, and the numeric suffix
		/// on each parameter name marks that position. Two parts of the same type, such as two
		/// strings, can be swapped without a compile error but then look up a different key. Here
		/// the key is an incoming-event contributor string followed by an evaluation order, so
		/// ("e", 2) and ("e", 3) name two separate rows.
		/// </summary>
		public SqlCallScript SqlCallScript(string incomingEventContributorToString0, int sqlCallScriptEvaluationOrder1)
		{
			var treeNode = Structure.SqlCallScript.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallScriptEvaluationOrder1);
			// The type is written with its full namespace because inside this class the simple
			// name SqlCallScript binds to the method group being declared, not to the type, so
			// SqlCallScript.New would not reach the static factory. Every method here that calls a
			// type's own New qualifies it the same way.
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlCallScript.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Same two-part key shape as SqlCallScript, but searched in
		/// Structure.SqlCallScriptNonQuery, so this method resolves keys only against that table.
		/// </summary>
		public SqlCallScriptNonQuery SqlCallScriptNonQuery(string incomingEventContributorToString0, int sqlCallScriptNonQueryEvaluationOrder1)
		{
			var treeNode = Structure.SqlCallScriptNonQuery.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallScriptNonQueryEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptNonQuery.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// The reader variant of the same pattern, with its own table and its own wrapper type.
		/// </summary>
		public SqlCallScriptReader SqlCallScriptReader(string incomingEventContributorToString0, int sqlCallScriptReaderEvaluationOrder1)
		{
			var treeNode = Structure.SqlCallScriptReader.FindTreeNodeByPK(incomingEventContributorToString0, sqlCallScriptReaderEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlCallScriptReader.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Three-part key made of a config contributor string, an external service base name and a
		/// function name, passed in that order to the tree-node lookup.
		/// </summary>
		public SqlFunction SqlFunction(string configContributorToString0, string externalServiceBaseName1, string sqlFunctionName2)
		{
			var treeNode = Structure.SqlFunction.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlFunctionName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Found as a link node, not a tree node. The four-part key starts with a service-info
		/// contributor string, and its last three parameters carry the same names as SqlFunction's
		/// key parameters. The wrapper's New receives that link node.
		/// </summary>
		public SqlFunctionInfo SqlFunctionInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlFunctionInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this, linkNode);			
				
				
			return result;
		}

		public SqlFunctionNonQuery SqlFunctionNonQuery(string sqlFunctionNonQueryContributorToString)
		{
			// This type has no composite key. The single contributor string is turned back into a
			// node by WritableNodeSet.ConvertToNode, and the explicit cast to HeapNode throws
			// InvalidCastException if the node produced is of some other node class.
			var heapNode = (WritableNodeSet.HeapNode)WritableNodeSet.ConvertToNode(sqlFunctionNonQueryContributorToString);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionNonQuery.New(this, heapNode);			
				
				
			return result;
		}

		/// <summary>
		/// Same string-to-heap-node path as SqlFunctionNonQuery, with the same cast failure if the
		/// string does not yield a HeapNode.
		/// </summary>
		public SqlFunctionReader SqlFunctionReader(string sqlFunctionReaderContributorToString)
		{
			var heapNode = (WritableNodeSet.HeapNode)WritableNodeSet.ConvertToNode(sqlFunctionReaderContributorToString);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader.New(this, heapNode);			
				
				
			return result;
		}

		/// <summary>
		/// Three-part key with the same shape as SqlFunction, searched in the procedure table.
		/// </summary>
		public SqlProcedure SqlProcedure(string configContributorToString0, string externalServiceBaseName1, string sqlProcedureName2)
		{
			var treeNode = Structure.SqlProcedure.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlProcedureName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedure.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Link-node lookup with the four-part key shape used by SqlFunctionInfo. The fourth
		/// parameter keeps the name sqlFunctionName3 and is passed unchanged as the last key part.
		/// </summary>
		public SqlProcedureInfo SqlProcedureInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlProcedureInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Procedure non-query variant, keyed by config contributor string, external service base
		/// name and its own name.
		/// </summary>
		public SqlProcedureNonQuery SqlProcedureNonQuery(string configContributorToString0, string externalServiceBaseName1, string sqlProcedureNonQueryName2)
		{
			var treeNode = Structure.SqlProcedureNonQuery.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlProcedureNonQueryName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQuery.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part link-node key in the shape of the other Info lookups, resolved against the
		/// procedure non-query info table.
		/// </summary>
		public SqlProcedureNonQueryInfo SqlProcedureNonQueryInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlProcedureNonQueryInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureNonQueryInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Procedure reader variant of the three-part tree-node lookup.
		/// </summary>
		public SqlProcedureReader SqlProcedureReader(string configContributorToString0, string externalServiceBaseName1, string sqlProcedureReaderName2)
		{
			var treeNode = Structure.SqlProcedureReader.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlProcedureReaderName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReader.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part link-node lookup for procedure reader info, with the same parameter order as
		/// SqlProcedureInfo.
		/// </summary>
		public SqlProcedureReaderInfo SqlProcedureReaderInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlProcedureReaderInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlProcedureReaderInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Script lookup with the three-part key shape shared by SqlFunction and SqlProcedure.
		/// </summary>
		public SqlScript SqlScript(string configContributorToString0, string externalServiceBaseName1, string sqlScriptName2)
		{
			var treeNode = Structure.SqlScript.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlScriptName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScript.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part link-node lookup for script info, in the same order as the other Info methods.
		/// </summary>
		public SqlScriptInfo SqlScriptInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlScriptInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Script non-query variant of the three-part tree-node lookup.
		/// </summary>
		public SqlScriptNonQuery SqlScriptNonQuery(string configContributorToString0, string externalServiceBaseName1, string sqlScriptNonQueryName2)
		{
			var treeNode = Structure.SqlScriptNonQuery.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlScriptNonQueryName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQuery.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Script non-query info, found as a link node from the four-part key.
		/// </summary>
		public SqlScriptNonQueryInfo SqlScriptNonQueryInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlScriptNonQueryInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptNonQueryInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Script reader variant of the three-part tree-node lookup.
		/// </summary>
		public SqlScriptReader SqlScriptReader(string configContributorToString0, string externalServiceBaseName1, string sqlScriptReaderName2)
		{
			var treeNode = Structure.SqlScriptReader.FindTreeNodeByPK(configContributorToString0, externalServiceBaseName1, sqlScriptReaderName2);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Script reader info, found as a link node from the four-part key.
		/// </summary>
		public SqlScriptReaderInfo SqlScriptReaderInfo(string sqlServiceInfoContributorToString0, string configContributorToString1, string externalServiceBaseName2, string sqlFunctionName3)
		{
			var linkNode = Structure.SqlScriptReaderInfo.FindLinkNodeByPK(sqlServiceInfoContributorToString0, configContributorToString1, externalServiceBaseName2, sqlFunctionName3);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part key of config contributor string and service name.
		/// </summary>
		public SqlService SqlService(string configContributorToString0, string sqlServiceName1)
		{
			var treeNode = Structure.SqlService.FindTreeNodeByPK(configContributorToString0, sqlServiceName1);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlService.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Turned back from a single contributor string through WritableNodeSet rather than looked
		/// up by key. The HeapNode cast throws InvalidCastException when the string yields another
		/// node class.
		/// </summary>
		public SqlServiceInfo SqlServiceInfo(string sqlServiceInfoContributorToString)
		{
			var heapNode = (WritableNodeSet.HeapNode)WritableNodeSet.ConvertToNode(sqlServiceInfoContributorToString);
			var result = Norrizo.Ralvivia.TypedRuleSet.SqlServiceInfo.New(this, heapNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part key holding two separate config contributor strings, one at position 0 and one
		/// at position 2. Each goes to the lookup in its own slot, so mixing them up finds a
		/// different State or none.
		/// </summary>
		public State State(string configContributorToString0, string kindCode1, string configContributorToString2, string stateCode3)
		{
			var treeNode = Structure.State.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, stateCode3);
			var result = Norrizo.Ralvivia.TypedRuleSet.State.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Nine-part link-node key: four pairs of a config contributor string and a code, with a
		/// way-vertex path after the first pair. The parts are forwarded unchanged and in order.
		/// </summary>
		public StateColumn StateColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string kindCode6, string configContributorToString7, string propertyCode8)
		{
			var linkNode = Structure.StateColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8);
			var result = Norrizo.Ralvivia.TypedRuleSet.StateColumn.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Edges are found as only nodes from a six-part key, two triples each made of a
		/// contributor string, a kind code and a vertex path.
		/// </summary>
		public StateEdge StateEdge(string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5)
		{
			var onlyNode = Structure.StateEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
			// TypedEdgeNew returns something assignable to TypedEdge, as the TypedEdge method
			// shows by returning it uncast. The cast narrows it to StateEdge and throws
			// InvalidCastException if the factory builds a different edge type for this node.
			var result = (StateEdge)_InterfaceManager.TypedEdgeNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the editor code.
		/// </summary>
		public StateEditor StateEditor(string stateEditorCode0)
		{
			var treeNode = Structure.StateEditor.FindTreeNodeByPK(stateEditorCode0);
			var result = Norrizo.Ralvivia.TypedRuleSet.StateEditor.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Six-part link-node key in which the second part is an int evaluation order placed
		/// between strings. Its position must match the lookup's parameter order.
		/// </summary>
		public StateEvaluator StateEvaluator(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3, string configContributorToString4, string propertyCode5)
		{
			var linkNode = Structure.StateEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, propertyCode5);
			var result = Norrizo.Ralvivia.TypedRuleSet.StateEvaluator.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the storage mode name.
		/// </summary>
		public StorageMode StorageMode(string storageModeName0)
		{
			var treeNode = Structure.StorageMode.FindTreeNodeByPK(storageModeName0);
			var result = Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part key with the same shape as State, ending in a string field code instead of a
		/// state code.
		/// </summary>
		public StringField StringField(string configContributorToString0, string kindCode1, string configContributorToString2, string stringFieldCode3)
		{
			var treeNode = Structure.StringField.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, stringFieldCode3);
			var result = Norrizo.Ralvivia.TypedRuleSet.StringField.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the editor code.
		/// </summary>
		public StringFieldEditor StringFieldEditor(string stringFieldEditorCode0)
		{
			var treeNode = Structure.StringFieldEditor.FindTreeNodeByPK(stringFieldEditorCode0);
			var result = Norrizo.Ralvivia.TypedRuleSet.StringFieldEditor.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Kinds are built by _InterfaceManager.KindNew from the tree node. The cast to
		/// StringTreeKind throws InvalidCastException if the factory returns another kind type for
		/// this node.
		/// </summary>
		public StringTreeKind StringTreeKind(string configContributorToString0, string stringTreeKindCode1)
		{
			var treeNode = Structure.StringTreeKind.FindTreeNodeByPK(configContributorToString0, stringTreeKindCode1);
			var result = (StringTreeKind)_InterfaceManager.KindNew(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the event name.
		/// </summary>
		public SystemIncomingEvent SystemIncomingEvent(string systemIncomingEventName0)
		{
			var treeNode = Structure.SystemIncomingEvent.FindTreeNodeByPK(systemIncomingEventName0);
			var result = Norrizo.Ralvivia.TypedRuleSet.SystemIncomingEvent.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the alignment code.
		/// </summary>
		public TextAlignment TextAlignment(string textAlignmentCode0)
		{
			var treeNode = Structure.TextAlignment.FindTreeNodeByPK(textAlignmentCode0);
			var result = Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the style name.
		/// </summary>
		public TextStyle TextStyle(string textStyleName0)
		{
			var treeNode = Structure.TextStyle.FindTreeNodeByPK(textStyleName0);
			var result = Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part key of config contributor string and theme name.
		/// </summary>
		public Theme Theme(string configContributorToString0, string themeName1)
		{
			var treeNode = Structure.Theme.FindTreeNodeByPK(configContributorToString0, themeName1);
			var result = Norrizo.Ralvivia.TypedRuleSet.Theme.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the event name.
		/// </summary>
		public TimeBasedIncomingEvent TimeBasedIncomingEvent(string timeBasedIncomingEventName0)
		{
			var treeNode = Structure.TimeBasedIncomingEvent.FindTreeNodeByPK(timeBasedIncomingEventName0);
			var result = Norrizo.Ralvivia.TypedRuleSet.TimeBasedIncomingEvent.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Same six-part only-node key shape as StateEdge and TypedEdge. It differs only in the
		/// Structure table searched and in the cast to TreeEdge, which fails with
		/// InvalidCastException if the factory returns another edge type.
		/// </summary>
		public TreeEdge TreeEdge(string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5)
		{
			var onlyNode = Structure.TreeEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
			var result = (TreeEdge)_InterfaceManager.TypedEdgeNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Three-part key of config contributor string, kind code and path.
		/// </summary>
		public TreeGuiVertex TreeGuiVertex(string configContributorToString0, string kindCode1, string treeGuiVertexPath2)
		{
			var treeNode = Structure.TreeGuiVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, treeGuiVertexPath2);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Five-part only-node key. The wrapper comes from the type's own New rather than an
		/// _InterfaceManager factory, so only-node lookups are not tied to those factories.
		/// </summary>
		public TreeKeyColumn TreeKeyColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4)
		{
			var onlyNode = Structure.TreeKeyColumn.FindOnlyNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeKeyColumn.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key of incoming-event string and evaluation order.
		/// </summary>
		public TreeKeyEvaluator TreeKeyEvaluator(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.TreeKeyEvaluator.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeKeyEvaluator.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Same KindNew path as StringTreeKind. The cast narrows the result to TreeKind and throws
		/// InvalidCastException on any other kind.
		/// </summary>
		public TreeKind TreeKind(string configContributorToString0, string treeKindCode1)
		{
			var treeNode = Structure.TreeKind.FindTreeNodeByPK(configContributorToString0, treeKindCode1);
			var result = (TreeKind)_InterfaceManager.KindNew(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Node actions come from _InterfaceManager.TypedNodeActionNew. TypedNodeAction returns
		/// that result uncast, while here it is narrowed to TreeNodeAction, and the cast throws
		/// InvalidCastException if the factory picks another action type.
		/// </summary>
		public TreeNodeAction TreeNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.TreeNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = (TreeNodeAction)_InterfaceManager.TypedNodeActionNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Five-part only-node key with the same shape as TreeKeyColumn, resolved against its own
		/// table.
		/// </summary>
		public TreeParentNodeColumn TreeParentNodeColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4)
		{
			var onlyNode = Structure.TreeParentNodeColumn.FindOnlyNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeParentNodeColumn.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Built by _InterfaceManager.VertexNew, whose result Vertex returns uncast. The cast
		/// narrows it to TreeVertex and throws InvalidCastException for any other vertex type.
		/// </summary>
		public TreeVertex TreeVertex(string configContributorToString0, string kindCode1, string treeVertexPath2)
		{
			var treeNode = Structure.TreeVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, treeVertexPath2);
			var result = (TreeVertex)_InterfaceManager.VertexNew(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Five-part link-node key with the same shape as View, resolved against the TreeView
		/// table.
		/// </summary>
		public TreeView TreeView(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4)
		{
			var linkNode = Structure.TreeView.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Three-part key of config contributor string, kind code and path.
		/// </summary>
		public TreeWayVertex TreeWayVertex(string configContributorToString0, string kindCode1, string treeWayVertexPath2)
		{
			var treeNode = Structure.TreeWayVertex.FindTreeNodeByPK(configContributorToString0, kindCode1, treeWayVertexPath2);
			var result = Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Four-part key with the same shape as State, ending in a trigger code.
		/// </summary>
		public Trigger Trigger(string configContributorToString0, string kindCode1, string configContributorToString2, string triggerCode3)
		{
			var treeNode = Structure.Trigger.FindTreeNodeByPK(configContributorToString0, kindCode1, configContributorToString2, triggerCode3);
			var result = Norrizo.Ralvivia.TypedRuleSet.Trigger.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Nine-part link-node key with the same order as StateColumn.
		/// </summary>
		public TriggerColumn TriggerColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string kindCode6, string configContributorToString7, string propertyCode8)
		{
			var linkNode = Structure.TriggerColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, configContributorToString7, propertyCode8);
			var result = Norrizo.Ralvivia.TypedRuleSet.TriggerColumn.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Single-part key, the editor code.
		/// </summary>
		public TriggerEditor TriggerEditor(string triggerEditorCode0)
		{
			var treeNode = Structure.TriggerEditor.FindTreeNodeByPK(triggerEditorCode0);
			var result = Norrizo.Ralvivia.TypedRuleSet.TriggerEditor.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Six-part link-node key with the same order as StateEvaluator: event string, int
		/// evaluation order, then two contributor-and-code pairs.
		/// </summary>
		public TriggerEvaluator TriggerEvaluator(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1, string configContributorToString2, string kindCode3, string configContributorToString4, string propertyCode5)
		{
			var linkNode = Structure.TriggerEvaluator.FindLinkNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1, configContributorToString2, kindCode3, configContributorToString4, propertyCode5);
			var result = Norrizo.Ralvivia.TypedRuleSet.TriggerEvaluator.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// General edge lookup. The factory's result is returned as is, so the concrete edge type
		/// depends on what TypedEdgeNew builds for the node. StateEdge and TreeEdge narrow the same
		/// factory's output.
		/// </summary>
		public TypedEdge TypedEdge(string configContributorToString0, string kindCode1, string vertexPath2, string previousConfigContributorToString3, string kindCode4, string vertexPath5)
		{
			var onlyNode = Structure.TypedEdge.FindOnlyNodeByPK(configContributorToString0, kindCode1, vertexPath2, previousConfigContributorToString3, kindCode4, vertexPath5);
			var result = _InterfaceManager.TypedEdgeNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// General node-action lookup, returning TypedNodeActionNew's result without a cast.
		/// TreeNodeAction and UpdatingNodeAction narrow the same factory's output.
		/// </summary>
		public TypedNodeAction TypedNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.TypedNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = _InterfaceManager.TypedNodeActionNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Ten-part link-node key, the longest here. It holds five pairs of a contributor string
		/// and a kind code, with way-vertex paths after the first and fourth pairs. Every part is
		/// forwarded in order.
		/// </summary>
		public UniqueChildMergedViewColumn UniqueChildMergedViewColumn(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, string configContributorToString5, string kindCode6, string parentWayVertexPath7, string configContributorToString8, string kindCode9)
		{
			var linkNode = Structure.UniqueChildMergedViewColumn.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, configContributorToString5, kindCode6, parentWayVertexPath7, configContributorToString8, kindCode9);
			var result = Norrizo.Ralvivia.TypedRuleSet.UniqueChildMergedViewColumn.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key of event string and evaluation order, wrapped by the type's own
		/// New rather than the node-action factory.
		/// </summary>
		public UpdatingHeapNodeAction UpdatingHeapNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.UpdatingHeapNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingHeapNodeAction.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key of config contributor string and kind code.
		/// </summary>
		public UpdatingIncomingEvent UpdatingIncomingEvent(string configContributorToString0, string kindCode1)
		{
			var onlyNode = Structure.UpdatingIncomingEvent.FindOnlyNodeByPK(configContributorToString0, kindCode1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key, wrapped by the type's own New.
		/// </summary>
		public UpdatingLinkNodeAction UpdatingLinkNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.UpdatingLinkNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingLinkNodeAction.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Goes through TypedNodeActionNew like TreeNodeAction. The cast to UpdatingNodeAction
		/// throws InvalidCastException if the factory returns another action type.
		/// </summary>
		public UpdatingNodeAction UpdatingNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.UpdatingNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = (UpdatingNodeAction)_InterfaceManager.TypedNodeActionNew(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key, wrapped by the type's own New.
		/// </summary>
		public UpdatingOnlyNodeAction UpdatingOnlyNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.UpdatingOnlyNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingOnlyNodeAction.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// Unlike the neighbouring updating actions, this one is found with FindTreeNodeByPK. Its
		/// int key part is its own evaluation order.
		/// </summary>
		public UpdatingOutgoingNodeAction UpdatingOutgoingNodeAction(string incomingEventContributorToString0, int updatingOutgoingNodeActionEvaluationOrder1)
		{
			var treeNode = Structure.UpdatingOutgoingNodeAction.FindTreeNodeByPK(incomingEventContributorToString0, updatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingOutgoingNodeAction.New(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Two-part only-node key, wrapped by the type's own New.
		/// </summary>
		public UpdatingTreeNodeAction UpdatingTreeNodeAction(string incomingEventContributorToString0, int insertingUpdatingOutgoingNodeActionEvaluationOrder1)
		{
			var onlyNode = Structure.UpdatingTreeNodeAction.FindOnlyNodeByPK(incomingEventContributorToString0, insertingUpdatingOutgoingNodeActionEvaluationOrder1);
			var result = Norrizo.Ralvivia.TypedRuleSet.UpdatingTreeNodeAction.New(this, onlyNode);			
				
				
			return result;
		}

		/// <summary>
		/// General vertex lookup from a three-part tree-node key. VertexNew's result is returned
		/// uncast, while TreeVertex narrows the same factory's output.
		/// </summary>
		public Vertex Vertex(string configContributorToString0, string kindCode1, string vertexPath2)
		{
			var treeNode = Structure.Vertex.FindTreeNodeByPK(configContributorToString0, kindCode1, vertexPath2);
			var result = _InterfaceManager.VertexNew(this, treeNode);			
				
				
			return result;
		}

		/// <summary>
		/// Five-part link-node key: a contributor string, kind code and way-vertex path, then a
		/// second contributor string and kind code.
		/// </summary>
		public View View(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4)
		{
			var linkNode = Structure.View.FindLinkNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4);
			var result = Norrizo.Ralvivia.TypedRuleSet.View.New(this, linkNode);			
				
				
			return result;
		}

		/// <summary>
		/// The key is View's five parts followed by an int evaluation order. For example, five View
		/// parts plus 1 and the same five parts plus 2 name two separate icons under that one view.
		/// </summary>
		public ViewConditionalNodeIcon ViewConditionalNodeIcon(string configContributorToString0, string kindCode1, string wayVertexPath2, string configContributorToString3, string kindCode4, int viewConditionalNodeIconEvaluationOrder5)
		{
			var treeNode = Structure.ViewConditionalNodeIcon.FindTreeNodeByPK(configContributorToString0, kindCode1, wayVertexPath2, configContributorToString3, kindCode4, viewConditionalNodeIconEvaluationOrder5);
			var result = Norrizo.Ralvivia.TypedRuleSet.ViewConditionalNodeIcon.New(this, treeNode);			
				
				
			return result;
		}
	}
}
