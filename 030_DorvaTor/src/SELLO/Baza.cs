using System.Data;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO
{
    /// <summary>
    /// Access to the Sello database (SQL Server) through MsSQLService, with the connection settings
    /// of KonfiguracjaPolaczeniaDoSello; each call builds its connection string from them.
    /// </summary>
    public class Baza
    {
        private readonly KonfiguracjaPolaczeniaDoSello _konfiguracja;

        public Baza(KonfiguracjaPolaczeniaDoSello konfiguracja)
        {
            _konfiguracja = konfiguracja ?? new KonfiguracjaPolaczeniaDoSello();
        }

        public string GetBazaDanych()
        {
            return _konfiguracja.BazaDanych;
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
