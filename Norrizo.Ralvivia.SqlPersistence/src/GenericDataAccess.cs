/*
 * Wraps an ADO.NET provider, chosen by its invariant name, behind a small set of calls that hand
 * out connections, run text and stored procedure commands, and empty a SQL Server database.
 * BeginTransaction gets a connection for a BaseTransaction through GetConnection and records a
 * DbTransaction for that connection. createDbCommand attaches that pending transaction to every
 * command built for the same connection. EndTransaction commits or rolls back, then removes both
 * mappings and disposes the connection. Stored procedure calls go through prepareCommand, which
 * derives the procedure's parameters once, caches them by procedure name, and fills in values by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Collections;
using System.Reflection;
using Microsoft.SqlServer;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.SqlPersistence
{
    public partial class GenericDataAccess : IDisposable
    {
        private string connectionString;
        private string providerName;
        private DbProviderFactory dbProviderFactory;
        /// <summary>
        /// Holds the pending DbTransaction for each connection. BeginTransaction adds an entry,
        /// EndTransaction removes it, and createDbCommand reads it so that commands on that
        /// connection join the transaction.
        /// </summary>
        private ThreadSafeDictionary<DbConnection, DbTransaction> dbTransactions;
        /// <summary>
        /// Holds one connection per BaseTransaction, created lazily by GetConnection. Code here
        /// locks on this dictionary whenever it checks, adds or removes entries.
        /// </summary>
        private ThreadSafeDictionary<BaseTransaction, DbConnection> dbConnections;

        public DbProviderFactory DbProviderFactory
        {
            get { return dbProviderFactory; }
        }

        /// <summary>
        /// turns the cache on and off. Default is ON.
        /// </summary>
        public bool CacheEnabled
        {
            get { return cacheEnabled; }
            // When false, prepareCommand derives parameters on every call and leaves the cache
            // untouched. Turning it off does not clear entries already cached.
            set { cacheEnabled = value; }
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        public string ProviderName
        {
            get { return providerName; }
        }

        private bool cacheEnabled = true;
        /// <summary>
        /// Maps a stored procedure name to the DbParameterCollection derived for it. Entries are
        /// added only while CacheEnabled is true.
        /// </summary>
        private Hashtable cache = new Hashtable();

        /// <summary>
        /// Constructor for the data access class
        /// </summary>
        /// <param name="connectionString">Connection string used to connect to the database</param>
        /// <param name="providerName">Name of the data provider</param>
        public GenericDataAccess(string connectionString, string providerName)
        {
            this.connectionString=connectionString;
            this.providerName=providerName;
            // DbProviderFactories.GetFactory throws if no provider is registered under this
            // invariant name, so a wrong name fails here.
            dbProviderFactory=DbProviderFactories.GetFactory(providerName);
            dbTransactions=new ThreadSafeDictionary<DbConnection, DbTransaction>();
            dbConnections=new ThreadSafeDictionary<BaseTransaction, DbConnection>();
            // Opening and at once disposing a connection makes a bad connection string or an
            // unreachable server fail in the constructor rather than at first use.
            using (DbConnection con = CreateReadUncommittedConnection()) { } // Check
        }

        /// <summary>
        /// Begins a new transaction. 
        /// </summary>
        /// <param name="transaction"></param>
        public void BeginTransaction(BaseTransaction transaction)
        {
            // Creates the transaction's connection on first use, or reuses it. The DbTransaction
            // is then keyed by that connection so createDbCommand can find it.
            var connection=GetConnection(transaction);
            dbTransactions.Add(connection, connection.BeginTransaction());
        }

        /// <summary>
        /// Ends current transaction
        /// </summary>
        /// <param name="committed">If true, commits the transaction. If false, rollbacks the transaction</param>
        public void EndTransaction(BaseTransaction transaction, bool committed)
        {
            // Must follow BeginTransaction for the same transaction object, because the pending
            // DbTransaction is looked up by the connection GetConnection returns. After this, a
            // later GetConnection for the same transaction opens a fresh connection.
            var connection=GetConnection(transaction);
            if (committed) { dbTransactions[connection].Commit(); }
            else { dbTransactions[connection].Rollback(); }
            dbTransactions[connection].Dispose();
            dbTransactions.Remove(connection);
            // Takes the same lock as GetConnection so removal cannot interleave with another
            // thread's check-and-add.
            lock (dbConnections) { dbConnections.Remove(transaction); }
            connection.Dispose();
        }

        /// <summary>
        /// Opens a connection and runs SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED on it. That
        /// setting lasts for the session, so later reads on this connection can see uncommitted
        /// rows. The caller owns the returned connection. If opening or the SET statement fails,
        /// the connection is disposed and the exception rethrown.
        /// </summary>
        public DbConnection CreateReadUncommittedConnection()
        {
            var con=dbProviderFactory.CreateConnection();
            con.ConnectionString=connectionString;
            try
            {
                con.Open();
                var cmd=dbProviderFactory.CreateCommand();
                cmd.CommandType=CommandType.Text;
                cmd.CommandText="SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED";
                cmd.Connection=con;
                cmd.ExecuteNonQuery();
            }
            catch
            {
                con.Dispose();
                throw;
            }
            return con;
        }

        /// <summary>
        /// Same as CreateReadUncommittedConnection but leaves the session at the server's default
        /// isolation level. The caller owns and disposes the result.
        /// </summary>
        public DbConnection CreateBasicConnection()
        {
            var con=dbProviderFactory.CreateConnection();
            con.ConnectionString=connectionString;
            try
            {
                con.Open();
            }
            catch
            {
                con.Dispose();
                throw;
            }
            return con;
        }

        /// <summary>
        /// The whole check-create-add runs under one lock, so two threads using the same
        /// transaction cannot each create a connection. NoConstraintsTransaction instances get a
        /// read-uncommitted connection, and every other transaction gets a basic one.
        /// </summary>
        public DbConnection GetConnection(BaseTransaction transaction)
        {
            if (transaction==null) { throw new ArgumentNullException("transaction"); }

            lock (dbConnections)
            {
                if (!dbConnections.ContainsKey(transaction))
                {
                    DbConnection con;
                    if (transaction is NoConstraintsTransaction) { con=CreateReadUncommittedConnection(); }
                    else { con=CreateBasicConnection(); }
                    dbConnections.Add(transaction, con);
                }
                // A stored connection may have been closed since it was handed out, for example by
                // a CloseConnection reader or by the error handling in GetReader. It is reopened
                // here so callers always receive an open connection.
                if (dbConnections[transaction].State!=ConnectionState.Open) { dbConnections[transaction].Open(); }
                return dbConnections[transaction];
            }
        }

        /// <summary>
        /// Executes the respective command for a given command text.
        /// </summary>
        /// <param name="commandText">Command text.</param>
        /// <returns>Returns a <see cref="DbDataReader"/></returns>
        public DbDataReader GetReader(DbConnection connection, string commandText)
        {
            // Runs the text with the connection's pending transaction, if any. Unlike the stored
            // procedure overload, disposing the reader leaves the connection open, so the caller
            // can keep using it. On failure the connection is closed, the command text and
            // exception are logged, and the original exception is rethrown.
            DbDataReader res=null;
            try
            {
                DbCommand cmd=createDbCommand(connection, commandText, CommandType.Text);
                res=cmd.ExecuteReader();
            }
            catch (Exception exp)
            {
                // Closing here is recoverable for transaction connections, because GetConnection
                // reopens them on the next request.
                if (connection.State!=ConnectionState.Closed) { connection.Close(); }
                Log.CodeDebug("SQL Error on command",
                    "command Text = '"+commandText+"'"+Environment.NewLine+Environment.NewLine+exp.ToString());
                throw;
            }
            return res;
        }

        /// <summary>
        /// Executes the respective command for a given stored procedure.
        /// </summary>
        /// <param name="storedProcedure">Stored procedure name.</param>
        /// <param name="parameters">Sored procedure parameter values.</param>
        /// <returns>Returns a <see cref="DbDataReader"/></returns>
        public DbDataReader GetReader(DbConnection connection, string storedProcedure, params object[] parameters)
        {
            // Derives and fills parameters, then reads with the pending transaction if there is
            // one. On failure the connection is closed and the procedure name and parameter values
            // are logged before rethrowing.
            DbDataReader res=null;
            try
            {
                DbCommand cmd=createDbCommand(connection, storedProcedure, CommandType.StoredProcedure);
                prepareCommand(connection, cmd, parameters);
                cmd.Connection=connection;
                // Unless the connection has a pending transaction, CloseConnection makes closing this
                // reader close the connection as well. The text overload of GetReader leaves the connection open.
                res=dbTransactions.ContainsKey(connection) ? cmd.ExecuteReader() : cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception exp)
            {
                if (connection.State!=ConnectionState.Closed) { connection.Close(); }
                // Renders the values for the log. For example, values 5, null and "x" become {5,
                // <null>, x}.
                string parameterValuesString="{";
                bool isFirst=true;
                foreach (object v in parameters)
                {
                    if (!isFirst) { parameterValuesString+=", "; }
                    parameterValuesString+=(v==null) ? "<null>" : v.ToString();
                    isFirst=false;
                }
                parameterValuesString+="}";
                Log.CodeDebug("SQL Error on command",
                    "stored procedure = '"+storedProcedure+"', parameters ="+parameterValuesString
                    +Environment.NewLine+Environment.NewLine+exp.ToString());
                throw;
            }
            return res;
        }

        /// <summary>
        ///  Executes the respective command for a given command text.
        /// </summary>
        /// <param name="commandText">Command text.</param>
        /// <returns>Number of records affected.</returns>
        public int ExecuteNonQuery(DbConnection connection, string commandText)
        {
            // Returns the affected-row count from the provider. The catch rethrows the exception
            // unchanged.
            try
            {
                DbCommand cmd=createDbCommand(connection, commandText, CommandType.Text);
                cmd.Connection=connection;
                return cmd.ExecuteNonQuery();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Executes a non query command for a given stored procedure.
        /// </summary>
        /// <param name="storedProcedure">Stored procedure name.</param>
        /// <param name="parameters">Sored procedure parameter values.</param>
        /// <returns>Number of records affected.</returns>
        public int ExecuteNonQuery(DbConnection connection, string storedProcedure, params object[] parameters)
        {
            // Parameters are derived or taken from the cache, then the values are assigned by
            // position before execution.
            DbCommand command=createDbCommand(connection, storedProcedure, CommandType.StoredProcedure);
            prepareCommand(connection, command, parameters);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        ///  Executes the respective command for a given command text.
        /// </summary>
        /// <param name="commandText">Command text.</param>
        /// <returns>Returns an object that needs to be typecasted to the expected return type.</returns>
        public object ExecuteScalar(DbConnection connection, string commandText)
        {
            // Returns the first column of the first row, as ADO.NET ExecuteScalar does, running
            // inside the pending transaction if one exists.
            DbCommand cmd=createDbCommand(connection, commandText, CommandType.Text);
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Executes a scalar command for a given stored procedure.
        /// </summary>
        /// <param name="storedProcedure">Stored procedure name.</param>
        /// <param name="parameters">Sored procedure parameter values.</param>
        /// <returns>Returns an object that needs to be typecasted to the expected return type.</returns>
        public object ExecuteScalar(DbConnection connection, string storedProcedure, params object[] parameters)
        {
            // Stored procedure form of ExecuteScalar, with parameter values bound positionally by
            // prepareCommand.
            DbCommand command=createDbCommand(connection, storedProcedure, CommandType.StoredProcedure);
            prepareCommand(connection, command, parameters);
            return command.ExecuteScalar();
        }

        /// <summary>
        /// Helper method to create a database specific instance of <see cref="DbCommand"/>, <see cref="DbParameter"/>
        /// object by emitting required code 
        /// </summary>
        /// <param name="command"></param>
        /// <param name="parameters"></param>
        private void prepareCommand(DbConnection connection, DbCommand command, params object[] parameters)
        {
            // Values are assigned starting at index 1 because index 0 is left for the first
            // derived parameter. For SQL Server that is @RETURN_VALUE. For example, a procedure
            // with @a and @b derives [@RETURN_VALUE, @a, @b], so values (7, "x") set @a=7 and
            // @b="x". Extra values make the indexer throw, and with fewer values the remaining
            // parameters get no value.
            int i=1;
            // Create a new instance of IDbCommand from the connection
            // This object is used to retrieve command paramters
            DbCommand dbCmd=dbProviderFactory.CreateCommand();
            // Derivation runs on this separate command, so the real command's collection is never
            // filled directly and the cached collection belongs to dbCmd alone.
            dbCmd.CommandText=command.CommandText;
            dbCmd.Connection=connection;
            dbCmd.CommandType=CommandType.StoredProcedure;

            // Check if the command exists in the cache
            DbParameterCollection commandParameters=null;
            // If not, derive command parameter and insert into the cache; with caching off, always derive
            if (!CacheEnabled || !cache.ContainsKey(command.CommandText))
            {
                // Double-checked locking: the outer test skips the lock once a procedure is
                // cached, and the inner test repeats it because another thread may have added the
                // entry in between.
                lock (cache)
                {
                    if (!CacheEnabled || !cache.ContainsKey(command.CommandText))
                    {
                        // Derivation queries the server, so it needs the open connection that the
                        // callers pass in.
                        deriveParameters(connection, dbCmd);
                        if (CacheEnabled)
                        {
                            cache.Add(command.CommandText, dbCmd.Parameters);
                        }
                        else
                        {
                            commandParameters=dbCmd.Parameters;
                        }
                    }
                }
            }
            // Otherwise, get command paramters from cache
            if (commandParameters==null)
            {
                // Reached when the cache supplied the collection, whether it was already present
                // or was just added above.
                commandParameters=(DbParameterCollection)cache[command.CommandText];
            }
            // Each derived parameter is copied into a new provider parameter, so the cached
            // parameter objects are never added to another command's collection and the cache can
            // serve repeated calls.
            foreach (DbParameter p in commandParameters)
            {
                DbParameter param=dbProviderFactory.CreateParameter();
                param.ParameterName=p.ParameterName;
                param.DbType=p.DbType;
                param.Size=p.Size;
                param.Direction=p.Direction;
                param.Direction=p.Direction;
                command.Parameters.Add(param);
            }

            if (parameters!=null)
            {
                foreach (object v in parameters)
                {
                    command.Parameters[i].Value=v;
                    i++;
                }
            }
        }

        /// <summary>
        /// Retrieves the parameters of the stored procedure into the command
        /// </summary>
        /// <param name="command">Command for which parameters needs to populated</param>
        private void deriveParameters(DbConnection connection, DbCommand command)
        {
            // The three built-in providers are handled through their static DeriveParameters
            // methods. Any other provider falls back to reflection on its command builder type.
            if (command is SqlCommand)
            {
                SqlCommandBuilder.DeriveParameters((SqlCommand)command);
            }
            else if (command is OdbcCommand)
            {
                OdbcCommandBuilder.DeriveParameters((OdbcCommand)command);
            }
            else if (command is OleDbCommand)
            {
                OleDbCommandBuilder.DeriveParameters((OleDbCommand)command);
            }
            else
            {
                try
                {
                    DbCommandBuilder builder=dbProviderFactory.CreateCommandBuilder();
                    Type type=builder.GetType();

                    // Looks for a public method named DeriveParameters on the provider's builder
                    // type and throws if the provider has none.
                    MethodInfo methodInfo=type.GetMethod("DeriveParameters");
                    if (methodInfo==null)
                        throw new Exception("DeriveParameters method is not suppored by the selected provider");
                    // A null target means the method is invoked as static, with the command as its
                    // only argument.
                    methodInfo.Invoke(null, new object[] { command });
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }

        /// <summary>
        /// creates the DBCommand according to the command text
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        internal DbCommand createDbCommand(DbConnection connection, string commandText, CommandType commandType)
        {
            // Every execution method here builds its command through this method. If the
            // connection has a pending transaction the command is enlisted in it, and otherwise
            // the command's Transaction is null.
            DbCommand command=dbProviderFactory.CreateCommand();
            command.CommandType=commandType;
            command.CommandText=commandText;
            command.Connection=connection;
            command.Transaction=dbTransactions.ContainsKey(connection) ?
                dbTransactions[connection] : null;
            return command;
        }

        #region Helper Methods

        /// <summary>
        /// removes the DataBase
        /// </summary>
        public void Erase()
        {
            // Uses its own connection, not tracked in dbConnections, and closes it in finally even
            // if a step throws. The order matters: foreign keys go first, because SQL Server
            // refuses to drop a primary key or table that a foreign key still references. Tables
            // come before views, and views before functions.
            var connection=dbProviderFactory.CreateConnection(); connection.ConnectionString=connectionString;
            try
            {
                connection.Open();
                deleteForeignKeys(connection); deletePrimaryKeys(connection);
                deleteTables(connection); deleteViews(connection); deleteFunctions(connection);
            }
            finally
            {
                if (connection.State==ConnectionState.Open) { connection.Close(); }
            }
        }

        private void deleteForeignKeys(DbConnection connection)
        {
            // Reads every foreign key and its table from the SQL Server sysobjects catalog,
            // building bracket-quoted ALTER TABLE statements.
            string query="SELECT s.name 'constraint_name', t.name 'table_name'"+
                        " FROM sysobjects s, sysobjects t where s.xtype = 'F' and s.parent_obj = t.id";
            // The text GetReader overload leaves the connection open, so the same connection can
            // run the drops once the reader is closed.
            DbDataReader reader=GetReader(connection, query);
            List<string> failedQueries=new List<string>();
            while (reader.Read())
            {
                string constraint_name=SQLServerTools.GetString("constraint_name", reader);
                string table_name=SQLServerTools.GetString("table_name", reader);
                failedQueries.Add("ALTER TABLE "+SQLServerTools.BoxBracket(table_name)+" DROP CONSTRAINT "+SQLServerTools.BoxBracket(constraint_name)+";");
            }
            // The reader is closed before any drop runs, because a connection cannot run another
            // command while a reader is open on it unless MARS is enabled.
            reader.Close();
            int attempts=0;
            // Each pass runs every pending statement and keeps only the failures. It stops when
            // none remain or when a pass drops nothing. For example, with three statements where
            // one fails: attempts becomes 3 and the list shrinks to 1. If it fails again, attempts
            // becomes 1, which equals the count, so the loop ends and the statement is abandoned
            // without an error.
            while ((failedQueries.Count!=0)&&(attempts!=failedQueries.Count))
            {
                List<string> newFailedQueries=new List<string>(); attempts=failedQueries.Count;
                foreach (string failedQuery in failedQueries)
                {
                    try { ExecuteNonQuery(connection, failedQuery); }
                    catch (Exception) { newFailedQueries.Add(failedQuery); }
                }
                failedQueries=newFailedQueries;
            }
        }

        private void deletePrimaryKeys(DbConnection connection)
        {
            // Same gather-then-retry pattern as deleteForeignKeys, here for objects of xtype 'PK'.
            // They are dropped only after the foreign keys that could reference them.
            string query="SELECT s.name 'constraint_name', t.name 'table_name'"+
                        " FROM sysobjects s, sysobjects t where s.xtype = 'PK' and s.parent_obj = t.id";
            DbDataReader reader=GetReader(connection, query);
            List<string> failedQueries=new List<string>();
            while (reader.Read())
            {
                string constraint_name=SQLServerTools.GetString("constraint_name", reader);
                string table_name=SQLServerTools.GetString("table_name", reader);
                failedQueries.Add("ALTER TABLE "+SQLServerTools.BoxBracket(table_name)+" DROP CONSTRAINT "+SQLServerTools.BoxBracket(constraint_name)+";");
            }
            reader.Close();
            int attempts=0;
            while ((failedQueries.Count!=0)&&(attempts!=failedQueries.Count))
            {
                List<string> newFailedQueries=new List<string>(); attempts=failedQueries.Count;
                foreach (string failedQuery in failedQueries)
                {
                    try { ExecuteNonQuery(connection, failedQuery); }
                    catch (Exception) { newFailedQueries.Add(failedQuery); }
                }
                failedQueries=newFailedQueries;
            }
        }

        private void deleteTables(DbConnection connection)
        {
            // Collects the names of all user tables (xtype 'U'). A table whose drop fails is
            // retried on later passes, after other drops have succeeded, until a pass makes no
            // progress.
            string query="SELECT * FROM sysobjects where sysobjects.xtype = 'U'";
            DbDataReader reader=GetReader(connection, query);
            List<string> failedQueries=new List<string>();
            while (reader.Read())
            {
                failedQueries.Add(SQLServerTools.GetString("name", reader));
            }
            reader.Close();
            int attempts=0;
            while ((failedQueries.Count!=0)&&(attempts!=failedQueries.Count))
            {
                List<string> newFailedQueries=new List<string>(); attempts=failedQueries.Count;
                foreach (string tableName in failedQueries)
                {
                    try { ExecuteNonQuery(connection, "DROP TABLE "+SQLServerTools.BoxBracket(tableName)); }
                    catch (Exception) { newFailedQueries.Add(tableName); }
                }
                failedQueries=newFailedQueries;
            }
        }

        private void deleteViews(DbConnection connection)
        {
            // Same retry pattern for views (xtype 'V'), run after the tables have been dropped.
            string query="SELECT * FROM sysobjects where sysobjects.xtype = 'V'";
            DbDataReader reader=GetReader(connection, query);
            List<string> failedQueries=new List<string>();
            while (reader.Read())
            {
                failedQueries.Add(SQLServerTools.GetString("name", reader));
            }
            reader.Close();
            int attempts=0;
            while ((failedQueries.Count!=0)&&(attempts!=failedQueries.Count))
            {
                List<string> newFailedQueries=new List<string>(); attempts=failedQueries.Count;
                foreach (string viewName in failedQueries)
                {
                    try { ExecuteNonQuery(connection, "DROP VIEW "+SQLServerTools.BoxBracket(viewName)); }
                    catch (Exception) { newFailedQueries.Add(viewName); }
                }
                failedQueries=newFailedQueries;
            }
        }

        private void deleteFunctions(DbConnection connection)
        {
            // Only objects of xtype 'FN', which are scalar functions, are collected here. Drops
            // are retried until a pass makes no progress.
            string query="SELECT * FROM sysobjects where sysobjects.xtype = 'FN'";
            DbDataReader reader=GetReader(connection, query);
            List<string> failedQueries=new List<string>();
            while (reader.Read())
            {
                failedQueries.Add(SQLServerTools.GetString("name", reader));
            }
            reader.Close();
            int attempts=0;
            while ((failedQueries.Count!=0)&&(attempts!=failedQueries.Count))
            {
                List<string> newFailedQueries=new List<string>(); attempts=failedQueries.Count;
                foreach (string functionName in failedQueries)
                {
                    try { ExecuteNonQuery(connection, "DROP FUNCTION "+SQLServerTools.BoxBracket(functionName)); }
                    catch (Exception) { newFailedQueries.Add(functionName); }
                }
                failedQueries=newFailedQueries;
            }
        }

        private bool tableExists(DbConnection connection, string tableName)
        {
            // Doubles single quotes so the name stays inside the SQL literal. For example, O'Brien
            // becomes 'O''Brien'.
            string escapedTableName=(tableName==null) ? null : tableName.Replace("'", "''");
            DbDataReader reader=GetReader(connection,
                "SELECT * FROM sysobjects where sysobjects.xtype = 'U' and sysobjects.name = '"+escapedTableName+"'");
            // Existence is decided by whether the lookup returns any row; the row contents are
            // never read.
            bool res=reader.HasRows;
            reader.Close();
            return res;
        }

        /// <summary>
        /// True when there is no user table named Root. It uses a short-lived read-uncommitted
        /// connection that the using block disposes.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                using (var connection=CreateReadUncommittedConnection())
                {
                    return !tableExists(connection, "Root");
                }
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Closes the connections held for transactions, then suppresses finalization.
            Dispose(true);
            // Take yourself off the Finalization queue to prevent finalization
            //   code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        protected virtual void Dispose(bool disposing)
        {
            // Closes any still-open transaction connection, then sets the dictionary to null so a
            // repeated Dispose skips this block.
            if (disposing)
            {
                if (dbConnections!=null)
                {
                    foreach (var connection in dbConnections.Values)
                    {
                        if (connection.State==ConnectionState.Open)
                        {
                            connection.Close();
                        }
                    }
                    dbConnections=null;
                }
            }
        }

        #endregion

    }
}
