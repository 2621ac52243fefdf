/*
 * Brak is 0 and the default; PACZKA_24 is 3 here but 0 in TerminPaczkowaType.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType
    {
        Brak,
        EKSPRES24,
        PACZKA_EKSTRA_24,
        PACZKA_24,
        PACZKA_48,
        LIST_ZWYKLY_PRIORYTETOWY
    }
}
