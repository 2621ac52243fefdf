/*
 * Supplies an IDaneDoOpisuSelo filled at construction with fixed text rather than real order data,
 * where every string property holds its own property name.
 */
using DorvaTor.SELLO.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.SELLO.MODEL
{
    internal class PusteDaneDoOpisu : IDaneDoOpisuSelo
    {
        public PusteDaneDoOpisu()
        {
            SymbolPaczki = "SymbolPaczki";
            NumerZamowienia = "NumerZamowienia";
            NumerParagonu = "NumerParagonu";
            NickKupujacego = "NickKupujacego";
            NumerAukcji = "NumerAukcji";
            TytulAukcji = "TytulAukcji";
            // Towary starts with exactly one item, with symbol text and quantity 1, so a loop over
            // the goods list has one entry to read.
            Towary = new List<PozycjaPaczkiSello>() { new PozycjaPaczkiSello() { SymbolTowaru = "SymbolTowaru", Liczba = 1 } };
        }
        /// <summary>
        /// The setters are public, so callers can overwrite any of these values after construction.
        /// </summary>
        public string SymbolPaczki { get; set; }
        public string NumerZamowienia { get; set; }
        public string NumerParagonu { get; set; }
        public string NickKupujacego { get; set; }
        public string NumerAukcji { get; set; }
        public string TytulAukcji { get; set; }
        public List<PozycjaPaczkiSello> Towary { get; set; }
    }
}
