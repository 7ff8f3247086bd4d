/*
 * Gives list-wide access to the SqlService entries of one TypedRuleSet. Name, Server, Database,
 * Login and Password are read into plain string lists in item order, and all but Name can be
 * written to every item at once inside a TypedRuleSetBuffer that is sent after the loop. Sort
 * methods pass static, culture-sensitive string comparisons to the base Sort and cast the result
 * back to SqlServices. Child collections are built by walking each service node's children of one
 * structure type and wrapping each child as its typed object, all sharing this rule set.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
	using System;
	
	using System.Collections.Generic;
	using Norrizo.Ralvivia.WritableNodeSet;
	using Norrizo.Ralvivia.Expression;
	
	
	
	public partial class SqlServices: __TypedRuleSetObjectList<SqlService>
	{
		internal SqlServices(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<SqlService> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		internal SqlServices(TypedRuleSet typedRuleSet, List<SqlService> enumerator)
		: base(typedRuleSet, enumerator)
		{
		}
		
		/// <summary>
		/// One Config is taken per service, in list order, and the gathered objects are wrapped as
		/// Configs bound to the same rule set.
		/// </summary>
		public Configs Configs
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
				foreach(var item in this)
				{
					result.Add(item.Config);
				}
				return new Configs(this.typedRuleSet, result);
			}
		}
		
		public List<string> Names
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Name);
				}
				return result;
			}
		}
		
		static Comparison<SqlService> fun_SortByName = (sqlService1, sqlService2) =>
			string.Compare(
				sqlService1.Name,
				sqlService2.Name);
		
		public SqlServices SortByName()
		{
			return (SqlServices)Sort(fun_SortByName);
		}
		
		/// <summary>
		/// For example, services with servers "a", "b", "a" yield ["a", "b", "a"]. Duplicates and
		/// nulls are kept, and an empty list yields an empty result.
		/// </summary>
		public List<string> Servers
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Server);
				}
				return result;
			}
		}
		
		/// <summary>
		/// Every service receives the same value, including null if null is passed. Send is called
		/// once after all assignments and before the using block disposes the buffer.
		/// </summary>
		public void SetServerAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.Server = value;
				}
				buffer.Send();
			}
		}
		
		/// <summary>
		/// string.Compare orders a null Server before any non-null one and compares the rest by the
		/// current culture's rules, so the order can differ between cultures.
		/// </summary>
		static Comparison<SqlService> fun_SortByServer = (sqlService1, sqlService2) =>
			string.Compare(
				sqlService1.Server,
				sqlService2.Server);
		
		/// <summary>
		/// The cast assumes the base Sort returns a SqlServices; any other list type would raise
		/// InvalidCastException.
		/// </summary>
		public SqlServices SortByServer()
		{
			return (SqlServices)Sort(fun_SortByServer);
		}
		
		public List<string> Databases
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Database);
				}
				return result;
			}
		}
		
		/// <summary>
		/// Follows the same pattern as the server setter: one field on all services gets one value,
		/// with one Send after the loop.
		/// </summary>
		public void SetDatabaseAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.Database = value;
				}
				buffer.Send();
			}
		}
		
		static Comparison<SqlService> fun_SortByDatabase = (sqlService1, sqlService2) =>
			string.Compare(
				sqlService1.Database,
				sqlService2.Database);
		
		public SqlServices SortByDatabase()
		{
			return (SqlServices)Sort(fun_SortByDatabase);
		}
		
		public List<string> Logins
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Login);
				}
				return result;
			}
		}
		
		public void SetLoginAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.Login = value;
				}
				buffer.Send();
			}
		}
		
		static Comparison<SqlService> fun_SortByLogin = (sqlService1, sqlService2) =>
			string.Compare(
				sqlService1.Login,
				sqlService2.Login);
		
		public SqlServices SortByLogin()
		{
			return (SqlServices)Sort(fun_SortByLogin);
		}
		
		public List<string> Passwords
		{
			get
			{
				var result = new List<string>();
				foreach(var item in this)
				{
					result.Add(item.Password);
				}
				return result;
			}
		}
		
		/// <summary>
		/// The using block disposes the buffer even if one assignment throws, but Send is then
		/// skipped.
		/// </summary>
		public void SetPasswordAcrossList(string value)
		{
			using(var buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(var item in this)
				{
					item.Password = value;
				}
				buffer.Send();
			}
		}
		
		static Comparison<SqlService> fun_SortByPassword = (sqlService1, sqlService2) =>
			string.Compare(
				sqlService1.Password,
				sqlService2.Password);
		
		public SqlServices SortByPassword()
		{
			return (SqlServices)Sort(fun_SortByPassword);
		}
		
		/// <summary>
		/// Flattens children: for each service in order, every child node of the SqlFunction
		/// structure type becomes a SqlFunction. Two services with 2 and 3 such children give 5
		/// entries, starting with the first service's children.
		/// </summary>
		public SqlFunctions SqlFunctions
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlFunction>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlFunction))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlFunction.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlFunctions(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Uses the same flattening as SqlFunctions with the SqlScript structure type. A service
		/// with no such children contributes nothing.
		/// </summary>
		public SqlScripts SqlScripts
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlScript>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlScript))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlScript.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlScripts(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Feeds SqlScriptsReader, whose own properties can then gather values across every reader
		/// script of every service.
		/// </summary>
		public SqlScriptsReader SqlScriptsReader
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlScriptReader>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlScriptReader))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlScriptReader.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlScriptsReader(this.typedRuleSet, result);
			}
		}
		
		public SqlScriptsNonQuery SqlScriptsNonQuery
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlScriptNonQuery>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlScriptNonQuery))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlScriptNonQuery.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlScriptsNonQuery(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Each child is wrapped through the static New factory with this rule set, so every
		/// resulting object shares the rule set of this list.
		/// </summary>
		public SqlProcedures SqlProcedures
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlProcedure>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlProcedure))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlProcedure.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlProcedures(this.typedRuleSet, result);
			}
		}
		
		public SqlProceduresNonQuery SqlProceduresNonQuery
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlProcedureNonQuery>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlProcedureNonQuery))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlProcedureNonQuery.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlProceduresNonQuery(this.typedRuleSet, result);
			}
		}
		
		public SqlProceduresReader SqlProceduresReader
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<SqlProcedureReader>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.SqlProcedureReader))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(SqlProcedureReader.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new SqlProceduresReader(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// An empty service list, or services without ExternalFunction children, yield an empty
		/// ExternalFunctions bound to the same rule set.
		/// </summary>
		public ExternalFunctions ExternalFunctions
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<ExternalFunction>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.ExternalFunction))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(ExternalFunction.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new ExternalFunctions(this.typedRuleSet, result);
			}
		}
		
		/// <summary>
		/// Function children are gathered the same way: service by service, with each service's
		/// children in the order Children returns them.
		/// </summary>
		public Functions Functions
		{
			get
			{
				var result = new Norrizo.Tools.Common.UniqueLinkedList<Function>();
				TreeNode _myChild;
				
				foreach(var item in this)
				{
					foreach(TreeNode _child in item.Node.Children(this.typedRuleSet.Structure.Function))
					{
						_myChild = (TreeNode)_child;
						{
							result.Add(Function.New(this.typedRuleSet, _myChild));
						}
					}
				}
				return new Functions(this.typedRuleSet, result);
			}
		}
		
	}
}
