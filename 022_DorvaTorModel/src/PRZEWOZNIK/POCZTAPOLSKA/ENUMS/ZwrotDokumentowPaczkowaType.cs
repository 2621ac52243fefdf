/*
 * Names document-return shipment services; Brak comes first, so it is the zero value an unset
 * field holds.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ZwrotDokumentowPaczkowaType
    {
        Brak,
        EKSPRES24,
        PACZKA_EKSTRA_24,
        PACZKA_24,
        PACZKA_48,
        LIST_ZWYKLY_PRIORYTETOWY,
        LIST_ZWYKLY_EKONOMICZNY,
        LIST_POLECONY_PRIORYTETOWY,
        LIST_POLECONY_EKONOMICZNY
    }
}
