/*
 * Shared base for parsed SQL function calls: it resolves the function's source kind, parses the
 * expression that picks the SQL service info, and offers helpers that subclasses chain at
 * execution time. A subclass evaluates the service info, builds a connection string with
 * getSqlConnectionString, runs a command through executeNonQuery or executeReader, and, for
 * readers, turns the rows into child nodes with insertTargetNodes. Every SQL or reader failure is
 * rethrown as a RuleSetProcessorException that carries the log links of the function and the call.
 * The sqlFunction and sourceKind fields are set once in the constructor and are read by every
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Configuration;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Internationalization.Properties;
using Ean = Norrizo.Ralvivia.Internationalization;
using Norrizo.Tools.Common;
using Kind = Norrizo.Ralvivia.WritableNodeSet.Kind;
using TreeKind = Norrizo.Ralvivia.WritableNodeSet.TreeKind;
using Field = Norrizo.Ralvivia.WritableNodeSet.Field;
using Property = Norrizo.Ralvivia.WritableNodeSet.Property;
using BoolField = Norrizo.Ralvivia.Data.BoolField;
using DateTimeField = Norrizo.Ralvivia.Data.DateTimeField;
using DecimalField = Norrizo.Ralvivia.Data.DecimalField;
using DoubleField = Norrizo.Ralvivia.Data.DoubleField;
using FieldValue = Norrizo.Ralvivia.WritableNodeSet.FieldValue;
using FileField = Norrizo.Ralvivia.WritableNodeSet.FileField;
using HeapNode = Norrizo.Ralvivia.WritableNodeSet.HeapNode;
using IntField = Norrizo.Ralvivia.Data.IntField;
using IntKey = Norrizo.Ralvivia.WritableNodeSet.IntKey;
using Node = Norrizo.Ralvivia.WritableNodeSet.Node;
using RankField = Norrizo.Ralvivia.Data.RankField;
using StringField = Norrizo.Ralvivia.Data.StringField;
using StringKey = Norrizo.Ralvivia.WritableNodeSet.StringKey;

namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
    public abstract class ParsedSqlCall: ParsedExternalCall
	{
        private SqlCall sqlCall;
        /// <summary>
        /// Set once by the constructor from the call's external function, and read by every helper
        /// for its name and its log link in errors.
        /// </summary>
        protected SqlFunction sqlFunction;
		/// <summary>
		/// Node-set kind whose code matches the function's source kind; argument fields and
		/// expressions are read against it.
		/// </summary>
		protected readonly Kind sourceKind;
        /// <summary>
        /// Yields the SqlServiceInfo node to use for one execution, chosen from the role and source
        /// nodes.
        /// </summary>
        protected NodeRoleSourceExpression parsedSqlServiceInfo;

        protected string name
        {
            get { return sqlFunction.Name; }
        }

        /// <summary>
        /// The source kind must be resolved before the service-info expression is parsed, because
        /// the parse uses it.
        /// </summary>
        public ParsedSqlCall(SqlCall sqlCall, ErrorBehavior errorBehavior): base(sqlCall, errorBehavior)
		{
            this.sqlCall = sqlCall;
            this.sqlFunction = (SqlFunction)sqlCall.ExternalFunction;
            this.sourceKind = writableNodeSet.FindKind(sqlFunction.SourceKind.Code);
            try
            {
                Kind roleKind = writableNodeSet.FindKind(this.ruleSet.Global.Kind.Role.Code);
                Kind sqlServiceInfoKind = writableNodeSet.FindKind(this.ruleSet.Global.Kind.SqlServiceInfo.Code);
                this.parsedSqlServiceInfo = new NodeRoleSourceExpression(this.parser, sqlCall.SqlServiceInfo, roleKind, this.sourceKind, sqlServiceInfoKind);
            }
            catch (ParsingException e)
            {
                if (errorBehavior == ErrorBehavior.JustPrint) Log.RalviviaError(string.Format(Resources.NodeExpressionParsingFailedMessage, sqlCall.Node.Node_.LogLink, "SqlServiceInfo"), e.Message);
                e.Prefix("NodeExpressionParsingFailedMessage", sqlCall.Node.Node_, "SqlServiceInfo");
                throw;
            }
		}

        /// <summary>
        /// Each setting comes from the call-specific service info first and falls back to its
        /// SqlService. For example, a null Server with SqlService.Server set uses the service's
        /// server. If both are null, it throws "RetrievingSqlServiceInfoError" naming the missing
        /// part (service, database, login or password). The checks run in that order, so only the
        /// first missing part is reported.
        /// </summary>
        protected string getSqlConnectionString(SqlServiceInfo rsSqlServiceInfo, HeapNode roleNode, Node sourceNode, BaseTransaction transaction)
        {
            string server = rsSqlServiceInfo.Server ?? rsSqlServiceInfo.SqlService.Server;
            if (server == null) throw new RuleSetProcessorException("RetrievingSqlServiceInfoError", "service", this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink);
            string database = rsSqlServiceInfo.Database ?? rsSqlServiceInfo.SqlService.Database;
            if (database == null) throw new RuleSetProcessorException("RetrievingSqlServiceInfoError", "database", this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink);
            string login = rsSqlServiceInfo.Login ?? rsSqlServiceInfo.SqlService.Login;
            if (login == null) throw new RuleSetProcessorException("RetrievingSqlServiceInfoError", "login", this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink);
            string encryptedPassword = rsSqlServiceInfo.Password ?? rsSqlServiceInfo.SqlService.Password;
            if (encryptedPassword == null) throw new RuleSetProcessorException("RetrievingSqlServiceInfoError", "password", this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink);
            // The stored password is encrypted; it is decrypted with the RSA private key XML that
            // the node set returns for this transaction, before it goes into the connection
            // string.
            string password = RuleSetTools.Decrypt(encryptedPassword, writableNodeSet.GetRsaPrivateXml(transaction));
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = server;
            builder.UserID = login;
            builder.Password = password;
            builder.InitialCatalog = database;
            return builder.ConnectionString;
        }

        private static string getAppSetting(string key)
        {
            string rs = ConfigurationManager.AppSettings[key];
            if (String.IsNullOrEmpty(rs)) rs = null;
            return rs;
        }

        /// <summary>
        /// Runs the command through SqlTools with the given retry mode. Any exception, whether from
        /// the server, a timeout or the retries, becomes a "SqlCallExecutionError" that carries the
        /// original as inner exception and its message.
        /// </summary>
        protected int executeNonQuery(SqlCommand sqlCommand, SqlRetryMode sqlRetryMode)
        {
            try
            {
                return SqlTools.ExecuteNonQuery(sqlCommand, sqlRetryMode);
            }
            catch (Exception e)
            {
                throw new RuleSetProcessorException("SqlCallExecutionError", e, this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink, e.Message);
            }
        }

        /// <summary>
        /// Same wrapping as executeNonQuery. The caller owns the returned reader and must close it;
        /// insertTargetNodes does so.
        /// </summary>
        protected SqlDataReader executeReader(SqlCommand sqlCommand, SqlRetryMode sqlRetryMode)
        {
            try
            {
                return SqlTools.ExecuteReader(sqlCommand, sqlRetryMode);
            }
            catch (Exception e)
            {
                throw new RuleSetProcessorException("SqlCallExecutionError", e, this.sqlFunction.Node.Node_.LogLink, this.sqlCall.Node.Node_.LogLink, e.Message);
            }
        }

        /// <summary>
        /// Reads every row into a buffered copy of the source node as a child of targetKind, then
        /// sends the buffer to the role node in one step. The finally block closes and disposes the
        /// reader even when a row fails. In that case the buffer is never sent, so no rows reach
        /// the role node.
        /// </summary>
        protected void insertTargetNodes(Node sourceNode, HeapNode roleNode, TreeKind targetKind, SqlDataReader sqlReader)
        {
            try
            {
                // Children are inserted into this buffered node, not into sourceNode itself, and
                // only take effect through the Send below.
                Node insertedNode = sourceNode.GetBufferedNode();
                int rowNumber = 1;
                while (sqlReader.Read())
                {
                    if (sqlReader.HasRows)
                    {
                        int i = 0;
                        // By default the key is the 1-based row number, and fields are read from
                        // column 0 on. For a StringKey target the key comes from column 0 and
                        // fields shift one column right. For example, with fields A and B, the row
                        // ("k1", 5, "x") gives key "k1", A from column 1 and B from column 2. An
                        // int-keyed target's third row gets key 3, with A from column 0.
                        object keyValue = rowNumber;
                        if (targetKind.Key is StringKey)
                        {
                            keyValue = getKeyValueFromSqlReader(targetKind, sqlReader);
                            i++;
                        }
                        List<FieldValue> fieldValues = new List<FieldValue>();
                        // Fields are matched to columns by position in targetKind.Fields order,
                        // not by column name, so the SELECT list must follow that order.
                        foreach (Field field in targetKind.Fields)
                        {
                            FieldValue fieldValue = getFieldValueFromSqlReader(field, sqlReader, i);
                            fieldValues.Add(fieldValue);
                            i++;
                        }
                        insertedNode.InsertChild(targetKind, keyValue, fieldValues.ToArray());
                        rowNumber++;
                    }
                }
                // Runs once, after the whole result set has been read, so the role node gets every
                // row in a single send.
                insertedNode.InputBuffer.Send(roleNode);
            }
            finally
            {
                sqlReader.Close();
                sqlReader.Dispose();
            }
        }

        /// <summary>
        /// Reads the key from column 0 as a string for StringKey targets or as an int for IntKey
        /// targets. A type mismatch or a null value is wrapped as "GetKeyValueFromSqlReaderError",
        /// and any other key type throws "UnallowedSqlFunctionTargetKind".
        /// </summary>
        protected object getKeyValueFromSqlReader(TreeKind targetKind, SqlDataReader sqlReader)
        {
            if (targetKind.Key is StringKey)
            {
                try
                {
                    return sqlReader.GetString(0);
                }
                catch (Exception e)
                {
                    throw new RuleSetProcessorException("GetKeyValueFromSqlReaderError", e, this.sqlFunction.Node.Node_.LogLink, e.Message);
                }
            }
            else if (targetKind.Key is IntKey)
            {
                try
                {
                    return sqlReader.GetInt32(0);
                }
                catch (Exception e)
                {
                    throw new RuleSetProcessorException("GetKeyValueFromSqlReaderError", e, this.sqlFunction.Node.Node_.LogLink, e.Message);
                }
            }
            else throw new RuleSetProcessorException("UnallowedSqlFunctionTargetKind", this.sqlFunction.Node.Node_.LogLink, targetKind);
        }

        /// <summary>
        /// Picks the nullable SqlTools reader that matches the field's data type for column i, so a
        /// database NULL becomes a null field value. File fields take the raw column value. A read
        /// error is wrapped with the property and the message. A property type that returns nothing
        /// inside the try reaches the final "UnallowedSqlFunctionTargetProperty" throw.
        /// </summary>
        protected FieldValue getFieldValueFromSqlReader(Property property, SqlDataReader sqlReader, int i)
        {
            try
            {
                if (property is StringField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableString(sqlReader, i));
                }
                else if (property is IntField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableInt(sqlReader, i));
                }
                else if (property is DoubleField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableDouble(sqlReader, i));
                }
                else if (property is DecimalField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableDecimal(sqlReader, i));
                }
                else if (property is BoolField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableBool(sqlReader, i));
                }
                else if (property is DateTimeField)
                {
                    return new FieldValue((Field)property, SqlTools.GetNullableDateTime(sqlReader, i));
                }
                else if (property is FileField)
                {
                    return new FieldValue((Field)property, sqlReader.GetValue(i));
                }
                else if (property is RankField)
                {
                }
            }
            catch (Exception e)
            {
                throw new RuleSetProcessorException("GetFieldValueFromSqlReaderError", e, this.sqlFunction.Node.Node_.LogLink, property, e.Message);
            }
            throw new RuleSetProcessorException("UnallowedSqlFunctionTargetProperty", this.sqlFunction.Node.Node_.LogLink, property);
        }
    }
}
