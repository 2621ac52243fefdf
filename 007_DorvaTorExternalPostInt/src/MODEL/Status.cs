/*
 * One entry in a parcel's status history: status id, status text and its English version, and the
 * change date kept as text.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class Status
    {
        public string OrderStatusID { get; set; }
        public string OrderStatus { get; set; }
        public string ChangeDate { get; set; }
        public string OrderStatusEn { get; set; }
    }
}
