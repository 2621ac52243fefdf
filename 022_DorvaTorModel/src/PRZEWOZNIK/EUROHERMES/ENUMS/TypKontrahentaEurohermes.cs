/*
 * Contractor type, Nieznany = 0 as default, then company or person.
 */
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS
{
    public enum TypKontrahentaEurohermes
    {
        Nieznany = 0,
        Firma = 1,
        Osoba = 2
    }
}
