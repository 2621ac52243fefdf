/*
 * Two document exclusion rules numbered from 1, so the enum's default value 0 names neither rule.
 */
namespace DorvaTor.SUBIEKT_GT.ENUMS
{
    public enum RegulaFiltrowaniaDokumentowSubiektaGt
    {
        WykluczGdyKoncowyWystawionyPrzezInnegoUzytkownika = 1,
        WykluczGdyWystawionyPrzezInnegoUzytkownika = 2,
    }
}
