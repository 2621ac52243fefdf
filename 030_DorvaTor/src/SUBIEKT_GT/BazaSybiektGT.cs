/*
 * Reads and writes a SQL Server database using server, database, authentication, user, password
 * and timeout taken from a KonfiguracjaBazySubiektGT. The connection string is built once in the
 * constructor into _connStr and rebuilt by UstawParametry, so the query methods pick up changed
 * settings only through that call. The plain query methods hand the SQL text to MsSQLService, and
 * most of them time the call with a Benchmark and send the result to the logger. The overloads
 * that take SqlParameter values open their own SqlConnection on the same connection string.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DorvaTor.SUBIEKT_GT
{
    public class BazaSybiektGT : IBaza
    {
        /// <summary>
        /// Cached connection string that most queries use; the constructor and UstawParametry are
        /// the only places that set it.
        /// </summary>
        string _connStr = "";
        KonfiguracjaBazySubiektGT _konfiguracja;

        public BazaSybiektGT(KonfiguracjaBazySubiektGT konfiguracja)
        {
            // A null configuration is replaced by a default one, so the getters below can read
            // _konfiguracja without a null check.
            _konfiguracja = konfiguracja ?? new KonfiguracjaBazySubiektGT();
            _connStr = MsSQLService.GetConnectionString(_konfiguracja.NazwaBazyDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo2, _konfiguracja.Timeout);
        }

        public List<string> SzukajBaz() // lista baz na serwerze
        {
            // Builds a separate connection string with no database name, from the same server and
            // credentials, so databases can be listed before one is chosen.
            return MsSQLService.SzukajBazDanych(MsSQLService.GetConnectionString("", _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo2, _konfiguracja.Timeout));
        }

        public DataTable UruchomQuery(string query)
        {
            var B = new Benchmark();
            var dt = MsSQLService.UruchomQuery(query, _connStr);
            Loger.Instance.ZalogujWydajnoscMetody(B.Stop());
            return dt;
        }

        public string UruchomQueryProste(string query)
        {
            var B = new Benchmark();
            var dt = MsSQLService.UruchomQuery(query, _connStr);
            // Only a result of exactly one row counts: its first column is returned as text, as
            // with a single COUNT(*) query. Zero rows, several rows or a null table all give null.
            if (dt != null && dt.Rows.Count == 1)
                return dt.Rows[0][0].ToString();
            Loger.Instance.ZalogujWydajnoscMetody(B.Stop());
            return null;
        }

        public int UruchomNonQuery(string query)
        {
            var B = new Benchmark();
            // Rebuilds the connection string from the configuration object on every call instead
            // of using _connStr, so it sees values changed on that object even without
            // UstawParametry.
            var res = MsSQLService.UruchomNonQuery(query, MsSQLService.GetConnectionString(_konfiguracja.NazwaBazyDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo2, _konfiguracja.Timeout));
            Loger.Instance.ZalogujWydajnoscMetody(B.Stop());
            return res;
        }

        public void ZapiszKonfiguracje()
        {
            _konfiguracja.Zapisz();
        }

        public List<string> SzukajSerwera()
        {
            return MsSQLService.SzukajSerwerow();
        }

        public bool TestujDostep()
        {
            bool czyOk = false;
            // Counts as a pass only when dbo.sl_Waluta returns at least one row; a reachable
            // database with an empty table still gives false.
            string query = "SELECT* FROM dbo.sl_Waluta";
            DataTable dt = UruchomQuery(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                czyOk = true;
            }
            else
            {
                czyOk = false;
            }
            return czyOk;
        }

        public void UstawParametry(string serwer,  bool winAuth, string uzytkownik, string haslo, string bazaDanych, int timeout)
        {
            if (_konfiguracja == null)
                _konfiguracja = new KonfiguracjaBazySubiektGT();
            _konfiguracja.Serwer = serwer;
            _konfiguracja.AutoryzacjaWindows = winAuth;
            _konfiguracja.Uzytkownik = uzytkownik;
            _konfiguracja.Haslo2 = haslo;
            _konfiguracja.NazwaBazyDanych = bazaDanych;
            _konfiguracja.Timeout = timeout;
            // Rebuilding _connStr here is what makes later queries use the new settings; without
            // it they would keep connecting with the old ones.
            _connStr = MsSQLService.GetConnectionString(_konfiguracja.NazwaBazyDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo2, _konfiguracja.Timeout);
        }

        public string GetSerwer()
        {
            return _konfiguracja.Serwer;
        }

        public string GetUzytkownik()
        {
            return _konfiguracja.Uzytkownik;
        }

        public string GetHaslo()
        {
            return _konfiguracja.Haslo2;
        }

        public string GetBazaDanych()
        {
            return _konfiguracja.NazwaBazyDanych;
        }

        public int GetTimeout()
        {
            return _konfiguracja.Timeout;
        }

        public List<string> UruchomQueryLista(string query)
        {
            var B = new Benchmark();
            return MsSQLService.UrchomQueryLista(query, _connStr);
        }

        public bool GetAutoryzacjaWindows()
        {
            return _konfiguracja.AutoryzacjaWindows;
        }

        /// <summary>
        /// Runs a query whose values are passed as parameters (for example @id), on the same
        /// connection string as the other queries.
        /// </summary>
        public DataTable UruchomQuery(string query, params SqlParameter[] parametry)
        {
            var B = new Benchmark();
            var dt = new DataTable();
            // The using blocks close the connection and command even if Open or Fill throws; the
            // exception still propagates and the timing is then not logged.
            using (var polaczenie = new SqlConnection(_connStr))
            using (var polecenie = new SqlCommand(query, polaczenie))
            {
                polecenie.Parameters.AddRange(parametry);
                // Opening the connection before Fill means the adapter leaves it open, and the
                // using block closes it.
                polaczenie.Open();
                using (var adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dt);
                }
            }
            Loger.Instance.ZalogujWydajnoscMetody(B.Stop());
            return dt;
        }

        /// <summary>
        /// Runs a command whose values are passed as parameters and returns the number of rows it changed.
        /// </summary>
        public int UruchomNonQuery(string query, params SqlParameter[] parametry)
        {
            var B = new Benchmark();
            int wynik;
            using (var polaczenie = new SqlConnection(_connStr))
            using (var polecenie = new SqlCommand(query, polaczenie))
            {
                polecenie.Parameters.AddRange(parametry);
                polaczenie.Open();
                // ExecuteNonQuery returns the number of rows changed by INSERT, UPDATE or DELETE,
                // and -1 for other statements.
                wynik = polecenie.ExecuteNonQuery();
            }
            Loger.Instance.ZalogujWydajnoscMetody(B.Stop());
            return wynik;
        }
    }
}
