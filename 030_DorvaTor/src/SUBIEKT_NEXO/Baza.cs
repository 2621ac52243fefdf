/*
 * Holds the connection settings for a Subiekt nexo SQL Server database and runs everything through
 * MsSQLService. Each query call builds a fresh connection string from the current settings, so
 * values changed by UstawParametry apply to the next call. Saving is a separate step through
 * ZapiszKonfiguracje. TestujDostep builds on UruchomQuery and treats the presence of the Dokumenty
 * table as proof that the database is reachable.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.SUBIEKT_NEXO
{
    public class Baza : IBaza
    {
        /// <summary>
        /// Shared by every method. The constructor never leaves it null.
        /// </summary>
        private KonfiguracjaPolaczeniaDoSubiektNexo _konfiguracja;

        public Baza(KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja) 
        {
            // A null argument is replaced by a default configuration, so the getters and query
            // methods can read _konfiguracja without null checks.
            _konfiguracja = konfiguracja == null ? new KonfiguracjaPolaczeniaDoSubiektNexo() : konfiguracja;
        }
        public List<string> SzukajBaz()
        {
            // This passes an empty database name instead of _konfiguracja.BazaDanych, because the
            // call lists the server's databases rather than using one chosen database.
            var test = MsSQLService.GetConnectionString("", _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout); 
            return MsSQLService.SzukajBazDanych(test);
        }

        public DataTable UruchomQuery(string query)
        {
            // The connection string is rebuilt on each call, so there is no cached connection to
            // refresh after settings change. UruchomNonQuery below follows the same pattern.
            var connStr = MsSQLService.GetConnectionString(_konfiguracja.BazaDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout);
            return MsSQLService.UruchomQuery(query, connStr);
        }

        public int UruchomNonQuery(string query)
        {
            var connStr = MsSQLService.GetConnectionString(_konfiguracja.BazaDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout);
            return MsSQLService.UruchomNonQuery(query, connStr);
        }

        public void ZapiszKonfiguracje()
        {
            // Saving is delegated to the configuration object. Nothing in this class calls it on
            // its own.
            _konfiguracja.Zapisz();
        }

        public List<string> SzukajSerwera()
        {
            return MsSQLService.SzukajSerwerow();
        }

        /// <summary>
        /// Test dostępy bazy danych
        /// </summary>
        /// <returns>Jeżeli udało się przeprowadzić test występowania tabeli Dokumenty w bazie danych. Jeżeli nie udało się przetestować istnienia bazy, funkcja zwraca false</returns>
        public bool TestujDostep()
        {
            bool CzyPolaczono = false;
            String Query = "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Dokumenty'";
            // A null DataTable and an empty one both lead to false. Only at least one returned row
            // yields true.
            var wynik = UruchomQuery(Query);
            if (wynik != null && wynik.Rows.Count > 0)
            {
                CzyPolaczono = true;
            }
            else
            {
                CzyPolaczono = false;
            }
            return CzyPolaczono;
        }

        /// <summary>
        /// Only overwrites the six values held by _konfiguracja. They are not saved until
        /// ZapiszKonfiguracje is called.
        /// </summary>
        public void UstawParametry(string serwer, bool winAuth, string uzytkownik, string haslo, string bazaDanych, int timeout)
        {
            if (_konfiguracja == null)
            {
                _konfiguracja = new KonfiguracjaPolaczeniaDoSubiektNexo();
            }

            _konfiguracja.Serwer = serwer;
            _konfiguracja.AutoryzacjaWindows = winAuth;
            _konfiguracja.Uzytkownik = uzytkownik;
            _konfiguracja.Haslo = haslo;
            _konfiguracja.BazaDanych = bazaDanych;
            _konfiguracja.Timeout = timeout;           
        }

        /// <summary>
        /// The getters return the current values, including ones set by UstawParametry but not yet
        /// saved.
        /// </summary>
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
    }
}
