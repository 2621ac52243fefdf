/*
 * Describes one item on a picking list: identity and codes, thumbnail, quantity and unit,
 * location, and picked state with its date, changed through Skompletuj and Resetuj.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IPozycjaDoKompletacji
    {
        ImageSource Miniatura { get; set; }
        string IdPozycji { get; set; }
        string IdAsortymentu { get; set; }
        string Symbol { get; set; }
        string Nazwa { get; set; }
        string OpisPozycji { get; set; }
        string OpisTowaru { get; set; }
        string Kod { get; set; }
        List<string> DodatkoweKody { get; set; }
        decimal Ilosc { get; set; }
        string JednostkaMiary { get; set; }
        bool CzyDrobnica { get; set; }
        bool CzyWymaganyDodatkowySkan { get; set; }
        bool CzyGrupowac { get; set; }
        string Lokalizacja { get; set; }
        bool CzySkompletowana { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an item that is not yet picked still carries a date value
        /// rather than null.
        /// </summary>
        DateTime DataKompletacji { get; set; }

        void Skompletuj();

        void Resetuj();
    }
}
