// Stand-in for SQL Server (System.Data.SqlClient): no SQL Server can run here. This ADO.NET provider is
// registered under the invariant name SqlClientOnPostgreSql (DbProviderFactories section of the app.config;
// Mono keeps its own System.Data.SqlClient first) and hands every command on to PostgreSQL through Npgsql,
// after TSqlTranslator has rewritten the T-SQL the program sends. Only the members the program calls.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlClientOnPostgreSql
{
	/// <summary>
	/// The factory DbProviderFactories.GetFactory("SqlClientOnPostgreSql") hands out (found through Instance).
	/// </summary>
	public sealed class SqlClientOnPostgreSqlFactory : DbProviderFactory
	{
		public static readonly SqlClientOnPostgreSqlFactory Instance = new SqlClientOnPostgreSqlFactory();

		public override DbConnection CreateConnection() { return new PgConnection(); }
		public override DbCommand CreateCommand() { return new PgCommand(); }
		public override DbParameter CreateParameter() { return new NpgsqlParameter(); }
	}

	/// <summary>
	/// A connection to PostgreSQL; the connection string is Npgsql's (Host=127.0.0.1;Database=...;Username=...).
	/// </summary>
	public sealed class PgConnection : DbConnection
	{
		internal readonly NpgsqlConnection Inner = new NpgsqlConnection();

		public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
		public override string Database { get { return Inner.Database; } }
		public override string DataSource { get { return Inner.DataSource; } }
		public override string ServerVersion { get { return Inner.ServerVersion; } }
		public override ConnectionState State { get { return Inner.State; } }
		public override void Open() { Inner.Open(); }
		public override void Close() { Inner.Close(); }
		public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new PgTransaction(this, Inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand() { return new PgCommand { Connection = this }; }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	public sealed class PgTransaction : DbTransaction
	{
		private readonly PgConnection connection;
		internal readonly NpgsqlTransaction Inner;

		internal PgTransaction(PgConnection connection, NpgsqlTransaction inner) { this.connection = connection; Inner = inner; }

		protected override DbConnection DbConnection { get { return connection; } }
		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
		public override void Commit() { Inner.Commit(); }
		public override void Rollback() { Inner.Rollback(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) Inner.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A command whose text is translated from T-SQL when it runs; parameters and readers are Npgsql's own.
	/// </summary>
	public sealed class PgCommand : DbCommand
	{
		private readonly NpgsqlCommand inner = new NpgsqlCommand();
		private PgConnection connection;
		private PgTransaction transaction;

		public override string CommandText { get; set; }
		public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
		public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
		protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (PgConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (PgTransaction)value; inner.Transaction = transaction == null ? null : transaction.Inner; }
		}

		public override void Cancel() { inner.Cancel(); }
		public override void Prepare() { inner.Prepare(); }
		protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

		/// <summary>
		/// The rows are read at once and handed out from memory: the program keeps several readers open on one
		/// connection (SQL Server's multiple active result sets), which PostgreSQL connections do not allow.
		/// </summary>
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			translate();
			List<DataTable> tables = new List<DataTable>();
			using (NpgsqlDataReader reader = inner.ExecuteReader(behavior))
			{
				do
				{
					DataTable table = new DataTable();
					for (int i = 0; i < reader.FieldCount; i++)
						table.Columns.Add(table.Columns.Contains(reader.GetName(i)) ? reader.GetName(i) + "_" + i : reader.GetName(i), reader.GetFieldType(i));
					object[] values = new object[reader.FieldCount];
					while (reader.Read())
					{
						reader.GetValues(values);
						table.Rows.Add(values);
					}
					tables.Add(table);
				}
				while (reader.NextResult());
			}
			return new DataTableReader(tables.ToArray());
		}

		public override int ExecuteNonQuery()
		{
			translate();
			return inner.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			translate();
			return inner.ExecuteScalar();
		}

		private void translate()
		{
			inner.CommandText = CommandType == CommandType.Text ? TSqlTranslator.Translate(CommandText) : CommandText;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
