/*
 * Payer kinds on one line; Nadawca is 0 and the default.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypPlatnikaDhl24 {Nadawca=0, Odbiorca, Trzeci}
}
