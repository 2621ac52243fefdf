/*
 * Identifies the parcel to delete by its parcel and order numbers.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class DeleteParcelRequest
    {
        public string ParcelNumber { get; set; }
        public string OrderNumber { get; set; }
    }
}
