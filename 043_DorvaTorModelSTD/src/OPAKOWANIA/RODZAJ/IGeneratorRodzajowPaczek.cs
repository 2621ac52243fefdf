/*
 * Works between IObiektDoWyboru choices and RodzajPaczkiInterfejsuBase kinds. It lists all choices
 * and validates either form, returning the errors through an out list. It also picks a choice for
 * a kind from a dostepne list and converts a choice back to a RodzajPaczkiInterfejsuBase.
 */
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ
{
    public interface IGeneratorRodzajowPaczek
    {
        List<IObiektDoWyboru> GetWszystkie();

        bool SprawdzCzyPoprawny(IObiektDoWyboru rodzajPaczki, out List<string> bledy);
        bool SprawdzCzyPoprawny(RodzajPaczkiInterfejsuBase rodzajPaczki, out List<string> bledy);

        IObiektDoWyboru Wybierz(RodzajPaczkiInterfejsuBase rodzajPaczki, List<IObiektDoWyboru> dostepne);
        RodzajPaczkiInterfejsuBase Konwertuj(IObiektDoWyboru rodzajPaczki);
    }
}
