/*
 * Generates SQL Server text and runs inserts for a node model made of kinds, nodes and properties.
 * It names tables, views, columns, constraints and indexes from kind codes, maps field and key
 * types to SQL types, and reads typed values from a DbDataReader. ExecuteInsertNode writes one row
 * per core kind: GetColumns supplies the column list and GetColumnsValue supplies the VALUES list,
 * and the two must stay aligned position by position. Heap kinds also get a row in their
 * sys_Contributors table. GetCreateUserViewScript drives private helpers that share an
 * AliasBuilder, a kind-to-alias dictionary and ref strings for columns and joins, each helper
 * appending to those strings in turn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using Norrizo.Ralvivia.Data;
using System.Data;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using System.Data.SqlTypes;
using Node = Norrizo.Ralvivia.Data.Node;
using HeapNode = Norrizo.Ralvivia.Data.HeapNode;
using FileField = Norrizo.Ralvivia.Data.FileField;
using StringKey = Norrizo.Ralvivia.Data.StringKey;
using IntKey = Norrizo.Ralvivia.Data.IntKey;
using RankKey = Norrizo.Ralvivia.Data.RankKey;
using AutoIncrementKey = Norrizo.Ralvivia.Data.AutoIncrementKey;
using DecimalKey = Norrizo.Ralvivia.Data.DecimalKey;
using DateTimeKey = Norrizo.Ralvivia.Data.DateTimeKey;

namespace Norrizo.Ralvivia.SqlPersistence
{
    public static partial class SQLServerTools
    {
        public const string InheritanceLayerColumnKey = "ModePrefixName";
        public const string NoParentMode = "None";
        /// <summary>
        /// Limit for NVARCHAR columns. A plain string type gets NVARCHAR of exactly this size. A
        /// string field or key above it becomes TEXT. For example, MaxLength 2048 gives
        /// NVARCHAR(2048), while 2049 gives TEXT.
        /// </summary>
        public const int NvarCharMaxLength = 2048;

        #region INSERT
        /// <summary>
        /// Inserts every core kind's row, including rows for link-kind cores.
        /// </summary>
        public static void ExecuteInsertNode(Norrizo.Ralvivia.Data.Kind kind, Node node, GenericDataAccess genericDataAccess, BaseTransaction transaction)
        {
            ExecuteInsertNode(kind, node, genericDataAccess, false, transaction);
        }

        /// <summary>
        /// Sends one INSERT per core kind, in the order GetAllCoreKindsTopologic returns. Each row
        /// holds only that core kind's own columns, so a node's data is spread over several tables
        /// that share its GUID. The connection comes from the transaction. If any statement throws,
        /// the loop stops, and rows already inserted by earlier iterations are not removed here.
        /// </summary>
        internal static void ExecuteInsertNode(Norrizo.Ralvivia.Data.Kind kind, Node node, GenericDataAccess genericDataAccess, bool ignoreLinkKindCores, BaseTransaction transaction)
        {
            DbConnection connection = genericDataAccess.GetConnection(transaction);
            foreach (Norrizo.Ralvivia.Data.Kind coreKind in kind.GetAllCoreKindsTopologic(transaction))
            {
                // A core kind is skipped only when all three tests hold: it is a LinkKind,
                // ignoreLinkKindCores is true, and it is not the kind being inserted. With the
                // flag false, nothing is skipped. With the flag true, the kind itself is still
                // inserted even if it is a link kind.
                if (!((coreKind is Norrizo.Ralvivia.Data.LinkKind) && ignoreLinkKindCores && !coreKind.Equals(kind)))
                {
                    // The table name is bracketed, and the column names from GetColumns are
                    // bracketed one by one before joining.
                    string script = " INSERT INTO " + GetBoxTableName(coreKind.GetCode(transaction)) + " (";
                    script += ConcatWithComa(BoxBracket(GetColumns(coreKind, transaction)));
                    script += ") VALUES (";
                    List<string> parameterNames;
                    // The VALUES list uses parameterNames rather than the parameters. A null field
                    // or state adds the literal NULL to parameterNames but adds no DbParameter, so
                    // the two lists can differ in length.
                    List<DbParameter> parameters = GetColumnsValue(coreKind, node, out parameterNames, genericDataAccess, transaction);
                    script += ConcatWithComa(parameterNames);
                    script += ")";

                    // Every parameter is attached before execution. Placeholders that are the
                    // literal NULL need no parameter.
                    DbCommand command = genericDataAccess.createDbCommand(connection, script, CommandType.Text);
                    foreach (DbParameter parameter in parameters)
                        command.Parameters.Add(parameter);
                    command.ExecuteNonQuery();
                }
            }
            // Heap kinds also get a row linking the heap node to its contributor. The node is cast
            // to HeapNode, so a heap kind paired with any other node type throws
            // InvalidCastException.
            if (kind is Norrizo.Ralvivia.Data.HeapKind)
            {
                HeapNode heapNode = ((HeapNode)node);
                Norrizo.Ralvivia.Data.HeapKind heapKind = ((Norrizo.Ralvivia.Data.HeapKind)kind);

                // Bracketing the unboxed name here yields the same text as
                // GetBoxSysContributorTableName.
                string script = "INSERT INTO " + BoxBracket(GetSysContributorTableName(heapKind.GetCode(transaction)));
                script += " ( ";
                script += ConcatWithComa(BoxBracket(GetSysContributorColumns(heapKind, transaction)));
                script += ")";
                script += " VALUES (";
                List<string> parameterNames;
                // GetSysContributorColumnsValue walks the same contributor kind list as
                // GetSysContributorColumns, so its placeholders line up with the columns above.
                List<DbParameter> parameters = GetSysContributorColumnsValue(heapKind, heapNode, out parameterNames, genericDataAccess, transaction);
                script += ConcatWithComa(parameterNames);
                script += ")";

                DbCommand command = genericDataAccess.createDbCommand(connection, script, CommandType.Text);
                foreach (DbParameter parameter in parameters)
                    command.Parameters.Add(parameter);
                command.ExecuteNonQuery();
            }
        }
        #endregion

        #region boxed names
        /// <summary>
        /// Each Box method wraps the matching unboxed name in square brackets, the form SQL Server
        /// uses for quoted identifiers.
        /// </summary>
        public static string GetBoxTableName(string kindCode)
        {
            return BoxBracket(GetTableName(kindCode));
        }

        public static string GetBoxViewName(string kindCode)
        {
            return BoxBracket(GetViewName(kindCode));
        }

        /// <summary>
        /// For kind "Doc" this gives "[Doc_UserView]". GetCreateUserViewScript writes the same name
        /// without brackets.
        /// </summary>
        public static string GetBoxUserViewName(string kindCode)
        {
            return BoxBracket(kindCode + "_UserView");
        }

        public static string GetBoxContributorKeyColumn()
        {
            return BoxBracket(GetContributorKeyColumn());
        }

        public static string GetBoxStateColumnName(string stateCode)
        {
            return BoxBracket(GetStateColumnName(stateCode));
        }

        public static string GetBoxTypeStateColumnName(string stateCode)
        {
            return BoxBracket(GetTypeStateColumnName(stateCode));
        }

        public static string GetBoxFieldColumnName(string fieldCode)
        {
            return BoxBracket(GetFieldColumnName(fieldCode));
        }

        public static string GetBoxTreeKeyColumnName(string keyCode)
        {
            return BoxBracket(GetTreeKeyColumnName(keyCode));
        }

        public static string GetBoxGUIDColumn()
        {
            return BoxBracket(GetGUIDColumn());
        }

        public static string GetBoxVersionColumn()
        {
            return BoxBracket(GetVersionColumn());
        }

        public static string GetBoxTypeColumn()
        {
            return BoxBracket(GetTypeColumn());
        }

        /// <summary>
        /// The version is prefixed with no separator. Parent "Folder" with version "" gives
        /// "[Folder_GUID]", and with version "V2" it gives "[V2Folder_GUID]".
        /// </summary>
        public static string GetBoxGUIDParentColumn(string parentKindCode, string version)
        {
            return BoxBracket(GetGUIDParentColumn(parentKindCode, version));
        }

        /// <summary>
        /// Same layout as the GUID parent column, ending in "_KindMode". For example, "V2",
        /// "Folder" gives "[V2Folder_KindMode]".
        /// </summary>
        public static string GetBoxTypeParentColumn(string parentKindCode, string version)
        {
            return BoxBracket(GetTypeParentColumn(parentKindCode, version));
        }

        public static string GetBoxTypeContributorColumn()
        {
            return BoxBracket(GetTypeContributorColumn());
        }

        public static string GetBoxSysContributorTableName(string heapKindCode)
        {
            return BoxBracket(GetSysContributorTableName(heapKindCode));
        }

        public static string GetBoxSysContributorKeyColumn()
        {
            return BoxBracket(GetSysContributorKeyColumn());
        }
        #endregion

        #region unboxed names
        /// <summary>
        /// Tables carry the kind code unchanged, so every name derived from a table name starts
        /// with the raw code.
        /// </summary>
        public static string GetTableName(string kindCode)
        {
            return kindCode;
        }

        /// <summary>
        /// For kind "Doc" this gives "Doc_View".
        /// </summary>
        public static string GetViewName(string kindCode)
        {
            return GetTableName(kindCode) + "_View";
        }

        public static string GetContributorKeyColumn()
        {
            return "CONTRIBUTOR_GUID";
        }

        public static string GetTypeContributorColumn()
        {
            return "CONTRIBUTOR_TYPE_GUID";
        }

        /// <summary>
        /// Column holding the GUID of the node a state points to. State "Owner" gives
        /// "S_Owner_GUID".
        /// </summary>
        public static string GetStateColumnName(string stateCode)
        {
            return "S_" + stateCode + "_GUID";
        }

        /// <summary>
        /// State "Owner" gives "S_Owner_Mode".
        /// </summary>
        public static string GetTypeStateColumnName(string stateCode)
        {
            return "S_" + stateCode + "_Mode";
        }

        /// <summary>
        /// Field columns carry the field code unchanged, so a field's code must be a usable column
        /// name.
        /// </summary>
        public static string GetFieldColumnName(string fieldCode)
        {
            return fieldCode;
        }

        /// <summary>
        /// The tree key column is named after the key's code.
        /// </summary>
        public static string GetTreeKeyColumnName(string keyCode)
        {
            return keyCode;
        }

        public static string GetGUIDColumn()
        {
            return "GUID";
        }

        public static string GetVersionColumn()
        {
            return "NodeVersion";
        }

        public static string GetTypeColumn()
        {
            return "KindMode";
        }

        /// <summary>
        /// GetParentColumns and GetColumnsValue use this name with an empty version for tree and
        /// only kinds, and with the key kind's version for link kinds.
        /// </summary>
        public static string GetGUIDParentColumn(string parentKindCode, string version)
        {
            return version + parentKindCode + "_GUID";
        }

        public static string GetTypeParentColumn(string parentKindCode, string version)
        {
            return version + parentKindCode + "_KindMode";
        }

        /// <summary>
        /// One extra table per heap kind. Heap code "Notes" gives "sys_Contributors_Notes".
        /// </summary>
        public static string GetSysContributorTableName(string heapKindCode)
        {
            return "sys_Contributors_" + heapKindCode;
        }

        public static string GetSysContributorKeyColumn()
        {
            return "HEAP_GUID";
        }
        #endregion

        #region constraints name
        /// <summary>
        /// Constraint names are built from a prefix plus codes joined by underscores. Kind "Doc"
        /// gives "PK_Doc".
        /// </summary>
        public static string GetPKName(string kindCode)
        {
            return "PK_" + kindCode;
        } 

        /// <summary>
        /// Mode "Memo" over core "Doc" gives "FK_MC_Memo_Doc".
        /// </summary>
        public static string GetFKModeCoreName(string modeCode, string coreCode)
        {
            return "FK_MC_" + modeCode + "_" + coreCode; 
        }

        public static string GetFKStateName(string kindCode, string stateCode)
        {
            return "FK_ST_" + kindCode + "_" + stateCode; 
        }

        public static string GetFKTreeParentName(string kindCode, string treeParentCode)
        {
            return "FK_TP_" + kindCode + "_" + treeParentCode; 
        }

        public static string GetFKOnlyParentName(string kindCode, string onlyParentCode)
        {
            return "FK_OP_" + kindCode + "_" + onlyParentCode; 
        }

        /// <summary>
        /// The key kind version is glued to the link code with no separator. For example, "V2",
        /// "Rel", "Doc" gives "FK_KK_V2Rel_Doc".
        /// </summary>
        public static string GetFKKeyKindName(string keyKindVersion, string linkKindCode, string keyKindParentCode)
        {
            return "FK_KK_" + keyKindVersion + linkKindCode + "_" + keyKindParentCode;
        }

        public static string GetPKSysContributorName(string heapKindCode)
        {
            return "PK_SysHK_" + heapKindCode;
        }

        public static string GetFKSysContributorHeapKindName(string heapKindCode)
        {
            return "FK_SysHK_" + heapKindCode;
        }

        /// <summary>
        /// Heap "Notes" with contributor "Doc" gives "FK_SysCT_Notes_Doc".
        /// </summary>
        public static string GetFKSysContributorContributorName(string heapKindCode, string contributorKindCode)
        {
            return "FK_SysCT_" + heapKindCode + "_" + contributorKindCode;
        }

        /// <summary>
        /// This has the same layout as GetUniqueConstraintOnlyParentName, so equal codes produce
        /// the same name from either method.
        /// </summary>
        public static string GetUniqueConstraintTreeKeyName(string treeKindCode, string treeKindParentCode)
        {
            return "UQ_" + treeKindCode + "_" + treeKindParentCode;
        }

        public static string GetUniqueConstraintOnlyParentName(string onlyKindCode, string onlyKindParentCode)
        {
            return "UQ_" + onlyKindCode + "_" + onlyKindParentCode;
        }

        /// <summary>
        /// This has the same "UQ_" plus code layout as GetUniqueConstraintLinkKeyParents.
        /// </summary>
        public static string GetUniqueConstraintContributorName(string heapKindCode)
        {
            return "UQ_" + heapKindCode;
        }

        public static string GetUniqueConstraintLinkKeyParents(string linkKindCode)
        {
            return "UQ_" + linkKindCode;
        }

        /// <summary>
        /// Kind "Doc" with field "Title" gives "CheckUniqueInKind_Doc_Title".
        /// </summary>
        public static string GetUniqueInKindCheckFunctionName(string kindCode, string fieldCode)
        {
            return "CheckUniqueInKind_" + GetTableName(kindCode) + "_" + fieldCode;
        }
        public static string GetUniqueInParentCheckFunctionName(string kindCode, string fieldCode)
        {
            return "CheckUniqueInParent_" + GetTableName(kindCode) + "_" + fieldCode;
        }

        public static string GetUniqueInKindConstraintPrefix()
        {
            return "UQ_Kind_";
        }

        public static string GetUniqueInParentConstraintPrefix()
        {
            return "UQ_Parent_";
        }

        /// <summary>
        /// The attribute code is wrapped in triple underscores. Kind "Doc" with attribute "Title"
        /// gives "UQ_Parent_Doc___Title___".
        /// </summary>
        public static string GetUniqueInParentConstraintAttributeName(string kindCode, string attributeCode)
        {
            return  GetUniqueInParentConstraintPrefix() + kindCode + "___" + attributeCode + "___";
        }

        /// <summary>
        /// Same layout with the "UQ_Kind_" prefix. For example, "Doc", "Title" gives
        /// "UQ_Kind_Doc___Title___".
        /// </summary>
        public static string GetUniqueInKindConstraintAttributeName(string kindCode, string attributeCode)
        {
            return GetUniqueInKindConstraintPrefix() + kindCode + "___" + attributeCode + "___";
        }
        #endregion

        #region index name
        /// <summary>
        /// The version suffix appears only when the version is non-empty. "Doc", "Folder", "" gives
        /// "IX_Doc_Folder", and with "V2" it gives "IX_Doc_Folder_V2".
        /// </summary>
        public static string GetIndexName(string kindCode, string parentKindCode, string version)
        {
            return "IX_" + kindCode + "_" + parentKindCode + (!string.IsNullOrEmpty(version)? "_" + version : "");
        }

        /// <summary>
        /// Same text as the three-argument overload with an empty version. For example,
        /// ("Doc","Title") gives "IX_Doc_Title".
        /// </summary>
        public static string GetIndexName(string kindCode, string attributeCode)
        {
            return "IX_" + kindCode + "_" + attributeCode;
        }
        #endregion

        #region properties and parents columns
        /// <summary>
        /// Lists only properties whose Kind is this kind. A property of a core kind goes into that
        /// core kind's own row, which ExecuteInsertNode writes separately. Fields become their code
        /// and states become S_&lt;code&gt;_GUID. Other property types add no column.
        /// </summary>
        public static List<string> GetPropertiesColumns(Norrizo.Ralvivia.Data.Kind kind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            foreach (Norrizo.Ralvivia.Data.Property property in kind.GetProperties(transaction))
            {
                if (property.Kind.Equals(kind))
                {
                    if (property is Norrizo.Ralvivia.Data.Field)
                        columns.Add(GetFieldColumnName(property.GetCode(transaction)));
                    else if (property is Norrizo.Ralvivia.Data.State)
                        columns.Add(GetStateColumnName(property.GetCode(transaction)));
                }
            }
            return columns;
        }

        /// <summary>
        /// Parent link columns for the model-side kind. Tree, only and link kinds get parent
        /// columns only when they are base kinds. Heap kinds get CONTRIBUTOR_GUID whether or not
        /// they are base kinds. Any other kind gets an empty list.
        /// </summary>
        public static List<string> GetParentColumns(Norrizo.Ralvivia.Data.Kind kind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            Norrizo.Ralvivia.Data.Kind parentKind;

            // A tree base kind with a null parent kind gets no parent column, and neither does one
            // whose parent is the root.
            if ((kind is Norrizo.Ralvivia.Data.TreeKind) && kind.IsBaseKind)
            {
                parentKind = ((Norrizo.Ralvivia.Data.TreeKind)kind).GetParentKind(transaction);
                if (parentKind != null)
                {
                    // Root parents have no table to reference. A parent flagged IsRoot or coded
                    // "iRoot" therefore gets no GUID column.
                    if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                    {
                        columns.Add(GetGUIDParentColumn(parentKind.GetCode(transaction), ""));
                    }
                }
            }
            else if ((kind is Norrizo.Ralvivia.Data.OnlyKind) && kind.IsBaseKind)
            {
                // Unlike the tree branch, there is no null check, so an only kind with no parent
                // kind throws NullReferenceException on the next line.
                parentKind = ((Norrizo.Ralvivia.Data.OnlyKind)kind).GetParentKind(transaction);
                if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                {
                    columns.Add(GetGUIDParentColumn(parentKind.GetCode(transaction), ""));
                }
            }
            else if ((kind is Norrizo.Ralvivia.Data.LinkKind) && kind.IsBaseKind)
            {
                // Link kinds get one parent column per key kind, prefixed with that key kind's
                // version. Two key kinds on the same parent kind therefore stay distinct when
                // their versions differ.
                foreach (Norrizo.Ralvivia.Data.KeyKind keyKind in ((Norrizo.Ralvivia.Data.LinkKind)kind).KeyKinds[transaction])
                {
                    if (!keyKind.ParenthoodKind.IsRoot && (keyKind.ParenthoodKind.GetCode(transaction) != "iRoot"))
                    {
                        columns.Add(GetGUIDParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)));
                    }
                }
            }
            else if (kind is Norrizo.Ralvivia.Data.HeapKind)
            {
                columns.Add(GetContributorKeyColumn());
            }

            return columns;
        }


        /// <summary>
        /// Same rule as the Data overload, but the owner test runs on property.PropertyGroup.Kind
        /// of the rule set model.
        /// </summary>
        public static List<string> GetPropertiesColumns(Norrizo.Ralvivia.TypedRuleSet.Kind kind)
        {
            List<string> columns = new List<string>();
            foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in kind.PropertyGroups.Properties)
            {
                if (property.PropertyGroup.Kind.Equals(kind))
                {
                    if (property is Norrizo.Ralvivia.TypedRuleSet.Field)
                        columns.Add(GetFieldColumnName(property.Code));
                    else if (property is Norrizo.Ralvivia.TypedRuleSet.State)
                        columns.Add(GetStateColumnName(property.Code));
                }
            }
            return columns;
        }

        /// <summary>
        /// Returns true for the first property owned by this kind, whatever its type. A kind whose
        /// only own properties are neither fields nor states returns true here, yet gets an empty
        /// list from GetPropertiesColumns.
        /// </summary>
        public static bool HasPropertiesColumns(Norrizo.Ralvivia.TypedRuleSet.Kind kind)
        {
            foreach (Norrizo.Ralvivia.TypedRuleSet.Property property in kind.PropertyGroups.Properties)
            {
                if (property.PropertyGroup.Kind.Equals(kind))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region columns name list
        /// <summary>
        /// Column order is GUID, NodeVersion, parent columns, tree key, then own properties.
        /// GetColumnsValue emits its placeholders in this exact order, and ExecuteInsertNode relies
        /// on the match.
        /// </summary>
        public static List<string> GetColumns(Norrizo.Ralvivia.Data.Kind kind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            columns.Add(GetGUIDColumn());
            columns.Add(GetVersionColumn());
            columns.AddRange(GetParentColumns(kind, transaction));

            // The tree key column is added whenever the parent kind is non-null, even when the
            // parent is the root and the parent column was left out.
            if ((kind is Norrizo.Ralvivia.Data.TreeKind) && kind.IsBaseKind)
            {
                Norrizo.Ralvivia.Data.Kind parentKind = ((Norrizo.Ralvivia.Data.TreeKind)kind).GetParentKind(transaction);
                if (parentKind != null)
                {
                    columns.Add(GetTreeKeyColumnName(((Norrizo.Ralvivia.Data.TreeKind)kind).GetKey(transaction).GetCode(transaction)));
                }
            }
            columns.AddRange(GetPropertiesColumns(kind, transaction));
            return columns;
        }
        #endregion

        #region computed columns name list
        /// <summary>
        /// Column definitions for table creation, each formed as a bracketed name, a space and a
        /// SQL type. Branch order and filters follow GetParentColumns and GetPropertiesColumns.
        /// Field types carry the case-sensitive collation.
        /// </summary>
        public static List<string> GetColumnsWithTypeAndBracket(Norrizo.Ralvivia.Data.Kind kind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            columns.Add(GetBoxGUIDColumn() + " " + SQLGetType(typeof(Guid)));
            // NodeVersion is the only column in this list declared NOT NULL. The other definitions
            // rely on the server's default nullability.
            columns.Add(GetBoxVersionColumn() + " " + SQLGetType(typeof(long)) + " NOT NULL");

            if ((kind is Norrizo.Ralvivia.Data.TreeKind) && kind.IsBaseKind)
            {
                Norrizo.Ralvivia.Data.Kind parentKind = ((Norrizo.Ralvivia.Data.TreeKind)kind).GetParentKind(transaction);
                if (parentKind != null)
                {
                    if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                    {
                        columns.Add(GetBoxGUIDParentColumn(parentKind.GetCode(transaction), "") + " " + SQLGetType(typeof(Guid)));
                    }
                }
                // In this list the key column is added for any tree base kind, including one whose
                // parent kind is null. Its type comes from the key type via SQLGetKeyType.
                columns.Add(GetBoxTreeKeyColumnName(((Norrizo.Ralvivia.Data.TreeKind)kind).GetKey(transaction).GetCode(transaction)) + " " + SQLGetKeyType((Norrizo.Ralvivia.Data.TreeKind)kind, transaction));
            }
            else if ((kind is Norrizo.Ralvivia.Data.OnlyKind) && kind.IsBaseKind)
            {
                Norrizo.Ralvivia.Data.Kind parentKind = ((Norrizo.Ralvivia.Data.OnlyKind)kind).GetParentKind(transaction);
                if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                {
                    columns.Add(GetBoxGUIDParentColumn(parentKind.GetCode(transaction), "") + " " + SQLGetType(typeof(Guid)));
                }
            }
            else if ((kind is Norrizo.Ralvivia.Data.LinkKind) && kind.IsBaseKind)
            {
                foreach (Norrizo.Ralvivia.Data.KeyKind keyKind in ((Norrizo.Ralvivia.Data.LinkKind)kind).KeyKinds[transaction])
                {
                    if (!keyKind.ParenthoodKind.IsRoot && (keyKind.ParenthoodKind.GetCode(transaction) != "iRoot"))
                    {
                        columns.Add(GetBoxGUIDParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)) + " " + SQLGetType(typeof(Guid)));
                    }
                }
            }
            else if (kind is Norrizo.Ralvivia.Data.HeapKind)
            {
                // Heap kinds store their contributor's GUID as a single column, whatever kind the
                // contributor is.
                columns.Add(GetBoxContributorKeyColumn() + " " + SQLGetType(typeof(Guid)));
            }

            foreach (Norrizo.Ralvivia.Data.Property property in kind.GetProperties(transaction))
            {
                if (property.Kind.Equals(kind))
                {
                    if (property is Norrizo.Ralvivia.Data.Field)
                        columns.Add(GetBoxFieldColumnName(property.GetCode(transaction)) + " " + SQLGetType((Norrizo.Ralvivia.Data.Field)property, transaction));
                    else if (property is Norrizo.Ralvivia.Data.State)
                        columns.Add(GetBoxStateColumnName(property.GetCode(transaction)) + " " + SQLGetType(typeof(Guid)));
                }
            }

            return columns;
        }

        /// <summary>
        /// Starts with HEAP_GUID, then one &lt;code&gt;_GUID column per contributor kind, in the
        /// order GetContributorKinds returns them.
        /// </summary>
        public static List<string> GetSysContributorColumns(Norrizo.Ralvivia.Data.HeapKind kind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            columns.Add(GetSysContributorKeyColumn());

            foreach (Norrizo.Ralvivia.Data.Kind contributorKind in kind.GetContributorKinds(transaction)[transaction])
            {
                columns.Add(GetGUIDParentColumn(contributorKind.GetCode(transaction), ""));
            }
            return columns;
        }

        /// <summary>
        /// Same names and order as GetSysContributorColumns, each bracketed and typed
        /// UNIQUEIDENTIFIER.
        /// </summary>
        public static List<string> GetSysContributorColumnsWithTypeAndBracket(Norrizo.Ralvivia.Data.HeapKind heapKind, BaseTransaction transaction)
        {
            List<string> columns = new List<string>();
            columns.Add(BoxBracket(GetSysContributorKeyColumn()) + " " + SQLGetType(typeof(Guid)));

            foreach (Norrizo.Ralvivia.Data.Kind contributorKind in heapKind.GetContributorKinds(transaction)[transaction])
            {
                columns.Add(BoxBracket(GetGUIDParentColumn(contributorKind.GetCode(transaction), "")) + " " + SQLGetType(typeof(Guid)));
            }
            return columns;
        }
        #endregion

        #region toolBox
        /// <summary>
        /// For example, "Doc" gives "[Doc]". A null input gives "[]".
        /// </summary>
        public static string BoxBracket(string str)
        {
            return "[" + str + "]";
        }

        /// <summary>
        /// Returns a new list and leaves the input unchanged.
        /// </summary>
        public static List<string> BoxBracket(List<string> list)
        {
            return ConcatWithEachString(list, "[", "]");
        }

        public static List<string> ConcatWithEachString(List<string> list, string left, string right)
        {
            List<string> newlist = new List<string>();
            foreach (string str in list)
            {
                newlist.Add(left + str + right);
            }
            return newlist;
        }

        /// <summary>
        /// Appends a comma after each item, then trims the end. ["a","b"] gives "a,b,", which
        /// becomes "a,b". An empty list gives "". TrimEnd removes every trailing comma, including
        /// any that the last item itself ends with.
        /// </summary>
        public static string ConcatWithComa(List<string> list)
        {
            string concat = "";
            foreach (string str in list)
            {
                concat += str + ",";
            }
            concat = concat.TrimEnd(',');
            return concat;
        }
        #endregion

        #region columns value
        /// <summary>
        /// A null value becomes DBNull.Value, which is how ADO.NET sends SQL NULL. No DbType is
        /// set, so the provider infers the type from the value.
        /// </summary>
        public static DbParameter GetDbParameter(object value, string parameterName, GenericDataAccess genericDataAccess)
        {
            DbParameter dbParameter = genericDataAccess.DbProviderFactory.CreateParameter();
            dbParameter.ParameterName = parameterName;
            if (value == null)
            {
                dbParameter.Value = DBNull.Value;
            }
            else
            {
                dbParameter.Value = value;
            }
            return dbParameter;
        }

        /// <summary>
        /// Stores the node's GUID. Overload resolution uses the argument's static type, so callers
        /// wanting the object overload cast to object, as GetColumnsValue does. A null node throws
        /// NullReferenceException.
        /// </summary>
        public static DbParameter GetDbParameter(Node node, string parameterName, GenericDataAccess genericDataAccess)
        {
            DbParameter dbParameter = genericDataAccess.DbProviderFactory.CreateParameter();
            dbParameter.ParameterName = parameterName;
            dbParameter.Value = node.Guid;
            return dbParameter;
        }

        public static List<DbParameter> GetColumnsValue(Norrizo.Ralvivia.Data.Kind kind, Node node, out List<string> parametersNames, GenericDataAccess genericDataAccess, BaseTransaction transaction)
        {
            parametersNames = new List<string>();
            List<DbParameter> parameters = new List<DbParameter>();
            // "@GUID" and "@NodeVersion" equal "@" plus GetGUIDColumn and GetVersionColumn,
            // keeping the first two placeholders in step with GetColumns.
            parametersNames.Add("@GUID");
            parameters.Add(GetDbParameter(node, "@GUID", genericDataAccess));
            parametersNames.Add("@NodeVersion");
            parameters.Add(GetDbParameter(node.Version, "@NodeVersion", genericDataAccess));

            if ((kind is Norrizo.Ralvivia.Data.TreeKind) && kind.IsBaseKind)
            {
                Norrizo.Ralvivia.Data.Kind parentKind = ((Norrizo.Ralvivia.Data.TreeKind)kind).GetParentKind(transaction);
                if (parentKind != null)
                {
                    // This mirrors GetColumns. The parent placeholder is skipped for a root
                    // parent, and the key placeholder is added whenever the parent kind is
                    // non-null.
                    if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                    {
                        parametersNames.Add("@" + GetGUIDParentColumn(parentKind.GetCode(transaction), ""));
                        parameters.Add(GetDbParameter(((Norrizo.Ralvivia.Data.TreeNode)node).GetParent(transaction), "@" + GetGUIDParentColumn(parentKind.GetCode(transaction), ""), genericDataAccess));
                    }
                    parametersNames.Add("@" + GetTreeKeyColumnName(((Norrizo.Ralvivia.Data.TreeKind)kind).GetKey(transaction).GetCode(transaction)));
                    // The key is cast to object so the value overload is chosen, with a null key
                    // mapping to DBNull.
                    parameters.Add(GetDbParameter((object)((Norrizo.Ralvivia.Data.TreeNode)node).GetKey(transaction), "@" + GetTreeKeyColumnName(((Norrizo.Ralvivia.Data.TreeKind)kind).GetKey(transaction).GetCode(transaction)), genericDataAccess));
                }
            }
            else if ((kind is Norrizo.Ralvivia.Data.OnlyKind) && kind.IsBaseKind)
            {
                Norrizo.Ralvivia.Data.Kind parentKind = ((Norrizo.Ralvivia.Data.OnlyKind)kind).GetParentKind(transaction);
                // As in GetParentColumns, there is no null check on the only kind's parent kind
                // here.
                if (!parentKind.IsRoot && (parentKind.GetCode(transaction) != "iRoot"))
                {
                    parametersNames.Add("@" + GetGUIDParentColumn(parentKind.GetCode(transaction), ""));
                    parameters.Add(GetDbParameter(((Norrizo.Ralvivia.Data.OnlyNode)node).GetParent(transaction), "@" + GetGUIDParentColumn(parentKind.GetCode(transaction), ""), genericDataAccess));
                }
            }
            else if ((kind is Norrizo.Ralvivia.Data.LinkKind) && kind.IsBaseKind)
            {
                foreach (Norrizo.Ralvivia.Data.KeyKind keyKind in ((Norrizo.Ralvivia.Data.LinkKind)kind).KeyKinds[transaction])
                {
                    if (!keyKind.ParenthoodKind.IsRoot && (keyKind.ParenthoodKind.GetCode(transaction) != "iRoot"))
                    {
                        parametersNames.Add("@" + GetGUIDParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)));
                        // The node linked through this key kind supplies the value, so its GUID
                        // lands in that key kind's versioned parent column.
                        parameters.Add(GetDbParameter(((Norrizo.Ralvivia.Data.LinkNode)node).GetNode(keyKind, transaction), "@" + GetGUIDParentColumn(keyKind.ParenthoodKind.GetCode(transaction), keyKind.GetVersion(transaction)) , genericDataAccess));
                    }
                }
            }
            else if (kind is Norrizo.Ralvivia.Data.HeapKind)
            {
                parametersNames.Add("@" + GetContributorKeyColumn());
                parameters.Add(GetDbParameter(((Norrizo.Ralvivia.Data.HeapNode)node).GetContributor(transaction), "@" + GetContributorKeyColumn(), genericDataAccess));
            }

            // Uses the same owner filter as GetPropertiesColumns, so property placeholders follow
            // the column order.
            foreach (Norrizo.Ralvivia.Data.Property property in kind.GetProperties(transaction))
            {
                if (property.Kind.Equals(kind))
                {
                    // The first else belongs to the null test on the field value. The second else
                    // belongs to the Field type test. Properties that are neither fields nor
                    // states add no placeholder, which matches GetPropertiesColumns adding no
                    // column for them.
                    if (property is Norrizo.Ralvivia.Data.Field)
                        if (node.GetValue((Norrizo.Ralvivia.Data.Field)property, transaction) != null)
                        {
                            parametersNames.Add("@" + GetFieldColumnName(property.GetCode(transaction)));
                            parameters.Add(GetDbParameter((object)node.GetValue((Norrizo.Ralvivia.Data.Field)property, transaction), "@" + GetFieldColumnName(property.GetCode(transaction)), genericDataAccess));
                        }
                        else
                            parametersNames.Add("NULL");
                    else if (property is Norrizo.Ralvivia.Data.State)
                        if (node.GetNode((Norrizo.Ralvivia.Data.State)property, transaction) != null)
                        {
                            parametersNames.Add("@" + GetStateColumnName(property.GetCode(transaction)));
                            parameters.Add(GetDbParameter(node.GetNode((Norrizo.Ralvivia.Data.State)property, transaction), "@" + GetStateColumnName(property.GetCode(transaction)), genericDataAccess));
                        }
                        else
                            parametersNames.Add("NULL");
                }
            }

            return parameters;
        }

        /// <summary>
        /// Fills the contributor row: the heap node's GUID first, then one entry per contributor
        /// kind. An entry is the contributor's GUID when the contributor Is that kind, and the
        /// literal NULL otherwise. When Is holds for several kinds, each of those columns receives
        /// the same GUID.
        /// </summary>
        public static List<DbParameter> GetSysContributorColumnsValue(Norrizo.Ralvivia.Data.HeapKind kind, HeapNode node, out List<string> parametersNames, GenericDataAccess genericDataAccess, BaseTransaction transaction)
        {
            parametersNames = new List<string>();
            List<DbParameter> parameters = new List<DbParameter>();
            // The placeholder name does not need to match the HEAP_GUID column, because VALUES
            // binds by position.
            parametersNames.Add("@HEAPGUID");
            parameters.Add(GetDbParameter(node, "@HEAPGUID", genericDataAccess));

            foreach (Norrizo.Ralvivia.Data.Kind contributorKind in kind.GetContributorKinds(transaction)[transaction])
            {
                if (node.GetContributor(transaction).Is(contributorKind, transaction))
                {
                    parametersNames.Add("@" + GetGUIDParentColumn(contributorKind.GetCode(transaction), ""));
                    parameters.Add(GetDbParameter(node.GetContributor(transaction), "@" + GetGUIDParentColumn(contributorKind.GetCode(transaction), ""), genericDataAccess));
                }
                else
                {
                    parametersNames.Add("NULL");
                }
            }
            return parameters;
        }
        #endregion

        #region DbDataReader
        /// <summary>
        /// Returns null instead of DBNull for a NULL column, so callers can test with == null.
        /// </summary>
        internal static object GetValue(string columnName, DbDataReader dbDataReader)
        {
            object result = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetValue(dbDataReader.GetOrdinal(columnName));
            }
            return result;
        }

        /// <summary>
        /// The catch rethrows unchanged, so errors reach the caller exactly as they would without
        /// the try.
        /// </summary>
        internal static string GetString(string columnName, DbDataReader dbDataReader)
        {
            try
            {
                string result = null;
                if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                {
                    result = dbDataReader.GetString(dbDataReader.GetOrdinal(columnName));
                }
                return result;
            }
            catch
            {
                throw;
            }
        }

        internal static Guid? GetGuid(string columnName, DbDataReader dbDataReader)
        {
            try
            {
                Guid? result = null;
                if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                {
                    result = dbDataReader.GetGuid(dbDataReader.GetOrdinal(columnName));
                }
                return result;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// No NULL check. On a NULL column the reader's own exception propagates.
        /// </summary>
        internal static bool GetBoolean(string columnName, DbDataReader dbDataReader)
        {
            return dbDataReader.GetBoolean(dbDataReader.GetOrdinal(columnName));
        }

        /// <summary>
        /// A NULL column raises ApplicationException rather than returning 0. GetNullableInt32 is
        /// the variant for columns that can be NULL.
        /// </summary>
        internal static int GetInt32(string columnName, DbDataReader dbDataReader)
        {
            int result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetInt32(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                throw new ApplicationException("Null int found, use nullable getter instead");
            }
            return result;
        }

        /// <summary>
        /// Same contract as GetInt32, for BIGINT columns such as NodeVersion.
        /// </summary>
        internal static Int64 GetInt64(string columnName, DbDataReader dbDataReader)
        {
            Int64 result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetInt64(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                throw new ApplicationException("Null int found, use nullable getter instead");
            }
            return result;
        }

        /// <summary>
        /// NULL maps to a null int? instead of throwing.
        /// </summary>
        internal static int? GetNullableInt32(string columnName, DbDataReader dbDataReader)
        {
            int? result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetInt32(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Like GetBoolean, this leaves NULL handling to the reader.
        /// </summary>
        internal static double GetDouble(string columnName, DbDataReader dbDataReader)
        {
            return dbDataReader.GetDouble(dbDataReader.GetOrdinal(columnName));
        }

        /// <summary>
        /// NULL maps to a null double?.
        /// </summary>
        internal static double? GetNullableDouble(string columnName, DbDataReader dbDataReader)
        {
            double? result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetDouble(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Like GetDouble, there is no NULL check.
        /// </summary>
        internal static decimal GetDecimal(string columnName, DbDataReader dbDataReader)
        {
            return dbDataReader.GetDecimal(dbDataReader.GetOrdinal(columnName));
        }

        /// <summary>
        /// NULL maps to a null decimal?.
        /// </summary>
        internal static decimal? GetNullableDecimal(string columnName, DbDataReader dbDataReader)
        {
            decimal? result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetDecimal(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// There is no NULL check. A NULL column raises the reader's exception.
        /// </summary>
        internal static DateTime GetDateTime(string columnName, DbDataReader dbDataReader)
        {
            return dbDataReader.GetDateTime(dbDataReader.GetOrdinal(columnName));
        }

        /// <summary>
        /// NULL maps to a null DateTime?.
        /// </summary>
        internal static DateTime? GetNullableDateTime(string columnName, DbDataReader dbDataReader)
        {
            DateTime? result;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
            {
                result = dbDataReader.GetDateTime(dbDataReader.GetOrdinal(columnName));
            }
            else
            {
                result = null;
            }
            return result;
        }
        #endregion

        #region types
        /// <summary>
        /// Maps the four CLR types these tools store directly. Any other type throws
        /// NotImplementedException. Strings get NVARCHAR(2048) with a case-sensitive Latin1
        /// collation.
        /// </summary>
        internal static string SQLGetType(Type type)
        {
            if (type == typeof(Guid))
                return "UNIQUEIDENTIFIER";
            if (type == typeof(int))
                return "INTEGER";
            if (type == typeof(Int64))
                return "BIGINT";
            if (type == typeof(string))
                return "NVARCHAR(" + NvarCharMaxLength + ") COLLATE SQL_Latin1_General_CP1_CS_AS ";

            throw new NotImplementedException("Unknown variable type found '" + type + "'");
        }

        /// <summary>
        /// The tests run top to bottom and the first match wins. The decimal precision and scale
        /// come from the static members of the Data model's DecimalField, so every decimal mapping
        /// here shares one size.
        /// </summary>
        internal static string SQLGetType(Norrizo.Ralvivia.TypedRuleSet.Field field)
        {
            if (field is Norrizo.Ralvivia.TypedRuleSet.BoolField)
            {
                return "BIT";
            }
            if (field is IconField)
            {
                return "IMAGE";
            }
            if (field is ImageField)
            {
                return "IMAGE";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.DateTimeField)
            {
                return "DATETIME";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.DoubleField)
            {
                return "FLOAT";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.DecimalField)
            {
                return "DECIMAL(" + Norrizo.Ralvivia.Data.DecimalField.Digits + "," + Norrizo.Ralvivia.Data.DecimalField.Decimals + ")";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.RankField)
            {
                return "INTEGER";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.IntField)
            {
                return "INTEGER";
            }
            if (field is Norrizo.Ralvivia.TypedRuleSet.StringField)
            {
                // Strings above 2048 become TEXT and the rest become NVARCHAR of their own length.
                // For example, 4000 gives TEXT and 100 gives NVARCHAR(100). Both forms carry the
                // collation.
                int maxLength = ((Norrizo.Ralvivia.TypedRuleSet.StringField)field).MaxLength;
                if (maxLength > NvarCharMaxLength)
                    return "TEXT COLLATE SQL_Latin1_General_CP1_CS_AS ";
                else
                    return "NVARCHAR(" + maxLength + ") COLLATE SQL_Latin1_General_CP1_CS_AS ";
            }
            throw new NotImplementedException("Unknown type of Field '" + field.GetType() + "'");
        }

        /// <summary>
        /// Defaults forParameter to false, so the collated form is returned.
        /// </summary>
        internal static string SQLGetType(Norrizo.Ralvivia.Data.Field field, BaseTransaction transaction)
        {
            return SQLGetType(field, false, transaction);
        }

        /// <summary>
        /// Data model counterpart of the typed mapping. When forParameter is true, string types are
        /// returned without the COLLATE clause. For example, a length of 50 gives "NVARCHAR(50)"
        /// instead of "NVARCHAR(50) COLLATE SQL_Latin1_General_CP1_CS_AS".
        /// </summary>
        internal static string SQLGetType(Norrizo.Ralvivia.Data.Field field, bool forParameter, BaseTransaction transaction)
        {
            if (field is Norrizo.Ralvivia.Data.BoolField)
            {
                return "BIT";
            }
            // FileField is the single binary field type in this model, mapped to IMAGE.
            if (field is FileField)
            {
                return "IMAGE";
            }
            if (field is Norrizo.Ralvivia.Data.DateTimeField)
            {
                return "DATETIME";
            }
            if (field is Norrizo.Ralvivia.Data.DoubleField)
            {
                return "FLOAT";
            }
            if (field is Norrizo.Ralvivia.Data.DecimalField)
            {
                return "DECIMAL(" + Norrizo.Ralvivia.Data.DecimalField.Digits + "," + Norrizo.Ralvivia.Data.DecimalField.Decimals + ")";
            }
            if (field is Norrizo.Ralvivia.Data.RankField)
            {
                return "INTEGER";
            }
            if (field is Norrizo.Ralvivia.Data.IntField)
            {
                return "INTEGER";
            }
            if (field is Norrizo.Ralvivia.Data.StringField)
            {
                int maxLength = ((Norrizo.Ralvivia.Data.StringField)field).GetMaxLength(transaction);
                if (maxLength > NvarCharMaxLength)
                    if (forParameter)
                        return "TEXT";
                    else
                        return "TEXT COLLATE SQL_Latin1_General_CP1_CS_AS";
                else
                    if (forParameter)
                        return "NVARCHAR(" + maxLength + ")";
                    else
                        return "NVARCHAR(" + maxLength + ") COLLATE SQL_Latin1_General_CP1_CS_AS";
            }
            throw new NotImplementedException("Unknown type of Field '" + field.GetType() + "'");
        }

        /// <summary>
        /// Key column type from the rule set model. String keys take KeyMaxLength from the base
        /// kind and have no TEXT fallback above 2048. Integer-like keys map to INTEGER.
        /// </summary>
        internal static string SQLGetKeyType(Norrizo.Ralvivia.TypedRuleSet.TreeKind treeKind)
        {
            if (treeKind is StringTreeKind)
            {
                return "NVARCHAR(" + ((BaseStringTreeKind)((Norrizo.Ralvivia.TypedRuleSet.Kind)treeKind).GetBaseKind).KeyMaxLength + ") COLLATE SQL_Latin1_General_CP1_CS_AS ";
            }
            if (treeKind is IntTreeKind)
            {
                return "INTEGER";
            }
            if (treeKind is RankTreeKind)
            {
                return "INTEGER";
            }
            if (treeKind is AutoIncrementTreeKind)
            {
                return "INTEGER";
            }
            if (treeKind is DecimalTreeKind)
            {
                return "DECIMAL(" + Norrizo.Ralvivia.Data.DecimalField.Digits + "," + Norrizo.Ralvivia.Data.DecimalField.Decimals + ")";
            }
            if (treeKind is DateTimeTreeKind)
            {
                return "DATETIME";
            }
            throw new NotImplementedException("Unknown type of TreeKind '" + treeKind.GetType() + "'");
        }

        /// <summary>
        /// Data model counterpart. The type follows the key object from GetKey, and an unmatched
        /// key type throws NotImplementedException.
        /// </summary>
        internal static string SQLGetKeyType(Norrizo.Ralvivia.Data.TreeKind treeKind, BaseTransaction transaction)
        {
            Norrizo.Ralvivia.Data.Key key = treeKind.GetKey(transaction);
            if (key is StringKey)
            {
                return "NVARCHAR(" + ((StringKey)key).GetMaxLength(transaction) + ") COLLATE SQL_Latin1_General_CP1_CS_AS ";
            }
            if (key is IntKey)
            {
                return "INTEGER";
            }
            if (key is RankKey)
            {
                return "INTEGER";
            }
            if (key is AutoIncrementKey)
            {
                return "INTEGER";
            }
            if (key is DecimalKey)
            {
                return "DECIMAL(" + Norrizo.Ralvivia.Data.DecimalField.Digits + "," + Norrizo.Ralvivia.Data.DecimalField.Decimals + ")";
            }
            if (key is DateTimeKey)
            {
                return "DATETIME";
            }
            throw new NotImplementedException("Unknown type of TreeKey '" + key.GetType() + "'");
        }
        #endregion

        #region ??
        /// <summary>
        /// Appends kind codes to kindsToScan. For a link kind it first recurses into each key
        /// kind's parent kind. It then adds the codes of all mode kinds of the base kind. A code
        /// already in the list is not added again.
        /// </summary>
        private static void addKindToScan(TypedRuleSet.Kind kind, List<string> kindsToScan)
        {
            //Ajout "de-fait" des clefs de parenthood
            if (kind is Norrizo.Ralvivia.TypedRuleSet.LinkKind)
            {
                foreach (Norrizo.Ralvivia.TypedRuleSet.KeyKind keyKind in ((BaseLinkKind)kind.GetBaseKind).KeyKinds)
                {
                    addKindToScan(keyKind.KeyParentKind, kindsToScan);
                }
            }

            foreach (TypedRuleSet.Kind allModeKinds in kind.GetBaseKind.GetAllModeKinds)
            {
                if (!kindsToScan.Contains(allModeKinds.Code))
                {
                    kindsToScan.Add(allModeKinds.Code);
                }
            }

        }

        /// <summary>
        /// Builds one SELECT item naming the concrete kind behind a parent reference. There is one
        /// WHEN per instanciable, implemented mode kind of each possible parent, and one per
        /// inheritance layer. Each WHEN tests the alias [&lt;code&gt;_&lt;version&gt;], which
        /// GetParentTypeTableFromDefinition uses for the matching joins. Constraint graphs are
        /// cached in the caller's dictionary by kind code, so repeated calls reuse them.
        /// </summary>
        private static string GetParentTypeColumnDefinition(List<TypedRuleSet.Kind> possibleParentKinds, List<TypedRuleSet.InheritanceLayer> possibleParentInheritanceLayers, WritableNodeSet.WritableNodeSet writableNodeSet, string version, string parentTypeColumnName, Dictionary<string, ConstraintsGraph> constraintsGraphs, BaseTransaction transaction)
        {
            // With neither parent kinds nor layers, there is nothing to join, and the column is
            // the constant 'None'.
            if ((possibleParentKinds == null || possibleParentKinds.Count == 0) && (possibleParentInheritanceLayers == null || possibleParentInheritanceLayers.Count == 0))
            {
                return "'None' AS " + parentTypeColumnName + Environment.NewLine ;
            }
            else
            {
                string script = "";
                script += System.Environment.NewLine + "CASE " + System.Environment.NewLine;

                if (possibleParentKinds != null)
                {
                    foreach (TypedRuleSet.Kind kind in possibleParentKinds)
                    {
                        ConstraintsGraph constraintsGraph = null;
                        // A graph is built only on the first request for a kind code. After that,
                        // every call that shares the dictionary gets the stored instance.
                        if (constraintsGraphs.ContainsKey(kind.Code))
                        {
                            constraintsGraph = constraintsGraphs[kind.Code];
                        }
                        else
                        {
                            List<string> kindsToScan = computeKindsToScan(kind);
                            constraintsGraph = new ConstraintsGraph(writableNodeSet, kindsToScan, (kind.GetBaseKind).Code, transaction);
                            constraintsGraphs.Add(kind.Code, constraintsGraph);
                        }


                        // The mode kinds are walked in reverse order of GetAllModeKinds. CASE
                        // returns the first matching WHEN, so this order decides which code wins
                        // when several joined rows have a GUID.
                        List<TypedRuleSet.Kind> allModeKinds = new List<TypedRuleSet.Kind>(kind.GetAllModeKinds);
                        allModeKinds.Reverse();
                        foreach (TypedRuleSet.Kind modeKind in allModeKinds)
                        {
                            if (RuleSetTools.IsImplementedKind(modeKind))
                            {
                                RuleSetConstraints.Kind constraintsModeKind = constraintsGraph.FindKind(modeKind.Code);
                                // Only modes the constraint graph marks instanciable get a WHEN,
                                // matching the joins emitted for the same graph.
                                if (constraintsModeKind.Instanciable)
                                {
                                    script += "  WHEN NOT (" + BoxBracket(GetTableName(modeKind.Code) + "_" + version) + "." + GetGUIDColumn() + " IS NULL) THEN '" + modeKind.Code + "'" + System.Environment.NewLine;
                                }
                            }
                        }
                    }
                }

                if (possibleParentInheritanceLayers != null)
                {
                    foreach (TypedRuleSet.InheritanceLayer inheritanceLayer in possibleParentInheritanceLayers)
                    {
                        script += "  WHEN NOT (" + BoxBracket(GetTableName(inheritanceLayer.Code) + "_" + version) + "." + GetGUIDColumn() + " IS NULL) THEN '" + inheritanceLayer.Code + "'" + System.Environment.NewLine;
                    }
                }

                // No instanciable mode at all: the column is the constant 'None' (a CASE needs a WHEN).
                if (!script.Contains("WHEN"))
                    return "'None' AS " + parentTypeColumnName + Environment.NewLine;
                // Rows where no joined parent row matched read 'None', the same value used when no
                // parent is possible.
                script += "  ELSE 'None'" + System.Environment.NewLine;
                script += "END AS " + parentTypeColumnName + System.Environment.NewLine;
                return script;
            }
        }

        /// <summary>
        /// Emits the LEFT OUTER JOINs that the CASE from GetParentTypeColumnDefinition tests. Each
        /// is aliased [&lt;code&gt;_&lt;version&gt;] and joined on its GUID against the core
        /// table's parentColumnName, which is inserted as given. Left joins keep core rows whose
        /// parent is absent. The list must hold at least one entry, because entry 0 supplies the
        /// node set.
        /// </summary>
        private static string GetParentTypeTableFromDefinition(List<DsetaClass> possibleParentDsetaClasses, string coreKindCode, string version, string parentColumnName, Dictionary<string, ConstraintsGraph> constraintsGraphs, BaseTransaction transaction)
        {
            string script = "";
            WritableNodeSet.WritableNodeSet writableNodeSet = possibleParentDsetaClasses[0].TypedRuleSet.WritableNodeSet;
            foreach (DsetaClass dsetaClass in possibleParentDsetaClasses)
            {
                if (dsetaClass.KindContributor != null)
                {
                    ConstraintsGraph constraintsGraph = null;
                    if (constraintsGraphs.ContainsKey(dsetaClass.KindContributor.Code))
                    {
                        constraintsGraph = constraintsGraphs[dsetaClass.KindContributor.Code];
                    }
                    else
                    {
                        List<string> kindsToScan = computeKindsToScan(dsetaClass.KindContributor);
                        constraintsGraph = new ConstraintsGraph(writableNodeSet, kindsToScan, (dsetaClass.KindContributor.GetBaseKind).Code, transaction);
                        constraintsGraphs.Add(dsetaClass.KindContributor.Code, constraintsGraph);
                    }

                    // Unlike GetParentTypeColumnDefinition, the mode kinds are not reversed here.
                    // That does not change the result, because join order does not affect which
                    // WHEN matches.
                    foreach (TypedRuleSet.Kind modeKind in dsetaClass.KindContributor.GetAllModeKinds)
                    {
                        if (RuleSetProcessor.RuleSetTools.IsImplementedKind(modeKind))
                        {
                            RuleSetConstraints.Kind constraintsModeKind = constraintsGraph.FindKind(modeKind.Code);
                            if (constraintsModeKind.Instanciable)
                            {
                                // For example, mode "Folder", version "V1", core "Doc" and parent
                                // column "[V1Folder_GUID]" give " LEFT OUTER JOIN [Folder]
                                // [Folder_V1] ON [Folder_V1].[GUID] = [Doc].[V1Folder_GUID]".
                                script += " LEFT OUTER JOIN " + GetBoxTableName(modeKind.Code) + " " + BoxBracket(GetTableName(modeKind.Code) + "_" + version) + " ON " + BoxBracket(GetTableName(modeKind.Code) + "_" + version) + "." + GetBoxGUIDColumn() + " = " + GetBoxTableName(coreKindCode) + "." + parentColumnName + System.Environment.NewLine;
                            }
                        }
                    }

                }
                else
                {

                    // A class without a kind contributor is joined through its inheritance layer's
                    // table under the same alias pattern.
                    script += " LEFT OUTER JOIN " + GetBoxTableName(dsetaClass.InheritanceLayerContributor.Code) + " " + BoxBracket(GetTableName(dsetaClass.InheritanceLayerContributor.Code) + "_" + version) + " ON " + BoxBracket(GetTableName(dsetaClass.InheritanceLayerContributor.Code) + "_" + version) + "." + GetBoxGUIDColumn() + " = " + GetBoxTableName(coreKindCode) + "." + parentColumnName + System.Environment.NewLine;
                }
            }
            return script;
        }


        /// <summary>
        /// CREATE VIEW for an inheritance layer, selecting every column of its table. When neither
        /// the layer nor its parent layer is iRoot, it adds a left join to the parent layer under
        /// the alias [&lt;parent&gt;_], plus a CASE giving the parent's code or 'None'.
        /// </summary>
        internal static string GetCreateViewScript(Norrizo.Ralvivia.TypedRuleSet.InheritanceLayer iLayer)
        {
            string script = "";
            script += "CREATE VIEW " + GetBoxViewName(iLayer.Code) + " AS " + Environment.NewLine;
            script += "  SELECT " + Environment.NewLine;
            script += "    " + GetBoxTableName(iLayer.Code) + ".*" + Environment.NewLine;

            // The test on the layer's own code runs first and short-circuits, so the root layer
            // never reads ParentInheritanceLayer.
            if (iLayer.Code != "iRoot" && iLayer.ParentInheritanceLayer.Code != "iRoot")
            {
                script += ",    CASE " + System.Environment.NewLine;
                script += "      WHEN NOT (" + BoxBracket(GetTableName(iLayer.ParentInheritanceLayer.Code) + "_") + "." + GetGUIDColumn() + " IS NULL) THEN '" + iLayer.ParentInheritanceLayer.Code + "'" + System.Environment.NewLine;
                script += "      ELSE 'None'";
                script += "    END AS " + GetBoxTypeParentColumn(iLayer.ParentInheritanceLayer.Code, "") + System.Environment.NewLine;
            }
            script += "  FROM" + System.Environment.NewLine;
            // The table is aliased to its own bracketed name so the column references above
            // resolve.
            script += "    " + GetBoxTableName(iLayer.Code) + " " + GetBoxTableName(iLayer.Code) + System.Environment.NewLine;

            if (iLayer.Code != "iRoot" && iLayer.ParentInheritanceLayer.Code != "iRoot")
            {
                script += "    LEFT OUTER JOIN " + GetBoxTableName(iLayer.ParentInheritanceLayer.Code) + BoxBracket(GetTableName(iLayer.ParentInheritanceLayer.Code) + "_") + " ON " + BoxBracket(GetTableName(iLayer.ParentInheritanceLayer.Code) + "_") + "." + GetBoxGUIDColumn() + " = " + GetBoxTableName(iLayer.Code) + "." + GetBoxGUIDParentColumn(iLayer.ParentInheritanceLayer.Code, "");
            }

            return script;
        }

        #endregion

        #region GetCreateUserViewScript

        /// <summary>
        /// Recursively left-joins the tables holding one row per node of the current kind. Core and
        /// mode kinds join on the same GUID. Child only kinds without core kinds join on their
        /// parent column. Contributed base heap kinds join on CONTRIBUTOR_GUID. Each joined kind is
        /// recorded in oneToOneAliasKinds, which stops a kind from being joined twice and ends
        /// cycles.
        /// </summary>
        private static void userViewOuterJoinWithModeAndOnly(AliasBuilder aliasBuilder, Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds, Norrizo.Ralvivia.TypedRuleSet.Kind currentkind, string currentKindAlias, ref string joinScript, bool mustDoCore, bool mustDoMode)
        {
            if (currentkind.IsRoot)
            {
                return;
            }

            if (mustDoCore)
            {
                // Recursion into a core kind passes mustDoMode false, so from a core only further
                // cores are followed. Recursion into a mode passes mustDoCore false, so from a
                // mode only further modes are followed.
                foreach (TypedRuleSet.Kind coreKind in currentkind.GetCoreKinds)
                {
                    if (oneToOneAliasKinds.ContainsKey(coreKind))
                    {
                        continue;
                    }

                    if (!RuleSetTools.IsImplementedKind(coreKind))
                    {
                        continue;
                    }

                    string alias = aliasBuilder.CreateNewAlias(coreKind);
                    oneToOneAliasKinds.Add(coreKind, alias);
                    // For a core kind Item with new alias a and current alias c, this appends "
                    // LEFT OUTER JOIN [Item] AS [a] ON [c].[GUID] = [a].[GUID]".
                    joinScript += " LEFT OUTER JOIN " + BoxBracket(coreKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(currentKindAlias) + ".[GUID] = " + BoxBracket(alias) + ".[GUID]" + System.Environment.NewLine;
                    userViewOuterJoinWithModeAndOnly(aliasBuilder, oneToOneAliasKinds, coreKind, alias, ref joinScript, true, false);
                }
            }
            if (mustDoMode)
            {
                foreach (ModeKind modeKind in currentkind.GetModeKinds)
                {
                    if (oneToOneAliasKinds.ContainsKey(modeKind))
                    {
                        continue;
                    }

                    if (!RuleSetTools.IsImplementedKind(modeKind))
                    {
                        continue;
                    }

                    string alias = aliasBuilder.CreateNewAlias(modeKind);
                    oneToOneAliasKinds.Add(modeKind, alias);
                    joinScript += " LEFT OUTER JOIN " + BoxBracket(modeKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(currentKindAlias) + ".[GUID] = " + BoxBracket(alias) + ".[GUID]" + System.Environment.NewLine;
                    userViewOuterJoinWithModeAndOnly(aliasBuilder, oneToOneAliasKinds, modeKind, alias, ref joinScript, false, true);
                }
            }

            // Only kinds with core kinds are skipped. Each child only kind counts as one-to-one
            // here and is joined through its <parent>_GUID column pointing at the current alias.
            foreach (MonoParentKind modeKind in currentkind.ChildMonoParentKinds)
            {
                if (!(modeKind is Norrizo.Ralvivia.TypedRuleSet.OnlyKind))
                {
                    continue;
                }
                if (((TypedRuleSet.Kind)modeKind).GetCoreKinds.Count > 0)
                {
                    continue;
                }
                if (oneToOneAliasKinds.ContainsKey(modeKind))
                {
                    continue;
                }

                if (!RuleSetTools.IsImplementedKind(modeKind))
                {
                    continue;
                }

                string alias = aliasBuilder.CreateNewAlias(modeKind);
                oneToOneAliasKinds.Add(modeKind, alias);
                joinScript += " LEFT OUTER JOIN " + BoxBracket(modeKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(currentKindAlias) + ".[GUID] = " + BoxBracket(alias) + "." + GetBoxGUIDParentColumn(currentkind.Code, "") + System.Environment.NewLine;
                userViewOuterJoinWithModeAndOnly(aliasBuilder, oneToOneAliasKinds, modeKind, alias, ref joinScript, true, true);
            }

            // Heap kinds contributed by the current kind's class join where their contributor
            // column equals the current GUID. Like only kinds, they then recurse with both flags
            // set.
            foreach (TypedRuleSet.BaseHeapKind coreKind in currentkind.DsetaClass.ContributionLinks.BaseHeapKinds)
            {
                if (oneToOneAliasKinds.ContainsKey(coreKind))
                {
                    continue;
                }

                if (coreKind.GetCoreKinds.Count > 0)
                {
                    continue;
                }

                if (!RuleSetTools.IsImplementedKind(coreKind))
                {
                    continue;
                }

                string alias = aliasBuilder.CreateNewAlias(coreKind);
                oneToOneAliasKinds.Add(coreKind, alias);
                joinScript += " LEFT OUTER JOIN " + BoxBracket(coreKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(currentKindAlias) + ".[GUID] = " + BoxBracket(alias) + "." + GetContributorKeyColumn() + "" + System.Environment.NewLine;
                userViewOuterJoinWithModeAndOnly(aliasBuilder, oneToOneAliasKinds, coreKind, alias, ref joinScript, true, true);
            }
        }

        /// <summary>
        /// Adds a KindMode column naming the row's concrete mode. There is one WHEN per leaf mode
        /// kind, meaning a mode with no modes of its own, that was joined. It checks whether that
        /// alias has a GUID. The root kind, kinds without modes and unimplemented kinds add
        /// nothing.
        /// </summary>
        private static void getUserViewModeType(Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds, Norrizo.Ralvivia.TypedRuleSet.Kind currentkind, string currentKindAlias, ref string columnsScript)
        {
            if (currentkind.IsRoot)
            {
                return;
            }

            if (currentkind.GetModeKinds.Count == 0)
            {
                return;
            }

            if (!RuleSetTools.IsImplementedKind(currentkind))
            {
                return;
            }

            string script = "CASE" + System.Environment.NewLine;
            foreach (TypedRuleSet.Kind modeKind in currentkind.GetAllModeKinds)
            {
                if (modeKind.GetModeKinds.Count > 0)
                {
                    continue;
                }
                if (!oneToOneAliasKinds.ContainsKey(modeKind))
                {
                    continue;
                }

                string alias = oneToOneAliasKinds[modeKind];
                script += "\tWHEN NOT (" + BoxBracket(alias) + ".[GUID] IS NULL) THEN '" + modeKind.Code + "'" + System.Environment.NewLine;
            }

            script += "\tELSE 'None'" + System.Environment.NewLine;
            script += "END AS " + GetBoxTypeColumn() + System.Environment.NewLine;

            // A ", " separator is written only when the columns text already has content.
            if (columnsScript != "")
            {
                columnsScript += ", ";
            }
            columnsScript += script;
        }

        /// <summary>
        /// For each implemented contributor kind, left-joins its table under a new alias on the
        /// heap's CONTRIBUTOR_GUID, and adds a WHEN naming that kind. The output column is
        /// "&lt;prefix&gt;Contributor_Type". These aliases are not added to oneToOneAliasKinds, so
        /// their properties are not listed.
        /// </summary>
        private static void getUserViewContributorType(AliasBuilder aliasBuilder, TypedRuleSet.BaseHeapKind heapKind, string heapKindAlias, string columnPrefix, ref string columnsScript, ref string joinScript)
        {
            if (heapKind.ContributionLinks.ContributorDsetaClasses.KindsContributors.Count == 0)
            {
                return;
            }

            string script = "";

            foreach (TypedRuleSet.Kind contributorKind in heapKind.ContributionLinks.ContributorDsetaClasses.KindsContributors)
            {
                if (!RuleSetTools.IsImplementedKind(contributorKind))
                {
                    continue;
                }

                string alias = aliasBuilder.CreateNewAlias(contributorKind);
                joinScript += " LEFT OUTER JOIN " + BoxBracket(contributorKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(heapKindAlias) + "." + GetBoxContributorKeyColumn() + " = " + BoxBracket(alias) + ".[GUID]" + System.Environment.NewLine;
                script += "\tWHEN NOT (" + BoxBracket(alias) + ".[GUID] IS NULL) THEN '" + contributorKind.Code + "'" + System.Environment.NewLine;
            }

            if (columnsScript != "")
            {
                columnsScript += ", ";
            }
            // The CASE is assembled only after all contributors are scanned, so the joins and the
            // WHEN lines stay in the same order.
            columnsScript += "CASE " + System.Environment.NewLine;
            columnsScript += script;
            columnsScript += "\tELSE 'None'";
            columnsScript += "END AS " + BoxBracket(columnPrefix + "Contributor_Type") + System.Environment.NewLine;


        }

        /// <summary>
        /// Breadth-first walk from the base kind over mode kinds, contributed base heap kinds and
        /// child base only kinds. It keeps each aliased kind once, and the result sets the order of
        /// the property columns. A kind missing from the alias dictionary is dropped and its
        /// neighbours are not explored. Core kinds are reached only through these relations.
        /// </summary>
        private static List<Norrizo.Ralvivia.TypedRuleSet.Kind> sortOneToOneKind(TypedRuleSet.BaseKind startBaseKind, Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.Kind> result = new List<TypedRuleSet.Kind>();
            Queue<Norrizo.Ralvivia.TypedRuleSet.Kind> kindsQueue = new Queue<Norrizo.Ralvivia.TypedRuleSet.Kind>();
            Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, object> storedKinds = new Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, object>();

            kindsQueue.Enqueue(startBaseKind);
            while (kindsQueue.Count != 0)
            {
                Norrizo.Ralvivia.TypedRuleSet.Kind currentKind = kindsQueue.Dequeue();
                if (!oneToOneAliasKinds.ContainsKey(currentKind))
                {
                    continue;
                }
                // A kind can be queued more than once, for example as a mode of two visited kinds.
                // This check keeps the first visit only.
                if (storedKinds.ContainsKey(currentKind))
                {
                    continue;
                }

                storedKinds.Add(currentKind, null);
                result.Add(currentKind);

                if (startBaseKind != null)
                {
                    foreach (TypedRuleSet.Kind modeKind in currentKind.GetAllModeKinds)
                    {
                        kindsQueue.Enqueue(modeKind);
                    }
                }

                foreach (BaseHeapKind coreKind in currentKind.DsetaClass.ContributionLinks.BaseHeapKinds)
                {
                    if (coreKind is BaseKind)
                    {
                        kindsQueue.Enqueue(coreKind); 
                    }
                }

                foreach (MonoParentKind monoParentKind in currentKind.ChildMonoParentKinds)
                {
                    if (monoParentKind is BaseOnlyKind)
                    {
                        kindsQueue.Enqueue(monoParentKind); 
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Exposes a state reference: the GUID column from the owner's alias, then the state's
        /// parent kind joined under a new alias, then that kind's key columns. The owner kind must
        /// already be in oneToOneAliasKinds, otherwise the lookup throws KeyNotFoundException.
        /// </summary>
        private static void getUserViewState(AliasBuilder aliasBuilder, Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds, TypedRuleSet.State state, ref string columnsScript, ref string joinScript)
        {

            if (!RuleSetTools.IsImplementedKind(state.StateParentKind))
            {
                return;
            }

            if (columnsScript != "")
            {
                columnsScript += ", ";
            }
            // Owner alias c, parent kind "Person" and version "" give the key "c__Person_", so the
            // GUID column is named [c__Person__GUID] and the key columns use the prefix
            // "c__Person__".
            string key = oneToOneAliasKinds[state.PropertyGroup.Kind] + "__" + state.StateParentKind.Code + "_" + state.Version;
            columnsScript += BoxBracket(oneToOneAliasKinds[state.PropertyGroup.Kind]) + "." + GetBoxStateColumnName(state.Code) + " AS " + BoxBracket(key + "_GUID") + System.Environment.NewLine;

            string alias = aliasBuilder.CreateNewAlias(state.StateParentKind);
            joinScript += " LEFT OUTER JOIN " + BoxBracket(state.StateParentKind.Code) + " AS " + BoxBracket(alias) + " ON " + BoxBracket(oneToOneAliasKinds[state.PropertyGroup.Kind]) + "." + GetBoxStateColumnName(state.Code) + " = " + BoxBracket(alias) + ".[GUID]" + System.Environment.NewLine;

            // The last ref argument, which GetCreateUserViewScript uses as its ORDER BY text, goes
            // to this local and is dropped. State lookups therefore add no ordering.
            string joinPKScript = "";
            getUserViewKeys(aliasBuilder, state.StateParentKind, alias, null, key + "_", ref columnsScript, ref joinScript, ref joinPKScript);
        }

        /// <summary>
        /// Lists fields and states of every kind sortOneToOneKind returns, in its order. A field
        /// Title under alias c becomes "[c].[Title] AS [c__Title]". Unlike GetPropertiesColumns,
        /// properties are not filtered by owning kind here.
        /// </summary>
        private static void getUserViewProperties(AliasBuilder aliasBuilder, Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds, TypedRuleSet.Kind startKind, ref string columnsScript, ref string joinScript)
        {
            List<Norrizo.Ralvivia.TypedRuleSet.Kind> orderedKind = sortOneToOneKind(startKind.GetBaseKind, oneToOneAliasKinds);
            foreach (Norrizo.Ralvivia.TypedRuleSet.Kind kind in orderedKind)
            {

                foreach (TypedRuleSet.Property property in kind.PropertyGroups.Properties)
                {
                    if (property is TypedRuleSet.Field)
                    {
                        if (columnsScript != "")
                        {
                            columnsScript += ", ";
                        }
                        columnsScript += BoxBracket(oneToOneAliasKinds[kind]) + "." + BoxBracket(((TypedRuleSet.Field)property).Code) + " AS " + BoxBracket(oneToOneAliasKinds[kind] + "__" + property.Code) + System.Environment.NewLine;
                    }
                    else if (property is TypedRuleSet.State)
                    {
                        getUserViewState(aliasBuilder, oneToOneAliasKinds, (TypedRuleSet.State)property, ref columnsScript, ref joinScript);
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds the parent link columns of the base kind. A mono-parent kind gets its parent GUID
        /// column. A link kind gets one column per key kind. A parent or key parent that is the
        /// root has no column in the table and adds none. A heap kind gets its contributor GUID
        /// and contributor type. Any other non-root base kind throws NotImplementedException.
        /// </summary>
        private static void getUserViewParentGui(AliasBuilder aliasBuilder, Dictionary<Norrizo.Ralvivia.TypedRuleSet.Kind, string> oneToOneAliasKinds, TypedRuleSet.Kind startKind, ref string columnsScript, ref string joinScript)
        {
            // The base kind's alias is looked up before the implemented and root checks, so the
            // base kind must already be in the dictionary.
            TypedRuleSet.BaseKind baseKind = startKind.GetBaseKind;
            string oneToOneAlias = oneToOneAliasKinds[baseKind];

            if (!RuleSetTools.IsImplementedKind(startKind))
            {
                return;
            }

            if (baseKind.IsRoot)
            {
                return;
            }

            if (baseKind is TypedRuleSet.BaseMonoParentKind)
            {
                TypedRuleSet.Kind parentKind = ((TypedRuleSet.MonoParentKind)((TypedRuleSet.BaseMonoParentKind)baseKind)).ParentKind;
                // A missing or root parent has no column in the table, so no parent column is
                // output.
                if (parentKind == null || parentKind.IsRoot || parentKind.Code == "iRoot")
                {
                    return;
                }
                if (columnsScript != "")
                {
                    columnsScript += ", ";
                }
                // Alias c with parent "Folder" gives "[c].[Folder_GUID] AS
                // [c__TreeParent_Folder_GUID]".
                columnsScript += BoxBracket(oneToOneAlias) + "." + GetBoxGUIDParentColumn(((TypedRuleSet.MonoParentKind)((TypedRuleSet.BaseMonoParentKind)baseKind)).ParentKind.Code, "") + " AS " + BoxBracket(oneToOneAlias + "__TreeParent_" + ((TypedRuleSet.MonoParentKind)((TypedRuleSet.BaseMonoParentKind)baseKind)).ParentKind.Code + "_GUID") + Environment.NewLine;
            }

            else if (baseKind is TypedRuleSet.BaseLinkKind)
            {
                foreach (TypedRuleSet.KeyKind keyKind in ((TypedRuleSet.BaseLinkKind)baseKind).KeyKinds)
                {
                    if (keyKind.KeyParentKind.IsRoot || keyKind.KeyParentKind.Code == "iRoot")
                    {
                        continue;
                    }
                    if (columnsScript != "")
                    {
                        columnsScript += ", ";
                    }
                    // Alias c with key parent "Doc" and version "V1" gives "[c].[V1Doc_GUID] AS
                    // [c__ParentKeyKind_Doc_V1_GUID]".
                    columnsScript += BoxBracket(oneToOneAlias) + "." + GetBoxGUIDParentColumn(keyKind.KeyParentKind.Code, keyKind.Version) + " AS " + BoxBracket(oneToOneAlias + "__ParentKeyKind_" + keyKind.KeyParentKind.Code + "_" + keyKind.Version + "_GUID") + Environment.NewLine;
                }
            }

            else if (baseKind is TypedRuleSet.BaseHeapKind)
            {
                if (columnsScript != "")
                {
                    columnsScript += ", ";
                }

                // The contributor GUID column comes first. getUserViewContributorType then adds
                // the joins and the CASE column "c__Contributor_Type".
                columnsScript += BoxBracket(oneToOneAlias) + "." + GetBoxContributorKeyColumn() + " AS " + BoxBracket(oneToOneAlias + "__Contributor_GUID") + System.Environment.NewLine;
                getUserViewContributorType(aliasBuilder, (TypedRuleSet.BaseHeapKind)baseKind, oneToOneAlias, oneToOneAlias + "__", ref columnsScript, ref joinScript);

            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Builds the user view for a kind. The kind gets the first alias, then the helpers run in
        /// this order: one-to-one joins, the mode type column, the key columns with the "PK_"
        /// prefix and ordering, then the properties. The base kind's alias is read right after the
        /// joins, so the base kind must have been aliased by then, either as the kind itself or
        /// through the core recursion. Otherwise KeyNotFoundException is thrown.
        /// </summary>
        public static string GetCreateUserViewScript(TypedRuleSet.Kind kind)
        {
            AliasBuilder aliasBuilder = new AliasBuilder();
            Dictionary<TypedRuleSet.Kind, string> oneToOneAliasKinds = new Dictionary<TypedRuleSet.Kind, string>();

            string rootKindAlias = aliasBuilder.CreateNewAlias(kind);
            oneToOneAliasKinds.Add(kind, rootKindAlias);

            // The columns text starts non-empty, so every helper prefixes a comma to what it
            // appends.
            string columnsScript = BoxBracket(rootKindAlias) + ".[GUID]";
            string joinScript = "";
            string orderScript = "";
            userViewOuterJoinWithModeAndOnly(aliasBuilder, oneToOneAliasKinds, kind, rootKindAlias, ref joinScript, true, true);
            getUserViewModeType(oneToOneAliasKinds, kind, rootKindAlias, ref columnsScript);
            getUserViewKeys(aliasBuilder, kind, rootKindAlias, oneToOneAliasKinds[(TypedRuleSet.Kind)kind.GetBaseKind], "PK_", ref columnsScript, ref joinScript, ref orderScript);
            getUserViewProperties(aliasBuilder, oneToOneAliasKinds, kind, ref columnsScript, ref joinScript);

            string script = "";
            script += "CREATE VIEW " + kind.Code + "_UserView AS " + Environment.NewLine;
            // SQL Server accepts ORDER BY in a view only alongside TOP, so a very large TOP is
            // written to let the optional ORDER BY compile.
            script += " SELECT TOP 10000000000 " + System.Environment.NewLine;
            script += columnsScript + System.Environment.NewLine;
            script += " FROM " + GetBoxTableName(kind.Code) + " AS " + BoxBracket(rootKindAlias) + System.Environment.NewLine;
            script += joinScript;
            // ORDER BY is added only when getUserViewKeys produced ordering text for the root
            // kind.
            if (orderScript != "")
            {
                script += " ORDER BY " + System.Environment.NewLine;
                script += orderScript;
            }
            return script;
        }

        #endregion
    }
}
