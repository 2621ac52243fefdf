// Stand-in for the Entity Framework Core provider for Firebird: UseFirebird, as the provider names it.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// UseFirebird, as the Firebird provider names it: the context reaches the Firebird database of the connection
    /// string (User, Password, Database, DataSource, Port, Charset, ... as FirebirdClient reads them) through
    /// FirebirdClient, the same way Historia does.
    /// </summary>
    public static class FbDbContextOptionsBuilderExtensions
    {
        public static DbContextOptionsBuilder UseFirebird(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            var rozszerzenie = (FbOptionsExtension)(optionsBuilder.Options.FindExtension<FbOptionsExtension>() ?? new FbOptionsExtension())
                .WithConnectionString(connectionString);
            ((IDbContextOptionsBuilderInfrastructure)optionsBuilder).AddOrUpdateExtension(rozszerzenie);
            return optionsBuilder;
        }
    }
}
