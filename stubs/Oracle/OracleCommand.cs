// Stand-in for the Oracle client (Oracle.ManagedDataAccess), which has no Oracle server here: a connection never opens.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// SQL command on an Oracle connection. Executing needs an open connection, which this stand-in never has.
    /// </summary>
    public sealed class OracleCommand : DbCommand
    {
        public new OracleConnection Connection { get; set; }

        public new OracleTransaction Transaction { get; set; }

        /// <summary>
        /// Whether Oracle returns each row's ROWID as an extra column.
        /// </summary>
        public bool AddRowid { get; set; }

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (OracleConnection)value;
        }

        protected override DbTransaction DbTransaction
        {
            get => Transaction;
            set => Transaction = (OracleTransaction)value;
        }

        protected override DbParameterCollection DbParameterCollection =>
            throw new NotSupportedException("Zastępnik klienta Oracle nie przyjmuje parametrów.");

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException("Zastępnik klienta Oracle nie przyjmuje parametrów.");
        }

        public override int ExecuteNonQuery()
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }

        public override object ExecuteScalar()
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }

        public override void Prepare()
        {
            throw new InvalidOperationException(OracleConnection.BrakSerwera);
        }

        public override void Cancel()
        {
            // Nothing ever runs, so there is nothing to cancel.
        }
    }
}
