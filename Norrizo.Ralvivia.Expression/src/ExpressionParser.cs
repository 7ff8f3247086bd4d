using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression.Functions;
using Norrizo.Ralvivia.Expression.Nodes;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Tools.Common;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// Parses expressions written against the kinds of one writable node set and holds what they
	/// share: the getter expressions loaded from the rule set and the members of each kind.
	/// </summary>
	public class ExpressionParser : IDisposable
	{
		public readonly W.WritableNodeSet WritableNodeSet;
		readonly List<GetterExpression> getterExpressions = new List<GetterExpression>();
		Dictionary<string, W.Kind> kindsByName;
		// keyed by the data kind, whose code would take a transaction to read on every lookup
		readonly Dictionary<Data.Kind, List<MemberInfo>> membersByKind = new Dictionary<Data.Kind, List<MemberInfo>>();
		readonly Dictionary<Data.Kind, Dictionary<string, MemberInfo>> membersByName = new Dictionary<Data.Kind, Dictionary<string, MemberInfo>>();

		public ExpressionParser(W.WritableNodeSet writableNodeSet)
		{
			WritableNodeSet = writableNodeSet;
		}

		internal IEnumerable<GetterExpression> GetterExpressions { get { return getterExpressions; } }

		internal W.Kind RoleKind { get { return FindKindByName("Role"); } }

		#region kinds and members
		/// <summary>
		/// The kind of the given code, or of the given plural ("Kinds" for Kind); null if none.
		/// </summary>
		internal W.Kind FindKindByName(string name)
		{
			if (kindsByName == null)
			{
				Dictionary<string, W.Kind> kinds = new Dictionary<string, W.Kind>();
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
					foreach (W.Kind kind in WritableNodeSet.Kinds(transaction))
						kinds[kind.Code] = kind;
				foreach (W.Kind kind in new List<W.Kind>(kinds.Values))
					if (!kinds.ContainsKey(kind.PluralNotNull)) kinds[kind.PluralNotNull] = kind;
				kindsByName = kinds;
			}
			W.Kind found;
			return kindsByName.TryGetValue(name, out found) ? found : null;
		}

		internal List<MemberInfo> Members(W.Kind kind)
		{
			lock (membersByKind)
				return membersOf(kind);
		}

		/// <summary>
		/// The first member of the name, as listed by Members; null if none.
		/// </summary>
		internal MemberInfo FindMember(W.Kind kind, string name)
		{
			MemberInfo member;
			lock (membersByKind)
			{
				membersOf(kind);
				return membersByName[kind.Kind_].TryGetValue(name, out member) ? member : null;
			}
		}

		List<MemberInfo> membersOf(W.Kind kind)
		{
			List<MemberInfo> members;
			if (!membersByKind.TryGetValue(kind.Kind_, out members))
			{
				membersByKind[kind.Kind_] = members = MemberInfo.Build(kind, this);
				Dictionary<string, MemberInfo> byName = new Dictionary<string, MemberInfo>();
				foreach (MemberInfo member in members)
					if (!byName.ContainsKey(member.Name)) byName[member.Name] = member;
				membersByName[kind.Kind_] = byName;
			}
			return members;
		}

		/// <summary>
		/// A member taken on the node at hand, looked up on the node's own kind so that mode kinds
		/// give their own fields and getters. A null argument gives null ("IconFiltering(x)" with
		/// no x).
		/// </summary>
		internal object CallMember(MemberNode m, object target, EvaluationContext c)
		{
			W.Node node = target as W.Node;
			if (node == null) return null;
			MemberInfo member = FindMember(node.Kind, m.Name);
			object[] args = m.EvaluateArgs(c);
			return member == null || Array.IndexOf(args, null) >= 0 ? null : member.Get(node, args, c);
		}

		/// <summary>
		/// Forgets what was read from the structure (kinds, members, parsed getters), to be called
		/// when the rule set's kinds change.
		/// </summary>
		public void Invalidate()
		{
			kindsByName = null;
			clearMembers();
			foreach (GetterExpression getterExpression in getterExpressions) getterExpression.Invalidate();
		}

		void clearMembers()
		{
			lock (membersByKind)
			{
				membersByKind.Clear();
				membersByName.Clear();
			}
		}
		#endregion

		#region parsing
		internal ExpressionNode Parse(string text, Scope scope, DataType expected)
		{
			if (text == null) throw new SemanticParsingException(0, 0, "the expression is empty");
			ExpressionNode node = Parser.Parse(this, text, scope, false);
			if (expected != null && !node.Type.CanBeCastAs(expected))
				throw new SemanticParsingException(1, 1, "the expression gives " + node.Type + " where " + expected + " is expected");
			return node;
		}

		/// <summary>
		/// Checks only the grammar of the text; throws SyntacticParsingException with where and why.
		/// </summary>
		public void CheckSyntax(string text)
		{
			Parser.Parse(this, text, new Scope(), true);
		}
		#endregion

		#region getter expressions
		public void LoadGetterExpressions(List<GetterExpression> getters, bool justPrint)
		{
			foreach (GetterExpression getter in getters)
			{
				getterExpressions.RemoveAll(g => g.Kind.Equals(getter.Kind) && g.Code == getter.Code);
				getterExpressions.Add(getter);
			}
			clearMembers();
		}

		/// <summary>
		/// Parses each getter; with justPrint a faulty one is logged and the others go on,
		/// otherwise the first error is thrown.
		/// </summary>
		public void ParseGetterExpressions(List<GetterExpression> getters, bool justPrint)
		{
			foreach (GetterExpression getter in getters)
			{
				try { getter.Parse(); }
				catch (ParsingException exception)
				{
					if (!justPrint) throw;
					Log.RalviviaError("Getter expression " + getter + ": " + getter.Formula, exception.Message);
				}
			}
		}

		public void LoadAndParseGetterExpressions(List<GetterExpression> getters, bool justPrint)
		{
			LoadGetterExpressions(getters, justPrint);
			ParseGetterExpressions(getters, justPrint);
		}

		/// <summary>
		/// The given getters replace all those loaded for the kind.
		/// </summary>
		public void LoadAndParseGetterExpressions(List<GetterExpression> getters, W.Kind kind, bool justPrint)
		{
			getterExpressions.RemoveAll(g => g.Kind.Equals(kind));
			LoadAndParseGetterExpressions(getters, justPrint);
		}

		public void LoadAndParseGetterExpression(GetterExpression getter, bool justPrint)
		{
			LoadAndParseGetterExpressions(new List<GetterExpression> { getter }, justPrint);
		}

		public void UnloadGetterExpression(GetterExpression getter, bool justPrint)
		{
			getterExpressions.RemoveAll(g => g.Kind.Equals(getter.Kind) && g.Code == getter.Code);
			clearMembers();
		}

		public void ReloadAndParseGetterExpression(GetterExpression getter, bool justPrint)
		{
			UnloadGetterExpression(getter, justPrint);
			LoadAndParseGetterExpression(getter, justPrint);
		}

		/// <summary>
		/// The value of the getter (or any member) of the given code on the node, for the role.
		/// With throwOnError false an error is logged and null returned.
		/// </summary>
		public object EvaluateGetterExpression(W.Kind kind, string code, W.HeapNode roleNode, W.Node node, bool throwOnError, BaseTransaction transaction)
		{
			try
			{
				MemberInfo member = FindMember(kind, code);
				if (member == null) throw new SemanticParsingException(0, 0, "'" + code + "' is not a member of " + kind.Code);
				if (node == null) return null;
				return member.Get(node, new object[0], new EvaluationContext { Parser = this, Transaction = transaction, Role = roleNode, Source = node });
			}
			catch (Exception exception)
			{
				if (throwOnError) throw;
				Log.RalviviaError("Getter expression " + kind.Code + "." + code, exception.Message);
				return null;
			}
		}
		#endregion

		public void Dispose()
		{
			getterExpressions.Clear();
			Invalidate();
		}
	}
}
