/*
 * Takes Opakowanie data in two ways: replacing its Paczki with a list of Opakowanie, or adding one
 * Paczka from a single Opakowanie. Both use a MapowanieRodzajuOpakowaniaService.
 */
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY
{
    public interface IPrzyjmujacyOpakowanie
    {
        void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania);
        void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania);
    }
}
