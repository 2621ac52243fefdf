/*
 * Verification status codes 0 to 4; WTrakcie is 0, so unset values default to it.
 * NadpiszWeryfikacje writes one of these.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum StatusWeryfikacjiObiektu
    {
        WTrakcie = 0,
        Zakonczona = 1,
        Odlozona = 2,
        ZakonczonaRozbieznosc = 3,
        ZakonczonaZgodnosc = 4,
    }
}
