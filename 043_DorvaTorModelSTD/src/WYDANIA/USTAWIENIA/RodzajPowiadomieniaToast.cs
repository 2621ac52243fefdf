/*
 * Toast notification setting; Brak is 0, so it is the default for an unset value.
 */
namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    public enum RodzajPowiadomieniaToast
    {
        Brak = 0,
        Krotki = 1,
        Dlugi = 2
    }
}
