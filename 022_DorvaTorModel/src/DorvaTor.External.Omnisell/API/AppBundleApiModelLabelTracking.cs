using System;

namespace DorvaTor.External.Omnisell.API
{
    /// <summary>
    /// One tracking event of an Omnisell shipment as the service returns it (JSON field names); derived from
    /// the callers (StatusOmnisell, OmnisellTracking), not from the service's specification.
    /// </summary>
    public class AppBundleApiModelLabelTracking
    {
        /// <summary>
        /// Event code; "DLVRD" is the delivered state, the last one.
        /// </summary>
        public string code { get; set; }

        public string statusText { get; set; }

        public DateTime eventDate { get; set; }

        public string eventCountry { get; set; }

        public string eventLocation { get; set; }
    }
}
