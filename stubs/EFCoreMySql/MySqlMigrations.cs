// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// Migrations: DDL generation, identity annotations and the __EFMigrationsHistory repository.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Pomelo.EntityFrameworkCore.MySql.Metadata;

namespace Pomelo.EntityFrameworkCore.MySql.Metadata
{
    public enum MySqlValueGenerationStrategy { None, IdentityColumn, ComputedColumn }
}

namespace Pomelo.EntityFrameworkCore.MySql.Migrations
{
    public static class MySqlAnnotationNames
    {
        public const string ValueGenerationStrategy = "MySql:ValueGenerationStrategy";
    }

    public class MySqlMigrationsAnnotationProvider : MigrationsAnnotationProvider
    {
        public MySqlMigrationsAnnotationProvider(MigrationsAnnotationProviderDependencies dependencies) : base(dependencies) { }

        public override IEnumerable<IAnnotation> For(IProperty property)
        {
            var type = Nullable.GetUnderlyingType(property.ClrType) ?? property.ClrType;
            var isInteger = type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)
                || type == typeof(sbyte) || type == typeof(uint) || type == typeof(ulong) || type == typeof(ushort);
            if (property.ValueGenerated == ValueGenerated.OnAdd && isInteger && property.IsPrimaryKey()
                && property.GetDefaultValueSql() == null && property.GetDefaultValue() == null && property.GetComputedColumnSql() == null)
                yield return new Annotation(MySqlAnnotationNames.ValueGenerationStrategy, MySqlValueGenerationStrategy.IdentityColumn);
        }
    }

    public class MySqlMigrationsSqlGenerator : MigrationsSqlGenerator
    {
        public MySqlMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies) : base(dependencies) { }

        private string Id(string name) => Dependencies.SqlGenerationHelper.DelimitIdentifier(name);
        private string Id(string name, string schema) => Dependencies.SqlGenerationHelper.DelimitIdentifier(name, schema);

        private void Terminate(MigrationCommandListBuilder builder)
        {
            builder.AppendLine(Dependencies.SqlGenerationHelper.StatementTerminator);
            EndStatement(builder);
        }

        private static bool IsIdentity(IAnnotatable operation)
        {
            var value = operation[MySqlAnnotationNames.ValueGenerationStrategy];
            return value != null && (value is MySqlValueGenerationStrategy s ? s == MySqlValueGenerationStrategy.IdentityColumn
                : value.ToString() == nameof(MySqlValueGenerationStrategy.IdentityColumn) || value.ToString() == "1");
        }

        protected override void ColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model,
            MigrationCommandListBuilder builder)
        {
            base.ColumnDefinition(schema, table, name, operation, model, builder);
            if (IsIdentity(operation)) builder.Append(" AUTO_INCREMENT");
        }

        protected override void ComputedColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model,
            MigrationCommandListBuilder builder)
        {
            builder.Append(Id(name)).Append(" ").Append(operation.ColumnType ?? GetColumnType(schema, table, name, operation, model))
                .Append(" AS (").Append(operation.ComputedColumnSql).Append(")");
        }

        protected override void IndexOptions(CreateIndexOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            // MySQL has no filtered indexes; the filter is ignored.
        }

        protected override void Generate(AlterColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema)).Append(" MODIFY COLUMN ");
            ColumnDefinition(operation.Schema, operation.Table, operation.Name, operation, model, builder);
            Terminate(builder);
        }

        /// <summary>
        /// Always emits RENAME COLUMN, which MySQL has only from 8.0; Pomelo chooses by server
        /// version and uses CHANGE with the full column definition on older servers.
        /// </summary>
        protected override void Generate(RenameColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema))
                .Append(" RENAME COLUMN ").Append(Id(operation.Name)).Append(" TO ").Append(Id(operation.NewName));
            Terminate(builder);
        }

        protected override void Generate(RenameTableOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("RENAME TABLE ").Append(Id(operation.Name, operation.Schema))
                .Append(" TO ").Append(Id(operation.NewName ?? operation.Name, operation.NewSchema ?? operation.Schema));
            Terminate(builder);
        }

        protected override void Generate(RenameIndexOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema))
                .Append(" RENAME INDEX ").Append(Id(operation.Name)).Append(" TO ").Append(Id(operation.NewName));
            Terminate(builder);
        }

        protected override void Generate(DropIndexOperation operation, IModel model, MigrationCommandListBuilder builder, bool terminate)
        {
            builder.Append("DROP INDEX ").Append(Id(operation.Name)).Append(" ON ").Append(Id(operation.Table, operation.Schema));
            if (terminate) Terminate(builder);
        }

        protected override void Generate(DropForeignKeyOperation operation, IModel model, MigrationCommandListBuilder builder, bool terminate)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema)).Append(" DROP FOREIGN KEY ").Append(Id(operation.Name));
            if (terminate) Terminate(builder);
        }

        protected override void Generate(DropPrimaryKeyOperation operation, IModel model, MigrationCommandListBuilder builder, bool terminate)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema)).Append(" DROP PRIMARY KEY");
            if (terminate) Terminate(builder);
        }

        protected override void Generate(DropUniqueConstraintOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema)).Append(" DROP KEY ").Append(Id(operation.Name));
            Terminate(builder);
        }

        protected override void Generate(DropCheckConstraintOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            builder.Append("ALTER TABLE ").Append(Id(operation.Table, operation.Schema)).Append(" DROP CONSTRAINT ").Append(Id(operation.Name));
            Terminate(builder);
        }

        // Schemas, database-level and table-level annotations (e.g. "MySql:CharSet") have no effect here.
        protected override void Generate(EnsureSchemaOperation operation, IModel model, MigrationCommandListBuilder builder) { }
        protected override void Generate(DropSchemaOperation operation, IModel model, MigrationCommandListBuilder builder) { }
        protected override void Generate(AlterDatabaseOperation operation, IModel model, MigrationCommandListBuilder builder) { }
        protected override void Generate(AlterTableOperation operation, IModel model, MigrationCommandListBuilder builder) { }

        protected override void Generate(CreateSequenceOperation operation, IModel model, MigrationCommandListBuilder builder)
            => throw new NotSupportedException("Sequences are not supported by this MySQL provider.");
    }

    public class MySqlHistoryRepository : HistoryRepository
    {
        public MySqlHistoryRepository(HistoryRepositoryDependencies dependencies) : base(dependencies) { }

        protected override string ExistsSql
            => "SELECT 1 FROM information_schema.tables WHERE table_schema = DATABASE() AND table_name = '"
               + TableName.Replace("'", "''") + "';";

        protected override bool InterpretExistsResult(object value) => value != null && value != DBNull.Value;

        public override string GetCreateIfNotExistsScript()
        {
            var script = GetCreateScript();
            var index = script.IndexOf("CREATE TABLE", StringComparison.Ordinal);
            return script.Substring(0, index) + "CREATE TABLE IF NOT EXISTS" + script.Substring(index + "CREATE TABLE".Length);
        }

        public override string GetBeginIfNotExistsScript(string migrationId)
            => throw new NotSupportedException("Idempotent migration scripts are not supported by this MySQL provider.");
        public override string GetBeginIfExistsScript(string migrationId)
            => throw new NotSupportedException("Idempotent migration scripts are not supported by this MySQL provider.");
        public override string GetEndIfScript()
            => throw new NotSupportedException("Idempotent migration scripts are not supported by this MySQL provider.");
    }
}
