/*
 * Carries the stock and reserved quantity of one item in one warehouse.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    [Serializable]
    public class StanTowaruSubiektGt
    {
        public int IdTowaru { get; set; }
        public int IdMagazynu { get; set; }
        public decimal Stan { get; set; }
        public decimal Rezerwacja { get; set; }
    }
}
