/*
 * Runs a SQL script and loads its result rows as child nodes of the target tree kind. Each run
 * evaluates the service info, builds the connection string and the command text, opens a
 * connection, executes the reader and inserts the rows. It uses the helpers of ParsedSqlCall and
 * ParsedSqlCallScript in that order, and each step needs the result of the one before it.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Tools.Common;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	public class ParsedSqlCallScriptReader: ParsedSqlCallScript, ISqlFunctionReader
    {
        private SqlCallScriptReader sqlCallScriptReader;
        /// <summary>
        /// Resolved in the constructor by looking up the code of the function reader's target tree
        /// kind in the writable node set. The rows are loaded as children of this kind.
        /// </summary>
        private readonly TreeKind targetKind;
        
        public TreeKind TargetKind
        {
            get { return targetKind; }
        }

        public ParsedSqlCallScriptReader(SqlCallScriptReader sqlCallScriptReader, ErrorBehavior errorBehavior): base(sqlCallScriptReader, errorBehavior)
		{
            this.sqlCallScriptReader = sqlCallScriptReader;
            Norrizo.Ralvivia.TypedRuleSet.TreeKind targetTreeKind = ((SqlScriptReader)sqlCallScriptReader.ExternalFunction).SqlFunctionReader.TargetTreeKind;
            this.targetKind = (TreeKind)writableNodeSet.FindKind(targetTreeKind.Code);
		}

        /// <summary>
        /// The service info node is converted to its typed rule-set form before it is used, because
        /// the connection-string and command-text helpers read typed properties.
        /// </summary>
        protected override void ProtectedExecute(bool isUserAction, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            Node sqlServiceInfoNode = this.parsedSqlServiceInfo.Evaluate(roleNode, sourceNode, transaction);
            SqlServiceInfo rsSqlServiceInfo = (SqlServiceInfo)this.ruleSet.Convert(sqlServiceInfoNode);
            string sqlConnectionString = this.getSqlConnectionString(rsSqlServiceInfo, roleNode, sourceNode, transaction);
            string commandText = this.getCommandText(rsSqlServiceInfo, roleNode, sourceNode, transaction);
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(commandText, sqlConnection);
                // With no role node the command retries as TableLocker, and with a role node it
                // retries on deadlock.
                Norrizo.Tools.Common.SqlRetryMode sqlRetryMode = (roleNode == null ? SqlRetryMode.TableLocker : SqlRetryMode.RetryOnDeadlock);
                SqlDataReader sqlReader = this.executeReader(sqlCommand, sqlRetryMode);
                // insertTargetNodes closes the reader in its finally block, so the reader is
                // closed before the using block disposes the connection.
                this.insertTargetNodes(sourceNode, roleNode, this.TargetKind, sqlReader);
            }
        }

        /// <summary>
        /// Diagnostic text listing the evaluation order, function name, source and target kinds,
        /// and the script's own formula. A service-specific override formula is not shown.
        /// </summary>
        public override string ToString(BaseTransaction transaction)
        {
            return 
				"SqlCallScriptReader(" +
				"Rank=" + OutgoingAction.EvaluationOrder + ";" +
				"FunctionName=" + name + ";" +
                "SourceKind=" + sourceKind + ";" +
                "TargetKind=" + TargetKind + ";" +
                "Formula=" + formula + ")";
        }
	}
}
