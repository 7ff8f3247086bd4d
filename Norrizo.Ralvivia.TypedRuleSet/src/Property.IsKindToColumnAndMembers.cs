/*
 * Wraps one rule-set node as a Property, answers kind and layer checks by comparing the node's key
 * string with fixed literals, and reads and writes its attribute values through the TreeNode
 * indexer, keyed by members of typedRuleSet.Structure. Setters pass typedRuleSet.RoleNode as a
 * second index argument, while getters read with the attribute key alone. The navigation members
 * find parent, link, heap and tree children through Node or TreeNode and wrap each one in a new
 * typed object built by that type's static New factory. CompareTo orders properties by Rank, so
 * sorted collections of them follow the stored rank values.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using System.Collections.Generic;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet {

	public
	abstract partial class Property
	: __TypedRuleSetObject
	, IComparable
	{

		/// <summary>
		/// Each Is... check below works the same way: it opens its own ReadableUsableTransaction on
		/// the rule set's node set, reads the node's key string inside it, and returns whether that
		/// string equals one literal. The using block disposes the transaction even when the return
		/// happens inside it.
		/// </summary>
		public
		bool IsKind_IsSupervised
		{ get {

			// A new transaction is opened on every call, so code that tests several kinds in a row
			// opens one read transaction per test rather than sharing one.
			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				// String == is ordinal and case-sensitive, so "kind_IsSupervised" would give
				// false, and a null key gives false instead of throwing.
				return Node.GetStringFromKeys(transaction) == "Kind_IsSupervised";
			}
		}}

		/// <summary>
		/// The literals in this file are all distinct, so for any one node at most one of these
		/// checks can return true, and a key that matches none makes all of them false.
		/// </summary>
		public
		bool IsKind_IsApplicationTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationLinkKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationLinkKind";
			}
		}}

		public
		bool IsKind_IsApplicationOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationOptionalOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationOptionalOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationStringTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationStringTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationIntTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationIntTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationRankTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationRankTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationAutoIncrementTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationAutoIncrementTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseMonoParentKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseMonoParentKind";
			}
		}}

		public
		bool IsKind_IsApplicationModeMonoParentKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationModeMonoParentKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseLinkKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseLinkKind";
			}
		}}

		public
		bool IsKind_IsApplicationModeLinkKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationModeLinkKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseStringTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseStringTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseIntTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseIntTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseRankTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseRankTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationModeTreeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationModeTreeKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseMandatoryOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseMandatoryOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseOptionalOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseOptionalOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationModeMandatoryOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationModeMandatoryOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationModeOptionalOnlyKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationModeOptionalOnlyKind";
			}
		}}

		public
		bool IsKind_IsApplicationBaseHeapKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsApplicationBaseHeapKind";
			}
		}}

		public
		bool IsKind_IsBaseKindWithoutModes
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsBaseKindWithoutModes";
			}
		}}

		public
		bool IsKind_IsModeKind
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsModeKind";
			}
		}}

		public
		bool IsKind_IsRoot
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsRoot";
			}
		}}

		public
		bool IsKind_IsRole
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Kind_IsRole";
			}
		}}

		/// <summary>
		/// The checks from here on test other families of keys (inheritance layer, mode genesis,
		/// outgoing action, role, vertex, edge, column) in the same way, each against its own full
		/// literal with the family prefix included.
		/// </summary>
		public
		bool IsInheritanceLayer_IsRuleSetInheritanceLayer
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "InheritanceLayer_IsRuleSetInheritanceLayer";
			}
		}}

		public
		bool IsInheritanceLayer_IsAccessingInheritanceLayer
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "InheritanceLayer_IsAccessingInheritanceLayer";
			}
		}}

		public
		bool IsInheritanceLayer_IsDualInheritanceLayer
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "InheritanceLayer_IsDualInheritanceLayer";
			}
		}}

		public
		bool IsInheritanceLayer_IsApplicationInheritanceLayer
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "InheritanceLayer_IsApplicationInheritanceLayer";
			}
		}}

		public
		bool IsInheritanceLayer_IsRootInheritanceLayer
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "InheritanceLayer_IsRootInheritanceLayer";
			}
		}}

		/// <summary>
		/// Unlike most of the others, this literal has no "Is" after the underscore, so the
		/// property name and the compared string share that form.
		/// </summary>
		public
		bool IsModeGenesis_ModePrefixValue
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "ModeGenesis_ModePrefixValue";
			}
		}}

		public
		bool IsOutgoingAction_IsMessage
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "OutgoingAction_IsMessage";
			}
		}}

		public
		bool IsOutgoingAction_IsOutgoingNodeAction
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "OutgoingAction_IsOutgoingNodeAction";
			}
		}}

		public
		bool IsRole_IsApplicationRole
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Role_IsApplicationRole";
			}
		}}

		public
		bool IsVertex_IsStartVertex
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Vertex_IsStartVertex";
			}
		}}

		public
		bool IsEdge_OneToOne
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Edge_OneToOne";
			}
		}}

		/// <summary>
		/// This is the last key check. Adding a new kind means adding a new property with its exact
		/// literal, because nothing here derives the string from the property name.
		/// </summary>
		public
		bool IsColumn_Name
		{ get {

			using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
			{
				return Node.GetStringFromKeys(transaction) == "Column_Name";
			}
		}}

		public
		string Code
		{
			// The key is cast to string, so a key of another runtime type throws
			// InvalidCastException, while a null key returns null. The setter changes the key
			// itself through UpdateKey, and that key is what the Is... checks compare against.
			get { return (string)TreeNode.Key; }
			set { TreeNode.UpdateKey(value); }
		}

		public
		PropertyGroup PropertyGroup
		{ get {

			// The group is taken from the parent link node of TreeNode, and a new PropertyGroup
			// wrapper is built on each read, so two reads give two wrapper objects.
			LinkNode linkNode = TreeNode.ParentLinkNode;
			Norrizo.Ralvivia.TypedRuleSet.PropertyGroup propertyGroup = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, linkNode);
			return propertyGroup;
		}}

		public
		string Name
		{
			// A (string) cast of a null stored value yields null. A value of another type throws
			// InvalidCastException.
			get { return (string)TreeNode[typedRuleSet.Structure.Property__Name]; }
			// The write goes through the two-argument indexer with RoleNode, while the getter
			// above reads with the attribute key only.
			set { TreeNode[typedRuleSet.Structure.Property__Name, typedRuleSet.RoleNode] = value; }
		}

		public
		string Header
		{
			get { return (string)TreeNode[typedRuleSet.Structure.Property__Header]; }
			set { TreeNode[typedRuleSet.Structure.Property__Header, typedRuleSet.RoleNode] = value; }
		}

		public
		string Description
		{
			get { return (string)TreeNode[typedRuleSet.Structure.Property__Description]; }
			set { TreeNode[typedRuleSet.Structure.Property__Description, typedRuleSet.RoleNode] = value; }
		}

		public
		Editor NodeEditor
		{
			get
			{
				// The stored value is cast to TreeNode and handed to Editor.New, so what is
				// returned for an unset attribute depends on that factory.
				TreeNode node = (TreeNode) TreeNode[typedRuleSet.Structure.Property__NodeEditor];
				return Editor.New(typedRuleSet, node);
			}
			set
			{
				// A null editor clears the stored link by writing null, and this also keeps
				// value.Node from being read on a null value. Otherwise the wrapped node is
				// stored, not the wrapper.
				if (value == null)
				{ TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null; }
				else
				{ TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.Node; }
			}
		}

		public
		int Rank
		{
			// The (int) cast unboxes the stored object, so it must hold a boxed int. A null value
			// or another numeric type, such as a boxed long, throws at this cast.
			get { return (int)TreeNode[typedRuleSet.Structure.Property__Rank]; }
			set { TreeNode[typedRuleSet.Structure.Property__Rank, typedRuleSet.RoleNode] = value; }
		}

		public
		TextStyle NodeTextStyle
		{
			get
			{
				// It follows the same pattern as NodeEditor: the stored node is cast to TreeNode
				// and wrapped by TextStyle.New.
				TreeNode node = (TreeNode) TreeNode[typedRuleSet.Structure.Property__NodeTextStyle];
				return TextStyle.New(typedRuleSet, node);
			}
			set
			{
				// Null clears the attribute. Otherwise the underlying node of the TextStyle is
				// stored.
				if (value == null)
				{ TreeNode[typedRuleSet.Structure.Property__NodeTextStyle, typedRuleSet.RoleNode] = null; }
				else
				{ TreeNode[typedRuleSet.Structure.Property__NodeTextStyle, typedRuleSet.RoleNode] = value.Node; }
			}
		}

		public
		TextAlignment NodeTextAlignment
		{
			get
			{
				TreeNode node = (TreeNode) TreeNode[typedRuleSet.Structure.Property__NodeTextAlignment];
				return TextAlignment.New(typedRuleSet, node);
			}
			set
			{
				// The same null handling is used as for NodeTextStyle: null is written as null,
				// and anything else is written as value.Node.
				if (value == null)
				{ TreeNode[typedRuleSet.Structure.Property__NodeTextAlignment, typedRuleSet.RoleNode] = null; }
				else
				{ TreeNode[typedRuleSet.Structure.Property__NodeTextAlignment, typedRuleSet.RoleNode] = value.Node; }
			}
		}

		public
		bool UseTextStyleForNameAndHeader
		{
			// The (bool) cast unboxes, so the attribute must hold a boxed bool when it is read.
			get { return (bool)TreeNode[typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader]; }
			set { TreeNode[typedRuleSet.Structure.Property__UseTextStyleForNameAndHeader, typedRuleSet.RoleNode] = value; }
		}

		public
		bool TriggeredOnInsert
		{
			// It follows the same unboxing rule as UseTextStyleForNameAndHeader.
			get { return (bool)TreeNode[typedRuleSet.Structure.Property__TriggeredOnInsert]; }
			set { TreeNode[typedRuleSet.Structure.Property__TriggeredOnInsert, typedRuleSet.RoleNode] = value; }
		}

		public
		int CompareTo(object obj)
		{
			// Only another Property is compared. Null also fails the is test and so takes the else
			// branch.
			if (obj is Property) 
			{
				// The order comes from int.CompareTo on the two ranks. For example, ranks 3 and 5
				// give a negative result, so the rank-3 property sorts first, and equal ranks give
				// 0, which leaves their relative order to the sorting algorithm.
				return this.Rank.CompareTo(((Property)obj).Rank);
			} 
			else 
			{
				throw new System.ArgumentException("Cannot compare a Property with a " + obj.GetType().ToString());
			}
			
		}

		public
		PropertyColumn PropertyColumn(View view)
		{
			// It looks up the single child link under the PropertyColumn__Property role whose
			// other endpoint is the given view's node, and wraps it as a PropertyColumn.
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.PropertyColumn__Property, new Node[1]{view.Node});
			Norrizo.Ralvivia.TypedRuleSet.PropertyColumn propertyColumn = Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, linkNode);
			return propertyColumn;
		}

		public
		PropertyColumns PropertyColumns
		{ get {

			// A fresh list is built on each read, so the returned PropertyColumns is a snapshot.
			// Columns inserted later do not appear in it until the property is read again.
			List<Norrizo.Ralvivia.TypedRuleSet.PropertyColumn> list = new List<Norrizo.Ralvivia.TypedRuleSet.PropertyColumn>();

			// Every link child under the PropertyColumn__Property role is wrapped in the order
			// Node.Children yields it.
			foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyColumn__Property))
			{
				list.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, linkNode));
			}

			return new PropertyColumns(typedRuleSet, list);
		}}

		public
		PropertyColumn InsertPropertyColumn
		(
			View view
		)
		{
			// The new link child is created with kind PropertyColumn, role
			// PropertyColumn__Property and the view's node as its single endpoint. The empty
			// PropertyObject array passes no initial property values.
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.PropertyColumn, typedRuleSet.Structure.PropertyColumn__Property, new Node[1]{view.Node}, new PropertyObject[0]);

			// The wrapper is built from the link node just inserted, so it refers to the new
			// column.
			return Norrizo.Ralvivia.TypedRuleSet.PropertyColumn.New(typedRuleSet, linkNode);
		}

		public
		IncomingEvent IncomingEvent
		{ get {

			// It takes the single heap child of kind IncomingEvent and wraps it. A new wrapper is
			// made on each read.
			HeapNode heapNode = Node.Child(typedRuleSet.Structure.IncomingEvent);
			Norrizo.Ralvivia.TypedRuleSet.IncomingEvent incomingEvent = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(typedRuleSet, heapNode);
			return incomingEvent;
		}}

		public
		PropertyEvaluator PropertyEvaluator
		(
			InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction
		)
		{
			// This mirrors PropertyColumn(view): it finds the link under
			// PropertyEvaluator__Property whose endpoint is the action's node.
			LinkNode linkNode = Node.Child(typedRuleSet.Structure.PropertyEvaluator__Property, new Node[1]{insertingUpdatingOutgoingNodeAction.Node});
			Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator propertyEvaluator = Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New(typedRuleSet, linkNode);
			return propertyEvaluator;
		}

		public
		PropertyEvaluators PropertyEvaluators
		{ get {

			// As with PropertyColumns, each read builds a new list and a new PropertyEvaluators
			// collection.
			List<Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator> list = new List<Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator>();

			foreach(LinkNode linkNode in Node.Children(typedRuleSet.Structure.PropertyEvaluator__Property))
			{
				list.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New(typedRuleSet, linkNode));
			}

			return new PropertyEvaluators(typedRuleSet, list);
		}}

		public
		PropertyEvaluator InsertPropertyEvaluator
		(
			InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction
		)
		{
			// This inserts a PropertyEvaluator link joining this property to the action's node,
			// with no initial property values, in the same way as InsertPropertyColumn.
			LinkNode linkNode = Node.InsertChild(typedRuleSet.Structure.PropertyEvaluator, typedRuleSet.Structure.PropertyEvaluator__Property, new Node[1]{insertingUpdatingOutgoingNodeAction.Node}, new PropertyObject[0]);

			return Norrizo.Ralvivia.TypedRuleSet.PropertyEvaluator.New(typedRuleSet, linkNode);
		}

		public
		SqlArguments SqlArguments
		{ get {

			// The children under the SqlArgument__Property role are turned into SqlArgument
			// objects by SqlArguments_Convert, and the collection is then wrapped with
			// typedRuleSet.
			return new SqlArguments(typedRuleSet, SqlArguments_Convert(Node.Children(typedRuleSet.Structure.SqlArgument__Property)));
		}}

		private
		List<SqlArgument> SqlArguments_Convert(IEnumerable<Node> kindNodes)
		{
			List<SqlArgument> list = new List<SqlArgument>();

			foreach(Node node in kindNodes)
			{
				// Each child is cast to TreeNode before wrapping, so a child of another node type
				// throws InvalidCastException and no collection is returned.
				list.Add(SqlArgument.New(typedRuleSet, (TreeNode) node));
			}

			// An empty input gives an empty list, and the order of the list follows the order of
			// the enumeration.
			return list;
		}
	}

}
