/*
 * Exposes database connection settings through getters, UstawParametry and ZapiszKonfiguracje,
 * along with server and database discovery, an access test, and execution of SQL strings that
 * return a DataTable or an int.
 */
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IBaza
    {
        string GetSerwer();
        string GetUzytkownik();
        string GetHaslo();
        string GetBazaDanych();
        int GetTimeout();
        bool GetAutoryzacjaWindows();
        void ZapiszKonfiguracje();
        void UstawParametry(string serwer, bool winAuth, string uzytkownik, string haslo, string bazaDanych, int timeout);
        List<string> SzukajBaz();
        List<string> SzukajSerwera();
        bool TestujDostep();
        DataTable UruchomQuery(string query);
        int UruchomNonQuery(string query);
    }
}
