// Stand-in for the Oracle client (Oracle.ManagedDataAccess), which has no Oracle server here: a connection never opens.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Connection to an Oracle database. Open always throws, since this stand-in reaches no server.
    /// </summary>
    public sealed class OracleConnection : DbConnection
    {
        internal const string BrakSerwera = "Klient Oracle jest tu zastępnikiem bez serwera Oracle: połączenia nie można otworzyć.";

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        public override string Database => string.Empty;

        public override string DataSource => string.Empty;

        public override string ServerVersion => string.Empty;

        public override ConnectionState State => ConnectionState.Closed;

        public override void Open()
        {
            throw new InvalidOperationException(BrakSerwera);
        }

        public override void Close()
        {
            // Never open, so there is nothing to close.
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new InvalidOperationException(BrakSerwera);
        }

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OracleTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException(BrakSerwera);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OracleCommand { Connection = this };
        }
    }
}
