/*
 * Mutable result holder for assembling a kit: the position being assembled, a quantity, a success
 * flag, an error text and saved document strings.
 */
using System.Collections.Generic;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL
{
    public class StanMontazuKompletu
    {
        public StanMontazuKompletu()
        {
            // The list is created here so callers can add to it without a null check.
            ZapisaneDokumenty=new List<string>();
        }
        public PozycjaDokumentuSubiektGt Kompletowane { get; set; }
        public decimal IloscBrakujaca { get; set; }
        public bool Wynik { get; set; }
        public string Blad { get; set; }
         
        public List<string> ZapisaneDokumenty { get; set; }
    }
}
