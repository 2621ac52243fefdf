/*
 * Looks up a user by code, lists a user's functions by id, and loads a user together with their
 * permissions.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IHistoriaUprawnienia
    {
        Uzytkownik PobierzUzytkownikaPoKodzie(string kod);
        List<Funkcja> PobierzFunkcjeUzytkownika(int idUzytkownika);
        UprawnieniaUzytkownika PobierzZUprawnieniami(int idUzytkownika);
    }
}
