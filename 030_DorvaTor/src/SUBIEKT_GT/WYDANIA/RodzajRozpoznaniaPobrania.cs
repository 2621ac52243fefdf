/*
 * Sets how the cash-on-delivery amount is detected: not at all, from the credit payment amount, or
 * from the card payment amount; WartoscKarty has no Description label.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    public enum RodzajRozpoznaniaPobrania
    {
        [Description("Brak rozpoznawania pobrania")]
        Brak = 0,
        [Description("Pobranie z kwoty płatności kredytem. W parametrach można zawęzić do wybranych id oddzielonych średnikiem.")]
        WartoscKredytu = 1,
        WartoscKarty = 2,
    }
}
