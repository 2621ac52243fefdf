/*
 * Reads user data by a single id, for a list of ids, or for a group id.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY
{
    public interface IUzytkownicyPoId
    {
        List<DaneUzytkownika> PobierzDaneUzytkownikow(List<int> idUzytkownikow);
        DaneUzytkownika PobierzUzytkownikaPoId(int id);
        List<DaneUzytkownika> PobierzDaneUzytkownikowZGrupy(int idGrupy);
    }
}
