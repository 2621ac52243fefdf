// Stand-in for the Oracle client (Oracle.ManagedDataAccess), which has no Oracle server here: a connection never opens.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Transaction of an open Oracle connection; as no connection opens here, none is ever begun.
    /// </summary>
    public sealed class OracleTransaction : DbTransaction
    {
        private OracleTransaction()
        {
        }

        public override IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;

        protected override DbConnection DbConnection => null;

        public override void Commit()
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }

        public override void Rollback()
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }
    }
}
