// Stand-in for the Entity Framework Core provider for Firebird: the provider's services.
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Conventions.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.EntityFrameworkCore.Update;
using Microsoft.Extensions.DependencyInjection;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// Registers the Firebird services that FbOptionsExtension.ApplyServices asks for, then fills
    /// the remaining slots with EF Core's relational and core defaults.
    /// </summary>
    public static class FbServiceCollectionExtensions
    {
        /// <summary>
        /// The services of EF Core 3.1's relational layer that a provider gives, for Firebird; the rest are the
        /// relational defaults.
        /// </summary>
        public static IServiceCollection AddEntityFrameworkFirebird(this IServiceCollection serviceCollection)
        {
            // The migrations slot takes EF Core's general MigrationsSqlGenerator, where the
            // provider's own registers a Firebird-specific one.
            var builder = new EntityFrameworkRelationalServicesBuilder(serviceCollection)
                .TryAdd<LoggingDefinitions, FbLoggingDefinitions>()
                .TryAdd<IDatabaseProvider, DatabaseProvider<FbOptionsExtension>>()
                .TryAdd<IRelationalTypeMappingSource, FbTypeMappingSource>()
                .TryAdd<ISqlGenerationHelper, FbSqlGenerationHelper>()
                .TryAdd<IProviderConventionSetBuilder, FbConventionSetBuilder>()
                .TryAdd<IUpdateSqlGenerator, FbUpdateSqlGenerator>()
                .TryAdd<IModificationCommandBatchFactory, FbModificationCommandBatchFactory>()
                .TryAdd<IRelationalConnection, FbRelationalConnection>()
                .TryAdd<IMigrationsSqlGenerator, MigrationsSqlGenerator>()
                .TryAdd<IRelationalDatabaseCreator, FbDatabaseCreator>()
                .TryAdd<IMethodCallTranslatorProvider, FbMethodCallTranslatorProvider>()
                .TryAdd<IQuerySqlGeneratorFactory, FbQuerySqlGeneratorFactory>();

            builder.TryAddCoreServices();
            return serviceCollection;
        }
    }

    public class FbLoggingDefinitions : RelationalLoggingDefinitions
    {
    }

    public class FbConventionSetBuilder : RelationalConventionSetBuilder
    {
        public FbConventionSetBuilder(ProviderConventionSetBuilderDependencies dependencies, RelationalConventionSetBuilderDependencies relationalDependencies)
            : base(dependencies, relationalDependencies)
        {
        }
    }
}
