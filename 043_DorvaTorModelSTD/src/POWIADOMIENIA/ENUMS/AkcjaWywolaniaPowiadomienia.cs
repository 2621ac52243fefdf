/*
 * Lists the actions that trigger notifications; Brak is 0, the default, and the rest count up from
 * 1.
 */
namespace DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS
{
    public enum AkcjaWywolaniaPowiadomienia
    {
        Brak = 0,
        PrzygotowanieListu,
        PrzygotowanieManifestu,
        DodanieZlecenia,
        NadanieStatusuListowi,
        OperacjaMagazynowa,
        ZamowienieSpakowane
    }
}
