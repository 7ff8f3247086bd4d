/*
 * Builds the stored-procedure command for a SQL procedure call. It works out the procedure name
 * and each parameter's name and value from the procedure definition and from the overrides that
 * the chosen SQL service info holds for this function. The connection and the SqlServiceInfo come
 * from the caller, and the command is returned unexecuted for the ParsedSqlCall helpers to run.
 */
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
    public abstract class ParsedSqlCallProcedure: ParsedSqlCall
	{
        private SqlCallProcedure sqlCallProcedure;

		public ParsedSqlCallProcedure(SqlCallProcedure sqlCallProcedure, ErrorBehavior errorBehavior): base(sqlCallProcedure, errorBehavior)
		{
            this.sqlCallProcedure = sqlCallProcedure;
		}

        /// <summary>
        /// The service-specific SqlProcedureInfo may be null. When it is present, its non-null
        /// procedure name replaces the one in the definition. If neither gives a name, it throws
        /// "MissingStoredProcedureName".
        /// </summary>
        protected SqlCommand getSqlCommand(SqlConnection sqlConnection, SqlServiceInfo rsSqlServiceInfo, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            SqlProcedureInfo sqlProcedureInfo = (SqlProcedureInfo)rsSqlServiceInfo.SqlFunctionInfo(sqlFunction);
            string storedProcedureName = ((SqlProcedure)sqlFunction).StoredProcedureName;
            if (sqlProcedureInfo != null && sqlProcedureInfo.StoredProcedureName != null)
            {
                storedProcedureName = sqlProcedureInfo.StoredProcedureName;
            }
            if (storedProcedureName == null)
            {
                throw new RuleSetProcessorException("MissingStoredProcedureName", this.sqlFunction.Node.Node_.LogLink, this.sqlCallProcedure.Node.Node_.LogLink);
            }
            SqlCommand sqlCommand = new SqlCommand(storedProcedureName, sqlConnection);
            sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Parameters are added in the order of the procedure's SqlArguments, each with an "@"
            // prefix. For example, an argument whose parameter name is "Id", with an argument-info
            // override of "CustomerId", becomes "@CustomerId".
            foreach (SqlArgument sqlArgument in ((SqlProcedure)sqlFunction).SqlArguments)
            {
                string sqlParameterName = "@" + sqlArgument.SqlParameterName;
                if (sqlProcedureInfo != null && sqlProcedureInfo.SqlArgumentInfo(sqlArgument) != null)
                {
                    sqlParameterName = "@" + sqlProcedureInfo.SqlArgumentInfo(sqlArgument).SqlParameterName;
                }
                if (sqlParameterName == null)
                {
                    throw new RuleSetProcessorException("MissingSqlParameterName", sqlArgument.Node.Node_.LogLink, this.sqlCallProcedure.Node.Node_.LogLink);
                }
                // A missing property sends a null parameter. A field property reads the source
                // node's field with the same code in sourceKind. A getter is evaluated as an
                // expression over the role and source nodes. Any other property type throws
                // "UnallowedSqlArgumentProperty".
                if (sqlArgument.Property == null)
                {
                    SqlTools.AddNullableParameter(sqlCommand, sqlParameterName, null);
                }
                else if (sqlArgument.Property is Norrizo.Ralvivia.TypedRuleSet.Field)
                {
                    Norrizo.Ralvivia.WritableNodeSet.Field field = sourceKind.Field(sqlArgument.Property.Code);
                    SqlTools.AddNullableParameter(sqlCommand, sqlParameterName, sourceNode[field]);
                }
                else if (sqlArgument.Property is DataTypeGetter)
                {
                    DataTypeGetter sqlArgumentGetter = (DataTypeGetter)sqlArgument.Property;
                    object value = parser.EvaluateGetterExpression(sourceKind, ((DataTypeGetter)sqlArgumentGetter).Code, roleNode, sourceNode, false, transaction);
                    SqlTools.AddNullableParameter(sqlCommand, sqlParameterName, value);
                }
                else
                {
                    throw new RuleSetProcessorException("UnallowedSqlArgumentProperty", sqlArgument.Property, this.sqlFunction.Node.Node_.LogLink);
                }
            }
            return sqlCommand;
        }
    }
}
