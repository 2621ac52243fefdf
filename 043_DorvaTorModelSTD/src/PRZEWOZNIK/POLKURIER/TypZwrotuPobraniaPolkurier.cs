/*
 * Return methods with two-letter names numbered 0 to 2; the Description text carries each meaning.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    public enum TypZwrotuPobraniaPolkurier
    {
        [Description("Przelew bankowy")]
        BA,
        [Description("Przekaz pocztowy na adres nadawcy")]
        PO,
        [Description("Pobranie przekazane do skarbonki")]
        MB

    }
}
