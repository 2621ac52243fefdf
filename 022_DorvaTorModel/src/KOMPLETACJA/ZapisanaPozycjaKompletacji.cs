/*
 * Serializable record of one completed position: product id, symbol, code, unit and picked
 * quantity.
 */
using System;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class ZapisanaPozycjaKompletacji
    {
        public string IdAsortymentu { get; set; }
        public string Symbol { get; set; }
        public string Kod { get; set; }
        public string JednostkaMiary { get; set; }
        public decimal IloscSkompletowanychTowarow { get; set; }
    }
}
