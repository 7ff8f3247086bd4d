/*
 * Generates SQL Server view scripts from the typed rule set. GetCreateViewScript assembles a
 * CREATE VIEW from three strings built side by side: the column list, the FROM with INNER JOINs of
 * the core kinds' tables, and extra joins that resolve mode (type) columns. Each type column from
 * getTypeColumnDefinition comes with a matching GetParentTypeTableFromDefinition join.
 * computeKindsToScan lists the kind codes a constraints graph must cover for a kind.
 * getUserViewKeys and getUserViewParentKeys call each other to walk up the parent chain, adding
 * joins, key columns and ORDER BY terms to ref strings shared by the whole walk.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.SqlPersistence
{
    public static partial class SQLServerTools
    {
        #region GetCreateViewScript

        /// <summary>
        /// Builds the view of a kind: its table joined on GUID with the table of every core kind, so a row
        /// shows the GUID, NodeVersion, parent and key columns of the base kind and the properties of the kind
        /// and all its cores. It adds the mode of the row (KindMode), of its parents ("&lt;version&gt;&lt;parent&gt;_KindMode"
        /// or CONTRIBUTOR_TYPE_GUID) and of each state ("S_&lt;state&gt;_Mode"), each read from which mode table
        /// holds the referenced GUID.
        /// </summary>
        internal static string GetCreateViewScript(Norrizo.Ralvivia.TypedRuleSet.Kind kind, Dictionary<string, ConstraintsGraph> constraintsGraphs, BaseTransaction transaction)
        {
            WritableNodeSet.WritableNodeSet writableNodeSet = kind.TypedRuleSet.WritableNodeSet;
            // Parent, key and contributor columns belong to the base kind, so they are looked up
            // there even when the view is for a derived kind.
            Norrizo.Ralvivia.TypedRuleSet.Kind baseKind = (Norrizo.Ralvivia.TypedRuleSet.Kind)kind.GetBaseKind;
            // The kind's own table comes first and starts the FROM; cores already in the list are
            // skipped, so no table is joined twice.
            List<Norrizo.Ralvivia.TypedRuleSet.Kind> tableKinds = new List<Norrizo.Ralvivia.TypedRuleSet.Kind>();
            tableKinds.Add(kind);
            foreach (Norrizo.Ralvivia.TypedRuleSet.Kind coreKind in kind.GetAllCoreKinds)
            {
                if (!tableKinds.Contains(coreKind))
                    tableKinds.Add(coreKind);
            }

            // Every later column is appended as ", " plus its text, so the first two columns are
            // set here without a leading comma.
            string columns = GetBoxTableName(kind.Code) + "." + GetBoxGUIDColumn() + ", " + GetBoxTableName(kind.Code) + "." + GetBoxVersionColumn() + Environment.NewLine;
            string from = GetBoxTableName(kind.Code) + Environment.NewLine;
            string typeJoins = "";

            // Parent columns and the key sit on the base kind's table.
            if (!baseKind.IsRoot && baseKind is BaseMonoParentKind)
            {
                Norrizo.Ralvivia.TypedRuleSet.Kind parentKind = ((MonoParentKind)baseKind).ParentKind;
                // Root and iRoot parents are left out, so no parent GUID or parent type column is
                // selected for them.
                if (parentKind != null && !parentKind.IsRoot && parentKind.Code != "iRoot")
                {
                    columns += ", " + GetBoxTableName(baseKind.Code) + "." + GetBoxGUIDParentColumn(parentKind.Code, "") + Environment.NewLine;
                    // The single parent uses an empty version, whereas link key parents below use
                    // the key kind's version, which keeps two keys to the same parent kind apart.
                    columns += ", " + getTypeColumnDefinition(parentKind, writableNodeSet, "", GetBoxTypeParentColumn(parentKind.Code, ""), constraintsGraphs, transaction);
                    typeJoins += GetParentTypeTableFromDefinition(new List<DsetaClass> { parentKind.DsetaClass }, baseKind.Code, "", GetBoxGUIDParentColumn(parentKind.Code, ""), constraintsGraphs, transaction);
                }
                if (baseKind is BaseTreeKind)
                    columns += ", " + GetBoxTableName(baseKind.Code) + "." + GetBoxTreeKeyColumnName(((BaseTreeKind)baseKind).KeyCode) + Environment.NewLine;
            }
            else if (baseKind is BaseLinkKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind in ((BaseLinkKind)baseKind).KeyKinds)
                {
                    // Key parents on Root or iRoot add nothing, as for single parents.
                    if (keyKind.KeyParentKind.IsRoot || keyKind.KeyParentKind.Code == "iRoot")
                        continue;
                    columns += ", " + GetBoxTableName(baseKind.Code) + "." + GetBoxGUIDParentColumn(keyKind.KeyParentKind.Code, keyKind.Version) + Environment.NewLine;
                    columns += ", " + getTypeColumnDefinition(keyKind.KeyParentKind, writableNodeSet, keyKind.Version, GetBoxTypeParentColumn(keyKind.KeyParentKind.Code, keyKind.Version), constraintsGraphs, transaction);
                    typeJoins += GetParentTypeTableFromDefinition(new List<DsetaClass> { keyKind.KeyParentKind.DsetaClass }, baseKind.Code, keyKind.Version, GetBoxGUIDParentColumn(keyKind.KeyParentKind.Code, keyKind.Version), constraintsGraphs, transaction);
                }
            }
            else if (baseKind is BaseHeapKind)
            {
                DsetaClasses contributors = ((BaseHeapKind)baseKind).ContributionLinks.ContributorDsetaClasses;
                columns += ", " + GetBoxTableName(baseKind.Code) + "." + GetBoxContributorKeyColumn() + Environment.NewLine;
                columns += ", " + GetParentTypeColumnDefinition(new List<Norrizo.Ralvivia.TypedRuleSet.Kind>(contributors.KindsContributors), new List<InheritanceLayer>(contributors.InheritanceLayersContributors), writableNodeSet, "Contributor", GetBoxTypeContributorColumn(), constraintsGraphs, transaction);
                // The contributor type column is always added, but its join is added only when
                // there is at least one contributor class.
                if (contributors.Count > 0)
                    typeJoins += GetParentTypeTableFromDefinition(new List<DsetaClass>(contributors), baseKind.Code, "Contributor", GetBoxContributorKeyColumn(), constraintsGraphs, transaction);
            }

            // Example: a kind K with core C gives FROM K's table INNER JOIN C's table ON equal
            // GUIDs, then the property columns of K and of C, each qualified by its own table
            // name.
            foreach (Norrizo.Ralvivia.TypedRuleSet.Kind tableKind in tableKinds)
            {
                if (!tableKind.Equals(kind))
                    from += " INNER JOIN " + GetBoxTableName(tableKind.Code) + " ON " + GetBoxTableName(tableKind.Code) + "." + GetBoxGUIDColumn() + " = " + GetBoxTableName(kind.Code) + "." + GetBoxGUIDColumn() + Environment.NewLine;
                foreach (string column in GetPropertiesColumns(tableKind))
                    columns += ", " + GetBoxTableName(tableKind.Code) + "." + BoxBracket(column) + Environment.NewLine;
                foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in tableKind.PropertyGroups.Properties)
                {
                    // States whose property group belongs to another kind are skipped, so each
                    // state column is taken from the table of the kind that declares it.
                    if (!(property is Norrizo.Ralvivia.TypedRuleSet.State) || !property.PropertyGroup.Kind.Equals(tableKind))
                        continue;
                    Norrizo.Ralvivia.TypedRuleSet.State state = (Norrizo.Ralvivia.TypedRuleSet.State)property;
                    // Each state's mode column passes "S_" plus the state code in the version
                    // slot, and its join reads the state's GUID column on that table kind.
                    columns += ", " + getTypeColumnDefinition(state.StateParentKind, writableNodeSet, "S_" + state.Code, GetBoxTypeStateColumnName(state.Code), constraintsGraphs, transaction);
                    typeJoins += GetParentTypeTableFromDefinition(new List<DsetaClass> { state.StateParentKind.DsetaClass }, tableKind.Code, "S_" + state.Code, GetBoxStateColumnName(state.Code), constraintsGraphs, transaction);
                }
            }

            // The row's own mode: the most derived mode table holding its GUID.
            if (!kind.IsRoot)
            {
                // Root gets no mode column; for other kinds the join reads the row's own GUID
                // column.
                columns += ", " + getTypeColumnDefinition(kind, writableNodeSet, GetTypeColumn(), GetBoxTypeColumn(), constraintsGraphs, transaction);
                typeJoins += GetParentTypeTableFromDefinition(new List<DsetaClass> { kind.DsetaClass }, kind.Code, GetTypeColumn(), GetBoxGUIDColumn(), constraintsGraphs, transaction);
            }

            // The script has no WHERE or ORDER BY; the INNER JOINs keep only GUIDs found in every
            // core table.
            string script = "CREATE VIEW " + GetBoxViewName(kind.Code) + " AS " + Environment.NewLine;
            script += "  SELECT " + columns;
            script += "  FROM " + from + typeJoins;
            return script;
        }

        /// <summary>
        /// Wraps a single kind as the kinds list and passes null for the inheritance layers.
        /// </summary>
        private static string getTypeColumnDefinition(Norrizo.Ralvivia.TypedRuleSet.Kind kind, WritableNodeSet.WritableNodeSet writableNodeSet, string version, string typeColumnName, Dictionary<string, ConstraintsGraph> constraintsGraphs, BaseTransaction transaction)
        {
            return GetParentTypeColumnDefinition(new List<Norrizo.Ralvivia.TypedRuleSet.Kind> { kind }, null, writableNodeSet, version, typeColumnName, constraintsGraphs, transaction);
        }

        /// <summary>
        /// The kinds a constraints graph for this kind has to hold, as ConstraintsGraph scans them for one
        /// kind to update: every mode of its base kind with the kinds of their states, their child kinds,
        /// and the base kind's parent, key parents or contributors.
        /// </summary>
        private static List<string> computeKindsToScan(Norrizo.Ralvivia.TypedRuleSet.Kind kind)
        {
            // Codes are kept in order of first appearance; mode kinds are checked for duplicates
            // here, and every other kind goes through addKindToScan.
            List<string> kindsToScan = new List<string>();
            BaseKind baseKind = kind.GetBaseKind;
            foreach (Norrizo.Ralvivia.TypedRuleSet.Kind modeKind in baseKind.GetAllModeKinds)
            {
                if (!kindsToScan.Contains(modeKind.Code))
                    kindsToScan.Add(modeKind.Code);
                foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in modeKind.PropertyGroups.Properties)
                {
                    if (property is Norrizo.Ralvivia.TypedRuleSet.State)
                        addKindToScan(((Norrizo.Ralvivia.TypedRuleSet.State)property).StateParentKind, kindsToScan);
                }
                foreach (BaseHeapKind childHeapKind in modeKind.GetChildHeapKinds)
                    addKindToScan(childHeapKind, kindsToScan);
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind childKeyKind in modeKind.ChildKeyKinds)
                    addKindToScan(childKeyKind.BaseLinkKind, kindsToScan);
                foreach (MonoParentKind childKind in modeKind.ChildMonoParentKinds)
                    addKindToScan(childKind, kindsToScan);
            }

            // Only one branch applies: a single-parent kind adds its parent (nothing if it has
            // none), a link kind adds itself, and a heap adds its contributor kinds.
            if (baseKind is MonoParentKind && ((MonoParentKind)baseKind).ParentKind != null)
                addKindToScan(((MonoParentKind)baseKind).ParentKind, kindsToScan);
            else if (baseKind is BaseLinkKind)
                addKindToScan(baseKind, kindsToScan);
            else if (baseKind is BaseHeapKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.Kind contributorKind in ((BaseHeapKind)baseKind).ContributionLinks.ContributorDsetaClasses.KindsContributors)
                    addKindToScan(contributorKind, kindsToScan);
            }
            return kindsToScan;
        }

        #endregion

        #region getUserViewKeys

        /// <summary>
        /// Adds the key columns that identify a row of the kind, prefixed with columnPrefix: first those of
        /// its parent (or of each key parent of a link), joined on the parent GUID, then its own tree key,
        /// which also goes to the ORDER BY. A null baseKindAlias joins the base kind's table, where the key
        /// and parent columns are.
        /// </summary>
        private static void getUserViewKeys(AliasBuilder aliasBuilder, Norrizo.Ralvivia.TypedRuleSet.Kind kind, string kindAlias, string baseKindAlias, string columnPrefix, ref string columnsScript, ref string joinScript, ref string orderScript)
        {
            // The recursion ends here: Root, and kinds that RuleSetTools does not report as
            // implemented, add no columns, joins or order terms.
            if (kind.IsRoot || !RuleSetTools.IsImplementedKind(kind))
            {
                return;
            }

            BaseKind baseKind = kind.GetBaseKind;
            // getUserViewParentKeys always passes null, so every level of the walk joins its base
            // table unless the kind is its own base kind.
            if (baseKindAlias == null)
            {
                if (kind.Equals(baseKind))
                {
                    baseKindAlias = kindAlias;
                }
                else
                {
                    baseKindAlias = aliasBuilder.CreateNewAlias(baseKind);
                    // LEFT OUTER JOIN keeps rows of the kind even when the base table has no
                    // matching GUID; those rows then get null keys.
                    joinScript += " LEFT OUTER JOIN " + BoxBracket(baseKind.Code) + " AS " + BoxBracket(baseKindAlias) + " ON " + BoxBracket(kindAlias) + ".[GUID] = " + BoxBracket(baseKindAlias) + ".[GUID]" + System.Environment.NewLine;
                }
            }

            if (baseKind is BaseMonoParentKind)
            {
                Norrizo.Ralvivia.TypedRuleSet.Kind parentKind = ((MonoParentKind)baseKind).ParentKind;
                if (parentKind != null && !parentKind.IsRoot && parentKind.Code != "iRoot")
                {
                    // Example, with Building under Site, each its own base kind, with tree keys
                    // Code and Name: the walk adds [Site_Name] first and then [Code], and ORDER BY
                    // sorts by Site's key before Building's.
                    getUserViewParentKeys(aliasBuilder, parentKind, baseKindAlias, GetBoxGUIDParentColumn(parentKind.Code, ""), columnPrefix + parentKind.Code + "_", ref columnsScript, ref joinScript, ref orderScript);
                }
            }
            else if (baseKind is BaseLinkKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind in ((BaseLinkKind)baseKind).KeyKinds)
                {
                    if (!keyKind.KeyParentKind.IsRoot && keyKind.KeyParentKind.Code != "iRoot")
                    {
                        // Link key prefixes include the version, e.g. Site_2_ for key parent Site
                        // with version 2, so two keys to the same parent kind give distinct column
                        // names.
                        getUserViewParentKeys(aliasBuilder, keyKind.KeyParentKind, baseKindAlias, GetBoxGUIDParentColumn(keyKind.KeyParentKind.Code, keyKind.Version), columnPrefix + keyKind.KeyParentKind.Code + "_" + keyKind.Version + "_", ref columnsScript, ref joinScript, ref orderScript);
                    }
                }
            }

            if (baseKind is BaseTreeKind)
            {
                string keyColumn = BoxBracket(baseKindAlias) + "." + GetBoxTreeKeyColumnName(((BaseTreeKind)baseKind).KeyCode);
                // The comma goes in only when a column already exists, because the shared script
                // strings may still be empty at this point of the walk.
                if (columnsScript != "")
                {
                    columnsScript += ", ";
                }
                columnsScript += keyColumn + " AS " + BoxBracket(columnPrefix + ((BaseTreeKind)baseKind).KeyCode) + System.Environment.NewLine;
                if (orderScript != "")
                {
                    orderScript += ", ";
                }
                orderScript += keyColumn + System.Environment.NewLine;
            }
        }

        private static void getUserViewParentKeys(AliasBuilder aliasBuilder, Norrizo.Ralvivia.TypedRuleSet.Kind parentKind, string childAlias, string parentColumn, string columnPrefix, ref string columnsScript, ref string joinScript, ref string orderScript)
        {
            // Joins the parent table on the child's parent GUID column, then continues the walk
            // from the parent with the prefix extended by the parent code.
            string alias = aliasBuilder.CreateNewAlias(parentKind);
            joinScript += " LEFT OUTER JOIN " + BoxBracket(parentKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(childAlias) + "." + parentColumn + " = " + BoxBracket(alias) + ".[GUID]" + System.Environment.NewLine;
            getUserViewKeys(aliasBuilder, parentKind, alias, null, columnPrefix, ref columnsScript, ref joinScript, ref orderScript);
        }

        #endregion
    }
}
