// Stand-in for Pomelo.EntityFrameworkCore.MySql (EF Core 3.1 MySQL provider), written for this project.
// Options extension, UseMySql(...) and the provider's service registration.
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Update;
using Microsoft.Extensions.DependencyInjection;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;
using Pomelo.EntityFrameworkCore.MySql.Internal;
using Pomelo.EntityFrameworkCore.MySql.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Query;
using Pomelo.EntityFrameworkCore.MySql.Storage.Internal;
using Pomelo.EntityFrameworkCore.MySql.Update;

namespace Microsoft.EntityFrameworkCore
{
    public static class MySqlDbContextOptionsExtensions
    {
        public static DbContextOptionsBuilder UseMySql(this DbContextOptionsBuilder optionsBuilder, string connectionString,
            Action<MySqlDbContextOptionsBuilder> mySqlOptionsAction = null)
        {
            if (optionsBuilder == null) throw new ArgumentNullException(nameof(optionsBuilder));
            if (string.IsNullOrEmpty(connectionString)) throw new ArgumentException("A connection string is required.", nameof(connectionString));
            var extension = (MySqlOptionsExtension)(optionsBuilder.Options.FindExtension<MySqlOptionsExtension>() ?? new MySqlOptionsExtension())
                .WithConnectionString(connectionString);
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(extension);
            mySqlOptionsAction?.Invoke(new MySqlDbContextOptionsBuilder(optionsBuilder));
            return optionsBuilder;
        }

        public static DbContextOptionsBuilder<TContext> UseMySql<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder,
            string connectionString, Action<MySqlDbContextOptionsBuilder> mySqlOptionsAction = null) where TContext : DbContext
            => (DbContextOptionsBuilder<TContext>)UseMySql((DbContextOptionsBuilder)optionsBuilder, connectionString, mySqlOptionsAction);
    }
}

namespace Pomelo.EntityFrameworkCore.MySql.Infrastructure
{
    /// <summary>MySQL-specific options (only the common relational ones: MigrationsAssembly, CommandTimeout, MaxBatchSize, ...).</summary>
    public class MySqlDbContextOptionsBuilder : RelationalDbContextOptionsBuilder<MySqlDbContextOptionsBuilder, MySqlOptionsExtension>
    {
        public MySqlDbContextOptionsBuilder(DbContextOptionsBuilder optionsBuilder) : base(optionsBuilder) { }
    }

    public class MySqlOptionsExtension : RelationalOptionsExtension
    {
        private DbContextOptionsExtensionInfo _info;
        public MySqlOptionsExtension() { }
        protected MySqlOptionsExtension(MySqlOptionsExtension copyFrom) : base(copyFrom) { }
        protected override RelationalOptionsExtension Clone() => new MySqlOptionsExtension(this);
        public override DbContextOptionsExtensionInfo Info => _info ?? (_info = new ExtensionInfo(this));
        public override void ApplyServices(IServiceCollection services) => services.AddEntityFrameworkMySql();

        private sealed class ExtensionInfo : RelationalExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension) : base(extension) { }
            public override bool IsDatabaseProvider => true;
            public override string LogFragment => "using MySql stand-in " + base.LogFragment;
            /// <summary>
            /// Returns a fixed value, so every configuration shares one internal service provider,
            /// whereas Pomelo's hash changes with its MySQL-specific options.
            /// </summary>
            public override long GetServiceProviderHashCode() => 0x4D7953;
            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo) => debugInfo["MySql"] = "1";
        }
    }

    public static class MySqlServiceCollectionExtensions
    {
        public static IServiceCollection AddEntityFrameworkMySql(this IServiceCollection services)
        {
            // Registers only this subset of provider services, and the remaining ones come from
            // the relational defaults that TryAddCoreServices adds. Pomelo also registers its own
            // versions of further services, such as a value generator selector and an execution
            // strategy factory.
            new EntityFrameworkRelationalServicesBuilder(services)
                .TryAdd<LoggingDefinitions, MySqlLoggingDefinitions>()
                .TryAdd<IDatabaseProvider, DatabaseProvider<MySqlOptionsExtension>>()
                .TryAdd<IRelationalTypeMappingSource, MySqlTypeMappingSource>()
                .TryAdd<ISqlGenerationHelper, MySqlSqlGenerationHelper>()
                .TryAdd<IMigrationsAnnotationProvider, MySqlMigrationsAnnotationProvider>()
                .TryAdd<IProviderConventionSetBuilder, MySqlConventionSetBuilder>()
                .TryAdd<IUpdateSqlGenerator, MySqlUpdateSqlGenerator>()
                .TryAdd<IModificationCommandBatchFactory, MySqlModificationCommandBatchFactory>()
                .TryAdd<IRelationalConnection, MySqlRelationalConnection>()
                .TryAdd<IMigrationsSqlGenerator, MySqlMigrationsSqlGenerator>()
                .TryAdd<IRelationalDatabaseCreator, MySqlDatabaseCreator>()
                .TryAdd<IHistoryRepository, MySqlHistoryRepository>()
                .TryAdd<IQuerySqlGeneratorFactory, MySqlQuerySqlGeneratorFactory>()
                .TryAdd<IMethodCallTranslatorProvider, MySqlMethodCallTranslatorProvider>()
                .TryAdd<IMemberTranslatorProvider, MySqlMemberTranslatorProvider>()
                .TryAddCoreServices();
            return services;
        }
    }
}

namespace Pomelo.EntityFrameworkCore.MySql.Internal
{
    public class MySqlLoggingDefinitions : RelationalLoggingDefinitions { }

    public class MySqlConventionSetBuilder : RelationalConventionSetBuilder
    {
        /// <summary>
        /// Adds no MySQL conventions of its own, unlike Pomelo, whose builder adds conventions such
        /// as the one for value-generation strategy.
        /// </summary>
        public MySqlConventionSetBuilder(ProviderConventionSetBuilderDependencies dependencies,
            RelationalConventionSetBuilderDependencies relationalDependencies) : base(dependencies, relationalDependencies) { }
    }
}
