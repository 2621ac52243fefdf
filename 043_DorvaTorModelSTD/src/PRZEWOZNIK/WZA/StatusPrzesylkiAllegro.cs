/*
 * Holds one shipment event. CzyKonczacy is true only when Kod equals "DELIVERED" exactly, case
 * included, and false for null.
 */
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    public class StatusPrzesylkiAllegro
    {
        public string Kod { get; set; }
        public string Opis { get; set; }
        public DateTime Data { get; set; }

        public bool CzyKonczacy()
        {
            return Kod == "DELIVERED";
        }
    }
}
