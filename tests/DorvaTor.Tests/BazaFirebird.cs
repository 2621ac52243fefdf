using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using System;
using System.IO;
using System.Linq;

namespace DorvaTor.Tests
{
    /// <summary>
    /// A fresh database of the program on the Firebird server of this machine (127.0.0.1:3050, started by .ci/run), made
    /// from the schema script that ships in 022 (PP_DB.sql) and reached, as the program reaches it, with the one
    /// connection string that Historia's Baza builds from its settings. SYSDBA's password comes from ISC_PASSWORD, else
    /// from the SYSDBA.password file of Debian's firebird3.0-server.
    /// </summary>
    public sealed class BazaFirebird : IDisposable
    {
        public Konfiguracja Konfiguracja { get; }
        public string ConnectionString { get; }

        public BazaFirebird()
        {
            var plik = Path.Combine(Path.GetTempPath(), "dorvator-" + Guid.NewGuid().ToString("N") + ".fdb");
            Konfiguracja = new Konfiguracja
            {
                Charset = "UTF8", BazaDanych = plik, Zrodlo = "127.0.0.1", Port = "3050", Dialekt = "3",
                Uzytkownik = "SYSDBA", Haslo = HasloSysdba(), TypSerwera = "0", Pooling = false
            };
            ConnectionString = new DorvaTor.Model.HISTORIA.Baza(Konfiguracja).ConnectionString;

            FbConnection.CreateDatabase(ConnectionString, 16384, false, false);
            var skrypt = new FbScript(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PP_DB.sql")));
            skrypt.Parse();
            using (var polaczenie = new FbConnection(ConnectionString))
            {
                polaczenie.Open();
                var wykonanie = new FbBatchExecution(polaczenie);
                wykonanie.AppendSqlStatements(skrypt);
                wykonanie.Execute(true);
            }
        }

        public void Dispose()
        {
            FbConnection.ClearAllPools();
            FbConnection.DropDatabase(ConnectionString);
        }

        static string HasloSysdba()
        {
            var haslo = Environment.GetEnvironmentVariable("ISC_PASSWORD");
            if (!string.IsNullOrEmpty(haslo))
            {
                return haslo;
            }

            var linia = File.ReadAllLines("/etc/firebird/3.0/SYSDBA.password").First(x => x.StartsWith("ISC_PASSWORD="));
            return linia.Substring("ISC_PASSWORD=".Length).Trim('"');
        }
    }
}
