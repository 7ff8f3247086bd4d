// Stand-in for SQL Server, part 2: rewrites the T-SQL that the program sends into PostgreSQL's dialect.
// Only what that code uses: [bracket] quoting (names fold to lower case, as PostgreSQL does with bare names,
// and are cut to PostgreSQL's 63 bytes), the column types, SELECT TOP, ALTER TABLE ... WITH CHECK ADD a, b,
// the sysobjects look-ups, DROP (views follow their tables, as in SQL Server), the isolation level, the
// scalar CREATE FUNCTION checks (to PL/pgSQL) and CHECK constraints calling them (to AFTER constraint
// triggers, because SQL Server checks such a CHECK once the row is written and PostgreSQL before).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlClientOnPostgreSql
{
	public static class TSqlTranslator
	{
		private enum T { Space, Comment, Str, Bracket, Word, Var, Other }

		private struct Tok
		{
			public T Type; public string Text;
			public Tok(T type, string text) { Type = type; Text = text; }
			public bool Is(string word) { return Type == T.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
			public override string ToString() { return Text; }
		}

		/// <summary>
		/// DATETIME becomes timestamp, which keeps microseconds. SQL Server's datetime rounds to
		/// steps of about 3 ms, so a time read back here can differ from what SQL Server would
		/// return.
		/// </summary>
		private static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "UNIQUEIDENTIFIER", "uuid" }, { "NVARCHAR", "varchar" }, { "BIT", "boolean" },
			{ "IMAGE", "bytea" }, { "DATETIME", "timestamp" }, { "FLOAT", "double precision" }
		};

		/// <summary>
		/// Every constraint that is not a foreign or primary key is listed as 'uq'. That includes
		/// CHECK constraints, which SQL Server's sysobjects gives the type 'C'. The types also come
		/// back in lower case, where SQL Server returns them in upper case.
		/// </summary>
		private const string SysObjects =
			"(SELECT c.relname::text AS name, CASE c.relkind WHEN 'r' THEN 'u' ELSE 'v' END AS xtype, c.oid::int8 AS id, 0::int8 AS parent_obj"
			+ " FROM pg_class c WHERE c.relnamespace = 'public'::regnamespace AND c.relkind IN ('r','v')"
			+ " UNION ALL SELECT p.proname::text, 'fn', p.oid::int8, 0 FROM pg_proc p WHERE p.pronamespace = 'public'::regnamespace"
			+ " UNION ALL SELECT k.conname::text, CASE k.contype WHEN 'f' THEN 'f' WHEN 'p' THEN 'pk' ELSE 'uq' END, k.oid::int8, k.conrelid::int8"
			+ " FROM pg_constraint k WHERE k.connamespace = 'public'::regnamespace)";

		public static string Translate(string sql)
		{
			List<Tok> toks = Tokenize(sql).Where(t => t.Type != T.Comment).ToList();
			List<Tok> words = toks.Where(t => t.Type != T.Space).ToList();
			if (words.Count == 0)
				return sql;
			if (words.Count >= 2 && words[0].Is("CREATE") && words[1].Is("FUNCTION"))
				return function(words);
			if (words[0].Is("ALTER") && words.Any(t => t.Is("CHECK")) && words.Any(t => t.Type == T.Bracket && t.Text == "[dbo]"))
				return checkConstraint(words);
			// PostgreSQL runs READ UNCOMMITTED as READ COMMITTED, so the dirty reads SQL Server
			// allows at that level never happen here. SNAPSHOT is not a level PostgreSQL accepts.
			if (words[0].Is("SET") && words.Count > 1 && words[1].Is("TRANSACTION"))
				return "SET SESSION CHARACTERISTICS AS " + string.Join(" ", words.Skip(1).Select(w => w.Text));
			return plain(toks, null);
		}

		#region Plain statements

		/// <summary>
		/// Token by token; vars maps T-SQL @variables (inside functions) to PL/pgSQL names.
		/// </summary>
		private static string plain(List<Tok> toks, Dictionary<string, string> vars)
		{
			StringBuilder sb = new StringBuilder();
			bool sys = toks.Any(t => t.Is("sysobjects"));
			bool alter = toks.FirstOrDefault(t => t.Type != T.Space).Is("ALTER");
			string limit = null;
			int depth = 0;
			for (int i = 0; i < toks.Count; i++)
			{
				Tok t = toks[i];
				Tok prev = previous(toks, i);
				int n = following(toks, i);
				Tok next = n < toks.Count ? toks[n] : new Tok(T.Space, "");
				switch (t.Type)
				{
					case T.Bracket:
						if (t.Text == "[dbo]" && next.Text == ".") { i = n; continue; }
						if (sb.Length > 0 && sb[sb.Length - 1] == '"') sb.Append(' ');
						sb.Append(Ident(t.Text.Substring(1, t.Text.Length - 2)));
						break;
					case T.Word:
						if (t.Is("TOP") && prev.Is("SELECT")) { limit = next.Text; i = n; continue; }
						// COLLATE and the collation name after it are dropped, so comparisons use
						// the database's own collation, unlike SQL Server, which applies the named
						// one.
						if (t.Is("COLLATE")) { i = n; continue; }
						if (t.Is("WITH") && next.Is("CHECK") && alter) { i = n; continue; }
						if (t.Is("sysobjects") && next.Text != ".")
						{
							sb.Append(SysObjects);
							if (next.Type != T.Word || next.Is("WHERE")) sb.Append(" AS sysobjects");
							continue;
						}
						if (t.Is("CONSTRAINT") && prev.Text == "," && alter && depth == 0) sb.Append("ADD ");
						string type;
						if (types.TryGetValue(t.Text, out type)) sb.Append(type);
						else sb.Append(t.Text.Length > 63 ? Ident(t.Text) : t.Text);
						// CASCADE also removes foreign keys in other tables that point at a
						// dropped table. SQL Server refuses to drop a table that a foreign key
						// references.
						if (t.Is("TABLE") || t.Is("VIEW") || t.Is("FUNCTION"))
							if (prev.Is("DROP")) { sb.Append(' ').Append(plain(toks.Skip(i + 1).ToList(), vars)).Append(" CASCADE"); return sb.ToString(); }
						break;
					case T.Str:
						string text = sys ? t.Text.ToLowerInvariant() : t.Text;
						// "SELECT s.name 'constraint_name'": a literal right after a name is a column alias.
						if (sys && (prev.Type == T.Word || prev.Type == T.Bracket) && !prev.Is("THEN") && !prev.Is("ELSE") && !prev.Is("WHEN"))
							sb.Append("AS ").Append(Ident(t.Text.Substring(1, t.Text.Length - 2)));
						else sb.Append(text);
						break;
					case T.Var:
						string name;
						sb.Append(vars != null && vars.TryGetValue(t.Text.ToLowerInvariant(), out name) ? name : t.Text);
						break;
					default:
						if (t.Text == "(") depth++;
						if (t.Text == ")") depth--;
						sb.Append(t.Text);
						break;
				}
			}
			string result = sb.ToString();
			if (limit != null)
				result = result.TrimEnd().TrimEnd(';') + " LIMIT " + limit;
			return result;
		}

		/// <summary>
		/// A name as PostgreSQL keeps a bare one (lower case), quoted; past 63 bytes cut with a hash so it stays unique.
		/// </summary>
		public static string Ident(string name)
		{
			// Names are lower-cased, and those over 63 bytes are shortened, so a name read back
			// (from sysobjects, say) can differ from the one created. SQL Server keeps a name's
			// case and allows 128 characters.
			string n = name.ToLowerInvariant();
			if (Encoding.UTF8.GetByteCount(n) > 63)
			{
				using (MD5 md5 = MD5.Create())
					n = n.Substring(0, 50) + "_" + BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(n))).Replace("-", "").Substring(0, 12).ToLowerInvariant();
			}
			return "\"" + n.Replace("\"", "\"\"") + "\"";
		}

		#endregion

		#region CREATE FUNCTION and CHECK constraints

		/// <summary>
		/// CREATE FUNCTION [f] (@a type, ...) RETURNS int AS BEGIN DECLARE/SET/SELECT @v =/IF/ELSE/RETURN END
		/// becomes a PL/pgSQL function; @a becomes v_a.
		/// </summary>
		private static string function(List<Tok> w)
		{
			int i = 2;
			string fname = translateOne(w[i++]);
			Dictionary<string, string> vars = new Dictionary<string, string>();
			List<string> parameters = new List<string>();
			int close = matching(w, i);
			foreach (List<Tok> p in split(w.GetRange(i + 1, close - i - 1), ","))
			{
				vars[p[0].Text.ToLowerInvariant()] = "v_" + p[0].Text.Substring(1).ToLowerInvariant();
				parameters.Add(vars[p[0].Text.ToLowerInvariant()] + " " + plain(spaced(p.Skip(1)), vars));
			}
			i = close + 1;
			string returns = plain(spaced(w.Skip(i + 1).Take(1)), vars);
			int begin = w.FindIndex(i, t => t.Is("BEGIN"));
			int end = w.FindLastIndex(t => t.Is("END"));
			List<Tok> body = w.GetRange(begin + 1, end - begin - 1);
			foreach (Tok t in body)
				if (t.Type == T.Var && !vars.ContainsKey(t.Text.ToLowerInvariant()))
					vars[t.Text.ToLowerInvariant()] = "v_" + t.Text.Substring(1).ToLowerInvariant();

			string[] starts = { "DECLARE", "SET", "SELECT", "IF", "ELSE", "RETURN" };
			List<List<Tok>> statements = new List<List<Tok>>();
			int depth = 0;
			foreach (Tok t in body)
			{
				if (t.Text == "(") depth++;
				if (t.Text == ")") depth--;
				if (depth == 0 && starts.Any(s => t.Is(s)) || statements.Count == 0)
					statements.Add(new List<Tok>());
				statements[statements.Count - 1].Add(t);
			}

			StringBuilder declare = new StringBuilder();
			StringBuilder code = new StringBuilder();
			int branch = 0; // 1: the statement after IF, 2: the one after ELSE
			for (int s = 0; s < statements.Count; s++)
			{
				List<Tok> st = statements[s];
				if (st[0].Is("DECLARE")) { declare.Append(plain(spaced(st.Skip(1)), vars)).Append(";\n"); continue; }
				if (st[0].Is("IF")) { code.Append("IF ").Append(plain(spaced(st.Skip(1)), vars)).Append(" THEN\n"); branch = 1; continue; }
				if (st[0].Is("ELSE")) { code.Append("ELSE\n"); branch = 2; continue; }
				if (st[0].Is("SET"))
					code.Append(plain(spaced(st.Skip(1).Take(1)), vars)).Append(" := ").Append(plain(spaced(st.Skip(3)), vars));
				else if (st[0].Is("SELECT") && st.Count > 2 && st[1].Type == T.Var && st[2].Text == "=")
				{
					int from = st.FindIndex(t => t.Is("FROM"));
					if (from < 0) from = st.Count;
					code.Append("SELECT ").Append(plain(spaced(st.GetRange(3, from - 3)), vars)).Append(" INTO ").Append(vars[st[1].Text.ToLowerInvariant()])
						.Append(' ').Append(plain(spaced(st.Skip(from)), vars));
				}
				else
					code.Append(plain(spaced(st), vars));
				code.Append(";\n");
				if (branch == 2 || (branch == 1 && !(s + 1 < statements.Count && statements[s + 1][0].Is("ELSE"))))
				{
					code.Append("END IF;\n");
					branch = 0;
				}
			}
			return "CREATE OR REPLACE FUNCTION " + fname + "(" + string.Join(", ", parameters) + ") RETURNS " + returns
				+ " AS $$\nDECLARE\n" + declare + "BEGIN\n" + code + "END\n$$ LANGUAGE plpgsql";
		}

		/// <summary>
		/// ALTER TABLE [t] ADD CONSTRAINT [c] CHECK ([dbo].[f]([a], [b]) = 1) becomes a check of the rows there are
		/// and an AFTER INSERT OR UPDATE constraint trigger [c] on [t] running the same test on each new row.
		/// </summary>
		private static string checkConstraint(List<Tok> w)
		{
			string table = translateOne(w[w.FindIndex(t => t.Is("TABLE")) + 1]);
			Tok constraint = w[w.FindIndex(t => t.Is("CONSTRAINT")) + 1];
			string name = constraint.Text.Trim('[', ']');
			int check = w.FindIndex(t => t.Is("CHECK"));
			List<Tok> expression = w.GetRange(check + 1, matching(w, check + 1) - check);
			StringBuilder onNew = new StringBuilder();
			bool functionName = false;
			foreach (Tok t in expression)
			{
				if (t.Text == "[dbo]") { functionName = true; continue; }
				if (t.Text == "." && functionName) continue;
				if (t.Type == T.Bracket && !functionName) onNew.Append("NEW.");
				onNew.Append(translateOne(t)).Append(t.Type == T.Word ? " " : "");
				if (t.Type == T.Bracket) functionName = false;
			}
			string rows = onNew.ToString().Replace("NEW.", "");
			string trigger = Ident(name + "_trg");
			string raise = "RAISE EXCEPTION 'check constraint \"%\" violated', '" + name.Replace("'", "''") + "' USING ERRCODE = '23514';";
			return "CREATE OR REPLACE FUNCTION " + trigger + "() RETURNS trigger AS $$\nBEGIN\nIF NOT " + onNew + " THEN " + raise
				+ " END IF;\nRETURN NULL;\nEND\n$$ LANGUAGE plpgsql;\n"
				+ "DO $$\nBEGIN\nIF EXISTS (SELECT 1 FROM " + table + " WHERE NOT " + rows + ") THEN " + raise + " END IF;\nEND\n$$;\n"
				+ "CREATE CONSTRAINT TRIGGER " + Ident(name) + " AFTER INSERT OR UPDATE ON " + table
				+ " FOR EACH ROW EXECUTE PROCEDURE " + trigger + "()";
		}

		private static string translateOne(Tok t)
		{
			return plain(new List<Tok> { t }, null);
		}

		private static List<Tok> spaced(IEnumerable<Tok> toks)
		{
			List<Tok> result = new List<Tok>();
			foreach (Tok t in toks)
			{
				if (result.Count > 0) result.Add(new Tok(T.Space, " "));
				result.Add(t);
			}
			return result;
		}

		private static int matching(List<Tok> w, int open)
		{
			int depth = 0;
			for (int i = open; i < w.Count; i++)
			{
				if (w[i].Text == "(") depth++;
				if (w[i].Text == ")" && --depth == 0) return i;
			}
			return w.Count - 1;
		}

		private static IEnumerable<List<Tok>> split(List<Tok> w, string separator)
		{
			List<Tok> current = new List<Tok>();
			int depth = 0;
			foreach (Tok t in w)
			{
				if (t.Text == "(") depth++;
				if (t.Text == ")") depth--;
				if (t.Text == separator && depth == 0) { yield return current; current = new List<Tok>(); }
				else current.Add(t);
			}
			if (current.Count > 0) yield return current;
		}

		#endregion

		#region Tokens

		private static Tok previous(List<Tok> toks, int i)
		{
			for (int j = i - 1; j >= 0; j--)
				if (toks[j].Type != T.Space) return toks[j];
			return new Tok(T.Space, "");
		}

		private static int following(List<Tok> toks, int i)
		{
			int j = i + 1;
			while (j < toks.Count && toks[j].Type == T.Space) j++;
			return j;
		}

		private static readonly Regex tokens = new Regex(
			@"(?<Space>\s+)|(?<Comment>--[^\n]*)|(?<Str>'(?:[^']|'')*')|(?<Bracket>\[[^\]]*\])|(?<Var>@\w+)|(?<Word>[A-Za-z_#][\w$#]*)|(?<Other>\d+(?:\.\d+)?|.)",
			RegexOptions.Singleline);

		private static IEnumerable<Tok> Tokenize(string sql)
		{
			foreach (Match m in tokens.Matches(sql))
				foreach (T type in Enum.GetValues(typeof(T)))
					if (m.Groups[type.ToString()].Success) { yield return new Tok(type, m.Value); break; }
		}

		#endregion
	}
}
