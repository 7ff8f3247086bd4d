/*
 * Classifies a Property by the text its Node's keys produce. Each boolean getter opens a
 * ReadableUsableTransaction on the node set reached through typedRuleSet.WritableNodeSet.NodeSet,
 * passes it to Node.GetStringFromKeys, and compares the result with one fixed literal. In every
 * getter that literal is the getter's own name without the leading "Is", so IsColumn_View tests
 * for "Column_View". Nothing is cached or shared between getters: each call builds and disposes
 * its own transaction and reads the keys again. Because all literals here are distinct and the
 * whole string must match, at most one of these getters is true for a single key string.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    public abstract partial class Property : __TypedRuleSetObject, System.IComparable
    {
        /// <summary>
        /// The first key check is true only when GetStringFromKeys yields exactly
        /// "KeyParentNodeColumn_WrappingWayVertex". A key of
        /// "ChildLinkNodesColumn_WrappingWayVertex" shares the suffix but returns false here.
        /// </summary>
        public bool IsKeyParentNodeColumn_WrappingWayVertex
        {
            get
            {
                // The using block disposes the transaction both on a normal return and when
                // GetStringFromKeys throws, so no transaction outlives a single getter call.
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The string equality operator is ordinal and case-sensitive, so
                    // "keyparentnodecolumn_wrappingwayvertex" gives false. A null key string also
                    // gives false instead of throwing.
                    return Node.GetStringFromKeys(transaction) == "KeyParentNodeColumn_WrappingWayVertex";
                }
            }
        }

        /// <summary>
        /// Tests the key string against "KeyParentNodeColumn_ComboBoxBehavior". Leading or trailing
        /// spaces in the produced key make this false, since nothing trims the text before
        /// comparing.
        /// </summary>
        public bool IsKeyParentNodeColumn_ComboBoxBehavior
        {
            get
            {
                // If typedRuleSet or its WritableNodeSet is null, a NullReferenceException is
                // raised here, before any transaction exists, so there is nothing to dispose.
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // If Node is null, the exception comes from inside the using block, and the
                    // transaction created just above is still disposed on the way out.
                    return Node.GetStringFromKeys(transaction) == "KeyParentNodeColumn_ComboBoxBehavior";
                }
            }
        }

        /// <summary>
        /// Differs from IsChildLinkNodesColumn_SortByDataTypeGetter only in the text before the
        /// underscore. The whole string must match, so the two are never true together.
        /// </summary>
        public bool IsKeyParentNodeColumn_SortByDataTypeGetter
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "KeyParentNodeColumn_SortByDataTypeGetter";
                }
            }
        }

        /// <summary>
        /// True for the key "ChildLinkNodesColumn_SecondKeyKind" alone. It is the only literal in
        /// the set that ends in SecondKeyKind.
        /// </summary>
        public bool IsChildLinkNodesColumn_SecondKeyKind
        {
            get
            {
                // Every getter opens a new transaction. Asking
                // IsChildLinkNodesColumn_SecondKeyKind and then
                // IsChildLinkNodesColumn_WrappingWayVertex reads the keys twice, and the two
                // answers reflect the node set at two different moments.
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ChildLinkNodesColumn_SecondKeyKind";
                }
            }
        }

        /// <summary>
        /// For the key "ChildLinkNodesColumn_WrappingWayVertex" this returns true. For that same
        /// key, IsKeyParentNodeColumn_WrappingWayVertex and
        /// IsContributorNodeColumnContributor_WrappingWayVertex stay false.
        /// </summary>
        public bool IsChildLinkNodesColumn_WrappingWayVertex
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ChildLinkNodesColumn_WrappingWayVertex";
                }
            }
        }

        /// <summary>
        /// Tests for "ChildLinkNodesColumn_SortByDataTypeGetter". Renaming the getter leaves the
        /// literal unchanged, so both must be edited together to keep the name-equals-literal
        /// pattern.
        /// </summary>
        public bool IsChildLinkNodesColumn_SortByDataTypeGetter
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ChildLinkNodesColumn_SortByDataTypeGetter";
                }
            }
        }

        /// <summary>
        /// Uses the longest prefix in the set. The key must equal
        /// "ContributorNodeColumnContributor_WrappingWayVertex"; a key that merely contains it as a
        /// substring gives false.
        /// </summary>
        public bool IsContributorNodeColumnContributor_WrappingWayVertex
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ContributorNodeColumnContributor_WrappingWayVertex";
                }
            }
        }

        /// <summary>
        /// True only for "Column_View". The key "View_CreateDefaultColumns" contains both words but
        /// is matched by IsView_CreateDefaultColumns instead.
        /// </summary>
        public bool IsColumn_View
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column_View";
                }
            }
        }

        /// <summary>
        /// Matches "Column_TextAlignment" exactly. "DisplayedColumn_TextAlignment" ends with this
        /// text yet returns false here, because equality compares the full string, not a suffix.
        /// </summary>
        public bool IsColumn_TextAlignment
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column_TextAlignment";
                }
            }
        }

        /// <summary>
        /// Tests for "Column_TextStyle". The keys "LabelColumnTextStyle_TextStyle",
        /// "ContentColumnTextStyle_TextStyle" and "DisplayedColumn_TextStyle" all contain
        /// TextStyle, and all give false here.
        /// </summary>
        public bool IsColumn_TextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column_TextStyle";
                }
            }
        }

        /// <summary>
        /// Only for "Column_UsedForHeaderAndNameTextAlignment". IsColumn_TextAlignment is false for
        /// this key, since its literal is a different, shorter string.
        /// </summary>
        public bool IsColumn_UsedForHeaderAndNameTextAlignment
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column_UsedForHeaderAndNameTextAlignment";
                }
            }
        }

        /// <summary>
        /// Pairs with the getter above. The two literals differ only in their last word, Alignment
        /// versus Style, so a key can satisfy at most one of them.
        /// </summary>
        public bool IsColumn_UsedForHeaderAndNameTextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Column_UsedForHeaderAndNameTextStyle";
                }
            }
        }

        /// <summary>
        /// True for "DisplayedColumn_PreviousDisplayedColumn". "HidingColumn_HiddenDisplayedColumn"
        /// also ends in DisplayedColumn but is checked by its own getter.
        /// </summary>
        public bool IsDisplayedColumn_PreviousDisplayedColumn
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DisplayedColumn_PreviousDisplayedColumn";
                }
            }
        }

        /// <summary>
        /// The DisplayedColumn counterpart of IsColumn_TextAlignment. For the key
        /// "DisplayedColumn_TextAlignment" this returns true and IsColumn_TextAlignment returns
        /// false.
        /// </summary>
        public bool IsDisplayedColumn_TextAlignment
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DisplayedColumn_TextAlignment";
                }
            }
        }

        /// <summary>
        /// The key "DisplayedColumn_TextStyle" gives true. The key "Column_TextStyle" gives false,
        /// since the comparison also needs the DisplayedColumn prefix.
        /// </summary>
        public bool IsDisplayedColumn_TextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DisplayedColumn_TextStyle";
                }
            }
        }

        /// <summary>
        /// Matches "DisplayedColumn_UsedForHeaderAndNameTextAlignment". Together with the Column_
        /// version, this gives two separate checks for the same trailing text.
        /// </summary>
        public bool IsDisplayedColumn_UsedForHeaderAndNameTextAlignment
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DisplayedColumn_UsedForHeaderAndNameTextAlignment";
                }
            }
        }

        /// <summary>
        /// Nothing is cached. Calling this twice opens two transactions and calls GetStringFromKeys
        /// twice, so keeping the result in a local avoids repeated reads when the same answer is
        /// needed again.
        /// </summary>
        public bool IsDisplayedColumn_UsedForHeaderAndNameTextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "DisplayedColumn_UsedForHeaderAndNameTextStyle";
                }
            }
        }

        public bool IsHidingColumn_HiddenDisplayedColumn
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "HidingColumn_HiddenDisplayedColumn";
                }
            }
        }

        /// <summary>
        /// Tests for "BasicColumn_Column". The text after the underscore is just Column, but a key
        /// of plain "Column" does not match, because the full literal is required.
        /// </summary>
        public bool IsBasicColumn_Column
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "BasicColumn_Column";
                }
            }
        }

        /// <summary>
        /// True for "ModifyingColumn_ModifiedConfiguredColumn". The shorter key
        /// "SortingColumn_ConfiguredColumn", checked next, leaves this false.
        /// </summary>
        public bool IsModifyingColumn_ModifiedConfiguredColumn
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ModifyingColumn_ModifiedConfiguredColumn";
                }
            }
        }

        /// <summary>
        /// Matches "SortingColumn_ConfiguredColumn" and nothing else.
        /// "ModifyingColumn_ModifiedConfiguredColumn" also ends with ConfiguredColumn but does not
        /// equal this literal.
        /// </summary>
        public bool IsSortingColumn_ConfiguredColumn
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SortingColumn_ConfiguredColumn";
                }
            }
        }

        /// <summary>
        /// True for "LabelColumnTextStyle_TextStyle". TextStyle appears twice in the literal, and
        /// both occurrences must be present in the same places.
        /// </summary>
        public bool IsLabelColumnTextStyle_TextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "LabelColumnTextStyle_TextStyle";
                }
            }
        }

        /// <summary>
        /// The Content counterpart of the getter above. For one key string, these two can never
        /// both return true.
        /// </summary>
        public bool IsContentColumnTextStyle_TextStyle
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ContentColumnTextStyle_TextStyle";
                }
            }
        }

        /// <summary>
        /// Tests for "SqlFunction_SourceKind". The SqlFunctionNonQuery and SqlFunctionReader
        /// getters that follow start with the same text but compare against longer literals.
        /// </summary>
        public bool IsSqlFunction_SourceKind
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SqlFunction_SourceKind";
                }
            }
        }

        /// <summary>
        /// The key "SqlFunctionNonQuery_TargetIntField" gives true. "SqlFunction_SourceKind" gives
        /// false, as the two literals differ right after SqlFunction.
        /// </summary>
        public bool IsSqlFunctionNonQuery_TargetIntField
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SqlFunctionNonQuery_TargetIntField";
                }
            }
        }

        /// <summary>
        /// True for "SqlFunctionReader_TargetTreeKind". The NonQuery getter above checks a
        /// TargetIntField literal, so the Reader and NonQuery checks never agree on one key.
        /// </summary>
        public bool IsSqlFunctionReader_TargetTreeKind
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SqlFunctionReader_TargetTreeKind";
                }
            }
        }

        /// <summary>
        /// True for "SqlServiceInfo_SqlService". SqlService appears on both sides of the
        /// underscore, and the whole text must match.
        /// </summary>
        public bool IsSqlServiceInfo_SqlService
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SqlServiceInfo_SqlService";
                }
            }
        }

        /// <summary>
        /// Tests for "OutgoingAction_DataProcessingLocation". "OutgoingNodeAction_TargetKind" also
        /// begins with Outgoing but has its own getter below.
        /// </summary>
        public bool IsOutgoingAction_DataProcessingLocation
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "OutgoingAction_DataProcessingLocation";
                }
            }
        }

        /// <summary>
        /// True only for "OutgoingNodeAction_TargetKind". A key of "OutgoingAction_TargetKind",
        /// without Node, would match neither this getter nor the one above.
        /// </summary>
        public bool IsOutgoingNodeAction_TargetKind
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "OutgoingNodeAction_TargetKind";
                }
            }
        }

        /// <summary>
        /// True for "ExternalCall_ExternalFunction". The check looks only at the string the keys
        /// produce, not at any other data on the node.
        /// </summary>
        public bool IsExternalCall_ExternalFunction
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ExternalCall_ExternalFunction";
                }
            }
        }

        /// <summary>
        /// Matches "SqlArgument_Property". Although the class is named Property, this getter is
        /// true only for that key text, not for every Property instance.
        /// </summary>
        public bool IsSqlArgument_Property
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "SqlArgument_Property";
                }
            }
        }

        /// <summary>
        /// True for "RsaPublicKey_GenerateNew". As in every getter here, the key is compared whole,
        /// and no part of the text is parsed or split.
        /// </summary>
        public bool IsRsaPublicKey_GenerateNew
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "RsaPublicKey_GenerateNew";
                }
            }
        }

        /// <summary>
        /// Matches "Theme_ApplyToAll" exactly. The key "Theme_ApplyToAllNotDefined" begins with
        /// this text but gives false here, because equality is not a prefix test.
        /// </summary>
        public bool IsTheme_ApplyToAll
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Theme_ApplyToAll";
                }
            }
        }

        /// <summary>
        /// True for "Theme_ApplyToAllNotDefined". For the shorter key "Theme_ApplyToAll", this
        /// returns false while IsTheme_ApplyToAll returns true.
        /// </summary>
        public bool IsTheme_ApplyToAllNotDefined
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Theme_ApplyToAllNotDefined";
                }
            }
        }

        /// <summary>
        /// Tests for "Role_CreateDefaultAccess". As in each getter, an empty key string yields
        /// false, since no literal in the set is empty.
        /// </summary>
        public bool IsRole_CreateDefaultAccess
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Role_CreateDefaultAccess";
                }
            }
        }

        /// <summary>
        /// True for "Kind_DeleteAllNodes". Keys beginning with LinkKind, BaseLinkKind or
        /// ModeLinkKind contain Kind_ but do not equal this literal.
        /// </summary>
        public bool IsKind_DeleteAllNodes
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Kind_DeleteAllNodes";
                }
            }
        }

        /// <summary>
        /// Matches "LinkKind_SmartDefaultNaming". It shares the LinkKind prefix with the three
        /// getters after it, each with different text after the underscore.
        /// </summary>
        public bool IsLinkKind_SmartDefaultNaming
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "LinkKind_SmartDefaultNaming";
                }
            }
        }

        public bool IsLinkKind_CreateParentGetters
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "LinkKind_CreateParentGetters";
                }
            }
        }

        /// <summary>
        /// True for "LinkKind_InsertFirstModes". "BaseLinkKind_InsertFinalModes" differs in both
        /// prefix and ending and is checked further down.
        /// </summary>
        public bool IsLinkKind_InsertFirstModes
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "LinkKind_InsertFirstModes";
                }
            }
        }

        /// <summary>
        /// Tests for "LinkKind_DeleteModes". "ModeLinkKind_DeleteDirectCores" also names a delete
        /// action but has a different prefix and ending.
        /// </summary>
        public bool IsLinkKind_DeleteModes
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "LinkKind_DeleteModes";
                }
            }
        }

        /// <summary>
        /// True for "BaseLinkKind_InsertFinalModes". "BaseLinkKind_InsertDiagonalFinalModes" adds
        /// Diagonal in the middle, so it fails this check and passes the next one.
        /// </summary>
        public bool IsBaseLinkKind_InsertFinalModes
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "BaseLinkKind_InsertFinalModes";
                }
            }
        }

        public bool IsBaseLinkKind_InsertDiagonalFinalModes
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "BaseLinkKind_InsertDiagonalFinalModes";
                }
            }
        }

        /// <summary>
        /// Matches "ModeLinkKind_InsertDirectCores". The next getter differs only in Insert versus
        /// Delete, so one key satisfies at most one of the pair.
        /// </summary>
        public bool IsModeLinkKind_InsertDirectCores
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ModeLinkKind_InsertDirectCores";
                }
            }
        }

        public bool IsModeLinkKind_DeleteDirectCores
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "ModeLinkKind_DeleteDirectCores";
                }
            }
        }

        /// <summary>
        /// True only for "Root_Init". The longer keys "Root_InitBusinessLogic",
        /// "Root_InitExpressions", "Root_InitIcons" and "Root_InitWays" all begin with it, and all
        /// give false here.
        /// </summary>
        public bool IsRoot_Init
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_Init";
                }
            }
        }

        /// <summary>
        /// The key "Root_InitBusinessLogic" makes this true and leaves IsRoot_Init false.
        /// </summary>
        public bool IsRoot_InitBusinessLogic
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_InitBusinessLogic";
                }
            }
        }

        public bool IsRoot_InitExpressions
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_InitExpressions";
                }
            }
        }

        public bool IsRoot_InitIcons
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_InitIcons";
                }
            }
        }

        /// <summary>
        /// Matches "Root_InitWays". "Vertex_CreateWaysToRoot" mentions both Root and Ways but is a
        /// different literal, tested by IsVertex_CreateWaysToRoot.
        /// </summary>
        public bool IsRoot_InitWays
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_InitWays";
                }
            }
        }

        /// <summary>
        /// True for "Root_TestUserError". The Test getters share the Root_Test prefix but never
        /// match the same key.
        /// </summary>
        public bool IsRoot_TestUserError
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_TestUserError";
                }
            }
        }

        public bool IsRoot_TestInternalError
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_TestInternalError";
                }
            }
        }

        public bool IsRoot_TestSendMessage
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Root_TestSendMessage";
                }
            }
        }

        /// <summary>
        /// Tests for "Vertex_RemoveChildrenWays". "WayVertex_BuildChildrenWays" also ends in
        /// ChildrenWays but needs the WayVertex prefix and the Build action.
        /// </summary>
        public bool IsVertex_RemoveChildrenWays
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Vertex_RemoveChildrenWays";
                }
            }
        }

        public bool IsVertex_CreateWaysToRoot
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "Vertex_CreateWaysToRoot";
                }
            }
        }

        /// <summary>
        /// True for "WayVertex_BuildChildrenWays". A key of "Vertex_BuildChildrenWays", without
        /// Way, would match no getter in this set.
        /// </summary>
        public bool IsWayVertex_BuildChildrenWays
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayVertex_BuildChildrenWays";
                }
            }
        }

        /// <summary>
        /// Matches "WayVertex_CreateDefaultView". "WayVertex_CreateDefaultModeViews" begins the
        /// same way but is longer, so it is false here and true for the next getter.
        /// </summary>
        public bool IsWayVertex_CreateDefaultView
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayVertex_CreateDefaultView";
                }
            }
        }

        public bool IsWayVertex_CreateDefaultModeViews
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayVertex_CreateDefaultModeViews";
                }
            }
        }

        public bool IsWayVertex_CreatePrintingWays
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayVertex_CreatePrintingWays";
                }
            }
        }

        /// <summary>
        /// True for "WayVertex_CloneWays". The five WayVertex getters compare against five
        /// different literals, so at most one of them is true for a given key string.
        /// </summary>
        public bool IsWayVertex_CloneWays
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayVertex_CloneWays";
                }
            }
        }

        /// <summary>
        /// Tests for "GuiVertex_DuplicateNextReferenceEdges". The GuiVertex prefix differs from
        /// WayVertex and Vertex, and none of those getters match this key.
        /// </summary>
        public bool IsGuiVertex_DuplicateNextReferenceEdges
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "GuiVertex_DuplicateNextReferenceEdges";
                }
            }
        }

        /// <summary>
        /// True for "WayBuilder_BuildANewWay". "GuiWayBuilder_BuildANewGuiWay" contains
        /// WayBuilder_BuildANew but not as the whole string, so it leaves this false.
        /// </summary>
        public bool IsWayBuilder_BuildANewWay
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "WayBuilder_BuildANewWay";
                }
            }
        }

        /// <summary>
        /// The Gui counterpart of the getter above. For the key "GuiWayBuilder_BuildANewGuiWay",
        /// only this getter returns true.
        /// </summary>
        public bool IsGuiWayBuilder_BuildANewGuiWay
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(transaction) == "GuiWayBuilder_BuildANewGuiWay";
                }
            }
        }

        /// <summary>
        /// The last check in the set is true for "View_CreateDefaultColumns". Like the others, it
        /// disposes its transaction before the boolean reaches the caller.
        /// </summary>
        public bool IsView_CreateDefaultColumns
        {
            get
            {
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction transaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // All getters share this shape. A new check copies the pattern with a literal
                    // equal to the new getter's name minus Is, and the literals must stay distinct
                    // so that at most one check can be true.
                    return Node.GetStringFromKeys(transaction) == "View_CreateDefaultColumns";
                }
            }
        }
    }
}
