/*
 * Wraps a rule-set tree node that describes a property and lets callers ask which well-known
 * property it is. The static New factory takes a TreeNode and checks it against the rule set's
 * Structure markers for Attribute, Trigger and GetterExpression, in that order. It hands the node
 * to the factory of the first kind that matches. Each Is… flag then reads the node's key string
 * inside a fresh read transaction on the rule set's node set and compares it with one fixed name.
 * Nothing is cached between calls, so every flag read goes back to the node set.
 */
using System;

using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public abstract partial class Property: __TypedRuleSetObject, IComparable {
		/// <summary>
		/// Exposes Node typed as TreeNode through an explicit cast, which throws
		/// InvalidCastException if Node holds any other type; the constructor hands its TreeNode
		/// argument to the base constructor.
		/// </summary>
		public TreeNode TreeNode {
			get { return (TreeNode)Node; }
		}

		/// <summary>
		/// Protected, so only subclasses construct instances; within this assembly, New is the
		/// route that picks the concrete subclass from the node's type.
		/// </summary>
		protected Property(TypedRuleSet typedRuleSet, TreeNode propertyTreeNode): base(typedRuleSet, propertyTreeNode) {}

		/// <summary>
		/// Maps a property node to its concrete wrapper. Example: a node for which
		/// Is(Structure.Trigger) is true and Is(Structure.Attribute) is false yields
		/// Trigger.New(typedRuleSet, node).
		/// </summary>
		internal static Property New(TypedRuleSet typedRuleSet, TreeNode propertyTreeNode) {
			// A null node gives null rather than an exception, so a caller can pass an optional
			// child node straight through and test the result.
			if (propertyTreeNode == null) {
				return null;
			} else if (propertyTreeNode.Is(typedRuleSet.Structure.Attribute)) {
				return Attribute.New(typedRuleSet, propertyTreeNode);
			} else if (propertyTreeNode.Is(typedRuleSet.Structure.Trigger)) {
				return Trigger.New(typedRuleSet, propertyTreeNode);
			} else if (propertyTreeNode.Is(typedRuleSet.Structure.GetterExpression)) {
				return GetterExpression.New(typedRuleSet, propertyTreeNode);
			} else {
				// Any non-null node that matches none of the three Structure markers is rejected
				// here, so a new property kind needs its own branch before this throw.
				throw new ArgumentException("Unexpected type of TreeNode.");
			}
		}

		/// <summary>
		/// Every flag below follows one pattern. It opens a ReadableUsableTransaction on the rule
		/// set's node set, reads the node's keys as one string and compares that string with a
		/// literal. The using block disposes the transaction before the value returns, even if the
		/// read throws. C# string == is ordinal and case-sensitive, and a null key string compares
		/// false.
		/// </summary>
		public bool IsRootPrivate_RsaPrivateKeyXml {
			get {
				// Each getter opens its own transaction, so testing several flags in a row costs
				// one transaction per flag, and two consecutive checks read through different
				// transactions.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "RootPrivate_RsaPrivateKeyXml";
				}
			}
		}

		/// <summary>
		/// Only a whole-string match counts: a key string of "RsaPublicKey_RsaPublicKeyXml" makes
		/// this true, while any longer, shorter or differently cased string makes it false.
		/// </summary>
		public bool IsRsaPublicKey_RsaPublicKeyXml {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "RsaPublicKey_RsaPublicKeyXml";
				}
			}
		}

		/// <summary>
		/// The literals all differ, so a single key string makes at most one of these flags true.
		/// For example, "Config_Name" gives true here and false for IsRole_Name and IsKind_Name.
		/// </summary>
		public bool IsConfig_Name {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Config_Name";
				}
			}
		}

		public bool IsModePrefix_Value {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "ModePrefix_Value";
				}
			}
		}

		/// <summary>
		/// An IP-related key is only recognised by its exact literal; "IpAddress_Value" matches,
		/// while "IpAddress_value" does not.
		/// </summary>
		public bool IsIpAddress_Value {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IpAddress_Value";
				}
			}
		}

		/// <summary>
		/// IpRange_First and IpRange_Last differ only after the underscore, and the full comparison
		/// keeps them apart: a node keyed "IpRange_Last" answers false here and true on
		/// IsIpRange_Last.
		/// </summary>
		public bool IsIpRange_First {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IpRange_First";
				}
			}
		}

		public bool IsIpRange_Last {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IpRange_Last";
				}
			}
		}

		public bool IsIpSubnet_Network {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IpSubnet_Network";
				}
			}
		}

		/// <summary>
		/// The subnet pair works the same way: "IpSubnet_Mask" and "IpSubnet_Network" each satisfy
		/// only their own flag.
		/// </summary>
		public bool IsIpSubnet_Mask {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IpSubnet_Mask";
				}
			}
		}

		/// <summary>
		/// Letter case matters here: a key string of "access_password" leaves this false.
		/// </summary>
		public bool IsAccess_Password {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Access_Password";
				}
			}
		}

		/// <summary>
		/// The stored key must carry the literal's casing exactly, including the capitals inside
		/// "UpperCaseLogin".
		/// </summary>
		public bool IsAccess_UpperCaseLogin {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Access_UpperCaseLogin";
				}
			}
		}

		public bool IsAccess_DenyingReason {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Access_DenyingReason";
				}
			}
		}

		public bool IsAccess_GuiVersion {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Access_GuiVersion";
				}
			}
		}

		/// <summary>
		/// The literal ends in a capital "IP", so a key spelled "Access_LastUsedIp" does not
		/// satisfy this flag.
		/// </summary>
		public bool IsAccess_LastUsedIP {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Access_LastUsedIP";
				}
			}
		}

		/// <summary>
		/// Nothing is cached on the object, so every call reads the key string from the node set
		/// again.
		/// </summary>
		public bool IsTheme_WindowTitle {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Theme_WindowTitle";
				}
			}
		}

		public bool IsTheme_TabPageTitle {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Theme_TabPageTitle";
				}
			}
		}

		public bool IsRole_Name {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Role_Name";
				}
			}
		}

		public bool IsIconFilter_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IconFilter_Description";
				}
			}
		}

		public bool IsLazyLoading_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "LazyLoading_Description";
				}
			}
		}

		public bool IsStorageMode_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "StorageMode_Description";
				}
			}
		}

		public bool IsMigrationBehaviour_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "MigrationBehaviour_Description";
				}
			}
		}

		public bool IsDateTimeTreeKindAccuracy_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "DateTimeTreeKindAccuracy_Description";
				}
			}
		}

		/// <summary>
		/// "Kind_Name" is matched as a whole string, so keys such as "KeyKind_Name" or
		/// "BaseTreeKind_KeyName" leave this false even though they contain similar text.
		/// IsKeyKind_Name and IsBaseTreeKind_KeyName test for those keys instead.
		/// </summary>
		public bool IsKind_Name {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_Name";
				}
			}
		}

		public bool IsKind_NodeNameFormula {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_NodeNameFormula";
				}
			}
		}

		public bool IsKind_Header {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_Header";
				}
			}
		}

		public bool IsKind_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_Description";
				}
			}
		}

		public bool IsKind_NodeLabelFormula {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_NodeLabelFormula";
				}
			}
		}

		public bool IsKind_NodeTooltip {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_NodeTooltip";
				}
			}
		}

		/// <summary>
		/// The grouping-node pair ("Kind_GroupingNodeCode" and "Kind_GroupingNodeLabel") shares a
		/// prefix but differs in its last word, and each flag answers only to its own spelling.
		/// </summary>
		public bool IsKind_GroupingNodeCode {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_GroupingNodeCode";
				}
			}
		}

		public bool IsKind_GroupingNodeLabel {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Kind_GroupingNodeLabel";
				}
			}
		}

		/// <summary>
		/// The OptionalOnlyKind_ literals begin with different text from the Kind_ literals, so a
		/// node keyed "Kind_Description" is not reported by this flag or the next one.
		/// </summary>
		public bool IsOptionalOnlyKind_NodeInsertingDescription {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "OptionalOnlyKind_NodeInsertingDescription";
				}
			}
		}

		public bool IsOptionalOnlyKind_NodeDeletingDescription {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "OptionalOnlyKind_NodeDeletingDescription";
				}
			}
		}

		/// <summary>
		/// The BaseTreeKind_ flags split on the part after the underscore; a key of
		/// "BaseTreeKind_KeyCode" is true here and false for KeyName, KeyHeader and KeyDescription.
		/// </summary>
		public bool IsBaseTreeKind_KeyCode {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseTreeKind_KeyCode";
				}
			}
		}

		public bool IsBaseTreeKind_KeyName {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseTreeKind_KeyName";
				}
			}
		}

		public bool IsBaseTreeKind_KeyHeader {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseTreeKind_KeyHeader";
				}
			}
		}

		public bool IsBaseTreeKind_KeyDescription {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseTreeKind_KeyDescription";
				}
			}
		}

		public bool IsBaseStringTreeKind_Mask {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseStringTreeKind_Mask";
				}
			}
		}

		/// <summary>
		/// The five KeyFormat flags that start here differ only in the middle of the literal (Int,
		/// Rank, AutoIncrement, Decimal, DateTime), and each answers true only for its own
		/// spelling.
		/// </summary>
		public bool IsBaseIntTreeKind_KeyFormat {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseIntTreeKind_KeyFormat";
				}
			}
		}

		public bool IsBaseRankTreeKind_KeyFormat {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseRankTreeKind_KeyFormat";
				}
			}
		}

		public bool IsBaseAutoIncrementTreeKind_KeyFormat {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseAutoIncrementTreeKind_KeyFormat";
				}
			}
		}

		public bool IsBaseDecimalTreeKind_KeyFormat {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseDecimalTreeKind_KeyFormat";
				}
			}
		}

		public bool IsBaseDateTimeTreeKind_KeyFormat {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "BaseDateTimeTreeKind_KeyFormat";
				}
			}
		}

		public bool IsDsetaClassFilter_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "DsetaClassFilter_Description";
				}
			}
		}

		/// <summary>
		/// The KeyKind_ literals start with "KeyKind_", not "Kind_", so none of them can coincide
		/// with a Kind_ flag for the same key string.
		/// </summary>
		public bool IsKeyKind_Version {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_Version";
				}
			}
		}

		public bool IsKeyKind_Name {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_Name";
				}
			}
		}

		public bool IsKeyKind_Header {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_Header";
				}
			}
		}

		public bool IsKeyKind_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_Description";
				}
			}
		}

		/// <summary>
		/// "KeyKind_ReverseVersion" and "KeyKind_Version" are distinct strings, so a node can
		/// satisfy only one of this flag and IsKeyKind_Version.
		/// </summary>
		public bool IsKeyKind_ReverseVersion {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_ReverseVersion";
				}
			}
		}

		public bool IsKeyKind_ReverseGroupingNodeLabel {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "KeyKind_ReverseGroupingNodeLabel";
				}
			}
		}

		/// <summary>
		/// The literal is compared with the key string, not with any C# member name. A node keyed
		/// "Property_Name" is true here whatever wrapper subclass New chose for it.
		/// </summary>
		public bool IsProperty_Name {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Property_Name";
				}
			}
		}

		public bool IsProperty_Header {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Property_Header";
				}
			}
		}

		public bool IsProperty_Description {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Property_Description";
				}
			}
		}

		/// <summary>
		/// None of these flags looks at the subclass: a key of "Attribute_DefaultValue" gives true
		/// even if the node was wrapped as a Trigger or GetterExpression.
		/// </summary>
		public bool IsAttribute_DefaultValue {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Attribute_DefaultValue";
				}
			}
		}

		/// <summary>
		/// The flag only reports the key string; whether the node was wrapped as a Trigger is
		/// decided by Structure in New, not by this comparison.
		/// </summary>
		public bool IsTrigger_Confirmation {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "Trigger_Confirmation";
				}
			}
		}

		/// <summary>
		/// The State_ flags mirror the KeyKind_ reverse flags but use their own prefix, so
		/// "State_ReverseVersion" never makes IsKeyKind_ReverseVersion true.
		/// </summary>
		public bool IsState_Version {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "State_Version";
				}
			}
		}

		public bool IsState_ReverseVersion {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "State_ReverseVersion";
				}
			}
		}

		public bool IsState_ReverseName {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "State_ReverseName";
				}
			}
		}

		public bool IsState_ReverseGroupingNodeLabel {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "State_ReverseGroupingNodeLabel";
				}
			}
		}

		/// <summary>
		/// The field flags compare full literals, so "StringField_Mask" and
		/// "BaseStringTreeKind_Mask" each satisfy only their own flag.
		/// </summary>
		public bool IsStringField_Mask {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "StringField_Mask";
				}
			}
		}

		/// <summary>
		/// The numeric format flags differ only in the type word before "Field_Format"; a key of
		/// "IntField_Format" is false for the Double, Decimal and DateTime variants.
		/// </summary>
		public bool IsIntField_Format {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "IntField_Format";
				}
			}
		}

		public bool IsDoubleField_Format {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "DoubleField_Format";
				}
			}
		}

		public bool IsDecimalField_Format {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "DecimalField_Format";
				}
			}
		}

		/// <summary>
		/// Like the rest, this returns false rather than throwing when the key string matches none
		/// of the literals, so a key with an unknown name leaves every flag false.
		/// </summary>
		public bool IsDateTimeField_Format {
			get {
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet)) {
					return Node.GetStringFromKeys(transaction) == "DateTimeField_Format";
				}
			}
		}
	}
}
