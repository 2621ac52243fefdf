/*
 * Authorises a user without arguments and returns that user's data.
 */
namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IUzytkownikAutoryzacjaPoKodzie
    {
        DaneUzytkownika Autoryzuj();
    }
}
