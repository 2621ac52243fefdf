using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.HISTORIA.ENUMS
{
    /// <summary>
    /// Enumerator używany przez klasę TabelaDodatkowe. Zawiera indeksy używane do określenia kolumn tej tabeli.
    /// </summary>
    public enum DodatkowePolaPodpaczki
    {
        /// <summary>
        /// The ordinal values serve as column indices, so reordering the members moves data between
        /// columns.
        /// </summary>
        Niestandard,
        LiczbaOpakowan,
        Wartosc,
        DuzaPaczka,
        OpisZawartosci,
        DaneKlienta,
        Referencja,
        Gabaryt,
        Objetosc,
        LiczbaOpakowanZwrotnych,
        IloscMiejscaPaletowego,
        Ubezpieczenie,
        Ostroznie,
        Pietrowanie,
        Uwagi,
        ADR,
        Temp,
        Oznaczenie,
        MetryLadowne,
        Pobranie,
        Uslugi
    }
}
