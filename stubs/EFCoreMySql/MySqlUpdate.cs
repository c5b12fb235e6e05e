// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// SaveChanges SQL: identity read-back via LAST_INSERT_ID(), affected rows via ROW_COUNT(), simple batching.
using System.Linq;
using System.Text;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Update;

namespace Pomelo.EntityFrameworkCore.MySql.Update
{
    public class MySqlUpdateSqlGenerator : UpdateSqlGenerator
    {
        public MySqlUpdateSqlGenerator(UpdateSqlGeneratorDependencies dependencies) : base(dependencies) { }

        protected override void AppendRowsAffectedWhereCondition(StringBuilder commandStringBuilder, int expectedRowsAffected)
            => commandStringBuilder.Append("ROW_COUNT() = ").Append(expectedRowsAffected);

        protected override void AppendIdentityWhereCondition(StringBuilder commandStringBuilder, ColumnModification columnModification)
        {
            SqlGenerationHelper.DelimitIdentifier(commandStringBuilder, columnModification.ColumnName);
            commandStringBuilder.Append(" = LAST_INSERT_ID()");
        }

        protected override ResultSetMapping AppendSelectAffectedCountCommand(StringBuilder commandStringBuilder, string name, string schema,
            int commandPosition)
        {
            commandStringBuilder.Append("SELECT ROW_COUNT()").Append(SqlGenerationHelper.StatementTerminator).AppendLine();
            return ResultSetMapping.LastInResultSet;
        }
    }

    /// <summary>Batches several commands into one round trip (MySqlConnector runs multi-statement commands).</summary>
    public class MySqlModificationCommandBatch : AffectedCountModificationCommandBatch
    {
        private const int MaxCommands = 100;
        private const int MaxParameters = 30000;
        private readonly int _maxCommands;

        public MySqlModificationCommandBatch(ModificationCommandBatchFactoryDependencies dependencies, int? maxBatchSize)
            : base(dependencies) => _maxCommands = maxBatchSize ?? MaxCommands;

        protected override bool CanAddCommand(ModificationCommand modificationCommand)
            => ModificationCommands.Count < _maxCommands
               && GetParameterCount() + modificationCommand.ColumnModifications.Count(c => c.UseCurrentValueParameter || c.UseOriginalValueParameter) <= MaxParameters;

        protected override bool IsCommandTextValid() => true;
    }

    public class MySqlModificationCommandBatchFactory : IModificationCommandBatchFactory
    {
        private readonly ModificationCommandBatchFactoryDependencies _dependencies;
        private readonly int? _maxBatchSize;

        public MySqlModificationCommandBatchFactory(ModificationCommandBatchFactoryDependencies dependencies, IDbContextOptions options)
        {
            _dependencies = dependencies;
            _maxBatchSize = options.Extensions.OfType<RelationalOptionsExtension>().FirstOrDefault()?.MaxBatchSize;
        }

        public virtual ModificationCommandBatch Create() => new MySqlModificationCommandBatch(_dependencies, _maxBatchSize);
    }
}
