using System;
using System.Collections.Generic;
using DorvaTor.Model.HISTORIA;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Contract for saving carrier tracking statuses of shipment lists.
    /// </summary>
    public interface IHistoriaStatusow
    {
        /// <summary>
        /// Metoda służąca do ustawienia statusu i daty statusu listu
        /// </summary>
        /// <param name="idListu">Identyfikator listu</param>
        /// <param name="symbol">Kod statusu, np. P01_167</param>
        /// <param name="dataStatusu">Data wystąpienia statusu</param>
        /// <param name="opisStatusu">Opis statusu</param>
        /// <param name="czyKonczacy">Flaga statusu - czy kończący śledzenie listu</param>
        /// <returns></returns>
        bool SetStatus(int idListu, string symbol, DateTime dataStatusu, string opisStatusu, bool czyKonczacy);

        /// <summary>
        /// Metoda służąca do ustawienia daty aktualizacji statusu listu
        /// </summary>
        /// <param name="idListu">Identyfikator listu</param>
        /// <returns></returns>
        bool SetDataAktualizacjiStatusu(int idListu);

        /// <summary>
        /// Metoda służąca do pobierania listów oznaczonych by pobrać dla nich status
        /// </summary>
        /// <returns></returns>
        List<DaneListuDoWyswietlenia> GetPrzesylkiDoAktualizacjiStatusu();
    }
}
