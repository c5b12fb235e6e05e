// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// Identifier quoting, the MySqlConnector-based connection and the database creator.
using System;
using System.Data.Common;
using System.Text;
using Microsoft.EntityFrameworkCore.Storage;
using MySqlConnector;

namespace Pomelo.EntityFrameworkCore.MySql.Storage.Internal
{
    public class MySqlSqlGenerationHelper : RelationalSqlGenerationHelper
    {
        public MySqlSqlGenerationHelper(RelationalSqlGenerationHelperDependencies dependencies) : base(dependencies) { }
        public override string EscapeIdentifier(string identifier) => identifier.Replace("`", "``");
        public override void EscapeIdentifier(StringBuilder builder, string identifier) => builder.Append(EscapeIdentifier(identifier));
        public override string DelimitIdentifier(string identifier) => "`" + EscapeIdentifier(identifier) + "`";
        public override void DelimitIdentifier(StringBuilder builder, string identifier) => builder.Append(DelimitIdentifier(identifier));
    }

    public class MySqlRelationalConnection : RelationalConnection
    {
        public MySqlRelationalConnection(RelationalConnectionDependencies dependencies) : base(dependencies) { }
        protected override DbConnection CreateDbConnection() => new MySqlConnection(ConnectionString);
        public override bool IsMultipleActiveResultSetsEnabled => false;
        protected override bool SupportsAmbientTransactions => false;
    }

    public class MySqlDatabaseCreator : RelationalDatabaseCreator
    {
        public MySqlDatabaseCreator(RelationalDatabaseCreatorDependencies dependencies) : base(dependencies) { }

        private string DatabaseName => new MySqlConnectionStringBuilder(Dependencies.Connection.ConnectionString).Database;

        // Runs a statement on a connection to the server without selecting a database (the database may not exist yet).
        private object ExecuteOnServer(string sql, bool scalar)
        {
            var csb = new MySqlConnectionStringBuilder(Dependencies.Connection.ConnectionString) { Database = "", Pooling = false };
            using (var connection = new MySqlConnection(csb.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddWithValue("@db", DatabaseName);
                    if (scalar) return command.ExecuteScalar();
                    command.ExecuteNonQuery();
                    return null;
                }
            }
        }

        private string QuotedName => Dependencies.SqlGenerationHelper.DelimitIdentifier(DatabaseName);

        public override bool Exists()
            => ExecuteOnServer("SELECT 1 FROM information_schema.schemata WHERE schema_name = @db", true) != null;

        public override void Create()
        {
            ExecuteOnServer("CREATE DATABASE " + QuotedName + " CHARACTER SET utf8mb4", false);
            MySqlConnection.ClearPool((MySqlConnection)Dependencies.Connection.DbConnection);
        }

        public override void Delete()
        {
            MySqlConnection.ClearPool((MySqlConnection)Dependencies.Connection.DbConnection);
            ExecuteOnServer("DROP DATABASE " + QuotedName, false);
        }

        public override bool HasTables()
        {
            var connection = Dependencies.Connection;
            connection.Open();
            try
            {
                using (var command = connection.DbConnection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = DATABASE() AND table_type = 'BASE TABLE'";
                    command.Transaction = connection.CurrentTransaction?.GetDbTransaction();
                    return Convert.ToInt64(command.ExecuteScalar()) > 0;
                }
            }
            finally { connection.Close(); }
        }
    }
}
