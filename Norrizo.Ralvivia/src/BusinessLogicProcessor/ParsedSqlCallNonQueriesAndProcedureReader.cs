/*
 * Three rule-set actions that run SQL against a connection chosen for each execution. Two of them
 * run a script or a stored procedure as a non-query and can store the integer it returns in a
 * field of the source node; the third runs a procedure as a reader and passes the rows to
 * insertTargetNodes, together with a target tree kind. Each constructor resolves its target field
 * or kind once, from the typed rule set definition into the writable node set. Each
 * ProtectedExecute first evaluates the service-info expression for the current role and source
 * node and converts the result to a SqlServiceInfo. It then builds the connection string, opens
 * the connection and executes with a retry mode that depends on whether a role node is present.
 */
using System;
using System.Data.SqlClient;
using System.Text;

using Norrizo.Tools.Common;

using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.RuleSetProcessor;

using IntField = Norrizo.Ralvivia.WritableNodeSet.IntField;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    /// <summary>
    /// Calls an SQL script query.
    /// The script must returns an int.
    /// </summary>
    public class ParsedSqlCallScriptNonQuery : ParsedSqlCallScript, ISqlFunctionNonQuery
    {
        private SqlCallScriptNonQuery sqlCallScriptNonQuery;

        /// <summary>
        /// Stays null when the external function defines no target int field; the integer result is
        /// then discarded after execution.
        /// </summary>
        private readonly IntField targetField;
        public IntField TargetField
        {
            get { return targetField; }
        }

        public ParsedSqlCallScriptNonQuery(SqlCallScriptNonQuery sqlCallScriptNonQuery, ErrorBehavior errorBehavior)
            : base(sqlCallScriptNonQuery, errorBehavior)
        {
            this.sqlCallScriptNonQuery = sqlCallScriptNonQuery;

            // The external function must be a SqlScriptNonQuery, or this cast throws
            // InvalidCastException during construction.
            TypedRuleSet.IntField rsTargetIntField = ((SqlScriptNonQuery)(object) sqlCallScriptNonQuery.ExternalFunction).SqlFunctionNonQuery.TargetIntField;
            if (rsTargetIntField != null)
            {
                // A field that allows null is resolved through NullableIntField, any other through
                // IntField; both look up the kind by the code of the property group's kind and the
                // field by its own code.
                if (rsTargetIntField.AllowNull)
                    targetField = writableNodeSet.FindKind(rsTargetIntField.PropertyGroup.Kind.Code).NullableIntField(rsTargetIntField.Code);
                else
                    targetField = writableNodeSet.FindKind(rsTargetIntField.PropertyGroup.Kind.Code).IntField(rsTargetIntField.Code);
            }
        }

        /// <summary>
        /// The service info is evaluated anew on each execution, so the connection string and
        /// command text may differ from one role or source node to another.
        /// </summary>
        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            Node sqlServiceInfoNode = parsedSqlServiceInfo.Evaluate(roleNode, sourceNode, transaction);
            SqlServiceInfo rsSqlServiceInfo = (SqlServiceInfo)ruleSet.Convert(sqlServiceInfoNode);

            string connectionString = getSqlConnectionString(rsSqlServiceInfo, roleNode, sourceNode, transaction);
            string commandText = getCommandText(rsSqlServiceInfo, roleNode, sourceNode, transaction);

            // The using block closes the connection when the method ends, whether it returns
            // normally or throws.
            using (SqlConnection cnn = new SqlConnection(connectionString))
            {
                cnn.Open();
                SqlCommand cmd = new SqlCommand(commandText, cnn);

                // Without a role node the command runs in TableLocker mode; with a role node it
                // runs in RetryOnDeadlock mode.
                SqlRetryMode sqlRetryMode = (roleNode == null) ? SqlRetryMode.TableLocker : SqlRetryMode.RetryOnDeadlock;
                int res = executeNonQuery(cmd, sqlRetryMode);

                // The returned integer is written to the source node only when a target field was
                // resolved in the constructor.
                if (TargetField != null)
                    sourceNode[TargetField] = res;
            }
        }

        public override string ToString(BaseTransaction transaction)
        {
            // Only the script variant includes its formula in this description; the procedure
            // variants have no formula part.
            return "SqlCallScriptNonQuery(Rank=" + OutgoingAction.EvaluationOrder + ";FunctionName=" + name + ";SourceKind=" + sourceKind + ";TargetField=" + TargetField + ";Formula=" + formula + ")";
        }
    }

    /// <summary>
    /// Calls an SQL procedure query.
    /// The procedure must returns an int.
    /// </summary>
    public class ParsedSqlCallProcedureNonQuery : ParsedSqlCallProcedure, ISqlFunctionNonQuery
    {
        private SqlCallProcedureNonQuery sqlCallProcedureNonQuery;

        private readonly IntField targetField;
        public IntField TargetField
        {
            get { return targetField; }
        }

        public ParsedSqlCallProcedureNonQuery(SqlCallProcedureNonQuery sqlCallProcedureNonQuery, ErrorBehavior errorBehavior)
            : base(sqlCallProcedureNonQuery, errorBehavior)
        {
            this.sqlCallProcedureNonQuery = sqlCallProcedureNonQuery;

            // The external function must be a SqlProcedureNonQuery, or this cast throws
            // InvalidCastException.
            TypedRuleSet.IntField rsTargetIntField = ((SqlProcedureNonQuery)(object)sqlCallProcedureNonQuery.ExternalFunction).SqlFunctionNonQuery.TargetIntField;
            if (rsTargetIntField != null)
            {
                if (rsTargetIntField.AllowNull)
                    targetField = writableNodeSet.FindKind(rsTargetIntField.PropertyGroup.Kind.Code).NullableIntField(rsTargetIntField.Code);
                else
                    targetField = writableNodeSet.FindKind(rsTargetIntField.PropertyGroup.Kind.Code).IntField(rsTargetIntField.Code);
            }
        }


        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            Node sqlServiceInfoNode = parsedSqlServiceInfo.Evaluate(roleNode, sourceNode, transaction);
            SqlServiceInfo rsSqlServiceInfo = (SqlServiceInfo)ruleSet.Convert(sqlServiceInfoNode);

            string connectionString = getSqlConnectionString(rsSqlServiceInfo, roleNode, sourceNode, transaction);

            using (SqlConnection cnn = new SqlConnection(connectionString))
            {
                cnn.Open();
                // The procedure command is built by getSqlCommand on the already opened
                // connection, whereas the script variant builds the command from command text.
                SqlCommand sqlCmd = getSqlCommand(cnn, rsSqlServiceInfo, roleNode, sourceNode, transaction);

                SqlRetryMode sqlRetryMode = (roleNode == null) ? SqlRetryMode.TableLocker : SqlRetryMode.RetryOnDeadlock;
                int res = executeNonQuery(sqlCmd, sqlRetryMode);

                if (TargetField != null)
                    sourceNode[TargetField] = res;
            }
        }

        public override string ToString(BaseTransaction transaction)
        {
            return "SqlCallProcedureNonQuery(Rank=" + OutgoingAction.EvaluationOrder + ";FunctionName=" + name + ";SourceKind=" + sourceKind + ";TargetField=" + TargetField + ")";
        }
    }

    /// <summary>
    /// Calls an SQL procedure query.
    /// The procedure must returns a SqlReader.
    /// </summary>
    public class ParsedSqlCallProcedureReader : ParsedSqlCallProcedure, ISqlFunctionReader
    {
        private SqlCallProcedureReader sqlCallProcedureReader;

        private readonly TreeKind targetKind;
        public TreeKind TargetKind
        {
            get { return targetKind; }
        }

        public ParsedSqlCallProcedureReader(SqlCallProcedureReader sqlCallProcedureReader, ErrorBehavior errorBehavior)
            : base(sqlCallProcedureReader, errorBehavior)
        {
            this.sqlCallProcedureReader = sqlCallProcedureReader;

            TypedRuleSet.TreeKind rsTargetTreeKind = ((SqlProcedureReader)(object) sqlCallProcedureReader.ExternalFunction).SqlFunctionReader.TargetTreeKind;
            // No null check is made here, so the reader definition must name a target tree kind,
            // and the kind found by that code must be a TreeKind or the cast throws.
            targetKind = (TreeKind) writableNodeSet.FindKind(rsTargetTreeKind.Code);           
        }


        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            Node sqlServiceInfoNode = parsedSqlServiceInfo.Evaluate(roleNode, sourceNode, transaction);
            SqlServiceInfo rsSqlServiceInfo = (SqlServiceInfo)ruleSet.Convert(sqlServiceInfoNode);

            string connectionString = getSqlConnectionString(rsSqlServiceInfo, roleNode, sourceNode, transaction);

            using (SqlConnection cnn = new SqlConnection(connectionString))
            {
                cnn.Open();
                SqlCommand cmd = getSqlCommand(cnn, rsSqlServiceInfo, roleNode, sourceNode, transaction);

                SqlRetryMode sqlRetryMode = (roleNode == null) ? SqlRetryMode.TableLocker : SqlRetryMode.RetryOnDeadlock;
                // The reader is consumed inside the using block, while the connection is still
                // open.
                SqlDataReader reader = executeReader(cmd, sqlRetryMode);

                // The rows are turned into nodes of TargetKind through insertTargetNodes, which
                // receives both the source node and the role node.
                insertTargetNodes(sourceNode, roleNode, TargetKind, reader);
            }
        }

        public override string ToString(BaseTransaction transaction)
        {
            return "SqlCallProcedureReader(Rank=" + OutgoingAction.EvaluationOrder + ";FunctionName=" + name + ";SourceKind=" + sourceKind + ";TargetKind=" + TargetKind + ")";
        }
    }
}
