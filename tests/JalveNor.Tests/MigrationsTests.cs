/*
 * Checks the EF migrations on a database of their own. The test takes the decrypted default
 * connection string, switches it to another database, drops that database, and applies every
 * migration through IMigrator. It then compares information_schema with the EF model: columns,
 * auto-increment keys and selected foreign keys. Finally it migrates to "0" and expects only the
 * history table to remain.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using MySqlConnector;

namespace JalveNor.Tests
{
    // The four EF migrations, on an empty database of their own, through EF's migrator and the MySQL stand-in.
    public class MigrationsTests
    {
        [Fact]
        public void The_four_migrations_create_the_model_tables_and_revert_to_zero()
        {
            // Overriding Database keeps the drop and migrations away from the database named in
            // the configuration.
            var cs = new MySqlConnectionStringBuilder(Utils.Decrypt(ConfigurationManager.ConnectionStrings["default"].ConnectionString)) { Database = "jalvenor_migrations" };
            using (var db = new Context(new DbContextOptionsBuilder<Context>().UseMySql(cs.ConnectionString).Options))
            {
                // Dropping first makes Migrate start from an empty schema on every run.
                db.Database.EnsureDeleted();
                var migrator = db.GetService<IMigrator>();
                migrator.Migrate();
                Assert.Equal(new[] { "20240929184730_InitialCreate", "20241021205204_despesas-plan", "20241204162641_representadas", "20250119033913_boletobb" },
                    db.Database.GetAppliedMigrations());

                // Every model table but those no migration creates, with the model's columns, plus the key-only tables of entities
                // the program lacks and the column Users.RepresentadaId that representadas adds (not in the model).
                var keyOnly = new[] { "Cobrancas", "Filters", "HistoricosCobrancas", "ItemsRoteiro", "Reports" };
                // Leaves out entity types whose tables no migration creates.
                var tables = db.Model.GetEntityTypes().Where(e => !new[] { "GrupoDespesa", "Metadata", "PrevisaoDespesa", "Subpagamento" }.Contains(e.GetTableName()));
                var columns = tables.SelectMany(e => e.GetProperties().Select(p => e.GetTableName() + "." + p.GetColumnName()))
                    .Concat(keyOnly.Select(t => t + ".Id")).Concat(new[] { "Users.RepresentadaId" }).Distinct().OrderBy(c => c, StringComparer.Ordinal);
                Assert.Equal(columns, Query(db, "SELECT CONCAT(table_name, '.', column_name) FROM information_schema.columns WHERE table_schema = DATABASE() AND table_name <> '__EFMigrationsHistory'"));
                // Expects one auto-increment column per table: the model tables plus the key-only
                // ones.
                Assert.Equal(tables.Count() + keyOnly.Length, Query(db, "SELECT table_name FROM information_schema.columns WHERE table_schema = DATABASE() AND extra = 'auto_increment'").Count);
                Assert.Equal(new[] { "FK_Anexos_Clientes_ClienteId", "FK_Anexos_Representadas_RepresentadaId", "FK_ContasReceber_Boleto_BoletoId", "FK_Users_Representadas_RepresentadaId" },
                    Query(db, "SELECT constraint_name FROM information_schema.referential_constraints WHERE constraint_schema = DATABASE() AND table_name IN ('Anexos', 'Users', 'ContasReceber') AND (constraint_name LIKE '%Representada%' OR constraint_name LIKE '%Boleto%' OR constraint_name LIKE '%Clientes_ClienteId')"));

                // The target "0" reverts every applied migration.
                migrator.Migrate("0");
                Assert.Empty(db.Database.GetAppliedMigrations());
                Assert.Equal(new[] { "__EFMigrationsHistory" }, Query(db, "SELECT table_name FROM information_schema.tables WHERE table_schema = DATABASE()"));
            }
        }

        /// <summary>
        /// Opens the connection explicitly and closes it in finally. It reads column 0 as strings
        /// and sorts them ordinally, matching the ordinal sort of the expected lists.
        /// </summary>
        private static List<string> Query(Context db, string sql)
        {
            var connection = db.Database.GetDbConnection();
            db.Database.OpenConnection();
            try
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    var result = new List<string>();
                    using (var reader = command.ExecuteReader())
                        while (reader.Read()) result.Add(reader.GetString(0));
                    return result.OrderBy(s => s, StringComparer.Ordinal).ToList();
                }
            }
            finally { db.Database.CloseConnection(); }
        }
    }
}
