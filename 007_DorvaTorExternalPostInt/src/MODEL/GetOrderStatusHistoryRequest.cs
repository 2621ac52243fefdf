/*
 * Requests the status history of one parcel; the parcel number must be given to the constructor.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class GetOrderStatusHistoryRequest
    {
        public GetOrderStatusHistoryRequest(string parcelNumber)
        {
            this.ParcelNumber = parcelNumber;
        }
        public string ParcelNumber { get; set; }
    }
}
