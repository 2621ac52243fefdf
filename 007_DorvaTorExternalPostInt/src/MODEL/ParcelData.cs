/*
 * Identifiers of a created parcel, its tracking code and the print forms returned for it.
 */
using System;

namespace DorvaTor.External.PostInt.MODEL
{
    [Serializable]
    public class ParcelData
    {
        public string TrackingCode { get; set; }
        public string ParcelNumber { get; set; }
        public string OrderNumber { get; set; }
        public PrintForms PrintForms { get; set; }
    }
}
