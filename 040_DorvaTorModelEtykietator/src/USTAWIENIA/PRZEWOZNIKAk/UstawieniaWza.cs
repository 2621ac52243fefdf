/*
 * Holds the Mapowania list of TekstNaReferencjeSposobuDostawyWza entries, created empty so a new
 * object never starts with null.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

namespace DorvaTor.Model.Etykietator.USTAWIENIA.PRZEWOZNIKAk
{
    [Serializable]
    public class UstawieniaWza
    {

        public UstawieniaWza()
        {
           Mapowania = new List<TekstNaReferencjeSposobuDostawyWza>();
        }

        public List<TekstNaReferencjeSposobuDostawyWza> Mapowania { get; set; }
    }

}
