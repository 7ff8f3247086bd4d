/*
 * Typed wrappers over a rule set's node structure: list classes for backward tree edges and add-on
 * managers, and two global classes that raise typed events for SQL function and argument info
 * nodes. Each list keeps the shared TypedRuleSet and passes it to every list it derives, and each
 * projection property builds a new list on every read. Bulk setters write through a
 * TypedRuleSetBuffer and call Send once after the loop. Event classes subscribe through a small
 * struct that casts the raw node to LinkNode, wraps it in the typed class, and packs the node-set
 * args with the rule set into EventContextArgs before calling the handler.
 */
using System;
using System.Collections.Generic; 
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{	
	#region Wrappers

	#region Wrappers -- List (of Node)

    #region BackwardTreeEdges
    public class BackwardTreeEdges : __TypedRuleSetObjectList<BackwardTreeEdge>
	{
		internal BackwardTreeEdges(TypedRuleSet typedRuleSet, UniqueLinkedList<BackwardTreeEdge> enumerator) : base(typedRuleSet, enumerator) { }
		internal BackwardTreeEdges(TypedRuleSet typedRuleSet, List<BackwardTreeEdge> enumerator) : base(typedRuleSet, enumerator) { }

		#region Member `Edges`
		public Edges Edges
		{
			get
			{
				// Collects each wrapped edge's Edge in enumeration order into a new list, so a
				// list of three backward edges yields an Edges list built from those three Edge
				// values; an empty list yields an empty Edges.
				UniqueLinkedList<global::Norrizo.Ralvivia.TypedRuleSet.Edge> temp = new UniqueLinkedList<global::Norrizo.Ralvivia.TypedRuleSet.Edge>();
				foreach (global::Norrizo.Ralvivia.TypedRuleSet.BackwardTreeEdge item in this)
					temp.Add(item.Edge);
				return new Edges(typedRuleSet, temp);
			}
		}
		#endregion

	}
	#endregion

    #region AddOnManagers
    public class AddOnManagers : __TypedRuleSetObjectList<AddOnManager>
	{
		internal AddOnManagers(TypedRuleSet typedRuleSet, UniqueLinkedList<AddOnManager> enumerator) : base(typedRuleSet, enumerator) { }
		internal AddOnManagers(TypedRuleSet typedRuleSet, List<AddOnManager> enumerator) : base(typedRuleSet, enumerator) { }

		#region 'Structural' member `Root`

		/// <summary>
		/// Comes from the owning rule set, not from any item, so it returns the same Root even when
		/// the list is empty.
		/// </summary>
		public Norrizo.Ralvivia.TypedRuleSet.Root Root { get { return typedRuleSet.Root; } }
		#endregion

		#region Member `URLs`
		public List<System.String> URLs
		{
			get
			{
				// One entry per manager in list order, with duplicate and null URLs kept as they
				// are; an empty list gives an empty result.
				List<System.String> result = new List<System.String>();
				foreach (AddOnManager _item in this) result.Add(_item.URL);
				return result;
			} 
		}
		public void SetURLAcrossList(System.String value)
		{
			// Every assignment runs while the buffer is open, and Send is called only after the
			// whole loop has finished. If a setter throws, Send is skipped, but the using block
			// still disposes the buffer.
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				// Every manager gets the same value, so two managers with different URLs both end
				// up holding value.
				foreach (AddOnManager _this in this) _this.URL = value;
				typedRuleSetBuffer.Send();
			}
		}
		public AddOnManagers SortByURL()
		{ return (AddOnManagers)Sort(delegate(AddOnManager addOnManager1, AddOnManager addOnManager2) { return String.Compare(addOnManager1.URL, addOnManager2.URL); }); }
		#endregion

		#region Member `PublicKeys`
		public List<System.String> PublicKeys
		{
			get
			{
				// Mirrors URLs: one entry per manager in list order, with duplicates and nulls
				// kept.
				List<System.String> result = new List<System.String>();
				foreach (AddOnManager _item in this) result.Add(_item.PublicKey);
				return result;
			} 
		}
		public void SetPublicKeyAcrossList(System.String value)
		{
			// Same pattern as SetURLAcrossList: one buffer covers every assignment, and Send is
			// called once at the end.
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (AddOnManager _this in this) _this.PublicKey = value;
				typedRuleSetBuffer.Send();
			}
		}
		public AddOnManagers SortByPublicKey()
		{ return (AddOnManagers)Sort(delegate(AddOnManager addOnManager1, AddOnManager addOnManager2) { return String.Compare(addOnManager1.PublicKey, addOnManager2.PublicKey); }); }
		#endregion

		#region Member `ServerAddOns`
		public ServerAddOns ServerAddOns
		{ get {
			// Results are flattened in order: all matching children of the first manager, then
			// those of the second, and so on.
			UniqueLinkedList<ServerAddOn> temp = new UniqueLinkedList<ServerAddOn>();
			// Only children whose kind matches the structure's ServerAddOn entry are taken. Each
			// is cast to TreeNode before wrapping, so a child of another node class throws
			// InvalidCastException.
			foreach (AddOnManager _this in this) foreach (Norrizo.Ralvivia.WritableNodeSet.Node _node in _this.Node.Children(typedRuleSet.Structure.ServerAddOn)) temp.Add(ServerAddOn.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)_node));
			return new ServerAddOns(typedRuleSet, temp);
		} }
		#endregion

		#region Member `ClientAddOns`
		public ClientAddOns ClientAddOns
		{ get {
			// Same flattening as ServerAddOns, but filtered on the structure's ClientAddOn entry,
			// with each child cast to TreeNode.
			UniqueLinkedList<ClientAddOn> temp = new UniqueLinkedList<ClientAddOn>();
			foreach (AddOnManager _this in this) foreach (Norrizo.Ralvivia.WritableNodeSet.Node _node in _this.Node.Children(typedRuleSet.Structure.ClientAddOn)) temp.Add(ClientAddOn.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)_node));
			return new ClientAddOns(typedRuleSet, temp);
		} }
		#endregion

	}
	#endregion

	#endregion

	#endregion

	#region Extensions
	namespace Global
	{

        #region SqlFunctionInfo
		public class SqlFunctionInfoGlobal : __TypedRuleSetGlobal
		{
			/// <summary>
			/// Every event accessor below reaches the node-set events through this rule set's
			/// Structure, and every adapter built here receives this same rule set.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			public SqlFunctionInfoGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }
			public delegate void EventDelegate(SqlFunctionInfo sqlFunctionInfo, EventContextArgs advancedDetails);
			public delegate void EventWithParametersDelegate(SqlFunctionInfo sqlFunctionInfo, System.String[] parameters, EventContextArgs advancedDetails);
			#region '*' events
			#region internal event convertor

			/// <summary>
			/// Adapts a typed EventDelegate to the node-set handler signature by holding the rule
			/// set and the caller's handler. Perform is bound as the subscribed method.
			/// </summary>
			struct _EventConvertor
			{
				TypedRuleSet typedRuleSet;
				EventDelegate function;
				public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{ function(SqlFunctionInfo.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
			}
			#endregion

			#region internal event with parameters convertor

			struct _EventWithParametersConvertor
			{
				TypedRuleSet typedRuleSet;
				EventWithParametersDelegate function;
				public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{ function(SqlFunctionInfo.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
			}
			#endregion
			#region BeforeChange
			public event EventDelegate BeforeChange
			{
				// Each add builds a new adapter holding the handler, and the node-set event stores
				// the adapter's bound Perform.
				add { typedRuleSet.Structure.SqlFunctionInfo.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				// Remove builds a new adapter from the same rule set and handler and detaches its
				// bound Perform from the node-set event.
				remove { typedRuleSet.Structure.SqlFunctionInfo.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region BeforeDelete
			public event EventDelegate BeforeDelete
			{
				// Forwards to the node-set BeforeDelete for SqlFunctionInfo nodes, using the same
				// adapter.
				add { typedRuleSet.Structure.SqlFunctionInfo.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterChange
			public event EventDelegate AfterChange
			{
				// Forwards to the node-set AfterChange for SqlFunctionInfo nodes, using the same
				// adapter.
				add { typedRuleSet.Structure.SqlFunctionInfo.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterInsert
			public event EventDelegate AfterInsert
			{
				add { typedRuleSet.Structure.SqlFunctionInfo.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterDelete
			public event EventDelegate AfterDelete
			{
				add { typedRuleSet.Structure.SqlFunctionInfo.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterChange
			public event EventDelegate JustAfterChange
			{
				add { typedRuleSet.Structure.SqlFunctionInfo.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterInsert
			public event EventDelegate JustAfterInsert
			{
				// Forwards to the node-set JustAfterInsert for SqlFunctionInfo nodes, using the
				// same adapter.
				add { typedRuleSet.Structure.SqlFunctionInfo.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterDelete
			public event EventDelegate JustAfterDelete
			{
				add { typedRuleSet.Structure.SqlFunctionInfo.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlFunctionInfo.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#endregion
		}
		#endregion

        #region SqlArgumentInfo
		public class SqlArgumentInfoGlobal : __TypedRuleSetGlobal
		{
			/// <summary>
			/// Plays the same role as in SqlFunctionInfoGlobal: accessors reach Structure through
			/// it, and adapters receive it.
			/// </summary>
			private TypedRuleSet typedRuleSet;
			public SqlArgumentInfoGlobal(TypedRuleSet typedRuleSet) { this.typedRuleSet = typedRuleSet; }
			public delegate void EventDelegate(SqlArgumentInfo sqlArgumentInfo, EventContextArgs advancedDetails);
			public delegate void EventWithParametersDelegate(SqlArgumentInfo sqlArgumentInfo, System.String[] parameters, EventContextArgs advancedDetails);
			#region '*' events
			#region internal event convertor

			/// <summary>
			/// Same adapter pattern as in SqlFunctionInfoGlobal, but it wraps the node as a
			/// SqlArgumentInfo.
			/// </summary>
			struct _EventConvertor
			{
				TypedRuleSet typedRuleSet;
				EventDelegate function;
				public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{ function(SqlArgumentInfo.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet)); }
			}
			#endregion

			#region internal event with parameters convertor

			struct _EventWithParametersConvertor
			{
				TypedRuleSet typedRuleSet;
				EventWithParametersDelegate function;
				public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) { this.typedRuleSet = typedRuleSet; this.function = function; }
				public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args)
				{ function(SqlArgumentInfo.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet)); }
			}
			#endregion
			#region BeforeChange
			public event EventDelegate BeforeChange
			{
				// Subscribes to the whole SqlArgumentInfo node's BeforeChange, not to a single
				// field.
				add { typedRuleSet.Structure.SqlArgumentInfo.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region BeforeDelete
			public event EventDelegate BeforeDelete
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region BeforeUpdateSqlParameterName
			public event EventDelegate BeforeUpdateSqlParameterName
			{
				// Binds to the BeforeChange event of the SqlArgumentInfo__SqlParameterName
				// structure entry, not the node-wide one, so this handler sees only that field's
				// pending changes.
				add { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterChange
			public event EventDelegate AfterChange
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.AfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterInsert
			public event EventDelegate AfterInsert
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterDelete
			public event EventDelegate AfterDelete
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region AfterUpdateSqlParameterName
			public event EventDelegate AfterUpdateSqlParameterName
			{
				// This maps to the field's OnChange event, not AfterChange; the node-wide
				// AfterChange below uses the AfterChange name.
				add { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.OnChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.OnChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterChange
			public event EventDelegate JustAfterChange
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterInsert
			public event EventDelegate JustAfterInsert
			{
				add { typedRuleSet.Structure.SqlArgumentInfo.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterDelete
			public event EventDelegate JustAfterDelete
			{
				// Forwards to the node-set JustAfterDelete for SqlArgumentInfo nodes, using the
				// same adapter.
				add { typedRuleSet.Structure.SqlArgumentInfo.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#region JustAfterUpdateSqlParameterName
			public event EventDelegate JustAfterUpdateSqlParameterName
			{
				// Maps to the field-level JustAfterChange of SqlArgumentInfo__SqlParameterName,
				// paired with the field's BeforeChange and OnChange above.
				add { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform; }
				remove { typedRuleSet.Structure.SqlArgumentInfo__SqlParameterName.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform; }
			}
			#endregion
			#endregion
		}
		#endregion
	}
	#endregion
}
