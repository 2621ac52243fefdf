using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY
{
    /// <summary>
    /// Direct calls to the WZA API; most return a state object rather than throwing.
    /// </summary>
    public interface IWzaApi
    {
        /// <summary>
        /// Wysyła do API list WZA
        /// </summary>
        /// <param name="list"></param>
        /// <param name="czasOczekiwania"></param>
        /// <param name="liczbaProb"></param>
        /// <param name="oczyszczanieTelefonu"></param>
        /// <returns></returns>
        StanPrzygotowaniaListu ZapiszListZOczekiwaniem(ListWza list, int czasOczekiwania, int liczbaProb, bool oczyszczanieTelefonu);

        /// <summary>
        /// Pobiera etykiety dla podanych paczek Allegro
        /// </summary>
        /// <param name="idPaczkiAllegro"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        StanOdpowiedziPobraniaPliku PobierzEtykiete(string idPaczkiAllegro, FormatEtykietyWza format);

        /// <summary>
        /// Sprawdza czy wygenerował się już list (prosi API)
        /// </summary>
        StanPrzygotowaniaListuWza SprawdzCzyJestJuzList(string guidListu);

        /// <summary>
        /// Pobiera szczegóły paczki z Allegro
        /// </summary>
        /// <param name="idPaczkiAllegro"></param>
        /// <returns></returns>
        StanPobraniaSzczegolowPaczki PobierzSzczegolyPaczki(string idPaczkiAllegro);

        /// <summary>
        /// Inicjuje anulowanie listu w Allegro dla podanego idListuAllegro. 
        /// </summary>
        /// <returns>Jeżeli stan jest Ok to powinien zawierać wartość GuidAnulowania obsługiwaną w metodzie SprawdzStatusAnulowania(...).</returns>
        StanZgloszeniaAnulowaniaListuWza AnulujList(string idListuAllegro, string guidAnulowania);

        /// <summary>
        /// Pobiera manifest w formie bajtów PDF
        /// </summary>
        /// <returns>W przypadku sukcesu rest api powinno zwracać tablicę bajtów poprzez ustawienie właściwości <see cref="StanOdpowiedziPobraniaPliku.WartoscPliku"/> wyniku.</returns>
        StanOdpowiedziPobraniaPliku PobierzManifest(List<string> idPaczekAllegro);

        /// <summary>
        /// Sprawdza status anulowania listu w Allegro dla podanego guidAnulowania nadanego wcześniej przez metodę AnulujList(...)
        /// </summary>
        StanAnulowaniaListuWza SprawdzStatusAnulowania(string guidAnulowania);

        /// <summary>
        /// Pobiera usługi Allegro
        /// </summary>
        /// <returns></returns>
        List<UslugaDostawyWza> PobierzUslugiWza();

        /// <summary>
        /// Fetches tracking statuses for one waybill number of the given carrier.
        /// </summary>
        StatusPrzesylkiAllegro PobierzStatusy(string idPrzewoznika, string numerListu);
    }
}
