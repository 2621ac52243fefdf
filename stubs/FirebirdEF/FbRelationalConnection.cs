// Stand-in for the Entity Framework Core provider for Firebird: the connection and the database creator.
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.EntityFrameworkCore.Storage;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// A FirebirdClient connection on the context's connection string.
    /// </summary>
    public class FbRelationalConnection : RelationalConnection
    {
        public FbRelationalConnection(RelationalConnectionDependencies dependencies)
            : base(dependencies)
        {
        }

        protected override DbConnection CreateDbConnection() => new FbConnection(ConnectionString);
    }

    /// <summary>
    /// Makes and drops the Firebird database file of the connection string through the server; the tables come from
    /// the program's schema script, not from here.
    /// </summary>
    public class FbDatabaseCreator : RelationalDatabaseCreator
    {
        private readonly IRelationalConnection _connection;

        public FbDatabaseCreator(RelationalDatabaseCreatorDependencies dependencies, IRelationalConnection connection)
            : base(dependencies)
        {
            _connection = connection;
        }

        public override bool Exists()
        {
            try
            {
                using (var polaczenie = new FbConnection(_connection.ConnectionString))
                {
                    polaczenie.Open();
                    return true;
                }
            }
            catch (FbException)
            {
                return false;
            }
        }

        public override void Create()
        {
            FbConnection.CreateDatabase(_connection.ConnectionString);
        }

        public override void Delete()
        {
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(_connection.ConnectionString);
        }

        public override bool HasTables()
        {
            using (var polaczenie = new FbConnection(_connection.ConnectionString))
            {
                polaczenie.Open();
                using (var polecenie = new FbCommand("SELECT COUNT(*) FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0", polaczenie))
                {
                    return System.Convert.ToInt32(polecenie.ExecuteScalar()) > 0;
                }
            }
        }
    }
}
