/*
 * Extends IZrodloWarunkow, which creates new conditions and groups, with reading the condition
 * groups and their references and saving a list of groups.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

namespace DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY
{
    public interface IDefinicjeGrupWarunkow : IZrodloWarunkow
    {
        List<IGrupaWarunkow> GetGrupy();
        List<ReferencjaGrupyWarunkow> GetReferencjeGrup();
        void Zapisz(List<IGrupaWarunkow> grupy);
    }
}
