/*
 * Lets a Property report which named member of its typed rule set its node stands for, by testing
 * the node's key string against fixed names. Each getter opens a read transaction over the node
 * set reached through the owning typed rule set. It reads the key string with GetStringFromKeys
 * inside that transaction and disposes the transaction before returning. The comparison is ordinal
 * and case-sensitive, so only an exact match gives true, and a null key string gives false. Every
 * literal is distinct, so for the same key string at most one of these flags can be true.
 */
using System;
using System.Runtime.CompilerServices;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public abstract partial class Property : __TypedRuleSetObject, IComparable
	{
		#region Direct members

		// ----- Format -----

		public bool IsRankField_Format
		{
			// Every getter below follows this pattern and changes only the compared literal, so
			// any change to how the key string is read has to be repeated in each of them.
			get
			{
				// The node set must be reachable through the typed rule set when the flag is read.
				// The using block disposes the transaction even if GetStringFromKeys throws, and
				// the exception still reaches the caller.
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The comparison runs before the using block ends, so the string is read while
					// the transaction is open. String == is ordinal and case-sensitive: a key
					// string of "rankfield_format" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "RankField_Format";
				}
			}
		}

		// ----- Expression -----

		public bool IsGetterExpression_Formula
		{
			get
			{
				// Nothing is cached, so each access opens a fresh transaction and recomputes the
				// result.
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Section headers group flags by suffix only. Because the whole prefixed name
					// is compared, this flag stays distinct from IsPropertyColumn_Formula and
					// IsTreeKeyColumn_Formula.
					return this.@Node.GetStringFromKeys(usableTransaction) == "GetterExpression_Formula";
				}
			}
		}

		// ----- Format -----

		public bool IsDataTypeGetter_Format
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Shares the Format suffix with IsRankField_Format, but the two can never both
					// be true for the same key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "DataTypeGetter_Format";
				}
			}
		}

		// ----- Plural -----

		public bool IsSingleNodeGetter_Plural
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// No trimming happens before the comparison, so "SingleNodeGetter_Plural "
					// with a trailing space gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "SingleNodeGetter_Plural";
				}
			}
		}

		// ----- Company -----

		public bool IsServiceInformation_Company
		{
			get
			{
				// First of six ServiceInformation flags. Testing the whole group means reading
				// each flag, and each read opens its own transaction.
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The whole string is matched, not a prefix or suffix: "Company" alone or
					// "ServiceInformation_Company2" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_Company";
				}
			}
		}

		// ----- Phone -----

		public bool IsServiceInformation_Phone
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The key string is compared and then dropped; the getter returns only the
					// bool.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_Phone";
				}
			}
		}

		// ----- Mail -----

		public bool IsServiceInformation_Mail
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// A null key string compares unequal to the literal here, so the getter
					// returns false instead of throwing.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_Mail";
				}
			}
		}

		// ----- Address -----

		public bool IsServiceInformation_Address
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Only the exact casing matches: "serviceinformation_address" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_Address";
				}
			}
		}

		// ----- URL -----

		public bool IsServiceInformation_URL
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The literal ends in upper-case URL, so a key string ending in "_Url" gives
					// false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_URL";
				}
			}
		}

		// ----- Description -----

		public bool IsServiceInformation_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// One of six Description flags in this file. Only the prefix before the
					// underscore decides which one, if any, is true.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServiceInformation_Description";
				}
			}
		}

		// ----- URL -----

		public bool IsAddOnManager_URL
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Kept apart from IsServiceInformation_URL by its prefix: the key string
					// "ServiceInformation_URL" makes that flag true and this one false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "AddOnManager_URL";
				}
			}
		}

		// ----- PublicKey -----

		public bool IsAddOnManager_PublicKey
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Returns only whether the node is the PublicKey member; the key string read
					// here is not passed on.
					return this.@Node.GetStringFromKeys(usableTransaction) == "AddOnManager_PublicKey";
				}
			}
		}

		// ----- Name -----

		public bool IsServerAddOn_Name
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Pairs with IsClientAddOn_Name. The ServerAddOn and ClientAddOn prefixes keep
					// the Name, FileName and Description flags of the two groups apart.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServerAddOn_Name";
				}
			}
		}

		// ----- FileName -----

		public bool IsServerAddOn_FileName
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "ClientAddOn_FileName" gives false here and true in IsClientAddOn_FileName.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServerAddOn_FileName";
				}
			}
		}

		// ----- Description -----

		public bool IsServerAddOn_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Each flag opens and disposes its own transaction, so three ServerAddOn
					// checks in a row mean three separate reads.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ServerAddOn_Description";
				}
			}
		}

		// ----- Name -----

		public bool IsClientAddOn_Name
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Case-sensitive on the prefix as well: "ClientAddon_Name" with a lower-case o
					// gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ClientAddOn_Name";
				}
			}
		}

		// ----- FileName -----

		public bool IsClientAddOn_FileName
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Same pattern as the ServerAddOn flags; only the literal differs.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ClientAddOn_FileName";
				}
			}
		}

		// ----- Description -----

		public bool IsClientAddOn_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// True only for "ClientAddOn_Description" exactly, so it cannot be true
					// together with IsServerAddOn_Description.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ClientAddOn_Description";
				}
			}
		}

		// ----- Description -----

		public bool IsPlugIn_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The prefix is matched with its casing, so "Plugin_Description" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "PlugIn_Description";
				}
			}
		}

		// ----- ServiceName -----

		public bool IsRoot_ServiceName
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Four Root flags follow, three of them ending in Version. Each needs its
					// entire name to match.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Root_ServiceName";
				}
			}
		}

		// ----- ServiceVersion -----

		public bool IsRoot_ServiceVersion
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "Root_ServiceVersion" and "Root_RuleSetVersion" are separate literals, so at
					// most one of the two is true for the same key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Root_ServiceVersion";
				}
			}
		}

		// ----- RuleSetVersion -----

		public bool IsRoot_RuleSetVersion
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// A key string such as "RuleSetVersion" without the Root_ prefix gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Root_RuleSetVersion";
				}
			}
		}

		// ----- ArchitectWaysVersion -----

		public bool IsRoot_ArchitectWaysVersion
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last Root flag; like the others it returns false for a null key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Root_ArchitectWaysVersion";
				}
			}
		}

		// ----- Condition -----

		public bool IsConditionalNodeIcon_Condition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Not a suffix test: the key string "ViewConditionalNodeIcon_Condition" makes
					// IsViewConditionalNodeIcon_Condition true and this flag false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ConditionalNodeIcon_Condition";
				}
			}
		}

		// ----- Description -----

		public bool IsConditionalNodeIcon_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Shares the ConditionalNodeIcon prefix with the flag above; the Description
					// suffix tells them apart.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ConditionalNodeIcon_Description";
				}
			}
		}

		// ----- Condition -----

		public bool IsConditionalNodeLabelStyle_Condition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Separate from IsConditionalNodeIcon_Condition even though both end in
					// _Condition.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ConditionalNodeLabelStyle_Condition";
				}
			}
		}

		// ----- NextVertexPathSuffix -----

		public bool IsWayBuilder_NextVertexPathSuffix
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "GuiWayBuilder_NextVertexPathSuffix" gives false here, because the whole
					// string must equal this literal.
					return this.@Node.GetStringFromKeys(usableTransaction) == "WayBuilder_NextVertexPathSuffix";
				}
			}
		}

		// ----- NextVertexPathSuffix -----

		public bool IsGuiWayBuilder_NextVertexPathSuffix
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The Gui prefix is part of the compared literal, so only this flag, and not
					// IsWayBuilder_NextVertexPathSuffix, matches that key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "GuiWayBuilder_NextVertexPathSuffix";
				}
			}
		}

		// ----- Version -----

		public bool IsEdge_Version
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Separate from the Root version flags; "Root_ServiceVersion" gives false
					// here.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Edge_Version";
				}
			}
		}

		// ----- AlternativeGroupingNodeLabel -----

		public bool IsForwardEdge_AlternativeGroupingNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// First of three ForwardEdge flags; each compares the full ForwardEdge_ name.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ForwardEdge_AlternativeGroupingNodeLabel";
				}
			}
		}

		// ----- AlternativeGroupingNodeToolTip -----

		public bool IsForwardEdge_AlternativeGroupingNodeToolTip
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The literal spells ToolTip with a capital second T, and the comparison keeps
					// that casing.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ForwardEdge_AlternativeGroupingNodeToolTip";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsForwardEdge_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// One of six FilteringCondition flags in this file; only this one is true for
					// a key string with the ForwardEdge_ prefix.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ForwardEdge_FilteringCondition";
				}
			}
		}

		// ----- AlternativeName -----

		public bool IsView_AlternativeName
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Distinct from IsColumn_AlternativeName; the View_ prefix must be present.
					return this.@Node.GetStringFromKeys(usableTransaction) == "View_AlternativeName";
				}
			}
		}

		// ----- AlternativeHeader -----

		public bool IsView_AlternativeHeader
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "Column_AlternativeHeader" gives false here and true in
					// IsColumn_AlternativeHeader.
					return this.@Node.GetStringFromKeys(usableTransaction) == "View_AlternativeHeader";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsView_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// One of seven AlternativeNodeLabel flags; each matches only its own prefix.
					return this.@Node.GetStringFromKeys(usableTransaction) == "View_AlternativeNodeLabel";
				}
			}
		}

		// ----- AlternativeNodeTooltip -----

		public bool IsView_AlternativeNodeTooltip
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The literal uses a lower-case t in Tooltip, unlike
					// IsForwardEdge_AlternativeGroupingNodeToolTip. Because the comparison is
					// case-sensitive, each flag matches only its own spelling.
					return this.@Node.GetStringFromKeys(usableTransaction) == "View_AlternativeNodeTooltip";
				}
			}
		}

		// ----- AlternativeDescription -----

		public bool IsView_AlternativeDescription
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// A key string of "View_Description", without the Alternative part, gives
					// false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "View_AlternativeDescription";
				}
			}
		}

		// ----- Condition -----

		public bool IsViewConditionalNodeIcon_Condition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Keeps the View prefix apart from IsConditionalNodeIcon_Condition, so the two
					// are never both true.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ViewConditionalNodeIcon_Condition";
				}
			}
		}

		// ----- Condition -----

		public bool IsViewConditionalNodeLabelStyle_Condition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Pairs with IsConditionalNodeLabelStyle_Condition, apart from it only by the
					// View prefix.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ViewConditionalNodeLabelStyle_Condition";
				}
			}
		}

		// ----- Description -----

		public bool IsComboBoxBehavior_Description
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last of the six Description flags.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ComboBoxBehavior_Description";
				}
			}
		}

		// ----- Formula -----

		public bool IsPropertyColumn_Formula
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "PropertyColumn_Formula" is matched whole, so "Column_Formula" alone gives
					// false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "PropertyColumn_Formula";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsStateColumn_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Five Column groups follow: State, TreeParentNode, OnlyParentNode,
					// KeyParentNode and ChildLinkNodes. They repeat the same suffixes, and the
					// prefix alone decides which flag matches.
					return this.@Node.GetStringFromKeys(usableTransaction) == "StateColumn_AlternativeNodeLabel";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsStateColumn_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// True only for "StateColumn_FilteringCondition"; the other FilteringCondition
					// flags give false for this key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "StateColumn_FilteringCondition";
				}
			}
		}

		// ----- SelectableNodes -----

		public bool IsStateColumn_SelectableNodes
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// One of five SelectableNodes flags; at most one is true for the same key
					// string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "StateColumn_SelectableNodes";
				}
			}
		}

		// ----- DefaultValue -----

		public bool IsTreeParentNodeColumn_DefaultValue
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// First of four DefaultValue flags; the prefix keeps them exclusive.
					return this.@Node.GetStringFromKeys(usableTransaction) == "TreeParentNodeColumn_DefaultValue";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsTreeParentNodeColumn_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "OnlyParentNodeColumn_FilteringCondition" gives false here, since the
					// TreeParentNodeColumn_ prefix must match.
					return this.@Node.GetStringFromKeys(usableTransaction) == "TreeParentNodeColumn_FilteringCondition";
				}
			}
		}

		// ----- SelectableNodes -----

		public bool IsTreeParentNodeColumn_SelectableNodes
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Same pattern as IsStateColumn_SelectableNodes; only the prefix in the
					// literal differs.
					return this.@Node.GetStringFromKeys(usableTransaction) == "TreeParentNodeColumn_SelectableNodes";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsTreeParentNodeColumn_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The TreeParentNodeColumn group ends here; its four flags each open their own
					// transaction when read.
					return this.@Node.GetStringFromKeys(usableTransaction) == "TreeParentNodeColumn_AlternativeNodeLabel";
				}
			}
		}

		// ----- Formula -----

		public bool IsTreeKeyColumn_Formula
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "TreeKeyColumn_Formula" is a separate literal from the TreeParentNodeColumn
					// names and matches only itself.
					return this.@Node.GetStringFromKeys(usableTransaction) == "TreeKeyColumn_Formula";
				}
			}
		}

		// ----- DefaultValue -----

		public bool IsOnlyParentNodeColumn_DefaultValue
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The OnlyParentNodeColumn group mirrors the TreeParentNodeColumn flags one
					// for one, apart from the prefix.
					return this.@Node.GetStringFromKeys(usableTransaction) == "OnlyParentNodeColumn_DefaultValue";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsOnlyParentNodeColumn_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Returns false for a null key string, like every flag in this file.
					return this.@Node.GetStringFromKeys(usableTransaction) == "OnlyParentNodeColumn_FilteringCondition";
				}
			}
		}

		// ----- SelectableNodes -----

		public bool IsOnlyParentNodeColumn_SelectableNodes
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Each read is a fresh read, so the value is not carried over from an earlier
					// check.
					return this.@Node.GetStringFromKeys(usableTransaction) == "OnlyParentNodeColumn_SelectableNodes";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsOnlyParentNodeColumn_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Ends the OnlyParentNodeColumn group.
					return this.@Node.GetStringFromKeys(usableTransaction) == "OnlyParentNodeColumn_AlternativeNodeLabel";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsKeyParentNodeColumn_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// In this group AlternativeNodeLabel comes first, but the order of getters has
					// no effect, since each one is independent.
					return this.@Node.GetStringFromKeys(usableTransaction) == "KeyParentNodeColumn_AlternativeNodeLabel";
				}
			}
		}

		// ----- DefaultValue -----

		public bool IsKeyParentNodeColumn_DefaultValue
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "KeyParentNodeColumn_DefaultValue" must match exactly;
					// "KeyParentNodeColumn_Defaultvalue" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "KeyParentNodeColumn_DefaultValue";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsKeyParentNodeColumn_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The KeyParentNodeColumn_ prefix tells this flag apart from the other five
					// FilteringCondition flags.
					return this.@Node.GetStringFromKeys(usableTransaction) == "KeyParentNodeColumn_FilteringCondition";
				}
			}
		}

		// ----- SelectableNodes -----

		public bool IsKeyParentNodeColumn_SelectableNodes
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// One of five SelectableNodes flags, exclusive of the others for the same key
					// string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "KeyParentNodeColumn_SelectableNodes";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsChildLinkNodesColumn_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Begins the ChildLinkNodesColumn group. Note the plural Nodes in the prefix:
					// "ChildLinkNodeColumn_AlternativeNodeLabel" gives false.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ChildLinkNodesColumn_AlternativeNodeLabel";
				}
			}
		}

		// ----- DefaultValue -----

		public bool IsChildLinkNodesColumn_DefaultValue
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last of the four DefaultValue flags.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ChildLinkNodesColumn_DefaultValue";
				}
			}
		}

		// ----- FilteringCondition -----

		public bool IsChildLinkNodesColumn_FilteringCondition
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last of the six FilteringCondition flags.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ChildLinkNodesColumn_FilteringCondition";
				}
			}
		}

		// ----- SelectableNodes -----

		public bool IsChildLinkNodesColumn_SelectableNodes
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last of the five SelectableNodes flags.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ChildLinkNodesColumn_SelectableNodes";
				}
			}
		}

		// ----- AlternativeNodeLabel -----

		public bool IsContributorNodeColumnContributor_AlternativeNodeLabel
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// The last of the seven AlternativeNodeLabel flags. The literal repeats
					// Contributor, and only that full spelling matches.
					return this.@Node.GetStringFromKeys(usableTransaction) == "ContributorNodeColumnContributor_AlternativeNodeLabel";
				}
			}
		}

		// ----- AlternativeName -----

		public bool IsColumn_AlternativeName
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// "View_AlternativeName" gives false here; the key string must begin with
					// Column_.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Column_AlternativeName";
				}
			}
		}

		// ----- AlternativeHeader -----

		public bool IsColumn_AlternativeHeader
		{
			get
			{
				using (ReadableUsableTransaction usableTransaction = new ReadableUsableTransaction(this.@typedRuleSet.WritableNodeSet.@NodeSet))
				{
					// Last flag in the file. Like all the others, it opens a read transaction,
					// compares the whole key string with its casing, and returns false for a null
					// key string.
					return this.@Node.GetStringFromKeys(usableTransaction) == "Column_AlternativeHeader";
				}
			}
		}
		#endregion Direct members
	}
}
