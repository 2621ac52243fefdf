using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;
using System.Data;
using DorvaTor.Model.HISTORIA;
using System.Globalization;


namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Shared helpers for building SQL text against the history database. Because queries are
    /// assembled as strings, text goes through Escape, and dates and numbers through FormatujDate
    /// and FormatujLiczbe, so that they match the database's expected format. The Escape overload
    /// without a length takes its limit from the database-specific base class.
    /// </summary>
    public interface IHistoriaOgolna
    {
        /// <summary>
        /// Reports whether the connection described by Baza is valid.
        /// </summary>
        bool CzyPolaczeniePrawidlowe { get; }
        CultureInfo Kultura { get; }
        /// <summary>
        /// Format daty
        /// </summary>
        string FORMAT_DATY { get; }
        /// <summary>
        /// Obiekt z danymi połączenia z bazą
        /// </summary>
        Baza Baza { get; }
        /// <summary>
        /// Metoda do escapowania tesktu w zapytaniach 
        /// </summary>
        /// <param name="tekst">Tekst do escapowania</param>
        /// <param name="maksymalnaDlugosc">Maksymalna  dlugośc slowa</param>
        /// <returns></returns>
        string Escape(string tekst, int maksymalnaDlugosc);
        /// <summary>
        /// Metoda do escapowania tesktu w zapytaniach , maksymalna dlugośc tekstu do zapisu określona jest przez klase bazową, (zalezy od baz są one zróżnicowane)
        /// </summary>
        /// <param name="tekst">Tekst do escapowania</param>
        /// <returns></returns>
        string Escape(string tekst);
        /// <summary>
        /// Uniwersalne select do tabeli list z wykorzystaniem joinow z innymi tabelami
        /// </summary>
        /// <returns></returns>
        string SelectZList();
        /// <summary>
        /// Metoda do uzupelnienia danych RekordListu na podstawie wiersza danych
        /// </summary>
        /// <param name="list">Rekord danych z tabel z list</param>
        /// <param name="dr">DataRow pobrany na podstawie wyszukiwania rekordu w bazie</param>
        void UzupelnijDanezList(RekordNadaniaBase list, DataRow dr);
        /// <summary>
        /// Metoda do formatowania daty
        /// </summary>
        /// <param name="data">Data</param>
        /// <returns>Data w odpowiednim formacie dla bazy historii</returns>
        string FormatujDate(System.DateTime data);
        /// <summary>
        /// Metoda formatuje liczby 
        /// </summary>
        /// <param name="iloscBrakujaca">Liczba</param>
        /// <returns></returns>
        string FormatujLiczbe(decimal iloscBrakujaca);
        /// <summary>
        /// Metoda do łączenia zapytań insert w bloki
        /// </summary>
        /// <param name="zapytania">Lista zapytań sql</param>
        /// <returns>Liste zapytan łącznie w bloki</returns>
        List<string> PolaczWBloki(List<string> zapytania);

        List<WartoscSlownika> PobierzWartosciSlownikowe();
    }
}
