namespace DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS
{
    /// <summary>
    /// Names of the AdrDsv properties, used as the property name in PropertyChanged; each member
    /// must be spelled exactly like its property.
    /// </summary>
    public enum NazwyParametrowDsv
    {
        Klasa,
        WagaBrutto,
        WagaBruttoJednostka,
        WagaNetto,
        WagaNettoJednostka,
        LiczbaPaczek,
        GrupaOpakowan,
        RodzajPaczki,
        NazwaPrzewozowa,
        Ryzyko,
        NazwaTechniczna,
        TemperaturaOd,
        TemperaturaDo,
        Typ,
        KodUn,
        LimitIlosci,
        ZanieczyszczeniaMorskie,
        TemperaturaZaplonu,
        KodTunelu
    }
}
