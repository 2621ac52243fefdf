/*
 * Lists the warehouse document attributes, each with a Description giving its display label;
 * RodzajPorownaniaAtrybutuMagazyn supplies the two comparison modes.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    public enum RodzajAtrybutuMagazyn
    {
        /// <summary>
        /// Members take implicit values from 0, NumerDokumentuExt, to 10, KodyStref, so inserting
        /// or reordering members shifts every stored number after that point.
        /// </summary>
        [Description("Numer dokumentu źródła")]
        NumerDokumentuExt,
        [Description("Symbol magazynu")]
        SymbolMagazynu,
        [Description("Kategoria dokumentu")]
        Kategoria,
        [Description("Numer referencyjny")]
        NumerReferencyjny,
        [Description("Sposób dostawy")]
        SposobDostawy,
        [Description("Nazwa kontrahenta")]
        NazwaKontrahenta,
        [Description("Liczba pozycji")]
        LiczbaPozycji,
        [Description("Waga pozycji")]
        WagaWszystkichPozycji,
        [Description("Ilość towaru")]
        IloscTowaru,
        [Description("Liczba stref")]
        LiczbaStref,
        [Description("Kody stref")]
        KodyStref
    }
}
