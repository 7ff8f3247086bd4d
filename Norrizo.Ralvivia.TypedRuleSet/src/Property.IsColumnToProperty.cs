using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract partial class Property : __TypedRuleSetObject, IComparable
	{
		/// <summary>
		/// Indicates if the property's key is 'Column_DisplayingCondition'
		/// </summary>
		public bool IsColumn_DisplayingCondition
		{
			// The result is not cached, so every read repeats the key lookup and can change if the
			// node's key is rewritten between two reads.
			get
			{
				// Each call opens its own transaction on the node set and the using block disposes
				// it before the getter returns, even when the key read throws.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Column_DisplayingCondition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'NodeFiltering_Condition'
		/// </summary>
		public bool IsNodeFiltering_Condition
		{
			// String equality in C# is ordinal and case-sensitive, so a key stored as
			// 'nodefiltering_condition' makes this getter return false.
			get
			{
				// The key must be read through a transaction on the same node set that owns this
				// property's node, reached through the typed rule set.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "NodeFiltering_Condition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'LabelColumnTextStyle_Condition'
		/// </summary>
		public bool IsLabelColumnTextStyle_Condition
		{
			// When GetStringFromKeys returns null, the == operator yields false rather than
			// throwing, so a node without a key matches no constant.
			get
			{
				// The transaction only has to live while the key string is produced; the
				// comparison runs on the returned string and needs no open transaction.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "LabelColumnTextStyle_Condition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'ContentColumnTextStyle_Condition'
		/// </summary>
		public bool IsContentColumnTextStyle_Condition
		{
			// Each of these checks is independent, so several of them called in a row open one
			// transaction apiece instead of sharing one.
			get
			{
				// The literal must match the stored key character for character; surrounding
				// spaces or a different separator than the underscore give false.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "ContentColumnTextStyle_Condition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SystemIncomingEvent_Description'
		/// </summary>
		public bool IsSystemIncomingEvent_Description
		{
			// At most one of these getters can be true for a given key, because each compares the
			// same string against a different literal.
			get
			{
				// Renaming this literal without renaming the stored key silently turns every
				// caller's check into false, with no error at run time.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SystemIncomingEvent_Description" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'TimeBasedIncomingEvent_Description'
		/// </summary>
		public bool IsTimeBasedIncomingEvent_Description
		{
			// The read happens on every access, so callers that test this in a loop over many
			// properties pay one transaction per property per test.
			get
			{
				// Disposing the transaction on leaving the using block releases it even when the
				// comparison result is returned straight from inside the block.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "TimeBasedIncomingEvent_Description" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlService_Server'
		/// </summary>
		public bool IsSqlService_Server
		{
			// The SqlService and SqlServiceInfo families use distinct literals, so a key of
			// 'SqlServiceInfo_Server' returns false here and true only in the matching getter.
			get
			{
				// Only the key is compared; the stored server value itself is never read here, so
				// an empty value still makes this return true.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlService_Server" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlService_Database'
		/// </summary>
		public bool IsSqlService_Database
		{
			get
			{
				// The same transaction pattern as the other getters applies; the node must be
				// reachable from this node set or the key read can fail.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlService_Database" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlService_Login'
		/// </summary>
		public bool IsSqlService_Login
		{
			get
			{
				// Matching on 'SqlService_Login' does not match 'SqlServiceInfo_Login', since the
				// two literals differ before the underscore.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlService_Login" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlService_Password'
		/// </summary>
		public bool IsSqlService_Password
		{
			get
			{
				// This reports only whether the key names the password setting; the password value
				// is not read or returned by this getter.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlService_Password" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlScript_Formula'
		/// </summary>
		public bool IsSqlScript_Formula
		{
			get
			{
				// The comparison is exact, so 'SqlScript_Formula' and 'SqlScriptInfo_Formula' are
				// told apart by their full spelling alone.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlScript_Formula" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlProcedure_StoredProcedureName'
		/// </summary>
		public bool IsSqlProcedure_StoredProcedureName
		{
			get
			{
				// A fresh read is made each time, so a key edited through another transaction is
				// seen here once that change is visible to a new transaction.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlProcedure_StoredProcedureName" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlServiceInfo_Name'
		/// </summary>
		public bool IsSqlServiceInfo_Name
		{
			get
			{
				// The Info variants below follow the same rule as the plain SqlService ones: one
				// literal each, compared whole.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlServiceInfo_Name" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlServiceInfo_Server'
		/// </summary>
		public bool IsSqlServiceInfo_Server
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlServiceInfo_Server" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlServiceInfo_Database'
		/// </summary>
		public bool IsSqlServiceInfo_Database
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlServiceInfo_Database" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlServiceInfo_Login'
		/// </summary>
		public bool IsSqlServiceInfo_Login
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlServiceInfo_Login" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlServiceInfo_Password'
		/// </summary>
		public bool IsSqlServiceInfo_Password
		{
			get
			{
				// As with the other password check, only the key is compared and the stored secret
				// is never touched.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlServiceInfo_Password" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlScriptInfo_Formula'
		/// </summary>
		public bool IsSqlScriptInfo_Formula
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlScriptInfo_Formula" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlProcedureInfo_StoredProcedureName'
		/// </summary>
		public bool IsSqlProcedureInfo_StoredProcedureName
		{
			get
			{
				// Longer keys such as this one still need an exact match; a prefix such as
				// 'SqlProcedureInfo_' alone returns false.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlProcedureInfo_StoredProcedureName" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'OutgoingAction_Condition'
		/// </summary>
		public bool IsOutgoingAction_Condition
		{
			get
			{
				// 'OutgoingAction_Condition' and 'OutgoingAction_Description' share a prefix, but
				// each getter returns true only for its own full key.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "OutgoingAction_Condition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'OutgoingAction_Description'
		/// </summary>
		public bool IsOutgoingAction_Description
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "OutgoingAction_Description" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'DeletingOutgoingNodeAction_DeletedNodes'
		/// </summary>
		public bool IsDeletingOutgoingNodeAction_DeletedNodes
		{
			get
			{
				// The key read through this transaction is the property's key, not the nodes it
				// may refer to, so no deleted node is looked up here.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "DeletingOutgoingNodeAction_DeletedNodes" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingOutgoingNodeAction_ReferenceNodes'
		/// </summary>
		public bool IsInsertingOutgoingNodeAction_ReferenceNodes
		{
			get
			{
				// ReferenceNodes and ReferenceValues differ only in their last word; a typo there
				// flips which getter reports true.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingOutgoingNodeAction_ReferenceNodes" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingOutgoingNodeAction_ReferenceValues'
		/// </summary>
		public bool IsInsertingOutgoingNodeAction_ReferenceValues
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingOutgoingNodeAction_ReferenceValues" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'UpdatingOutgoingNodeAction_UpdatedNodes'
		/// </summary>
		public bool IsUpdatingOutgoingNodeAction_UpdatedNodes
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "UpdatingOutgoingNodeAction_UpdatedNodes" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Message_MessageText'
		/// </summary>
		public bool IsMessage_MessageText
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Message_MessageText" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Message_MessageBoxTitle'
		/// </summary>
		public bool IsMessage_MessageBoxTitle
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Message_MessageBoxTitle" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Message_Addressees'
		/// </summary>
		public bool IsMessage_Addressees
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Message_Addressees" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlCall_SqlServiceInfo'
		/// </summary>
		public bool IsSqlCall_SqlServiceInfo
		{
			get
			{
				// The match is on the key text only; whether the referenced SqlServiceInfo exists
				// is not checked by this getter.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlCall_SqlServiceInfo" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingTreeNodeAction_ParentNode'
		/// </summary>
		public bool IsInsertingTreeNodeAction_ParentNode
		{
			get
			{
				// Each of the Inserting...Action families has its own literal, so a tree action's
				// ParentNode key does not match the only-node ParentNode check.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingTreeNodeAction_ParentNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingTreeNodeAction_KeyValue'
		/// </summary>
		public bool IsInsertingTreeNodeAction_KeyValue
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingTreeNodeAction_KeyValue" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingOnlyNodeAction_ParentNode'
		/// </summary>
		public bool IsInsertingOnlyNodeAction_ParentNode
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingOnlyNodeAction_ParentNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'InsertingHeapNodeAction_ContributorNode'
		/// </summary>
		public bool IsInsertingHeapNodeAction_ContributorNode
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "InsertingHeapNodeAction_ContributorNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'FieldEvaluator_FieldValue'
		/// </summary>
		public bool IsFieldEvaluator_FieldValue
		{
			get
			{
				// 'FieldEvaluator_FieldValue' and 'OneToOneFieldEvaluator_FieldValue' are separate
				// keys; ordinal comparison keeps them apart.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "FieldEvaluator_FieldValue" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'StateEvaluator_StateParentNode'
		/// </summary>
		public bool IsStateEvaluator_StateParentNode
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "StateEvaluator_StateParentNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'TreeKeyEvaluator_KeyValue'
		/// </summary>
		public bool IsTreeKeyEvaluator_KeyValue
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "TreeKeyEvaluator_KeyValue" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'KeyKindEvaluator_KeyParentNode'
		/// </summary>
		public bool IsKeyKindEvaluator_KeyParentNode
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "KeyKindEvaluator_KeyParentNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'OneToOneFieldEvaluator_FieldValue'
		/// </summary>
		public bool IsOneToOneFieldEvaluator_FieldValue
		{
			get
			{
				// The OneToOne prefix is part of the compared string, so this returns false for
				// the plain FieldEvaluator key.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "OneToOneFieldEvaluator_FieldValue" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'OneToOneStateEvaluator_StateParentNode'
		/// </summary>
		public bool IsOneToOneStateEvaluator_StateParentNode
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "OneToOneStateEvaluator_StateParentNode" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlArgument_SqlParameterName'
		/// </summary>
		public bool IsSqlArgument_SqlParameterName
		{
			get
			{
				// Parameter-name keys for SqlArgument and SqlArgumentInfo are distinct literals
				// and each getter accepts only its own.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlArgument_SqlParameterName" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'SqlArgumentInfo_SqlParameterName'
		/// </summary>
		public bool IsSqlArgumentInfo_SqlParameterName
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "SqlArgumentInfo_SqlParameterName" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Printing_GeneratedFileSuffix'
		/// </summary>
		public bool IsPrinting_GeneratedFileSuffix
		{
			get
			{
				// The key is compared whole; a key merely ending in 'GeneratedFileSuffix' under
				// another prefix gives false.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Printing_GeneratedFileSuffix" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Printing_FileName'
		/// </summary>
		public bool IsPrinting_FileName
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Printing_FileName" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Printing_FilteringCondition'
		/// </summary>
		public bool IsPrinting_FilteringCondition
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Printing_FilteringCondition" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Ip_Authorized'
		/// </summary>
		public bool IsIp_Authorized
		{
			get
			{
				// This reports whether the key names the authorization setting, not whether any
				// address is authorized.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Ip_Authorized" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Access_InvalidPassword'
		/// </summary>
		public bool IsAccess_InvalidPassword
		{
			get
			{
				// Likewise, a true result here means only that the key is
				// 'Access_InvalidPassword'; no password is compared.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Access_InvalidPassword" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Access_Logged'
		/// </summary>
		public bool IsAccess_Logged
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Access_Logged" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Access_Authorized'
		/// </summary>
		public bool IsAccess_Authorized
		{
			get
			{
				// Access_Logged and Access_Authorized are checked by separate getters, so each
				// opens its own transaction when both are needed.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Access_Authorized" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Access_AccessAllAppliRoles'
		/// </summary>
		public bool IsAccess_AccessAllAppliRoles
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Access_AccessAllAppliRoles" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Access_Anonymous'
		/// </summary>
		public bool IsAccess_Anonymous
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Access_Anonymous" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Color_CanBeDeleted'
		/// </summary>
		public bool IsColor_CanBeDeleted
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Color_CanBeDeleted" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Role_Logged'
		/// </summary>
		public bool IsRole_Logged
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Role_Logged" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'ConfigPriority_AllowUpdate'
		/// </summary>
		public bool IsConfigPriority_AllowUpdate
		{
			get
			{
				// The transaction is opened on the node set, not on the rule set, because the key
				// lives on the node read through it.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "ConfigPriority_AllowUpdate" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'LinkBetweenAccessAndRole_Logged'
		/// </summary>
		public bool IsLinkBetweenAccessAndRole_Logged
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "LinkBetweenAccessAndRole_Logged" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Kind_AreTypedConstantsGenerated'
		/// </summary>
		public bool IsKind_AreTypedConstantsGenerated
		{
			get
			{
				// A true result depends on the key alone; the stored flag value for generating
				// typed constants is not read here.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Kind_AreTypedConstantsGenerated" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Kind_IsReferenceData'
		/// </summary>
		public bool IsKind_IsReferenceData
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Kind_IsReferenceData" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'LinkKind_BreaksOnSuccessfulCombinationChecking'
		/// </summary>
		public bool IsLinkKind_BreaksOnSuccessfulCombinationChecking
		{
			get
			{
				// Even very long keys are compared in full, so any change in one character of this
				// literal makes the check return false.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "LinkKind_BreaksOnSuccessfulCombinationChecking" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'ModeKind_Implemented'
		/// </summary>
		public bool IsModeKind_Implemented
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "ModeKind_Implemented" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'BaseMonoParentKind_CanBeFrozen'
		/// </summary>
		public bool IsBaseMonoParentKind_CanBeFrozen
		{
			get
			{
				// 'BaseMonoParentKind_CanBeFrozen' and 'KeyKind_CanBeFrozen' end the same way, but
				// the full-string comparison keeps them separate.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "BaseMonoParentKind_CanBeFrozen" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'BaseDateTimeTreeKind_TimeZoneInvariant'
		/// </summary>
		public bool IsBaseDateTimeTreeKind_TimeZoneInvariant
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "BaseDateTimeTreeKind_TimeZoneInvariant" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'BaseOptionalOnlyKind_Modal'
		/// </summary>
		public bool IsBaseOptionalOnlyKind_Modal
		{
			get
			{
				// The transaction is disposed before the caller sees the result, so the returned
				// bool holds no link to the node set.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "BaseOptionalOnlyKind_Modal" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'KeyKind_CanBeFrozen'
		/// </summary>
		public bool IsKeyKind_CanBeFrozen
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "KeyKind_CanBeFrozen" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Property_UseTextStyleForNameAndHeader'
		/// </summary>
		public bool IsProperty_UseTextStyleForNameAndHeader
		{
			get
			{
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Property_UseTextStyleForNameAndHeader" ;
			}
		}

		/// <summary>
		/// Indicates if the property's key is 'Property_TriggeredOnInsert'
		/// </summary>
		public bool IsProperty_TriggeredOnInsert
		{
			get
			{
				// This last check follows the same rule as all others: one new transaction, one
				// key read, one exact case-sensitive comparison.
				using ( ReadableUsableTransaction r = new ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet) )
					return this.Node.GetStringFromKeys(r) == "Property_TriggeredOnInsert" ;
			}
		}
	}
}
