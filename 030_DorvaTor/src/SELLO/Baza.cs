using System.Collections.Generic;
using System.Data;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO
{
    /// <summary>
    /// Access to the Sello database (SQL Server) through MsSQLService, with the connection settings
    /// of KonfiguracjaPolaczeniaDoSello; each call builds its connection string from them. As an
    /// IBaza it serves the connection settings window: the parameters set there are saved with
    /// ZapiszKonfiguracje.
    /// </summary>
    public class Baza : IBaza
    {
        private readonly KonfiguracjaPolaczeniaDoSello _konfiguracja;

        public Baza(KonfiguracjaPolaczeniaDoSello konfiguracja)
        {
            _konfiguracja = konfiguracja ?? new KonfiguracjaPolaczeniaDoSello();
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
            return _konfiguracja.Haslo;
        }

        public string GetBazaDanych()
        {
            return _konfiguracja.BazaDanych;
        }

        public int GetTimeout()
        {
            return _konfiguracja.Timeout;
        }

        public bool GetAutoryzacjaWindows()
        {
            return _konfiguracja.AutoryzacjaWindows;
        }

        public void ZapiszKonfiguracje()
        {
            _konfiguracja.Zapisz();
        }

        public void UstawParametry(string serwer, bool winAuth, string uzytkownik, string haslo, string bazaDanych, int timeout)
        {
            _konfiguracja.Serwer = serwer;
            _konfiguracja.AutoryzacjaWindows = winAuth;
            _konfiguracja.Uzytkownik = uzytkownik;
            _konfiguracja.Haslo = haslo;
            _konfiguracja.BazaDanych = bazaDanych;
            _konfiguracja.Timeout = timeout;
        }

        /// <summary>
        /// The databases on the configured server (connecting without opening a database).
        /// </summary>
        public List<string> SzukajBaz()
        {
            return MsSQLService.SzukajBazDanych(MsSQLService.GetConnectionString(string.Empty, _konfiguracja.Serwer,
                _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout));
        }

        public List<string> SzukajSerwera()
        {
            return MsSQLService.SzukajSerwerow();
        }

        /// <summary>
        /// True when a query on the packages table of Sello runs.
        /// </summary>
        public bool TestujDostep()
        {
            DataTable dt = UruchomQuery("SELECT TOP 1 pc_Id FROM pc__Package");
            return dt != null;
        }

        public DataTable UruchomQuery(string query)
        {
            return MsSQLService.UruchomQuery(query, GetConnectionString());
        }

        public int UruchomNonQuery(string query)
        {
            return MsSQLService.UruchomNonQuery(query, GetConnectionString());
        }

        private string GetConnectionString()
        {
            return MsSQLService.GetConnectionString(_konfiguracja.BazaDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows,
                _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout);
        }
    }
}
