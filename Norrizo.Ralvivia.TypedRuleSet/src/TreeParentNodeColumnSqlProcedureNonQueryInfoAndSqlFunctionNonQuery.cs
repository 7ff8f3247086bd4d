using System;

using Norrizo.Ralvivia.WritableNodeSet;

using Norrizo.Ralvivia.TypedRuleSet.Global;

namespace Norrizo.Ralvivia.TypedRuleSet {
	/// <summary>A structure instance containing a TreeParentNodeColumn column.</summary>
	public class TreeParentNodeColumn : __TypedRuleSetObject {
	    /// <summary>Get the underlying OnlyNode</summary>
		public OnlyNode OnlyNode {
			// This cast throws if the wrapped node is not an OnlyNode. New only constructs
			// wrappers after checking the node's type.
			get { return (OnlyNode) Node; }
		}

		/// <summary>Create an instance of TreeParentNodeColumn to wrap a OnlyNode of the correct OnlyNode type (or derived).</summary>
		protected TreeParentNodeColumn(TypedRuleSet typedRuleSet, OnlyNode treeParentNodeColumnOnlyNode) : base(typedRuleSet, treeParentNodeColumnOnlyNode) {
		}

        /// <summary>Create an instance of TreeParentNodeColumn to wrap a OnlyNode of the
		///  correct OnlyNode type (or derived).</summary>
		internal static TreeParentNodeColumn New(TypedRuleSet typedRuleSet, OnlyNode treeParentNodeColumnOnlyNode) {
            // A null node maps to a null wrapper, so callers can read unset references without
            // checking for null first.
            if (treeParentNodeColumnOnlyNode == null) {
                return null;
            } else if (treeParentNodeColumnOnlyNode.Is(typedRuleSet.Structure.TreeParentNodeColumn)) {
				return new TreeParentNodeColumn(typedRuleSet, treeParentNodeColumnOnlyNode);
			} else throw new ArgumentException("Unexpected type of OnlyNode.");
		}

		/// <summary>Get the TreeView this column belongs to.</summary>
		public TreeView TreeView {
			get {
				// The column is reached through its parent link node. TreeView.New decides how a
				// missing or mistyped parent is handled.
				LinkNode parentLinkNode = OnlyNode.ParentLinkNode;
				TreeView treeView = TreeView.New(typedRuleSet, parentLinkNode);
				return treeView;
			}
		}

		/// <summary>Get or set the WrappingWayVertex.</summary>
		public WayVertex WrappingWayVertex {
			get {
				// The getter reads through the ____TreeState indexer without a role node, while
				// the setter writes through State with typedRuleSet.RoleNode, so every write is
				// tied to the current role.
				TreeNode vertexNode = OnlyNode[(____TreeState)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex];
				// VertexNew builds a wrapper chosen from the node's actual vertex type. The cast
				// to WayVertex throws if the stored vertex is some other kind.
				return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, vertexNode);
			}
			set {
				// Null clears the reference. Otherwise the wrapped node is stored, never the
				// wrapper object itself.
				if (value == null) {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__WrappingWayVertex, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>Get or set the DefaultValue.</summary>
		public string DefaultValue {
			get { return OnlyNode[typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue]; }
			// Field writes also carry the role node, so reads and writes of plain values are not
			// symmetric.
			set { OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.Field)typedRuleSet.Structure.TreeParentNodeColumn__DefaultValue, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>Get or set the FilteringCondition.</summary>
		public string FilteringCondition {
			get { return OnlyNode[typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition]; }
			set { OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.Field)typedRuleSet.Structure.TreeParentNodeColumn__FilteringCondition, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>Get or set the SelectableNodes.</summary>
		public string SelectableNodes {
			get { return OnlyNode[typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes]; }
			set { OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.Field)typedRuleSet.Structure.TreeParentNodeColumn__SelectableNodes, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>Get or set the ComboBoxBehavior.</summary>
		public ComboBoxBehavior ComboBoxBehavior {
			get {
				TreeNode behaviorNode = OnlyNode[(____TreeState)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior];
				return ComboBoxBehavior.New(typedRuleSet, behaviorNode);
			}
			set {
				if (value == null) {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>Get or set the ShowIconInDataGrid.</summary>
		public bool ShowIconInDataGrid {
			get { return OnlyNode[typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid]; }
			set { OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.Field)typedRuleSet.Structure.TreeParentNodeColumn__ShowIconInDataGrid, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>Get or set the AlternativeNodeLabel.</summary>
		public string AlternativeNodeLabel {
			get { return OnlyNode[typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel]; }
			set { OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.Field)typedRuleSet.Structure.TreeParentNodeColumn__AlternativeNodeLabel, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>Get or set the SortByDataTypeGetter.</summary>
		public DataTypeGetter SortByDataTypeGetter {
			get {
				TreeNode getterNode = OnlyNode[(____TreeState)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter];
				return DataTypeGetter.New(typedRuleSet, getterNode);
			}
			set {
				if (value == null) {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = null;
				} else {
					OnlyNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.TreeParentNodeColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>Get the Column heap of this instance.</summary>
		public Column Column {
			get {
				// Column is a heap child found by its type. If no such child exists, the result
				// depends on what Column.New returns for that input.
				HeapNode columnNode = Node.Child(typedRuleSet.Structure.Column);
				Column column = Column.New(typedRuleSet, columnNode);
				return column;
			}
		}
	}
	
	
	/// <summary>A structure instance containing a source of SqlFunctionInfo column.</summary>
	public class SqlProcedureNonQueryInfo : SqlProcedureInfo {

		/// <summary>Create an instance of SqlProcedureNonQueryInfo to wrap a LinkNode of
		///  the correct LinkNode type (or derived).</summary>
		protected SqlProcedureNonQueryInfo(TypedRuleSet typedRuleSet, LinkNode sqlProcedureNonQueryInfoLinkNode) : base(typedRuleSet, sqlProcedureNonQueryInfoLinkNode) {
		}

        /// <summary>Create an instance of SqlProcedureNonQueryInfo to wrap a LinkNode
		///  of the correct LinkNode type (or derived).</summary>
		internal static SqlProcedureNonQueryInfo New(TypedRuleSet typedRuleSet, LinkNode sqlProcedureNonQueryInfoLinkNode) {
            // Null in gives null out; a link node of another type throws ArgumentException.
            if (sqlProcedureNonQueryInfoLinkNode == null) {
                return null;
            } else if (sqlProcedureNonQueryInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureNonQueryInfo)) {
				return new SqlProcedureNonQueryInfo(typedRuleSet, sqlProcedureNonQueryInfoLinkNode);
			} else throw new ArgumentException("Unexpected type of LinkNode.");
		}

		/// <summary>Get the SqlProcedureNonQuery this info belongs to.</summary>
		public SqlProcedureNonQuery SqlProcedureNonQuery {
			get {
				// The owning procedure is taken from the link's key on
				// SqlFunctionInfo__SqlFunction, the same key the base info type uses.
				TreeNode procedureNode = LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
				return SqlProcedureNonQuery.New(typedRuleSet, procedureNode);
			}
		}
	}
	
	
	
	/// <summary>A structure instance containing a SqlFunctionNonQuery heap.</summary>
	public class SqlFunctionNonQuery : __TypedRuleSetObject {
	    /// <summary>Get the underlying HeapNode</summary>
		public HeapNode HeapNode {
			get { return (HeapNode) Node; }
		}

		/// <summary>Create an instance of SqlFunctionNonQuery to wrap a HeapNode of the
		///  correct HeapNode type (or derived).</summary>
		protected SqlFunctionNonQuery(TypedRuleSet typedRuleSet, HeapNode sqlFunctionNonQueryHeapNode) : base(typedRuleSet, sqlFunctionNonQueryHeapNode) {
		}
		
		/// <summary>It is logically impossible to delete directly a heap node instance.
		///  You should better deal with its contributor.</summary>
		public void Delete() {
			// Heap nodes are owned by their contributor, so this always throws. Delete the
			// contributor to remove the heap.
			throw new Exception("A HeapNode cannot be directly deleted. You should delete its contributor instead.");
		}
		
		/// <summary>Create an instance of SqlFunctionNonQuery to wrap a HeapNode of the
		///  correct HeapNode type (or derived).</summary>
		internal static SqlFunctionNonQuery New(TypedRuleSet typedRuleSet, HeapNode sqlFunctionNonQueryHeapNode) {
            if (sqlFunctionNonQueryHeapNode == null) {
                return null;
            } else if (sqlFunctionNonQueryHeapNode.Is(typedRuleSet.Structure.SqlFunctionNonQuery)) {
				return new SqlFunctionNonQuery(typedRuleSet, sqlFunctionNonQueryHeapNode);
			} else throw new ArgumentException("Unexpected type of HeapNode.");
		}

		/// <summary>Get the contributor of this heap.</summary>
		public __TypedRuleSetObject Contributor {
			get {
				// The contributor is read again on every access. Casting to TreeNode assumes both
				// recognised contributor types are tree nodes.
				Node contributor = HeapNode.Contributor;
				if (contributor.Is(typedRuleSet.Structure.SqlScriptNonQuery)) {
					return SqlScriptNonQuery.New(typedRuleSet, (TreeNode)contributor);
				} else if (contributor.Is(typedRuleSet.Structure.SqlProcedureNonQuery)) {
					return SqlProcedureNonQuery.New(typedRuleSet, (TreeNode)contributor);
				} else return new __TypedRuleSetObject(typedRuleSet, contributor);
			}
		}

		/// <summary>Get the contributor of this heap if it is a SqlScriptNonQuery, otherwise null.</summary>
		public SqlScriptNonQuery SqlScriptNonQueryContributor {
			get {
				Node contributor = HeapNode.Contributor;
				// Unlike Contributor, this returns null for any other contributor type instead of
				// a base wrapper.
				if (contributor.Is(typedRuleSet.Structure.SqlScriptNonQuery)) {
					return SqlScriptNonQuery.New(typedRuleSet, (TreeNode)contributor);
				} else {
					return null;
				}
			}
		}

		/// <summary>Get the contributor of this heap if it is a SqlProcedureNonQuery, otherwise null.</summary>
		public SqlProcedureNonQuery SqlProcedureNonQueryContributor {
			get {
				Node contributor = HeapNode.Contributor;
				if (contributor.Is(typedRuleSet.Structure.SqlProcedureNonQuery)) {
					return SqlProcedureNonQuery.New(typedRuleSet, (TreeNode)contributor);
				} else {
					return null;
				}
			}
		}

		/// <summary>Get or set the TargetIntField.</summary>
		public IntField TargetIntField {
			get {
				TreeNode fieldNode = HeapNode[(____TreeState)typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField];
				return IntField.New(typedRuleSet, fieldNode);
			}
			set {
				// Null clears the target field reference; any other value stores the wrapped node
				// under the current role node.
				if (value == null) {
					HeapNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField, typedRuleSet.RoleNode] = null;
				} else {
					HeapNode[(Norrizo.Ralvivia.WritableNodeSet.State)typedRuleSet.Structure.SqlFunctionNonQuery__TargetIntField, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
	}
}
