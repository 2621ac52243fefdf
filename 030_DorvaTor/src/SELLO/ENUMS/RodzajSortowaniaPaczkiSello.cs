namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Sort of the collective printout of Sello parcels. The values follow the order of the labels in
    /// UstawieniaEksportuViewModel.RodzajeSortowania.
    /// </summary>
    public enum RodzajSortowaniaPaczkiSello
    {
        PoSymboluPaczkiRosnaco = 0,
        PoSymboluPaczkiMalejaco = 1,
        PoNumerzeZListyRosnaco = 2,
        PoNumerzeZListyMalejaco = 3,
        PoSymboluTowaruRosnaco = 4,
        PoSymboluTowaruMalejaco = 5,
        PoSymboluTowaruBezSpacjiRosnaco = 6,
        PoSymboluTowaruBezSpacjiMalejaco = 7,
        PoNickuRosnaco = 8,
        PoNickuMalejaco = 9,
        PoNumerzeKoncowymRosnaco = 10,
        PoNumerzeKoncowymMalejaco = 11,
        PoNickuRosnacoZGrupowaniemPoSposobieDostawy = 12,
        PoNickuMalejacoZGrupowaniemPoSposobieDostawy = 13,
    }
}
