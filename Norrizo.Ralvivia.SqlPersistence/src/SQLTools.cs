/*
 * Reads typed values from a DbDataReader by column name and checks a SQL Server database for
 * tables and views, using the GenericDataAccess the instance is built with. Each nullable getter
 * resolves the column ordinal and tests IsDBNull before reading, so a NULL column yields null. The
 * existence checks query sysobjects and close their reader before returning, and IsEmpty is built
 * on TableExists.
 */
#region

using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

#endregion

namespace Norrizo.Ralvivia.SqlPersistence
{
    public class SQLTools
    {
        #region Private fields

        private GenericDataAccess genericDataAccess;

        #endregion

        #region Public properties

        public GenericDataAccess GenericDataAccess
        {
            get { return genericDataAccess; }
        }

        #endregion

        #region Construction

        public SQLTools(GenericDataAccess genericDataAccess)
        {
            this.genericDataAccess = genericDataAccess;
        }

        #endregion

        #region Getters

        /// <summary>
        /// Returns null when the column holds DBNull. GetOrdinal throws if the name is not in the
        /// result set.
        /// </summary>
        public string GetString(string columnName, DbDataReader reader)
        {
            string value = null;
            if(!reader.IsDBNull(reader.GetOrdinal(columnName)))
                value = reader.GetString(reader.GetOrdinal(columnName));
            return value;
        }

        public object GetValue(string columnName, DbDataReader dbDataReader)
        {
            object value = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                value = dbDataReader.GetValue(dbDataReader.GetOrdinal(columnName));
            return value;
        }

        /// <summary>
        /// The nullable struct getters follow the same pattern. The reader's typed getter still
        /// requires the column's type to match.
        /// </summary>
        public Guid? GetGuid(string columnName, DbDataReader dbDataReader)
        {
            Guid? value = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                value = dbDataReader.GetGuid(dbDataReader.GetOrdinal(columnName));
            return value;
        }

        public bool? GetBoolean(string columnName, DbDataReader dbDataReader)
        {
            bool? value = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                value = dbDataReader.GetBoolean(dbDataReader.GetOrdinal(columnName));
            return value;
        }

        public int? GetInt32(string columnName, DbDataReader dbDataReader)
        {
            int? value = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                value = dbDataReader.GetInt32(dbDataReader.GetOrdinal(columnName));
            return value;
        }

        public double? GetDouble(string columnName, DbDataReader dbDataReader)
        {
            double? value = null;
            if (!dbDataReader.IsDBNull(dbDataReader.GetOrdinal(columnName)))
                value = dbDataReader.GetDouble(dbDataReader.GetOrdinal(columnName));
            return value;
        }

        /// <summary>
        /// Unlike the other getters, this one has no IsDBNull test and returns a non-nullable
        /// DateTime, so the column must hold a value.
        /// </summary>
        public DateTime GetDateTime(string columnName, DbDataReader dbDataReader)
        {
            return dbDataReader.GetDateTime(dbDataReader.GetOrdinal(columnName));
        }

        #endregion

        #region DB structure inspector helpers

        /// <summary>
        /// xtype 'U' limits the match to user tables. Quotes in the name are doubled so it stays
        /// one T-SQL literal (a'b becomes 'a''b'), and a null name is searched as the empty string.
        /// </summary>
        public bool TableExists(DbConnection connection, string tableName)
        {
            bool returnValue;
            DbDataReader dbDataReader = genericDataAccess.GetReader(
                connection,
                "SELECT * FROM sysobjects where sysobjects.xtype = 'U' and sysobjects.name = '" + (tableName ?? String.Empty).Replace("'", "''") + "'");
            returnValue = dbDataReader.HasRows;
            dbDataReader.Close();
            return returnValue;
        }

        /// <summary>
        /// The same query with xtype 'V', which matches views.
        /// </summary>
        public bool ViewExists(DbConnection connection, string viewName)
        {
            bool returnValue;
            DbDataReader dbDataReader = genericDataAccess.GetReader(
                connection,
                "SELECT * FROM sysobjects where sysobjects.xtype = 'V' and sysobjects.name = '" + (viewName ?? String.Empty).Replace("'", "''") + "'");
            returnValue = dbDataReader.HasRows;
            dbDataReader.Close();
            return returnValue;
        }

        /// <summary>
        /// True when there is no user table named Root. Emptiness is judged by that single table,
        /// on the connection GetConnection returns for a null transaction.
        /// </summary>
        public bool IsEmpty
        {
            get { return !TableExists(genericDataAccess.GetConnection(null), "Root"); }
        }

        #endregion
    }
}
