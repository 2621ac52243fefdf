/*
 * Contractor kind numbered 0–3, where 0 combines supplier and recipient and 3 is any other kind.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum RodzajKontrahentaSubiektGt
    {
        DostawcaOdbiorca = 0,
        Dostawca = 1,
        Odbiorca = 2,
        Inny = 3,
    }
}
