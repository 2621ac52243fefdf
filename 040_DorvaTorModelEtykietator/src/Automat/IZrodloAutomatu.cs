/*
 * Contract that hands out a List of PretendentDoOperacji and takes single items back through three
 * preparation calls, each returning a StatusOperacji, plus a bool query with no arguments.
 */
using DorvaTor.Model.Etykietator.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.Automat
{
    public interface IZrodloAutomatu
    {
        List<PretendentDoOperacji> PobierzPretendentow();

        StatusOperacji PrzygotujList(PretendentDoOperacji pretendent);
        bool CzyWlaczoneEtykietyWlasne();
        StatusOperacji PrzygotujEtykieteWlasna(PretendentDoOperacji pretendent);
        StatusOperacji PrzygotujEtykieteZastepcza(PretendentDoOperacji pretendent);
    }
}
