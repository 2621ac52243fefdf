/*
 * Finds a user by PIN passed as an int, so a PIN with leading zeros arrives without them.
 */
namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IUzytkownicyPoPinie
    {
        Uzytkownik PobierzUzytkownikaPoPinie(int pin);
    }
}
