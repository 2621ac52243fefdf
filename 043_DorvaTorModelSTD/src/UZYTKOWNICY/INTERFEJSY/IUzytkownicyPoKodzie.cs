/*
 * Finds a user by code; IHistoriaUprawnienia declares the same call.
 */
namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IUzytkownicyPoKodzie
    {
        Uzytkownik PobierzUzytkownikaPoKodzie(string kod);
    }
}
