using System;
using System.Collections.Generic;
using System.Linq;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Functions;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression.Nodes
{
	/// <summary>
	/// A name that can follow "node." for nodes of a kind: a getter expression, a field or state,
	/// the key or parent of a tree node, a key node of a link node, a child or the list of
	/// children of a child kind.
	/// </summary>
	public class MemberInfo
	{
		public string Name;
		public DataType Type;
		public DataType[] ArgTypes = new DataType[0];
		public FunctionCategory Category = FunctionCategory.Property;
		public string Description;
		internal Func<W.Node, object[], EvaluationContext, object> Get;

		internal Signature ToSignature() { return new Signature(Name, Category, Type, Description, ArgTypes); }

		/// <summary>
		/// Every member of the kind's nodes, getters first.
		/// </summary>
		internal static List<MemberInfo> Build(W.Kind kind, ExpressionParser parser)
		{
			List<MemberInfo> members = new List<MemberInfo>();
			Action<string, DataType, Func<W.Node, object[], EvaluationContext, object>, DataType[]> add = (name, type, get, args) =>
			{
				if (!string.IsNullOrEmpty(name))
					members.Add(new MemberInfo { Name = name, Type = type, Get = get, ArgTypes = args ?? new DataType[0] });
			};
			foreach (GetterExpression getter in parser.GetterExpressions)
			{
				GetterExpression g = getter;
				if (kind.Is(g.Kind))
					members.Add(new MemberInfo { Name = g.Code, Type = g.ReturnedType, Description = g.Description, Get = (n, a, c) => g.Evaluate(n, c) });
			}
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(parser.WritableNodeSet.NodeSet))
			{
				foreach (W.Attribute attribute in kind.GetAllAttributes())
				{
					if (attribute is W.Field)
					{
						W.Field field = (W.Field)attribute;
						add(field.Code(t), DataType.GetDataType(field.DataType(t)), (n, a, c) => n[field], null);
					}
					else if (attribute is W.State)
					{
						W.State state = (W.State)attribute;
						add(state.Code(t), DataType.GetNodeDataType(state.StateKind, parser), (n, a, c) => n[state], null);
					}
				}
				if (kind is W.TreeKind)
				{
					W.TreeKind treeKind = (W.TreeKind)kind;
					W.Key key = treeKind.Key;
					if (key != null)
					{
						DataType keyType = DataType.GetDataType(key.DataType(t));
						add(key.Code, keyType, (n, a, c) => ((W.TreeNode)n).Key, null);
						add("Key", keyType, (n, a, c) => ((W.TreeNode)n).Key, null);
					}
					W.Kind parentKind = treeKind.ParentKind;
					if (parentKind != null)
					{
						add(parentKind.Code, DataType.GetNodeDataType(parentKind, parser), (n, a, c) => ((W.TreeNode)n).Parent, null);
						add("Parent", DataType.GetNodeDataType(parentKind, parser), (n, a, c) => ((W.TreeNode)n).Parent, null);
					}
				}
				if (kind is W.OnlyKind && ((W.OnlyKind)kind).ParentKind != null)
				{
					W.Kind parentKind = ((W.OnlyKind)kind).ParentKind;
					add(parentKind.Code, DataType.GetNodeDataType(parentKind, parser), (n, a, c) => ((W.OnlyNode)n).Parent, null);
					add("Parent", DataType.GetNodeDataType(parentKind, parser), (n, a, c) => ((W.OnlyNode)n).Parent, null);
				}
				if (kind is W.LinkKind)
				{
					foreach (W.KeyKind keyKind in ((W.LinkKind)kind).KeyKinds)
					{
						W.KeyKind kk = keyKind;
						DataType type = DataType.GetNodeDataType(kk.ParenthoodKind, parser);
						add(kk.Version + kk.ParenthoodKind.Code, type, (n, a, c) => ((W.LinkNode)n).KeyNode(kk), null);
						if (!string.IsNullOrEmpty(kk.Version))
							add(kk.Version, type, (n, a, c) => ((W.LinkNode)n).KeyNode(kk), null);
						// under the name of a mode of the key kind ("TreeView.TreeKind" for its Kind key)
						foreach (W.Kind modeKind in kk.ParenthoodKind.GetAllModeKinds())
						{
							W.Kind mk = modeKind;
							add(kk.Version + mk.Code, DataType.GetNodeDataType(mk, parser), (n, a, c) => ofKind(((W.LinkNode)n).KeyNode(kk), mk), null);
						}
					}
				}
				if (kind is W.HeapKind)
				{
					add("Contributor", DataType.Node, (n, a, c) => ((W.HeapNode)n).Contributor, null);
					// "heap.Kind": the contributor when it is of that kind (or one of its modes), else null
					foreach (W.Kind contributorKind in ((W.HeapKind)kind).ContributorKinds)
						foreach (W.Kind modeKind in contributorKind.GetAllModeKinds())
						{
							W.Kind mk = modeKind;
							add(mk.Code, DataType.GetNodeDataType(mk, parser), (n, a, c) => ofKind(((W.HeapNode)n).Contributor, mk), null);
						}
				}

				foreach (W.OnlyKind onlyKind in kind.ChildOnlyKinds(t))
				{
					W.OnlyKind ok = onlyKind;
					add(ok.Code, DataType.GetNodeDataType(ok, parser), (n, a, c) => n.Child(ok), null);
				}
				foreach (W.HeapKind heapKind in kind.ChildHeapKinds(t))
				{
					W.HeapKind hk = heapKind;
					add(hk.Code, DataType.GetNodeDataType(hk, parser), (n, a, c) => n.Child(hk), null);
				}
				foreach (W.TreeKind childTreeKind in kind.ChildTreeKinds(t))
				{
					W.TreeKind tk = childTreeKind;
					add(tk.PluralNotNull, DataType.GetNodeListDataType(tk, parser), (n, a, c) => new List<W.Node>(n.Children(tk)), null);
					add(tk.Code, DataType.GetNodeDataType(tk, parser), (n, a, c) => n.Child(tk, a[0]), new[] { DataType.Object });
					// the children of a mode of the child kind ("Kind.WayVertex" where WayVertex is a mode of Vertex)
					foreach (W.Kind modeKind in tk.GetAllModeKinds())
					{
						W.Kind mk = modeKind;
						add(mk.PluralNotNull, DataType.GetNodeListDataType(mk, parser), (n, a, c) => ofKind(n.Children(tk), mk), null);
						add(mk.Code, DataType.GetNodeDataType(mk, parser), (n, a, c) => ofKind(n.Child(tk, a[0]), mk), new[] { DataType.Object });
					}
				}
				foreach (W.KeyKind childKeyKind in kind.ChildLinkKinds(t))
				{
					W.KeyKind kk = childKeyKind;
					W.LinkKind linkKind = kk.LinkKind;
					DataType listType = DataType.GetNodeListDataType(linkKind, parser);
					add(linkKind.PluralNotNull, listType, (n, a, c) => new List<W.Node>(n.Children(kk)), null);
					add(linkKind.PluralNotNull + "Being" + kk.Version + kk.ParenthoodKind.Code, listType, (n, a, c) => new List<W.Node>(n.Children(kk)), null);
					add(kk.KeyKind_.GetReverseGroupingNodeCodeNotNull(t), listType, (n, a, c) => new List<W.Node>(n.Children(kk)), null);
					List<DataType> otherKeys = new List<DataType>();
					for (int i = 1; i < linkKind.KeyKinds.Count; i++) otherKeys.Add(DataType.Node);
					add(linkKind.Code, DataType.GetNodeDataType(linkKind, parser), (n, a, c) => n.Child(kk, Array.ConvertAll(a, x => (W.Node)x)), otherKeys.ToArray());
					// the same under the reverse code ("vertex.PreviousEdge(otherVertex)")
					if (kk.KeyKind_.GetReverseCodeNotNull(t) != linkKind.Code)
						add(kk.KeyKind_.GetReverseCodeNotNull(t), DataType.GetNodeDataType(linkKind, parser), (n, a, c) => n.Child(kk, Array.ConvertAll(a, x => (W.Node)x)), otherKeys.ToArray());
				}
				// the nodes whose state points at the node: reverse version + plural of the state's kind
				// (or of one of its modes: "Kind.ChildOnlyKinds" through MonoParentKind.ParentKind)
				foreach (Data.State childState in kind.Kind_.ChildStates[t])
				{
					W.State state = W.State.NewState(childState, parser.WritableNodeSet, t);
					W.Kind owner = W.Kind.NewKind(childState.Kind, parser.WritableNodeSet);
					add(childState.GetReverseGroupingNodeCodeNotNull(t), DataType.GetNodeListDataType(owner, parser), (n, a, c) => ofKind(n.Children(state), owner), null);
					string reverseVersion = childState.GetReverseVersion(t);
					if (!string.IsNullOrEmpty(reverseVersion))
						foreach (W.Kind modeKind in owner.GetAllModeKinds())
						{
							W.Kind mk = modeKind;
							add(reverseVersion + mk.PluralNotNull, DataType.GetNodeListDataType(mk, parser), (n, a, c) => ofKind(n.Children(state), mk), null);
						}
				}
				// a state under the name of a mode of its kind ("SqlCall.SqlFunction" for its
				// ExternalFunction state), after the other members so as not to hide them
				foreach (W.Attribute attribute in kind.GetAllAttributes())
					if (attribute is W.State)
					{
						W.State state = (W.State)attribute;
						foreach (W.Kind modeKind in state.StateKind.GetAllModeKinds())
						{
							W.Kind mk = modeKind;
							add(state.State_.GetVersion(t) + mk.Code, DataType.GetNodeDataType(mk, parser), (n, a, c) => ofKind(n[state], mk), null);
						}
					}
			}
			// "kindNode.DefaultName" and the other default texts of the rule set's kinds, properties
			// and key kinds, as the writable node set makes them
			W.WritableNodeSet nodeSet = parser.WritableNodeSet;
			foreach (string ruleSetKind in new[] { "Kind", "Property", "KeyKind" })
			{
				W.Kind described = parser.FindKindByName(ruleSetKind);
				if (kind is W.TreeKind && described != null && kind.Is(described))
				{
					add("DefaultName", DataType.String, (n, a, c) => nodeSet.DefaultName((W.TreeNode)n, c.Transaction), null);
					add("DefaultHeader", DataType.String, (n, a, c) => nodeSet.DefaultHeader((W.TreeNode)n, c.Transaction), null);
					add("DefaultGroupingNodeCode", DataType.String, (n, a, c) => nodeSet.DefaultGroupingNodeCode((W.TreeNode)n, c.Transaction), null);
					add("DefaultGroupingNodeLabel", DataType.String, (n, a, c) => nodeSet.DefaultGroupingNodeLabel((W.TreeNode)n, c.Transaction), null);
					break;
				}
			}
			// "kindNode.HasCommonModeKindWith(otherKindNode)" on the nodes describing kinds, as
			// Data.Kind.HasCommonModeKindWith: one of the node's modes has the other among its cores
			MemberInfo allModeKinds = members.Find(m => m.Name == "GetAllModeKinds"), allCoreKinds = members.Find(m => m.Name == "GetAllCoreKinds");
			if (allModeKinds != null && allCoreKinds != null)
				add("HasCommonModeKindWith", DataType.Bool, (n, a, c) =>
				{
					foreach (W.Node modeKind in (IEnumerable<W.Node>)allModeKinds.Get(n, a, c))
						if (((IEnumerable<W.Node>)allCoreKinds.Get(modeKind, a, c)).Contains((W.Node)a[0])) return true;
					return false;
				}, new[] { DataType.Node });
			foreach (MemberInfo member in members)
				if (member.ArgTypes.Length > 0) member.Category = FunctionCategory.Function;
				else member.Get = remembered(member, member.Get);
			return members;
		}

		/// <summary>
		/// The node set does not change while an expression runs, so a member without arguments
		/// gives the same value each time it is taken on a node: the first value is kept in the
		/// evaluation context and given again.
		/// </summary>
		static Func<W.Node, object[], EvaluationContext, object> remembered(MemberInfo member, Func<W.Node, object[], EvaluationContext, object> get)
		{
			return (n, a, c) =>
			{
				if (n == null) return get(n, a, c);
				if (c.Values == null) c.Values = new Dictionary<ValueTuple<MemberInfo, Guid>, object>();
				ValueTuple<MemberInfo, Guid> key = ValueTuple.Create(member, n.Guid);
				object value;
				if (!c.Values.TryGetValue(key, out value)) c.Values[key] = value = get(n, a, c);
				return value;
			};
		}

		/// <summary>
		/// The node when it is of the kind, else null; on a list, the nodes of the kind.
		/// </summary>
		static object ofKind(object value, W.Kind kind)
		{
			W.Node node = value as W.Node;
			if (node != null) return node.Kind.Is(kind) ? node : null;
			List<W.Node> kept = new List<W.Node>();
			if (value != null)
				foreach (W.Node n in (IEnumerable<W.Node>)value)
					if (n.Kind.Is(kind)) kept.Add(n);
			return kept;
		}
	}
}
