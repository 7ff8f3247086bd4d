using System;
using System.Collections.Generic;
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
					members.Add(new MemberInfo { Name = g.Code, Type = g.ReturnedType, Description = g.Description, Get = (n, a, c) => g.Evaluate(c.Role, n, c.Transaction) });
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
				if (kind is W.LinkKind)
				{
					foreach (W.KeyKind keyKind in ((W.LinkKind)kind).KeyKinds)
					{
						W.KeyKind kk = keyKind;
						DataType type = DataType.GetNodeDataType(kk.ParenthoodKind, parser);
						add(kk.Version + kk.ParenthoodKind.Code, type, (n, a, c) => ((W.LinkNode)n).KeyNode(kk), null);
						if (!string.IsNullOrEmpty(kk.Version))
							add(kk.Version, type, (n, a, c) => ((W.LinkNode)n).KeyNode(kk), null);
					}
				}
				if (kind is W.HeapKind)
					add("Contributor", DataType.Node, (n, a, c) => ((W.HeapNode)n).Contributor, null);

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
				}
				foreach (W.KeyKind childKeyKind in kind.ChildLinkKinds(t))
				{
					W.KeyKind kk = childKeyKind;
					W.LinkKind linkKind = kk.LinkKind;
					DataType listType = DataType.GetNodeListDataType(linkKind, parser);
					add(linkKind.PluralNotNull, listType, (n, a, c) => new List<W.Node>(n.Children(kk)), null);
					add(linkKind.PluralNotNull + "Being" + kk.Version + kk.ParenthoodKind.Code, listType, (n, a, c) => new List<W.Node>(n.Children(kk)), null);
					List<DataType> otherKeys = new List<DataType>();
					for (int i = 1; i < linkKind.KeyKinds.Count; i++) otherKeys.Add(DataType.Node);
					add(linkKind.Code, DataType.GetNodeDataType(linkKind, parser), (n, a, c) => n.Child(kk, Array.ConvertAll(a, x => (W.Node)x)), otherKeys.ToArray());
				}
			}
			foreach (MemberInfo member in members)
				if (member.ArgTypes.Length > 0) member.Category = FunctionCategory.Function;
			return members;
		}
	}
}
