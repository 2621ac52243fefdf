/*
 * Store of Opakowanie and ZbiorOpakowan definitions keyed by int ids. Both are read singly or by
 * an id list, and Opakowanie lists can also be limited to given RodzajOpakowaniaEnum kinds. Add
 * and edit each have one overload for OpakowanieZapis and one for ZbiorOpakowanZapis, while delete
 * has a single form by idDefinicji. Each write takes a user id, and GetSlownikRodzajowOpakowan
 * returns the kinds as WartoscSlownikaNazwa entries.
 */
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY
{
    public interface IBazaOpakowania
    {
        ZbiorOpakowan GetZbiorOpakowan(int idDefinicji);
        List<ZbiorOpakowan> GetZbiorOpakowan(List<int> idDefinicji);

        List<Opakowanie> GetOpakowania();
        List<Opakowanie> GetOpakowania(List<RodzajOpakowaniaEnum> tylkoRodzaje);
        List<Opakowanie> GetOpakowania(List<int> idDefinicji);
        List<Opakowanie> GetOpakowania(List<int> idDefinicji, List<RodzajOpakowaniaEnum> tylkoRodzaje);

        void DodajOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika);
        void DodajOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika);
        void EdytujOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika);
        void EdytujOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika);
        void UsunOpakowanie(int idDefinicji, int idUzytkownika);

        List<WartoscSlownikaNazwa> GetSlownikRodzajowOpakowan();
    }
}
