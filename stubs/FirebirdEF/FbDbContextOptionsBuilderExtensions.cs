// Stand-in for the Entity Framework Core provider for Firebird: UseFirebird hands the context to the SQLite provider.
using System.Data.Common;
using Microsoft.EntityFrameworkCore;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// UseFirebird, as the Firebird provider names it. The context is handed to the SQLite provider of Entity
    /// Framework Core: the Firebird database file (Database, or Initial Catalog) of the connection string becomes
    /// the SQLite database file; the other keys (server, port, user, password, charset, dialect) are not used.
    /// </summary>
    public static class FbDbContextOptionsBuilderExtensions
    {
        public static DbContextOptionsBuilder UseFirebird(this DbContextOptionsBuilder optionsBuilder, string connectionString)
        {
            return optionsBuilder.UseSqlite(PlikBazy(connectionString));
        }

        /// <summary>
        /// "User=SYSDBA;Password=masterkey;Database=C:\DorvaTor\BAZA.FDB;DataSource=localhost" gives
        /// "Data Source=C:\DorvaTor\BAZA.FDB". A server before the path ("localhost:C:\...",
        /// "serwer/3050:/var/baza.fdb") is dropped; a drive letter is kept.
        /// </summary>
        static string PlikBazy(string connectionString)
        {
            var firebird = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object plik;
            if (!firebird.TryGetValue("Database", out plik) && !firebird.TryGetValue("Initial Catalog", out plik))
            {
                plik = string.Empty;
            }

            var sciezka = plik.ToString();
            var dwukropek = sciezka.IndexOf(':');
            if (dwukropek > 1)
            {
                sciezka = sciezka.Substring(dwukropek + 1);
            }

            var sqlite = new DbConnectionStringBuilder();
            sqlite["Data Source"] = sciezka;
            return sqlite.ConnectionString;
        }
    }
}
