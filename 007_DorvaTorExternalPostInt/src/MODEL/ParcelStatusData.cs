/*
 * One parcel's state as reported in the status history: its numbers, courier, amounts, weights and
 * the list of Status changes. Every amount and weight here is a string, unlike the decimals in
 * CreateParcelRequest.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class ParcelStatusData
    {
        public string ParcelNumber { get; set; }
        public string WaybillNumber { get; set; }
        public string DispatchNumber { get; set; }
        public string CourierService { get; set; }
        public string AddNumber { get; set; }
        public string Value { get; set; }
        public string COD { get; set; }
        public string DeliveryCost { get; set; }
        public string Taxes { get; set; }
        public string Weight { get; set; }
        public string VolumeWeight { get; set; }
        public Status[] StatusHistory { get; set; }
    }
}
