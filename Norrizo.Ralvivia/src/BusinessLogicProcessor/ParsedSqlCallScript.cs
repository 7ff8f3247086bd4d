/*
 * Holds the SQL text of a script call as a parsed string expression and produces the final command
 * text for one execution. The script's own formula is parsed once in the constructor, when there
 * is one. An override formula in the chosen service's SqlScriptInfo is parsed anew on every call
 * to getCommandText. Both are evaluated against the "Role" kind and the source kind, so the SQL
 * text can contain values from the role and source nodes.
 */
using System;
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
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedSqlCallScript: ParsedSqlCall
	{
        private SqlCallScript sqlCallScript;
        protected string formula;
        protected StringRoleSourceExpression parsedSqlScript;

		public ParsedSqlCallScript(SqlCallScript sqlCallScript, ErrorBehavior errorBehavior): base(sqlCallScript, errorBehavior)
		{
            this.sqlCallScript = sqlCallScript;
            try
            {
                // A null formula is allowed here and leaves parsedSqlScript null. The failure
                // shows up only later, in getCommandText, when the service gives no formula
                // either.
                formula = ((SqlScript)sqlCallScript.ExternalFunction).Formula;
                if (formula != null)
                {
                    parsedSqlScript = new StringRoleSourceExpression(this.parser, formula, writableNodeSet.Structure.Kind("Role"), sourceKind);
                }
            }
            catch (ApplicationErrorException e)
            {
                if (errorBehavior == ErrorBehavior.JustPrint) Log.RalviviaError(String.Format(Resources.NodeExpressionParsingFailedMessage, sqlCallScript.Node.Node_.LogLink, "Formula"), e.Message);
                e.Prefix("NodeExpressionParsingFailedMessage", sqlCallScript.Node.Node_, "Formula");
                throw;
            }
		}

        /// <summary>
        /// Precedence: the service-specific formula wins and is parsed and evaluated on each call.
        /// Otherwise the pre-parsed script formula is evaluated. With neither, it throws
        /// "MissingSqlScriptFormula".
        /// </summary>
        protected string getCommandText(SqlServiceInfo rsSqlServiceInfo, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            SqlScriptInfo sqlScriptInfo = (SqlScriptInfo)rsSqlServiceInfo.SqlFunctionInfo(sqlFunction);
            if (sqlScriptInfo.Formula == null)
            {
                if (parsedSqlScript != null)
                {
                    return parsedSqlScript.Evaluate(roleNode, sourceNode, transaction);
                }
                throw new RuleSetProcessorException("MissingSqlScriptFormula", this.sqlFunction.Node.Node_.LogLink, this.sqlCallScript.Node.Node_.LogLink);
            }
            else
            {
                StringRoleSourceExpression parsedCommandText = new StringRoleSourceExpression(this.parser, sqlScriptInfo.Formula, writableNodeSet.Structure.Kind("Role"), sourceKind);
                return parsedCommandText.Evaluate(roleNode, sourceNode, transaction);
            }
        }
    }
}
