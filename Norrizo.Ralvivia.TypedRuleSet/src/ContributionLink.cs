/*
 * ContributionLink gives typed access to a LinkNode that the node set classifies as a contribution
 * link, and related typed rule-set objects are wrapped the same way through their own New
 * factories. The many Is* properties each open a short read transaction, read the node's key
 * string and compare it with one fixed name. Key-node getters only read the link's identifying
 * keys, while the text style and alignment properties can be read and written, with writes made on
 * behalf of the rule set's RoleNode. The remaining members find, list and insert
 * ContributorNodeColumnContributor child links hanging under this link, each keyed by a
 * ContributorNodeColumn.
 */
using System;
using System.Collections.Generic;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Wrapper around a contribution LinkNode; the node itself is held by the base class as Node,
	/// and every member here reads or writes through it and through the owning typedRuleSet.
	/// </summary>
	public class ContributionLink : __TypedRuleSetObject
	{
		#region Members

		/// <summary>
		/// Typed view of the base Node; the cast holds because New only builds instances from a
		/// LinkNode, and it would throw InvalidCastException if Node were ever some other node
		/// kind.
		/// </summary>
		public LinkNode LinkNode
		{
			get
			{
				return (LinkNode)Node;
			}
		} // LinkNode

		#endregion Members

		#region Constructor

		/// <summary>
		/// Protected so that outside code goes through New, which performs the null and type checks
		/// that this constructor skips.
		/// </summary>
		protected ContributionLink(TypedRuleSet typedRuleSet, LinkNode contributionLinkLinkNode)
			: base(typedRuleSet, contributionLinkLinkNode)
		{
		}

		/// <summary>
		/// Factory used by other typed objects: a null node yields null instead of an exception, so
		/// lookups that find nothing pass null straight through, while a non-null node of any other
		/// type is rejected.
		/// </summary>
		internal static ContributionLink New(TypedRuleSet typedRuleSet, LinkNode contributionLinkLinkNode)
		{
			if (contributionLinkLinkNode == null)
				return null;
			// Type check against the schema's ContributionLink entry in typedRuleSet.Structure; a
			// node of any other kind falls through to the ArgumentException below.
			if (contributionLinkLinkNode.Is(typedRuleSet.Structure.ContributionLink))
				return new ContributionLink(typedRuleSet, contributionLinkLinkNode);
			throw new ArgumentException("Unexpected type of LinkNode.");
		}

		#endregion Constructor

		/// <summary>
		/// Each Is* property follows this pattern: open a ReadableUsableTransaction on the node
		/// set, read the node's key string within it, and compare it with a literal using string
		/// ==, which is ordinal and case-sensitive. A null key string gives false. Since one string
		/// can equal at most one of the distinct literals, at most one Is* property is true for a
		/// given read.
		/// </summary>
		public bool IsConfig_Root
		{
			get
			{
				// The using block disposes the transaction when the comparison returns, and also
				// when GetStringFromKeys throws, so no read transaction is left open.
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					// The key string is read again on every call and never cached, so testing
					// several names runs one transaction per property.
					return Node.GetStringFromKeys(t) == "Config_Root";
				}
			}
		} // IsConfig_Root

		public bool IsConfig_Administrator
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Config_Administrator";
				}
			}
		} // IsConfig_Administrator

		public bool IsConfig_DataSupervisor
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Config_DataSupervisor";
				}
			}
		} // IsConfig_DataSupervisor

		/// <summary>
		/// ModePrefix_* checks: the same single-transaction key-string comparison as above, each
		/// against its own literal.
		/// </summary>
		public bool IsModePrefix_iRoot
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iRoot";
				}
			}
		} // IsModePrefix_iRoot

		public bool IsModePrefix_iProperty_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iProperty_1";
				}
			}
		} // IsModePrefix_iProperty_1

		public bool IsModePrefix_iProperty_2
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iProperty_2";
				}
			}
		} // IsModePrefix_iProperty_2

		public bool IsModePrefix_ItokProperty_Field
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_ItokProperty_Field";
				}
			}
		} // IsModePrefix_ItokProperty_Field

		public bool IsModePrefix_iIp_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iIp_1";
				}
			}
		} // IsModePrefix_iIp_1

		public bool IsModePrefix_iKind_1_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iKind_1_1";
				}
			}
		} // IsModePrefix_iKind_1_1

		public bool IsModePrefix_iKind_1_2
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iKind_1_2";
				}
			}
		} // IsModePrefix_iKind_1_2

		public bool IsModePrefix_iKind_1_3
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iKind_1_3";
				}
			}
		} // IsModePrefix_iKind_1_3

		public bool IsModePrefix_iKind_2_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iKind_2_1";
				}
			}
		} // IsModePrefix_iKind_2_1

		/// <summary>
		/// Role_* checks, built the same way; a node whose key is Role_Administrator is not
		/// Config_Administrator, because the whole key string is compared, not a suffix.
		/// </summary>
		public bool IsRole_Administrator
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Role_Administrator";
				}
			}
		} // IsRole_Administrator

		public bool IsRole_AppliArchitect
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Role_AppliArchitect";
				}
			}
		} // IsRole_AppliArchitect

		public bool IsRole_DataSupervisor
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Role_DataSupervisor";
				}
			}
		} // IsRole_DataSupervisor

		public bool IsRole_WebServer
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Role_WebServer";
				}
			}
		} // IsRole_WebServer

		/// <summary>
		/// DsetaClass_* checks; same pattern, exact match on the whole key string.
		/// </summary>
		public bool IsDsetaClass_Kind
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "DsetaClass_Kind";
				}
			}
		} // IsDsetaClass_Kind

		public bool IsDsetaClass_InheritanceLayer
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "DsetaClass_InheritanceLayer";
				}
			}
		} // IsDsetaClass_InheritanceLayer

		public bool IsModePrefix_iVertex
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iVertex";
				}
			}
		} // IsModePrefix_iVertex

		public bool IsModePrefix_iEdge_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iEdge_1";
				}
			}
		} // IsModePrefix_iEdge_1

		public bool IsModePrefix_iEdge_2
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iEdge_2";
				}
			}
		} // IsModePrefix_iEdge_2

		public bool IsModePrefix_iConfiguredColumn_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iConfiguredColumn_1";
				}
			}
		} // IsModePrefix_iConfiguredColumn_1

		public bool IsModePrefix_iConfiguredColumn_2
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iConfiguredColumn_2";
				}
			}
		} // IsModePrefix_iConfiguredColumn_2

		public bool IsModePrefix_ItokCalendar_OP
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_ItokCalendar_OP";
				}
			}
		} // IsModePrefix_ItokCalendar_OP

		public bool IsModePrefix_ItokCalendar_OP_TE
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_ItokCalendar_OP_TE";
				}
			}
		} // IsModePrefix_ItokCalendar_OP_TE

		public bool IsModePrefix_iOutgoingAction_1
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iOutgoingAction_1";
				}
			}
		} // IsModePrefix_iOutgoingAction_1

		public bool IsModePrefix_iOutgoingAction_2
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iOutgoingAction_2";
				}
			}
		} // IsModePrefix_iOutgoingAction_2

		public bool IsModePrefix_iOutgoingAction_3
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iOutgoingAction_3";
				}
			}
		} // IsModePrefix_iOutgoingAction_3

		public bool IsModePrefix_iOutgoingAction_4
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "ModePrefix_iOutgoingAction_4";
				}
			}
		} // IsModePrefix_iOutgoingAction_4

		/// <summary>
		/// Column_* checks; same transaction-and-compare pattern as the other Is* properties.
		/// </summary>
		public bool IsColumn_PropertyColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_PropertyColumn";
				}
			}
		} // IsColumn_PropertyColumn

		public bool IsColumn_TreeKeyColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_TreeKeyColumn";
				}
			}
		} // IsColumn_TreeKeyColumn

		public bool IsColumn_TreeParentNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_TreeParentNodeColumn";
				}
			}
		} // IsColumn_TreeParentNodeColumn

		public bool IsColumn_OnlyParentNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_OnlyParentNodeColumn";
				}
			}
		} // IsColumn_OnlyParentNodeColumn

		public bool IsColumn_KeyParentNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_KeyParentNodeColumn";
				}
			}
		} // IsColumn_KeyParentNodeColumn

		public bool IsColumn_ContributorNodeColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_ContributorNodeColumn";
				}
			}
		} // IsColumn_ContributorNodeColumn

		public bool IsColumn_UniqueChildMergedViewColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_UniqueChildMergedViewColumn";
				}
			}
		} // IsColumn_UniqueChildMergedViewColumn

		public bool IsColumn_ChildLinkNodesColumn
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "Column_ChildLinkNodesColumn";
				}
			}
		} // IsColumn_ChildLinkNodesColumn

		/// <summary>
		/// IncomingEvent_* checks; same pattern, with one transaction opened per call.
		/// </summary>
		public bool IsIncomingEvent_InsertingIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_InsertingIncomingEvent";
				}
			}
		} // IsIncomingEvent_InsertingIncomingEvent

		public bool IsIncomingEvent_DeletingIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_DeletingIncomingEvent";
				}
			}
		} // IsIncomingEvent_DeletingIncomingEvent

		public bool IsIncomingEvent_UpdatingIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_UpdatingIncomingEvent";
				}
			}
		} // IsIncomingEvent_UpdatingIncomingEvent

		public bool IsIncomingEvent_Property
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_Property";
				}
			}
		} // IsIncomingEvent_Property

		public bool IsIncomingEvent_KeyUpdatingIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_KeyUpdatingIncomingEvent";
				}
			}
		} // IsIncomingEvent_KeyUpdatingIncomingEvent

		public bool IsIncomingEvent_TimeBasedIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_TimeBasedIncomingEvent";
				}
			}
		} // IsIncomingEvent_TimeBasedIncomingEvent

		public bool IsIncomingEvent_SystemIncomingEvent
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "IncomingEvent_SystemIncomingEvent";
				}
			}
		} // IsIncomingEvent_SystemIncomingEvent

		/// <summary>
		/// SqlFunction* checks; same pattern; these are the last Is* properties before the typed
		/// navigation members.
		/// </summary>
		public bool IsSqlFunctionNonQuery_SqlScriptNonQuery
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "SqlFunctionNonQuery_SqlScriptNonQuery";
				}
			}
		} // IsSqlFunctionNonQuery_SqlScriptNonQuery

		public bool IsSqlFunctionNonQuery_SqlProcedureNonQuery
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "SqlFunctionNonQuery_SqlProcedureNonQuery";
				}
			}
		} // IsSqlFunctionNonQuery_SqlProcedureNonQuery

		public bool IsSqlFunctionReader_SqlScriptReader
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "SqlFunctionReader_SqlScriptReader";
				}
			}
		} // IsSqlFunctionReader_SqlScriptReader

		public bool IsSqlFunctionReader_SqlProcedureReader
		{
			get
			{
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
				{
					return Node.GetStringFromKeys(t) == "SqlFunctionReader_SqlProcedureReader";
				}
			}
		} // IsSqlFunctionReader_SqlProcedureReader

		/// <summary>
		/// Reads the key node stored under the BaseHeapKind key of this link and wraps it through
		/// BaseHeapKind.New; there is no setter, so this member only ever reads key nodes.
		/// </summary>
		public BaseHeapKind BaseHeapKind
		{
			get
			{
				TreeNode node = this.LinkNode.KeyNode(typedRuleSet.Structure.ContributionLink__BaseHeapKind);
				return BaseHeapKind.New(typedRuleSet, node);
			}
		}

		/// <summary>
		/// Same key-node lookup as BaseHeapKind, here for the contributor DsetaClass key, wrapped
		/// through DsetaClass.New.
		/// </summary>
		public DsetaClass ContributorDsetaClass
		{
			get
			{
				HeapNode node = this.LinkNode.KeyNode(typedRuleSet.Structure.ContributionLink__ContributorDsetaClass);
				return DsetaClass.New(typedRuleSet, node);
			}
		}

		/// <summary>
		/// The getter reads the value through the one-argument indexer, while the setter writes
		/// through the two-argument indexer, passing typedRuleSet.RoleNode as the role the write is
		/// made under.
		/// </summary>
		public TextStyle NodeTextStyle
		{
			get
			{
				TreeNode node = this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextStyle];
				return TextStyle.New(typedRuleSet, node);
			}
			set
			{
				// The null branch clears the value and avoids dereferencing value.Node; any
				// non-null value must wrap a TreeNode, or the cast below throws
				// InvalidCastException.
				if (value == null)
					this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextStyle, typedRuleSet.RoleNode] = null;
				else
					this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextStyle, typedRuleSet.RoleNode] = (TreeNode)value.Node;
			}
		}

		/// <summary>
		/// Same read and role-scoped write scheme as NodeTextStyle, applied to the
		/// NodeTextAlignment state.
		/// </summary>
		public TextAlignment NodeTextAlignment
		{
			get
			{
				TreeNode node = this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextAlignment];
				return TextAlignment.New(typedRuleSet, node);
			}
			set
			{
				// A null assignment clears the alignment; otherwise the wrapped node is cast to
				// TreeNode and stored under the RoleNode.
				if (value == null)
					this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextAlignment, typedRuleSet.RoleNode] = null;
				else
					this.LinkNode[typedRuleSet.Structure.ContributionLink__NodeTextAlignment, typedRuleSet.RoleNode] = (TreeNode)value.Node;
			}
		}

		/// <summary>
		/// Looks up the one child link of this node that is linked back through
		/// ContributorNodeColumnContributor__ContributionLink and whose other key is the given
		/// column's node, then wraps it through the contributor's New factory. The argument must
		/// not be null, because its Node is read to build the key array.
		/// </summary>
		public ContributorNodeColumnContributor ContributorNodeColumnContributor(ContributorNodeColumn contributorNodeColumn)
		{
			// The key array holds only the column node, so for each column at most one child
			// matches this lookup.
			LinkNode node =
				this.Node.Child(
					this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributionLink,
					new Node[] { contributorNodeColumn.Node });

			ContributorNodeColumnContributor by =
				global::Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(typedRuleSet, node);
			return by;
		}

		/// <summary>
		/// Builds a new list and a new ContributorNodeColumnContributors collection on every
		/// access, in the order Children returns them, so changes made to the returned collection
		/// do not alter later reads.
		/// </summary>
		public ContributorNodeColumnContributors ContributorNodeColumnContributors
		{
			get
			{
				List<ContributorNodeColumnContributor> contributorNodeColumnContributorList =
					new List<ContributorNodeColumnContributor>();
				// Every child reached through the ContributionLink role is wrapped one by one;
				// none are filtered out by column.
				foreach (LinkNode node in
						this.Node.Children(
							this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributionLink))
					contributorNodeColumnContributorList.Add(
						global::Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(typedRuleSet, node));

				return
					new ContributorNodeColumnContributors(typedRuleSet, contributorNodeColumnContributorList);
			}
		}



		/// <summary>
		/// Inserts a new ContributorNodeColumnContributor child under this link, keyed by the
		/// column node, and sets its WrappingWayVertex state in the same call. A null
		/// wrappingWayVertex is allowed and stores a null state value.
		/// </summary>
		public ContributorNodeColumnContributor InsertContributorNodeColumnContributor(
			ContributorNodeColumn contributorNodeColumn,
			WayVertex wrappingWayVertex)
		{
			// Argument order to InsertChild: the child's type, the link role that ties it back to
			// this node, the key nodes (the column node only), then the initial StateNode.
			LinkNode node =
				Node.InsertChild(
					typedRuleSet.Structure.ContributorNodeColumnContributor,
					typedRuleSet.Structure.ContributorNodeColumnContributor__ContributionLink,
					new Node[] { contributorNodeColumn.Node },
					new StateNode(
						this.TypedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex, wrappingWayVertex == null ? null : wrappingWayVertex.Node));

			// Wraps the inserted LinkNode in the same way as the lookup and list members, so
			// callers get back the typed object for the new child.
			return
				global::Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(typedRuleSet, node);

		}		
		// InsertContributorNodeColumnContributor


	} // ContributionLink
}
