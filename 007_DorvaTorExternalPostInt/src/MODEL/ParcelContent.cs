/*
 * One item line in a parcel. KonwertujPojedynczaPozycje fills every property, and
 * CreateParcelRequest.Contents holds these in list order.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    class ParcelContent
    {
        public string Item { get; set; }
        public string Brand { get; set; }
        public int Quantity { get; set; }
        public decimal Weight { get; set; }
        public string ValueCurrency { get; set; }
        public decimal Value { get; set; }
        public string Notes { get; set; }
    }
}
