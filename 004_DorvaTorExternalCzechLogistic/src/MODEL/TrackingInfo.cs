/*
 * Tracking state of one parcel. SprawdzOstatni reads only status and statusCode, and the date
 * fields stay plain text rather than parsed values.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class TrackingInfo
    {
        public string trackingNr { get; set; }

        public string internalNr { get; set; }

        public string status { get; set; }

        public string statusCode { get; set; }

        public string deliveredDate { get; set; }

        public bool isLabelPrinted { get; set; }

        public decimal cod { get; set; }

        public string codStatus { get; set; }

        public string codReturned { get; set; }
    }
}
