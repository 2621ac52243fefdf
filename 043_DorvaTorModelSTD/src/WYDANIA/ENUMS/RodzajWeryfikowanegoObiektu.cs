/*
 * Kinds of verified object numbered from 1, so the default 0 names none of them;
 * WyszukajWeryfikacje and IWeryfikowanyObiekt use it.
 */
namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajWeryfikowanegoObiektu
    {
        Dokument = 1,
        Nosnik = 2,
        InnyObiekt = 3,
    }
}
