/*
 * Returns Opakowanie entries, either all of them or by kodKreskowyOpakowania, and one
 * ZbiorOpakowan by idDefinicji.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY
{
    public interface IWyborOpakowan
    {
        List<Opakowanie> Pobierz(string kodKreskowyOpakowania);
        List<Opakowanie> Pobierz();
        ZbiorOpakowan PobierzZbiorcze(int idDefinicji);
    }
}
