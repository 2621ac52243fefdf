namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Values of one item of a Sello parcel that the goods section of a content description template
    /// can hold.
    /// </summary>
    public enum WlasciwosciTowaruDoOpisuZawartosci
    {
        SymbolTowaru,
        NazwaTowaru,
        Liczba,
        CenaTowaru,
        WartoscTowaru,
        WagaTowaru,
        WagaPozycji,
    }
}
