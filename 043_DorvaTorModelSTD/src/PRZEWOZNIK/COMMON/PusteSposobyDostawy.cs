/*
 * An IZwracajacySposobyDostawy that always returns an empty list from GetDostepne and false from
 * CzyPrawidlowy for any reference.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class PusteSposobyDostawy : IZwracajacySposobyDostawy
    {
        public bool CzyPrawidlowy(KodNazwa referencja)
        {
            return false;
        }

        public List<KodNazwa> GetDostepne()
        {
            return new List<KodNazwa>();
        }
    }
}
