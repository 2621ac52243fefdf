/*
 * Returns user data as a list of DaneUzytkownika.
 */
using DorvaTor.ModelSTD.UZYTKOWNICY;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaDaneUzytkownika
    {
        List<DaneUzytkownika> PobierzDaneUzytkownikow();
    }
}
