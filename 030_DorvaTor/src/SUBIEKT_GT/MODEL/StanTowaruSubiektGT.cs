/*
 * Serializable stock record for one product in one warehouse, holding the stock quantity and the
 * reserved quantity.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable]
    public class StanTowaruSubiektGt
    {
        public StanTowaruSubiektGt()
        {

        }

        public int IdTowaru { get; set; }
        public int IdMagazynu { get; set; }
        public decimal Stan { get; set; }
        public decimal Rezerwacja { get; set; }

    }
}
