/*
 * Label save modes; Brak at 0 is the unset default.
 */
namespace DorvaTor.Model.COMON.ENUMS
{
    public enum SposobZapisuEtykiety
    {
        Brak = 0,
        WydrukKopia = 1,
        TylkoKopia = 2
    }
}
