/*
 * Wraps a Konfiguracja object holding MS SQL connection settings and runs queries against it
 * through the static MsSQLService. The getters and UstawParametry read and change the held
 * settings. Every query method builds a fresh connection string from those settings on each call,
 * so new parameters take effect on the next query. TestujDostep and PobierzWersje sit on top of
 * UruchomQuery: they check that the UZYTKOWNIK table returns rows and then read a version string.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.WFMAG.MODEL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.WFMAG
{
    public class Baza : IBaza
    {
        /// <summary>
        /// Never null after construction because the constructor substitutes a default
        /// Konfiguracja, so the getters dereference it without checks.
        /// </summary>
        private Konfiguracja _konfiguracja;

        public Baza(Konfiguracja konfiguracja)
        {
            // A null argument yields a new Konfiguracja from its parameterless constructor rather
            // than an exception; a non-null one is stored by reference, so the caller's object and
            // this instance share later changes.
            if (konfiguracja != null)
            {
                this._konfiguracja = konfiguracja;
            }
            else
            {
                this._konfiguracja = new Konfiguracja();
            }
        }

        public string GetSerwer()
        {
            return this._konfiguracja.Serwer;
        }

        public string GetUzytkownik()
        {
            return this._konfiguracja.Uzytkownik;
        }

        public string GetHaslo()
        {
            return this._konfiguracja.Haslo;
        }

        public string GetBazaDanych()
        {
            return this._konfiguracja.BazaDanych;
        }

        public int GetTimeout()
        {
            return this._konfiguracja.Timeout;
        }

        /// <summary>
        /// UstawParametry only assigns fields on the held object; this is the separate call that
        /// hands them to Konfiguracja.Zapisz.
        /// </summary>
        public void ZapiszKonfiguracje()
        {
            this._konfiguracja.Zapisz();
        }

        /// <summary>
        /// Overwrites all six settings at once with the values exactly as given, so a partial
        /// update needs the other current values read back through the getters first.
        /// </summary>
        public void UstawParametry(string serwer, bool winAuth, string uzytkownik, string haslo, string bazaDanych, int timeout)
        {
            if (this._konfiguracja == null)
            {
                this._konfiguracja = new Konfiguracja();
            }
            this._konfiguracja.Serwer = serwer;
            this._konfiguracja.AutoryzacjaWindows = winAuth;
            this._konfiguracja.Uzytkownik = uzytkownik;
            this._konfiguracja.Haslo = haslo;
            this._konfiguracja.BazaDanych = bazaDanych;
            this._konfiguracja.Timeout = timeout;
        }

        public List<string> SzukajBaz()
        {
            // Unlike the query methods below, this passes string.Empty as the database name
            // instead of BazaDanych, and sends the resulting connection string to SzukajBazDanych.
            return MsSQLService.SzukajBazDanych(MsSQLService.GetConnectionString(string.Empty, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows, _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout));
        }

        public List<string> SzukajSerwera()
        {
            // Static server search that does not use the held settings at all.
            return DorvaTor.Model.BAZY.MSSQL.MsSQLService.SzukajSerwerow();
        }

        public bool TestujDostep()
        {
            bool wynik = false;

            string query = "select * from UZYTKOWNIK";
            DataTable dt = this.UruchomQuery(query);

            // Access counts as working only when the result is a non-null table with at least one
            // row, so an empty UZYTKOWNIK table gives false just like a null result.
            if (dt != null && dt.Rows.Count > 0)
            {
                wynik = true;
            }
            else
            {
                wynik = false;
            }

            return wynik;
        }

        /// <summary>
        /// Testuje dostęp do bazy danych
        /// </summary>
        /// <param name="wersja">Wersja Wf-Mag</param>
        public bool TestujDostep(out System.Version wersja)
        {
            // Preset to 1.0.0 so the out value is defined when access fails; it is replaced by
            // PobierzWersje only after the row check succeeds, and that call may still give 0.0.0.
            wersja = new Version(1, 0, 0);
            bool wynik = false;

            string query = "select * from UZYTKOWNIK";
            DataTable dt = this.UruchomQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                wynik = true;
                wersja = this.PobierzWersje();
            }
            else
            {
                wynik = false;
            }

            return wynik;
        }

        internal Version PobierzWersje()
        {
            string query = "select v.PRGWER from WAPRODBSTATE v WHERE v.PRGKOD = 3";
            System.Data.DataTable dt = this.UruchomQuery(query);

            // Exactly one row is required; zero or several rows fall through to 0.0.0. The text is
            // parsed by System.Version, so "8.10.0" gives 8.10.0, while text Version cannot parse
            // throws instead of returning 0.0.0.
            if (dt != null && dt.Rows.Count == 1)
            {
                return (new System.Version(dt.Rows[0][0].ToString()));
            }

            return (new System.Version(0, 0, 0));
        }

        /// <summary>
        /// Wykonuje zapytanie select
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Tablica wyników</returns>
        public DataTable UruchomQuery(string query)
        {
            // The connection string is rebuilt from the current settings on every call, with
            // BazaDanych as the database.
            string connectionString = MsSQLService.GetConnectionString(this._konfiguracja.BazaDanych, this._konfiguracja.Serwer, this._konfiguracja.AutoryzacjaWindows, this._konfiguracja.Uzytkownik, this._konfiguracja.Haslo, this._konfiguracja.Timeout);

            return MsSQLService.UruchomQuery(query, connectionString);
        }

        /// <summary>
        /// Wykonuje pojedyncze query
        /// </summary>
        /// <param name="query">Query</param>
        /// <returns>Liczba wierszy dotknietych modyfikacjami</returns>
        public int UruchomNonQuery(string query)
        {
            string connectionString = MsSQLService.GetConnectionString(this._konfiguracja.BazaDanych, this._konfiguracja.Serwer, this._konfiguracja.AutoryzacjaWindows, this._konfiguracja.Uzytkownik, this._konfiguracja.Haslo, this._konfiguracja.Timeout);
            return MsSQLService.UruchomNonQuery(query, connectionString);
        }

        /// <summary>
        /// Wykonuje posortowaną listę operacji na bazie danych w ramach transakcji
        /// </summary>
        /// <param name="queries">Lista queries</param>
        /// <returns>Liczba wierszy dotkniętych modyfikacjami</returns>
        public int UruchomNonQuery(List<string> queries)
        {
            // Uses the same connection string as the single-query overload, but hands the whole
            // list to MsSQLService in one call.
            string connectionString = MsSQLService.GetConnectionString(this._konfiguracja.BazaDanych, this._konfiguracja.Serwer, this._konfiguracja.AutoryzacjaWindows, this._konfiguracja.Uzytkownik, this._konfiguracja.Haslo, this._konfiguracja.Timeout);

            return MsSQLService.UruchomNonQuery(queries, connectionString);
        }

        /// <summary>
        /// Wgrywa skrypt sql do bazy danych
        /// </summary>
        /// <param name="skrypt">Skrypt sql</param>
        /// <returns>Liczba wierszy dotkniętych modyfikacjami</returns>
        internal int UruchomSkrypt(string skrypt)
        {
            // Uses the same settings-derived connection string; the whole script text goes to
            // MsSQLService.UruchomSkrypt as a single argument.
            string connectionString = MsSQLService.GetConnectionString(this._konfiguracja.BazaDanych, this._konfiguracja.Serwer, this._konfiguracja.AutoryzacjaWindows, this._konfiguracja.Uzytkownik, this._konfiguracja.Haslo, this._konfiguracja.Timeout);
            return MsSQLService.UruchomSkrypt(skrypt, connectionString);
        }

        public bool GetAutoryzacjaWindows()
        {
            return this._konfiguracja.AutoryzacjaWindows;
        }

        public List<string> UruchomQueryList(string query)
        {
            // Uses the same connection string as UruchomQuery, but returns the rows as a list of
            // strings from UrchomQueryLista.
            string connectionString = MsSQLService.GetConnectionString(this._konfiguracja.BazaDanych, this._konfiguracja.Serwer, this._konfiguracja.AutoryzacjaWindows, this._konfiguracja.Uzytkownik, this._konfiguracja.Haslo, this._konfiguracja.Timeout);
            return DorvaTor.Model.BAZY.MSSQL.MsSQLService.UrchomQueryLista(query, connectionString);
        }
    }
}
