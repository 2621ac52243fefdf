/*
 * Declares reading, adding and updating package dictionary values; adding yields an int and
 * updating reports success as a bool.
 */
using DorvaTor.Model.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaSlownikPaczek
    {
        List<WartoscSlownikaPaczek> PobierzWartosciSlownikaPaczek();

        int DodajWartoscSlownikaPaczek(WartoscSlownikaPaczek paczka);

        bool AktualizujWartoscSlownikaPaczek(WartoscSlownikaPaczek paczka);
    }
}
