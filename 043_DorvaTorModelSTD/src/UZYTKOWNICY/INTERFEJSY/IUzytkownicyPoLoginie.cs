/*
 * Finds a user from a login string.
 */
namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IUzytkownicyPoLoginie
    {
        Uzytkownik PobierzUzytkownika(string login);
    }
}
