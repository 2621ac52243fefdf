/*
 * Tracking state of one parcel. GlsDeTrackingService parses timestamp with DateTime.Parse and
 * scans events for final codes. Here the tracking id is spelled trackid, not trackId.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ParcelStatus
    {
        public ParcelStatus()
        {
        }

        public string status { get; set; }

        public string timestamp { get; set; }

        public string trackid { get; set; }

        public ParcelReference[] references { get; set; }

        public StatusEvent[] events { get; set; }
    }
}
