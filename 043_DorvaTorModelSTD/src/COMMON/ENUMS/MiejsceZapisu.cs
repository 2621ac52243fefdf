/*
 * Storage locations with implicit numbers 0–8 in declaration order; Glowny is 0, the default.
 */
namespace DorvaTor.ModelSTD.COMMON.ENUMS
{
    public enum MiejsceZapisu
    {
        Glowny,
        Ustawienia,
        Wydruki,
        ZadaniaOdpowiedzi,
        Logi,
        AutoryzacjaAllegro,
        Przegladarka,
        TylkoMojeDokumentyUzytkownika,
        DanePrywatne
    }
}
