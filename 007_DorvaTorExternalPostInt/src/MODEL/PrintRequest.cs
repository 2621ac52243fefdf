/*
 * Requests the print form of one parcel, identified by the parcel number given to the constructor.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class PrintRequest
    {
        public PrintRequest(string parcelNumber)
        {
            this.ParcelNumber = parcelNumber;
        }
        public string ParcelNumber { get; set; }
    }
}
