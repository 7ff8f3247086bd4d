/*
 * Persists rule-set node changes to SQL Server and rejects structural changes to the rule set.
 * Each Execute override handles one kind of node action. It builds an UPDATE, a DELETE or an
 * insert against per-kind tables named through SQLServerTools, then runs it on the connection that
 * GenericDataAccess ties to the current transaction. Values are bound as DbParameters, while table
 * and column names are spliced into the SQL text. CommitTransaction writes each modified node's
 * version before ending the database transaction. The event handlers throw on any change to kinds,
 * codes, layers, properties, states or links.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet;
using Kind = Norrizo.Ralvivia.Data.Kind;
using HeapKind = Norrizo.Ralvivia.Data.HeapKind;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;

#endregion

namespace Norrizo.Ralvivia.SqlPersistence
{
    public class SQLServerWriter : DatabaseWriter
    {
        private BaseStringTreeKind inheritanceLayerTreeKind;
        /// <summary>
        /// Resolves the InheritanceLayer tree kind from the rule set's Root configuration once, at
        /// construction, so Root and its Config must already be loaded when the writer is created.
        /// </summary>
        public SQLServerWriter(TypedRuleSet.TypedRuleSet ruleSet, GenericDataAccess genericDataAccess)
            : base(ruleSet, genericDataAccess)
        {
            inheritanceLayerTreeKind = ruleSet.Root.Config.BaseStringTreeKind("InheritanceLayer");
        }

        /// <summary>
        /// Opening the database transaction is left to GenericDataAccess. The same transaction
        /// object is later passed to GetConnection by every Execute method, so their commands all
        /// run on it.
        /// </summary>
        public override void BeginTransaction(BaseTransaction transaction)
        {
            genericDataAccess.BeginTransaction(transaction);
        }

        /// <summary>
        /// Ends the database transaction with false, which discards its work. CommitTransaction
        /// also calls this when a version update fails.
        /// </summary>
        public override void RollBackTransaction(BaseTransaction transaction)
        {
            genericDataAccess.EndTransaction(transaction, false);
        }

        /// <summary>
        /// The database transaction is committed only once every version update has run; if one
        /// throws, it is rolled back and the exception goes on.
        /// </summary>
        public override void CommitTransaction(BaseTransaction transaction)
        {
            // Only the version updates are guarded. The final EndTransaction(transaction, true)
            // sits after the try, so an error while committing is not followed by a rollback here.
            try
            {
                // Any other BaseTransaction has no list of modified nodes, so it goes straight to
                // the commit with no version writes.
                if (transaction is Transaction)
                {
                    // A read transaction over the base class's node set, used only to read each
                    // node's kind code. It is disposed before the commit.
                    using (ReadableUsableTransaction readableTransaction = new ReadableUsableTransaction(nodeSet))
                    {
                        DbConnection connection = genericDataAccess.GetConnection(transaction);
                        // The same two parameter names serve every UPDATE in the loop, since a
                        // fresh command is built for each node.
                        string parameterVersion = "@NodeVersion";
                        string parameterGUID = "@GUID";

                        // Mise à jour des clefs et des versions 
                        foreach (Node node in ((Transaction)transaction).ModifiedNodes)
                        {
                            // One statement per modified node. For a node whose kind code is
                            // Order, the text becomes UPDATE <box table for Order> SET <version
                            // column> = @NodeVersion WHERE <GUID column> = @GUID, so nodes of
                            // different kinds hit different tables.
                            string sqlCommand = "UPDATE " +  SQLServerTools.GetBoxTableName(node.GetKind(readableTransaction).GetCode(readableTransaction)) + " SET ";
                            sqlCommand = sqlCommand + SQLServerTools.GetBoxVersionColumn();
                            sqlCommand = sqlCommand + " = " + parameterVersion;
                            sqlCommand = sqlCommand + " WHERE " + SQLServerTools.GetBoxGUIDColumn() + " = " + parameterGUID;
                            // Commands are created on the transaction's connection, so these
                            // writes are included in the commit that follows.
                            DbCommand command = genericDataAccess.createDbCommand(connection, sqlCommand, CommandType.Text);

                            // The node itself is handed to GetDbParameter as the value for @GUID,
                            // and the node's Version as the value for @NodeVersion.
                            command.Parameters.Add(SQLServerTools.GetDbParameter(node, parameterGUID, genericDataAccess));
                            command.Parameters.Add(SQLServerTools.GetDbParameter(node.Version, parameterVersion, genericDataAccess));
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch
            {
                // Rolls back first and then rethrows with a bare throw, which keeps the original
                // exception and stack trace for the caller.
                RollBackTransaction(transaction);
                throw;
            }
            genericDataAccess.EndTransaction(transaction, true);
        }

        public override void IsConstraintChecked()
        {
        }

        protected override void ExecuteUpdateFieldNodeAction(UpdateFieldNodeAction updateFieldNodeAction, BaseTransaction transaction)
        {
            DbConnection connection = genericDataAccess.GetConnection(transaction);
            string parameterValue = "@" + updateFieldNodeAction.FieldValue.Field.GetCode(transaction);
            string parameterGUID = "@GUID";

            string sqlCommand = "UPDATE " + SQLServerTools.GetBoxTableName(updateFieldNodeAction.FieldValue.Field.Kind.GetCode(transaction)) + " SET ";
            sqlCommand = sqlCommand + SQLServerTools.GetBoxFieldColumnName(updateFieldNodeAction.FieldValue.Field.GetCode(transaction));
            sqlCommand = sqlCommand + " = " + parameterValue;
            sqlCommand = sqlCommand + " WHERE " + SQLServerTools.GetBoxGUIDColumn() + " = " + parameterGUID;

            DbCommand command = genericDataAccess.createDbCommand(
                   connection,
                   sqlCommand,
                   CommandType.Text);

            command.Parameters.Add(SQLServerTools.GetDbParameter(
               updateFieldNodeAction.GetUpdatedNode(transaction),
               parameterGUID,
               genericDataAccess));

            // FieldValue.Value is passed as-is; converting it into a database parameter is left to
            // GetDbParameter.
            command.Parameters.Add(SQLServerTools.GetDbParameter(
                updateFieldNodeAction.FieldValue.Value,
                parameterValue,
               genericDataAccess));

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets one state column on the updated node's row to the GUID of the target state node, or
        /// clears it. The table comes from the state's kind, not from the updated node's kind.
        /// </summary>
        protected override void ExecuteUpdateStateNodeAction(UpdateStateNodeAction updateStateNodeAction, BaseTransaction transaction)
        {
            DbConnection connection = genericDataAccess.GetConnection(transaction);
            string parameterGUID = "@GUID";
            string parameterStateGUID = "@STATE_GUID";

            // With no target node, the literal NULL replaces the parameter name in the SQL text,
            // giving SET <state column> = NULL, and no @STATE_GUID is bound below. This test and
            // the one that binds the parameter must agree, so that every parameter named in the
            // text gets a value.
            if (updateStateNodeAction.StateNodeGuid.GetNode(transaction) == null)
            {
                parameterStateGUID = "NULL";
            }

            string sqlCommand = " UPDATE " + SQLServerTools.GetBoxTableName(updateStateNodeAction.StateNodeGuid.State.Kind.GetCode(transaction)) + " SET ";
            sqlCommand = sqlCommand + SQLServerTools.GetBoxStateColumnName(updateStateNodeAction.StateNodeGuid.State.GetCode(transaction));
            sqlCommand = sqlCommand + " = " + parameterStateGUID;
            sqlCommand = sqlCommand + " WHERE " + SQLServerTools.GetBoxGUIDColumn() + " = " + parameterGUID;

            DbCommand command = genericDataAccess.createDbCommand(
                   connection,
                   sqlCommand,
                   CommandType.Text);

            command.Parameters.Add(SQLServerTools.GetDbParameter(
                updateStateNodeAction.GetUpdatedNode(transaction),
               parameterGUID,
               genericDataAccess));

            if (updateStateNodeAction.StateNodeGuid.GetNode(transaction) != null)
            {
                command.Parameters.Add(SQLServerTools.GetDbParameter(
                    updateStateNodeAction.StateNodeGuid.GetNode(transaction),
                    parameterStateGUID,
                   genericDataAccess));
            }

            command.ExecuteNonQuery();
        }

        protected override void ExecuteUpdateTriggerNodeAction(UpdateTriggerNodeAction updateTriggerNodeAction, BaseTransaction transaction)
        {
        }

        /// <summary>
        /// Rewrites a tree node's key. The table belongs to the tree kind's base kind, and the
        /// column is named from the tree kind's key code.
        /// </summary>
        protected override void ExecuteUpdateTreeKeyNodeAction(UpdateTreeKeyNodeAction updateTreeKeyNodeAction, BaseTransaction transaction)
        {
            DbConnection connection = genericDataAccess.GetConnection(transaction);
            string parameterGUID = "@GUID";
            string parameterKey = "@KEYVALUE";
            TreeNode updatedNode = updateTreeKeyNodeAction.GetUpdatedTreeNode(transaction);

            string sqlCommand = "UPDATE " + SQLServerTools.GetBoxTableName(updatedNode.GetTreeKind(transaction).GetBaseKind(transaction).GetCode(transaction)) + " SET ";
            sqlCommand = sqlCommand + SQLServerTools.GetBoxTreeKeyColumnName(updatedNode.GetTreeKind(transaction).GetKey(transaction).GetCode(transaction));
            sqlCommand = sqlCommand + " = " + parameterKey;

            // The WHERE column is built from GetGUIDColumn wrapped by BoxBracket, rather than from
            // GetBoxGUIDColumn as in the other updates.
            sqlCommand = sqlCommand + " WHERE " + SQLServerTools.BoxBracket(SQLServerTools.GetGUIDColumn()) + " = " + parameterGUID;

            DbCommand command = genericDataAccess.createDbCommand(connection, sqlCommand, CommandType.Text);
            command.Parameters.Add(SQLServerTools.GetDbParameter(updatedNode, parameterGUID, genericDataAccess));
            // The new key is stored as its ToString text, and the object cast decides which
            // GetDbParameter overload receives it.
            command.Parameters.Add(SQLServerTools.GetDbParameter((object)updateTreeKeyNodeAction.NewKeyValue.ToString(), parameterKey, genericDataAccess));
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes a node with one batched command made of several DELETE statements, all bound to
        /// the same node.
        /// </summary>
        protected override void ExecuteDeleteNodeAction(DeleteNodeAction deleteNodeAction, BaseTransaction transaction)
        {
            DbConnection connection = genericDataAccess.GetConnection(transaction);
            string parameterHeapGUID = "@HEAPGUID";
            string sqlCommand = String.Empty;

            Node deletedNode = deleteNodeAction.GetDeletedNode(transaction);

            // For heap kinds, a statement deleting the contributor rows keyed by the heap's GUID
            // is placed first in the batch, ahead of any kind-table delete.
            if (deletedNode.GetKind(transaction) is HeapKind)
            {
                sqlCommand = sqlCommand + " DELETE FROM " + SQLServerTools.GetBoxSysContributorTableName(deletedNode.GetKind(transaction).GetCode(transaction));
                sqlCommand = sqlCommand + " WHERE " + SQLServerTools.GetBoxSysContributorKeyColumn() + " = " + parameterHeapGUID;
            }

            // Adds one DELETE per core kind, in the order GetAllCoreKindsTopologicReverse returns.
            // With core kinds coded A then B, the text reads DELETE FROM <table A> WHERE <GUID
            // column> = @AGUID DELETE FROM <table B> WHERE <GUID column> = @BGUID.
            foreach (Kind kind in deletedNode.GetKind(transaction).GetAllCoreKindsTopologicReverse(transaction))
            {
                sqlCommand = sqlCommand + " DELETE FROM " + SQLServerTools.GetBoxTableName(kind.GetCode(transaction));
                sqlCommand = sqlCommand + " WHERE " + SQLServerTools.GetBoxGUIDColumn() + " = @" + kind.GetCode(transaction) + "GUID";
            }

            DbCommand command = genericDataAccess.createDbCommand(connection, sqlCommand, CommandType.Text);

            // The second pass over the same kinds binds each @<code>GUID to the deleted node. Both
            // loops must enumerate the same kinds, or the parameter names in the text will not
            // match the bound ones.
            foreach (Kind kind in deletedNode.GetKind(transaction).GetAllCoreKindsTopologicReverse(transaction))
            {
                command.Parameters.Add(SQLServerTools.GetDbParameter(deletedNode, "@" + kind.GetCode(transaction) + "GUID", genericDataAccess ));
            }

            // Binds @HEAPGUID only when the heap statement was added above, using the same
            // HeapKind test.
            if (deletedNode.GetKind(transaction) is HeapKind)
            {
                command.Parameters.Add(SQLServerTools.GetDbParameter(deletedNode,
                    parameterHeapGUID, genericDataAccess));
            }

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// All four insert actions go through SQLServerTools.ExecuteInsertNode with the inserted
        /// kind, the impacted node and false. They differ only in the action type that supplies
        /// those two values.
        /// </summary>
        protected override void ExecuteInsertTreeNodeAction(InsertTreeNodeAction insertTreeNodeAction, BaseTransaction transaction)
        {
            SQLServerTools.ExecuteInsertNode(
                insertTreeNodeAction.InsertedKind,
                insertTreeNodeAction.GetImpactedNode(transaction),
                genericDataAccess,
                false,
                transaction);
        }

        protected override void ExecuteInsertOnlyNodeAction(InsertOnlyNodeAction insertOnlyNodeAction, BaseTransaction transaction)
        {
            SQLServerTools.ExecuteInsertNode(
                insertOnlyNodeAction.InsertedKind,
                insertOnlyNodeAction.GetImpactedNode(transaction),
                genericDataAccess,
                false,
                transaction);
        }

        protected override void ExecuteInsertLinkNodeAction(InsertLinkNodeAction insertLinkNodeAction, BaseTransaction transaction)
        {
            SQLServerTools.ExecuteInsertNode(
                insertLinkNodeAction.InsertedKind,
                insertLinkNodeAction.GetImpactedNode(transaction),
                genericDataAccess,
                false,
                transaction);
        }

        protected override void ExecuteInsertHeapNodeAction(InsertHeapNodeAction insertHeapNodeAction, BaseTransaction transaction)
        {
            SQLServerTools.ExecuteInsertNode(
                insertHeapNodeAction.InsertedKind,
                insertHeapNodeAction.GetImpactedNode(transaction),
                genericDataAccess,
                false,
                transaction);
        }

        /// <summary>
        /// Every event handler from here to the end of the class throws ApplicationErrorException
        /// with the text SQLWriterStructureChangeExceptionTitle. With this writer attached, any
        /// change to kinds, codes, layers, properties, states or links that raises one of these
        /// events ends in that error.
        /// </summary>
        protected override void BaseTreeKind_BeforeUpdateKeyCode(BaseTreeKind baseTreeKind, EventContextArgs advancedDetails)
        {
            // Changer les clefs tue les reqûetes de sélection du type "select * from Un_Type" !!!
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void DsetaClass_JustAfterUpdateCodeEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            // Changer les codes tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void BaseMonoParentKind_AfterInsertEvent(BaseMonoParentKind kind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void ModeMonoParentKind_AfterInsertEvent(ModeMonoParentKind kind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void BaseLinkKind_AfterInsertEvent(BaseLinkKind kind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void ModeLinkKind_AfterInsertEvent(ModeLinkKind kind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void BaseHeapKind_AfterInsertEvent(BaseHeapKind kind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        /// <summary>
        /// Layers are guarded at three points, before a change, after an insert and after a
        /// reparenting, and each raises the same error.
        /// </summary>
        protected override void InheritanceLayer_BeforeChangeEvent(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
        {
            // Changer les layers tue les reqûetes de sélection du type "select * from Un_Layer_Kind"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void InheritanceLayer_AfterInsertEvent(InheritanceLayer inheritanceLayer, EventContextArgs advancedDetails)
        {
            // Changer les layers tue les reqûetes de sélection du type "select * from Un_Layer_Kind"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void DsetaClass_BeforeChangeEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            // Changer les types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void DsetaClass_AfterDeleteEvent(DsetaClass dsetaClass, EventContextArgs advancedDetails)
        {
            // Changer les types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void KeyKind_AfterInsertEvent(KeyKind keyKind, EventContextArgs advancedDetails)
        {
            // Ajouter des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void KeyKind_AfterDeleteEvent(KeyKind keyKind, EventContextArgs advancedDetails)
        {
            // Supprimer des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void BaseMonoParentKind_AfterUpdateParenthoodKindEvent(
            BaseMonoParentKind kind,
            EventContextArgs advancedDetails)
        {
            // Supprimer des types tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void InheritanceLayer_AfterUpdateParenthoodInheritanceLayerEvent(
            InheritanceLayer InheritanceLayer,
            EventContextArgs advancedDetails)
        {
            // Changer les layers tue les reqûetes de sélection du type "select * from Un_Layer_Kind"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void LinkBetweenModeAndCore_AfterInsertEvent(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            // Ajouter des spécialisation tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void LinkBetweenModeAndCore_AfterDeleteEvent(LinkBetweenModeAndCore linkBetweenModeAndCore, EventContextArgs advancedDetails)
        {
            // Supprimer des spécialisation tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void ContributionLink_AfterInsertEvent(ContributionLink contributionLink, EventContextArgs advancedDetails)
        {
            // Ajouter des contributions tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void ContributionLink_AfterDeleteEvent(ContributionLink contributionLink, EventContextArgs advancedDetails)
        {
            // Supprimer des contributions tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void Property_AfterUpdateCodeEvent(TypedRuleSet.Property property, EventContextArgs advancedDetails)
        {
            // Changer les codes tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void Property_AfterInsertEvent(TypedRuleSet.Property property, EventContextArgs advancedDetails)
        {
            // Changer les codes tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void Property_AfterDeleteEvent(TypedRuleSet.Property property, EventContextArgs advancedDetails)
        {
            // Changer les codes tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }

        protected override void State_AfterUpdateStateKindEvent(TypedRuleSet.State state, EventContextArgs advancedDetails)
        {
            // Rajouter un état tue les reqûetes de sélection du type "select * from Un_Type"
            throw new ApplicationErrorException("SQLWriterStructureChangeExceptionTitle");
        }
    }
}
