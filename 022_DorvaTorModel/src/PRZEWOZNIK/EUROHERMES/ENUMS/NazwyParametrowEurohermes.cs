namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS
{
    /// <summary>
    /// Names of the recipient and parcel properties, used as the property name in
    /// PropertyChanged; each member must be spelled exactly like its property.
    /// </summary>
    public enum NazwyParametrowEurohermes
    {
        Pozdrowienie,
        Tytul,
        Imie,
        Nazwisko,
        NazwaFirmy,
        DodatkowaNazwaFirmy,
        Adres,
        Kontakt,
        Typ,
        Waga,
        Dlugosc,
        Szerokosc,
        Wysokosc,
        IdHistorii
    }
}
