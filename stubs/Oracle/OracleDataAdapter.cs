// Stand-in for the Oracle client (Oracle.ManagedDataAccess), which has no Oracle server here: a connection never opens.
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Fills a DataTable from an Oracle select command; Fill opens the command's connection, which throws here.
    /// </summary>
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public new OracleCommand SelectCommand
        {
            get => (OracleCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
