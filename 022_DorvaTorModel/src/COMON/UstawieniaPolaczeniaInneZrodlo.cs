/*
 * Describes a connection to an external database (server type, server, credentials and database
 * name) together with a stored SQL query, and runs queries against it. UruchomQuery picks the
 * MsSQLService, MySqlService or SQLiteService helper by Rodzaj, builds a connection string from
 * the properties that helper needs and returns the result as a DataTable. Odczytaj and Zapisz
 * persist the settings object and the query in two separate files in the main storage location,
 * because the query property is excluded from XML serialization. Every setter raises
 * PropertyChanged only on a real change.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.BAZY.MYSQL;
using DorvaTor.Model.BAZY.SQLITE;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class UstawieniaPolaczeniaInneZrodlo : INotifyPropertyChanged
    {
        /// <summary>
        /// The event's delegate is left out of binary serialization, so subscribers are not stored
        /// with the connection data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UstawieniaPolaczeniaInneZrodlo()
        {
            // New instances, including the fallback in Odczytaj, start as MS SQL.
            Rodzaj = RodzajSerwera.MsSql;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private RodzajSerwera _rodzaj;
        public RodzajSerwera Rodzaj
        {
            get
            {
                return _rodzaj;
            }
            set
            {
                if (_rodzaj != value)
                {
                    _rodzaj = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Rodzaj);
                }
            }
        }

        private string _serwer;
        public string Serwer
        {
            get
            {
                return _serwer;
            }
            set
            {
                if (!string.Equals(_serwer, value))
                {
                    _serwer = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Serwer);
                }
            }
        }

        /// <summary>
        /// Only the MS SQL connection strings receive this flag; the MySql and SQLite paths ignore
        /// it.
        /// </summary>
        private bool _autoryzacjaWindows;

        public bool AutoryzacjaWindows
        {
            get
            {
                return _autoryzacjaWindows;
            }
            set
            {
                if (_autoryzacjaWindows != value)
                {
                    _autoryzacjaWindows = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.AutoryzacjaWindows);
                }
            }
        }

        private string _uzytkownik;

        public string Uzytkownik
        {
            get
            {
                return _uzytkownik;
            }
            set
            {
                if (!string.Equals(_uzytkownik, value))
                {
                    _uzytkownik = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Uzytkownik);
                }
            }
        }

        private string _haslo;
        public string Haslo
        {
            get
            {
                return _haslo;
            }
            set
            {
                if (!string.Equals(_haslo, value))
                {
                    _haslo = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Haslo);
                }
            }
        }

        private string _nazwaBazy;
        public string NazwaBazy
        {
            get
            {
                return _nazwaBazy;
            }
            set
            {
                if (!string.Equals(_nazwaBazy, value))
                {
                    _nazwaBazy = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.NazwaBazy);
                }
            }
        }

        private string _zapytanieSql;
        /// <summary>
        /// Excluded from XML serialization, so the query survives a save only through the separate
        /// text file written by Zapisz and read back by Odczytaj.
        /// </summary>
        [XmlIgnore]
        public string ZapytanieSql
        {
            get
            {
                return _zapytanieSql;
            }
            set
            {
                if (!string.Equals(_zapytanieSql, value))
                {
                    _zapytanieSql = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.ZapytanieSql);
                }
            }
        }

        /// <summary>
        /// Method form of the setter, used by Odczytaj after loading; it raises PropertyChanged in
        /// the same way.
        /// </summary>
        public void SetZapytanieSql(string zapytanie)
        {
            ZapytanieSql = zapytanie;
        }
        /// <summary>
        /// Only MS SQL is handled here; any other server type throws NotImplementedException,
        /// although UruchomQuery also reaches MySql and SQLite.
        /// </summary>
        public string GetConnectionString()
        {
            if (Rodzaj == RodzajSerwera.MsSql)
            {
                return MsSQLService.GetConnectionString(NazwaBazy, Serwer, AutoryzacjaWindows, Uzytkownik, Haslo, 0);

            }
            throw new NotImplementedException($"Brak sposobu przygotowania Connection string dla rodzaju bazy: {Rodzaj}");
        }
        public DataTable UruchomQuery(string query)
        {
            // A blank query is rejected before any connection string is built, so no connection is
            // attempted.
            if (string.IsNullOrWhiteSpace(query))
            {
                throw new ArgumentException($"Aby pobrać dane musisz zdefiniować zapytanie");
            }
            if (Rodzaj == RodzajSerwera.MsSql)
            {

                string connectionString = MsSQLService.GetConnectionString(NazwaBazy, Serwer, AutoryzacjaWindows, Uzytkownik, Haslo, 0);
                return MsSQLService.UruchomQuery(query, connectionString);
            }
            else if (Rodzaj == RodzajSerwera.MySql)
            {
                // MySql takes no Windows authentication flag; the user name and password are
                // passed as they stand.
                var connectionString = MySqlService.GetConnectionString(NazwaBazy, Serwer, Uzytkownik, Haslo, 0u);
                return MySqlService.UruchomQuery(query, connectionString);
            }
            else if (Rodzaj == RodzajSerwera.SQLite)
            {
                // For SQLite only NazwaBazy is used; the server and credentials are ignored.
                var connectionString = SQLiteService.GetConnectionString(NazwaBazy);
                return SQLiteService.UruchomQuery(query, connectionString);
            }
            else
            {
                throw new NotImplementedException($"Brak określonego sposobu dostępu do danych o typie: {Rodzaj}");
            }
        }

        public static UstawieniaPolaczeniaInneZrodlo Odczytaj(string nazwaPlikuUstawien, string nazwaPlikuSelect)
        {
            // nie serializuje prywatnych właściwości.
            var ret = Serializacja.DeSerializeObject<UstawieniaPolaczeniaInneZrodlo>(nazwaPlikuUstawien, MiejsceZapisu.Glowny);
            // A null result from deserialization falls back to a new MS SQL instance, so callers
            // always get an object.
            if (ret == null)
            {
                ret = new UstawieniaPolaczeniaInneZrodlo();
            }
            // The query is read after the settings and replaces ZapytanieSql on every call, since
            // it is kept in its own file.
            var zpytanie = PlikTekstowy.Odczytaj(MiejsceZapisu.Glowny, nazwaPlikuSelect);
            ret.SetZapytanieSql(zpytanie);
            return ret;
        }

        /// <summary>
        /// Writes the settings first and then the query text, both under MiejsceZapisu.Glowny,
        /// which is where Odczytaj reads them from.
        /// </summary>
        public void Zapisz(string nazwaPlikuUstawien, string nazwaPlikuSelect)
        {
            Serializacja.SerializeObject(this, nazwaPlikuUstawien, MiejsceZapisu.Glowny);
            PlikTekstowy.Zapisz(MiejsceZapisu.Glowny, nazwaPlikuSelect, ZapytanieSql);
        }
    }
}
