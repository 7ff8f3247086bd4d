/*
 * Wraps nodes of a writable node set in typed objects bound to one TypedRuleSet, so rule-set
 * entities can be read and edited through typed properties instead of raw node calls. Each wrapper
 * keeps the node it was built with and, while the rule set has an input buffer, resolves and
 * caches a buffered copy that most members then use. Static New factories on each class test the
 * node's structural type with Is and hand off to the narrowest matching factory. Properties read
 * attributes through the node indexer, write them together with the rule set's RoleNode, and wrap
 * related nodes through the same factories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using System.Diagnostics.CodeAnalysis;

using Norrizo.Ralvivia;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet

{
	/// <summary>
	/// Common base of every typed wrapper: holds the owning rule set and the underlying node, picks
	/// between the raw and buffered node, and defines identity by the node's Guid.
	/// </summary>
	public class __TypedRuleSetObject 
	{
		/// <summary>
		/// Owning rule set; supplies the Structure type descriptors, the RoleNode used on writes
		/// and the current InputBuffer.
		/// </summary>
		protected readonly TypedRuleSet typedRuleSet;
		/// <summary>
		/// Node given at construction; Guid and Equals read this one directly, never the buffered
		/// copy.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.Node node;
		/// <summary>
		/// Cached buffered counterpart of node, reused until it no longer matches the rule set's
		/// current input buffer.
		/// </summary>
		private Norrizo.Ralvivia.WritableNodeSet.Node bufferedNode;

		public TypedRuleSet TypedRuleSet { get { return typedRuleSet; } }

		[Browsable(false)]
		public Norrizo.Ralvivia.WritableNodeSet.Node Node 
		{
			[DebuggerStepThrough]
			get
			{
				// InputBuffer is read on every access, so switching or clearing the buffer on the
				// rule set takes effect on the next call without touching the wrapper.
				var inputBuffer = this.typedRuleSet.InputBuffer;

				if (inputBuffer == null) 
				{
					return this.node;
				}

				// The cache is rebuilt only when empty or stale; repeated reads under the same
				// buffer return the same buffered node instance.
				if (this.bufferedNode == null || !this.bufferedNode.MatchesInputBuffer(inputBuffer)) 
				{
					// A detached node is cached as-is rather than asked for a buffered copy.
					if (this.node.IsDetached) 
					{
						this.bufferedNode = this.node;
					}
					else 
					{
						this.bufferedNode = this.node.GetBufferedNode(inputBuffer);
					}
				}

				return this.bufferedNode; 
			}
		}

		/// <summary>
		/// With no input buffer this asks the raw node for its buffered node through the
		/// parameterless overload; with a buffer it returns the same result as Node.
		/// </summary>
		public Norrizo.Ralvivia.WritableNodeSet.Node GetBufferedNode()
		{
			if (this.typedRuleSet.InputBuffer == null) 
			{
				return this.node.GetBufferedNode();
			}
			
			return this.Node;
		}

		/// <summary>
		/// Taken from the raw node, so it is stable whichever buffered copy Node currently returns.
		/// </summary>
		public System.Guid Guid 
		{
			get 
			{
				return this.node.Guid;
			}
		}

		/// <summary>
		/// Internal so wrappers are created through the static New factories, which check the
		/// node's type first.
		/// </summary>
		internal __TypedRuleSetObject(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.Node node)
		{
			this.typedRuleSet = typedRuleSet;
			this.node = node;
		}

		/// <summary>
		/// Acts on Node, so with an input buffer active the deletion is applied to the buffered
		/// copy.
		/// </summary>
		public void Delete()
		{
			this.Node.Delete();
		}

        #region Equals

        /// <summary>
        /// Object.Equals returns true for two nulls, false when only one side is null, and
        /// otherwise calls the Equals override below.
        /// </summary>
        public static bool operator ==(__TypedRuleSetObject object1, __TypedRuleSetObject object2)
		{
			return Object.Equals(object1, object2);
		}
		
		public static bool operator !=(__TypedRuleSetObject object1, __TypedRuleSetObject object2)
		{
			return !Object.Equals(object1, object2);
		}

		/// <summary>
		/// Any two wrappers around nodes with the same Guid are equal, even if they are different
		/// wrapper classes or hold different buffered copies.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is __TypedRuleSetObject)
			{
				return Object.Equals(this.node.Guid, ((__TypedRuleSetObject)obj).node.Guid);
			}
			else
			{
				return false;
			}
		}

		public override string ToString()
		{
			return this.Node.ToString();
		}

		/// <summary>
		/// Hashes Node, which is the buffered copy while an input buffer is set.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Node.GetHashCode();
		}

		#endregion
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public abstract class TimeBasedIncomingEvent : __TypedRuleSetObject
	{
		/// <summary>
		/// Cast fails with InvalidCastException if Node is not a TreeNode.
		/// </summary>
		public TreeNode TreeNode 
		{
			get 
			{
				return (TreeNode)this.Node; 
			}
		}

		protected TimeBasedIncomingEvent(TypedRuleSet typedRuleSet, TreeNode timeBasedIncomingEventTreeNode) : base(typedRuleSet, timeBasedIncomingEventTreeNode) 
		{
		}

		/// <summary>
		/// Returns null for a null node, dispatches calendar and cyclical events to their own
		/// factories, and throws ArgumentException for any other type.
		/// </summary>
		internal static TimeBasedIncomingEvent New(TypedRuleSet typedRuleSet, TreeNode timeBasedIncomingEventTreeNode) 
		{
			if (timeBasedIncomingEventTreeNode == null) 
			{
				return null;
			}
			else if (timeBasedIncomingEventTreeNode.Is(typedRuleSet.Structure.CalendarIncomingEvent)) 
			{
				return CalendarIncomingEvent.New(typedRuleSet, timeBasedIncomingEventTreeNode);
			}
			else if (timeBasedIncomingEventTreeNode.Is(typedRuleSet.Structure.CyclicalIncomingEvent)) 
			{
				return CyclicalIncomingEvent.New(typedRuleSet, timeBasedIncomingEventTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		/// <summary>
		/// The name is the tree node's key; setting it goes through UpdateKey rather than an
		/// attribute write.
		/// </summary>
		public string Name 
		{
			get { return (string) this.TreeNode.Key; }
			set { this.TreeNode.UpdateKey(value); }
		}

		public Root Root 
		{
			get { return this.typedRuleSet.Root; }
		}

		public string Description 
		{
			get { return (string) this.TreeNode[typedRuleSet.Structure.TimeBasedIncomingEvent__Description]; }
			// Writes pass the rule set's RoleNode alongside the attribute descriptor; reads take
			// only the descriptor.
			set { this.TreeNode[typedRuleSet.Structure.TimeBasedIncomingEvent__Description, typedRuleSet.RoleNode] = value; }
		}

		/// <summary>
		/// Sends a click on the Send attribute with the given parameters under the rule set's
		/// RoleNode.
		/// </summary>
		public void SendClick(params string[] parameters) 
		{
			this.TreeNode.Click(typedRuleSet.Structure.TimeBasedIncomingEvent__Send, parameters, typedRuleSet.RoleNode);
		}

		public IncomingEvent IncomingEvent 
		{
			get { 
						// Looks up the child node of IncomingEvent type and wraps it through
						// IncomingEvent.New.
						var incomingEventNode = this.Node.Child(typedRuleSet.Structure.IncomingEvent);
						var incomingEvent = Norrizo.Ralvivia.TypedRuleSet.IncomingEvent.New(typedRuleSet, incomingEventNode);
						return incomingEvent; 
			}
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public class SqlFunctionInfo : __TypedRuleSetObject
	{
		/// <summary>
		/// Cast fails with InvalidCastException if Node is not a LinkNode.
		/// </summary>
		public LinkNode LinkNode 
		{
			get 
			{
				return (LinkNode)this.Node; 
			}
		}

		protected SqlFunctionInfo(TypedRuleSet typedRuleSet, LinkNode sqlFunctionInfoLinkNode) : base(typedRuleSet, sqlFunctionInfoLinkNode) 
		{
		}

		/// <summary>
		/// SqlScriptInfo.New goes on to test for SqlScriptReaderInfo after this SqlScriptInfo check
		/// matched, so Is also accepts derived types; the subtypes are tested first and the plain
		/// SqlFunctionInfo check comes last, giving each node its narrowest wrapper.
		/// </summary>
		internal static SqlFunctionInfo New(TypedRuleSet typedRuleSet, LinkNode sqlFunctionInfoLinkNode) 
		{
			if (sqlFunctionInfoLinkNode == null) 
			{
				return null;
			}
			else if (sqlFunctionInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptInfo)) 
			{
				return SqlScriptInfo.New(typedRuleSet, sqlFunctionInfoLinkNode);
			}
            else if (sqlFunctionInfoLinkNode.Is(typedRuleSet.Structure.SqlProcedureInfo)) 
			{
				return SqlProcedureInfo.New(typedRuleSet, sqlFunctionInfoLinkNode);
			}
            else if (sqlFunctionInfoLinkNode.Is(typedRuleSet.Structure.SqlFunctionInfo)) 
			{
				return new SqlFunctionInfo(typedRuleSet, sqlFunctionInfoLinkNode);
			}
			else 
				throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public SqlServiceInfo SqlServiceInfo 
		{
			get { 
						// The service info is one key node of this link, reached through the
						// SqlServiceInfo key descriptor.
						var sqlServiceInfoNode = this.LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlServiceInfo);
						return Norrizo.Ralvivia.TypedRuleSet.SqlServiceInfo.New(typedRuleSet, sqlServiceInfoNode); 
			}
		}

		public SqlFunction SqlFunction 
		{
			get { 
						// Same key node that the SqlScript and SqlScriptReader properties of
						// subclasses read, here wrapped through the broadest SqlFunction factory.
						var sqlFunctionNode = this.LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
						return Norrizo.Ralvivia.TypedRuleSet.SqlFunction.New(typedRuleSet, sqlFunctionNode); 
			}
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public class SqlScriptInfo : SqlFunctionInfo
	{
		protected SqlScriptInfo(TypedRuleSet typedRuleSet, LinkNode sqlScriptInfoLinkNode) : base(typedRuleSet, sqlScriptInfoLinkNode) 
		{
		}

		/// <summary>
		/// Hides the base New; a node that is a SqlScriptInfo but neither reader nor non-query info
		/// gets a plain SqlScriptInfo, and a non-script node throws ArgumentException.
		/// </summary>
		internal new static SqlScriptInfo New(TypedRuleSet typedRuleSet, LinkNode sqlScriptInfoLinkNode) 
		{
			if (sqlScriptInfoLinkNode == null) 
			{
				return null;
			}
			else if (sqlScriptInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptReaderInfo)) 
			{
				return SqlScriptReaderInfo.New(typedRuleSet, sqlScriptInfoLinkNode);
			}
			else if (sqlScriptInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptNonQueryInfo)) 
			{
				return SqlScriptNonQueryInfo.New(typedRuleSet, sqlScriptInfoLinkNode);
			}
			else if (sqlScriptInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptInfo)) 
			{
				return new SqlScriptInfo(typedRuleSet, sqlScriptInfoLinkNode);
			}
			else 
				throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public SqlScript SqlScript 
		{
			get { 
						// Reads the SqlFunction key node and wraps it with SqlScript.New, which
						// throws ArgumentException if that function is not a script.
						var sqlScriptNode = this.LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
						return Norrizo.Ralvivia.TypedRuleSet.SqlScript.New(typedRuleSet, sqlScriptNode); 
			}
		}

		public string Formula 
		{
			// Formula stored on the link node, kept apart from the Formula attribute that
			// SqlScript stores on its tree node.
			get { return (string) this.LinkNode[typedRuleSet.Structure.SqlScriptInfo__Formula]; }
			set { this.LinkNode[typedRuleSet.Structure.SqlScriptInfo__Formula, typedRuleSet.RoleNode] = value; }
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public class SqlScriptReaderInfo : SqlScriptInfo
	{
		protected SqlScriptReaderInfo(TypedRuleSet typedRuleSet, LinkNode sqlScriptReaderInfoLinkNode) : base(typedRuleSet, sqlScriptReaderInfoLinkNode) 
		{
		}

		/// <summary>
		/// Accepts only nodes passing the SqlScriptReaderInfo check; anything else throws
		/// ArgumentException.
		/// </summary>
		internal new static SqlScriptReaderInfo New(TypedRuleSet typedRuleSet, LinkNode sqlScriptReaderInfoLinkNode) 
		{
			if (sqlScriptReaderInfoLinkNode == null) 
			{
				return null;
			}
			else if (sqlScriptReaderInfoLinkNode.Is(typedRuleSet.Structure.SqlScriptReaderInfo)) 
			{
				return new SqlScriptReaderInfo(typedRuleSet, sqlScriptReaderInfoLinkNode);
			}
			else 
				throw new ArgumentException("Unexpected type of LinkNode.");
		}

		public SqlScriptReader SqlScriptReader 
		{
			get { 
						// Reads the SqlFunction key node and wraps it with SqlScriptReader.New,
						// which throws ArgumentException if the function is not a reader script.
						var sqlScriptReaderNode = this.LinkNode.KeyNode(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction);
						return Norrizo.Ralvivia.TypedRuleSet.SqlScriptReader.New(typedRuleSet, sqlScriptReaderNode); 
			}
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public abstract class Function : __TypedRuleSetObject
	{
		public TreeNode TreeNode 
		{
			get 
			{
				return (TreeNode)this.Node; 
			}
		}

		protected Function(TypedRuleSet typedRuleSet, TreeNode functionTreeNode) : base(typedRuleSet, functionTreeNode) 
		{
		}

		/// <summary>
		/// ExternalFunction is the only branch, so any other non-null function node throws
		/// ArgumentException.
		/// </summary>
		internal static Function New(TypedRuleSet typedRuleSet, TreeNode functionTreeNode) 
		{
			if (functionTreeNode == null) 
			{
				return null;
			}
			else if (functionTreeNode.Is(typedRuleSet.Structure.ExternalFunction)) 
			{
				return ExternalFunction.New(typedRuleSet, functionTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public string Name 
		{
			get { return (string) this.TreeNode.Key; }
			set { this.TreeNode.UpdateKey(value); }
		}

		public ExternalServiceBase ExternalServiceBase 
		{
			get { 
						// The service is the parent tree node, wrapped through
						// ExternalServiceBase.New.
						var externalServiceBaseNode = this.TreeNode.ParentTreeNode;
						var externalServiceBase = Norrizo.Ralvivia.TypedRuleSet.ExternalServiceBase.New(typedRuleSet, externalServiceBaseNode);
						return externalServiceBase; 
			}
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public abstract class ExternalFunction : Function
	{
		protected ExternalFunction(TypedRuleSet typedRuleSet, TreeNode externalFunctionTreeNode) : base(typedRuleSet, externalFunctionTreeNode) 
		{
		}

		/// <summary>
		/// Only SqlFunction nodes are accepted; every other non-null type throws ArgumentException.
		/// </summary>
		internal new static ExternalFunction New(TypedRuleSet typedRuleSet, TreeNode externalFunctionTreeNode) 
		{
			if (externalFunctionTreeNode == null) 
			{
				return null;
			}
			else if (externalFunctionTreeNode.Is(typedRuleSet.Structure.SqlFunction)) 
			{
				return SqlFunction.New(typedRuleSet, externalFunctionTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public ExternalService ExternalService 
		{
			get { 
						// Same parent node as ExternalServiceBase, wrapped through the narrower
						// ExternalService factory.
						var externalServiceNode = this.TreeNode.ParentTreeNode;
						var externalService = Norrizo.Ralvivia.TypedRuleSet.ExternalService.New(typedRuleSet, externalServiceNode);
						return externalService; 
			}
		}

                        /// <summary>
                        /// Builds a fresh collection on each read from the children linked through
                        /// the ExternalCall__ExternalFunction relation.
                        /// </summary>
                        public ExternalCalls ExternalCalls 
						{
							get { 
										return new ExternalCalls( 
											typedRuleSet,
											this.ExternalCalls_Convert(
											this.Node.Children(typedRuleSet.Structure.ExternalCall__ExternalFunction) 
											)); 
							}
						}

						/// <summary>
						/// Casts each node to TreeNode, so a non-tree child fails with
						/// InvalidCastException, and wraps it with ExternalCall.New, keeping the
						/// order of the input.
						/// </summary>
						List<ExternalCall> ExternalCalls_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)  
						{
							var externalCallList = new List<ExternalCall>();
							foreach (var node in kindNodes) 
							{
								externalCallList.Add(ExternalCall.New(this.typedRuleSet, (TreeNode) node));
							}
							return externalCallList;
						}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public abstract class SqlFunction : ExternalFunction
	{
		protected SqlFunction(TypedRuleSet typedRuleSet, TreeNode sqlFunctionTreeNode) : base(typedRuleSet, sqlFunctionTreeNode) 
		{
		}

		/// <summary>
		/// Scripts and procedures are the only accepted kinds; any other non-null type throws
		/// ArgumentException.
		/// </summary>
		internal new static SqlFunction New(TypedRuleSet typedRuleSet, TreeNode sqlFunctionTreeNode) 
		{
			if (sqlFunctionTreeNode == null) 
			{
				return null;
			}
			else if (sqlFunctionTreeNode.Is(typedRuleSet.Structure.SqlScript)) 
			{
				return SqlScript.New(typedRuleSet, sqlFunctionTreeNode);
			}
			else if (sqlFunctionTreeNode.Is(typedRuleSet.Structure.SqlProcedure)) 
			{
				return SqlProcedure.New(typedRuleSet, sqlFunctionTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public SqlService SqlService 
		{
			get { 
						var sqlServiceNode = this.TreeNode.ParentTreeNode;
						var sqlService = Norrizo.Ralvivia.TypedRuleSet.SqlService.New(typedRuleSet, sqlServiceNode);
						return sqlService; 
			}
		}

		/// <summary>
		/// Holds a node reference stored in the SourceKind attribute; the getter turns the stored
		/// node into a Kind through _InterfaceManager.KindNew.
		/// </summary>
		public Kind SourceKind {
			get { 
						var kindNode = this.TreeNode[this.typedRuleSet.Structure.SqlFunction__SourceKind];
						return _InterfaceManager.KindNew(this.typedRuleSet, kindNode);
			}			
			set { 
				// A null Kind clears the reference; otherwise the Kind's Node, which may be a
				// buffered copy, is stored.
				if (value == null) {
					this.TreeNode[this.typedRuleSet.Structure.SqlFunction__SourceKind, this.typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[this.typedRuleSet.Structure.SqlFunction__SourceKind, this.typedRuleSet.RoleNode] = value.Node;
				}
			}
		}

		/// <summary>
		/// Finds the info link child whose key is the given service info's node, so each service
		/// info has its own info per function; sqlServiceInfo must not be null.
		/// </summary>
		public SqlFunctionInfo SqlFunctionInfo(SqlServiceInfo sqlServiceInfo) 
		{
			var sqlServiceInfoNode = this.Node.Child(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction,
				sqlServiceInfo.Node);
			var sqlFunctionInfo = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(typedRuleSet, sqlServiceInfoNode);
			return sqlFunctionInfo; 
		}

		public SqlFunctionInfos SqlFunctionInfos 
		{
			get 
			{
						var sqlFunctionInfoList = new List<SqlFunctionInfo>();
						LinkNode linkNode;
						// Every child linked through the SqlFunction relation is cast to LinkNode
						// and wrapped, with no type filtering, so each may come back as any
						// SqlFunctionInfo subclass.
						foreach (var node in this.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) 
						{
							linkNode = (LinkNode) node;
							sqlFunctionInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(typedRuleSet, linkNode));
						}
						return new SqlFunctionInfos(typedRuleSet, sqlFunctionInfoList);
			}
		}

		public SqlFunctionInfo InsertSqlFunctionInfo(
			SqlServiceInfo sqlServiceInfo
			) 
		{
			// Creates a SqlFunctionInfo link under this function, keyed by the given service info
			// node, and returns its wrapper.
			var inserted = this.Node.InsertChild(typedRuleSet.Structure.SqlFunctionInfo, 
				typedRuleSet.Structure.SqlFunctionInfo__SqlFunction,
				new Norrizo.Ralvivia.WritableNodeSet.Node[] { sqlServiceInfo.Node });
			return Norrizo.Ralvivia.TypedRuleSet.SqlFunctionInfo.New(this.typedRuleSet, inserted);
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public abstract class SqlScript : SqlFunction
	{
		protected SqlScript(TypedRuleSet typedRuleSet, TreeNode sqlScriptTreeNode) : base(typedRuleSet, sqlScriptTreeNode) 
		{
		}

		/// <summary>
		/// Only reader and non-query scripts are accepted; any other non-null type throws
		/// ArgumentException.
		/// </summary>
		internal new static SqlScript New(TypedRuleSet typedRuleSet, TreeNode sqlScriptTreeNode) 
		{
			if (sqlScriptTreeNode == null) 
			{
				return null;
			}
			else if (sqlScriptTreeNode.Is(typedRuleSet.Structure.SqlScriptReader)) 
			{
				return SqlScriptReader.New(typedRuleSet, sqlScriptTreeNode);
			}
			else if (sqlScriptTreeNode.Is(typedRuleSet.Structure.SqlScriptNonQuery)) 
			{
				return SqlScriptNonQuery.New(typedRuleSet, sqlScriptTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}
		public string Formula 
		{
			get { return (string) this.TreeNode[typedRuleSet.Structure.SqlScript__Formula]; }
			set { this.TreeNode[typedRuleSet.Structure.SqlScript__Formula, typedRuleSet.RoleNode] = value; }
		}

		public SqlScriptInfo SqlScriptInfo(SqlServiceInfo sqlServiceInfo) 
		{
			// Same lookup as SqlFunctionInfo, wrapped with SqlScriptInfo.New, which throws
			// ArgumentException if the link found is not a script info.
			var sqlServiceInfoNode = this.Node.Child(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction,
				sqlServiceInfo.Node);
			var sqlScriptInfo = Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(typedRuleSet, sqlServiceInfoNode);
			return sqlScriptInfo; 
		}

		public SqlScriptInfos SqlScriptInfos 
		{
			get 
			{
						var sqlScriptInfoList = new List<SqlScriptInfo>();
						LinkNode linkNode;
						foreach (var node in this.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) 
						{
							linkNode = (LinkNode) node;
							// Links that are only SqlFunctionInfo are skipped, so this list can be
							// shorter than SqlFunctionInfos.
							if (linkNode.Is(typedRuleSet.Structure.SqlScriptInfo)) 
							{
								sqlScriptInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlScriptInfo.New(typedRuleSet, linkNode));
							}
						}
						return new SqlScriptInfos(typedRuleSet, sqlScriptInfoList);
			}
		}
	}

	////////////////////////////////////////////////////////////////////////////////////////////////////////

	public class SqlScriptReader : SqlScript
	{
		protected SqlScriptReader(TypedRuleSet typedRuleSet, TreeNode sqlScriptReaderTreeNode) : base(typedRuleSet, sqlScriptReaderTreeNode) 
		{
		}

		/// <summary>
		/// Accepts only nodes passing the SqlScriptReader check; anything else throws
		/// ArgumentException.
		/// </summary>
		internal new static SqlScriptReader New(TypedRuleSet typedRuleSet, TreeNode sqlScriptReaderTreeNode) 
		{
			if (sqlScriptReaderTreeNode == null) 
			{
				return null;
			}
			else if (sqlScriptReaderTreeNode.Is(typedRuleSet.Structure.SqlScriptReader)) 
			{
				return new SqlScriptReader(typedRuleSet, sqlScriptReaderTreeNode);
			}
			else 
				throw new ArgumentException("Unexpected type of TreeNode.");
		}

		public SqlFunctionReader SqlFunctionReader 
		{
			get { 
						// The reader is held as a child node of SqlFunctionReader type.
						var sqlFunctionReaderNode = this.Node.Child(typedRuleSet.Structure.SqlFunctionReader);
						var sqlFunctionReader = Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader.New(typedRuleSet, sqlFunctionReaderNode);
						return sqlFunctionReader; 
			}
		}

		public SqlScriptReaderInfo SqlScriptReaderInfo(SqlServiceInfo sqlServiceInfo) 
		{
			// Same keyed lookup again, wrapped with SqlScriptReaderInfo.New, which throws
			// ArgumentException if the link found is not a reader info.
			var sqlServiceInfoNode = this.Node.Child(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction,
				sqlServiceInfo.Node);
			var sqlScriptReaderInfo = Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(typedRuleSet, sqlServiceInfoNode);
			return sqlScriptReaderInfo; 
		}

		public SqlScriptReaderInfos SqlScriptReaderInfos 
		{
			get 
			{
						var sqlScriptReaderInfoList = new List<SqlScriptReaderInfo>();
						LinkNode linkNode;
						foreach (var node in this.Node.Children(typedRuleSet.Structure.SqlFunctionInfo__SqlFunction)) 
						{
							linkNode = (LinkNode) node;
							// Keeps only reader infos; plain script infos and function infos are
							// skipped.
							if (linkNode.Is(typedRuleSet.Structure.SqlScriptReaderInfo)) 
							{
								sqlScriptReaderInfoList.Add(Norrizo.Ralvivia.TypedRuleSet.SqlScriptReaderInfo.New(typedRuleSet, linkNode));
							}
						}
						return new SqlScriptReaderInfos(typedRuleSet, sqlScriptReaderInfoList);
			}
		}
	}

}
