/*
 * Vibration notification setting; Brak is 0, so it is the default for an unset value.
 */
namespace DorvaTor.ModelSTD.WYDANIA.USTAWIENIA
{
    public enum RodzajPowiadomieniaWibracja
    {
        Brak = 0,
        Pojedyncza = 1,
        Podwojna = 2
    }
}
