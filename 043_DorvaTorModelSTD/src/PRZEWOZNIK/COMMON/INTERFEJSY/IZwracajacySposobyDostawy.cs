/*
 * Exposes the available delivery methods as code-name pairs and checks whether a given pair is
 * valid.
 */
using DorvaTor.ModelSTD.COMMON;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY
{
    public interface IZwracajacySposobyDostawy
    {
        bool CzyPrawidlowy(KodNazwa referencja);
        //sposoby dostawy 
        List<KodNazwa> GetDostepne();
    }
}
