using System;
using System.Data.SqlClient;
using System.Threading;

namespace Norrizo.Tools.Common
{
    /// <summary>
    /// Which SQL Server errors make SqlTools run a command again: RetryOnDeadlock retries a
    /// deadlock victim (error 1205); TableLocker also retries a lock request time-out (1222).
    /// </summary>
    public enum SqlRetryMode
    {
        RetryOnDeadlock,
        TableLocker
    }

    /// <summary>
    /// SQL command helpers: retried execution, null-aware reads and parameters.
    /// </summary>
    public static class SqlTools
    {
        private const int maxAttempts = 3;

        private static bool mustRetry(SqlException exception, SqlRetryMode sqlRetryMode, int attempt)
        {
            if (attempt >= maxAttempts)
                return false;
            if (exception.Number == 1205)
                return true;
            return sqlRetryMode == SqlRetryMode.TableLocker && exception.Number == 1222;
        }

        public static int ExecuteNonQuery(SqlCommand sqlCommand, SqlRetryMode sqlRetryMode)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return sqlCommand.ExecuteNonQuery();
                }
                catch (SqlException exception) when (mustRetry(exception, sqlRetryMode, attempt))
                {
                    Log.Warning("SQL command retried (" + attempt + "/" + maxAttempts + ")", exception);
                    Thread.Sleep(100 * attempt);
                }
            }
        }

        public static SqlDataReader ExecuteReader(SqlCommand sqlCommand, SqlRetryMode sqlRetryMode)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return sqlCommand.ExecuteReader();
                }
                catch (SqlException exception) when (mustRetry(exception, sqlRetryMode, attempt))
                {
                    Log.Warning("SQL command retried (" + attempt + "/" + maxAttempts + ")", exception);
                    Thread.Sleep(100 * attempt);
                }
            }
        }

        /// <summary>
        /// Adds the parameter, with DBNull for a null value.
        /// </summary>
        public static void AddNullableParameter(SqlCommand sqlCommand, string parameterName, object value)
        {
            sqlCommand.Parameters.AddWithValue(parameterName, value ?? DBNull.Value);
        }

        public static string GetNullableString(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? null : reader.GetString(i); }
        public static int? GetNullableInt(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? (int?)null : Convert.ToInt32(reader.GetValue(i)); }
        public static double? GetNullableDouble(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? (double?)null : Convert.ToDouble(reader.GetValue(i)); }
        public static decimal? GetNullableDecimal(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? (decimal?)null : Convert.ToDecimal(reader.GetValue(i)); }
        public static bool? GetNullableBool(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? (bool?)null : reader.GetBoolean(i); }
        public static DateTime? GetNullableDateTime(SqlDataReader reader, int i) { return reader.IsDBNull(i) ? (DateTime?)null : reader.GetDateTime(i); }
    }
}
