namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Values of a Sello parcel that a content description template can hold
    /// (GenerowanieOpisuZawartosci puts each in as {{Name}}).
    /// </summary>
    public enum WlasciwosciDoOpisuZawartosci
    {
        SymbolPaczki,
        NumerWstepny,
        NumerKoncowy,
        LoginKupujacego,
        LacznaLiczbaSztuk,
        WartoscTransakcji,
        KosztDostawyTransakcji,
        KosztDostawyPaczki,
    }
}
