using System.Collections.Generic;
using DorvaTor.Model.RAPORTY;
using System.Data;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs do obsługi modułu współpracy z raportami
    /// </summary>
    public interface IRepozytoriumRaportow
    {
        /// <summary>
        /// Metoda służy do pobrania wszystkich raportów.
        /// </summary>
        /// <returns>Lista obiektów raportu z bazy danych</returns>
        List<Raport> PobierzRaporty();

        /// <summary>
        /// Metoda służy do pobierania obiektu raportu, któryn jest przechowywany w bazie danych.
        /// </summary>
        /// <param name="idRaportu">Identyfikator raportu</param>
        /// <returns>Znaleziony obiekt raportu. Jeżeli nie znaleziono - null</returns>
        Raport PobierzRaport(int idRaportu);

        /// <summary>
        /// Metoda do wykonywania raportu i otrzymania wyniku z bazy
        /// </summary>
        /// <param name="zapytanie">Zapytanie SQL do wykonania</param>
        /// <returns>Tabela z rekordami zwrócona przez raport</returns>
        DataTable WykonajRaport(string zapytanie);


    }
}
