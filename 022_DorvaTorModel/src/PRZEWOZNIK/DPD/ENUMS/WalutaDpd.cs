/*
 * Currency codes numbered implicitly 0 to 15, so PLN is the default; Nieznana stands apart at 999.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS
{
    public enum WalutaDpd
    {
        PLN,
        EUR,
        USD,
        CHF,
        SEK,
        NOK,
        CZK,
        RON,
        HUF,
        HRK,
        BGN,
        DKK,
        GBP,
        RSD,
        RUB,
        TRY,
        Nieznana = 999,
    }
}
