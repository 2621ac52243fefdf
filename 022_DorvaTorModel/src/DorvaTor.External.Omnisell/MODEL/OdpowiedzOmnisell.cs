using System.Collections.Generic;
using DorvaTor.External.Omnisell.API;

namespace DorvaTor.External.Omnisell.MODEL
{
    /// <summary>
    /// Reply of the Omnisell service to any of OmnisellApiService's calls, read from JSON; each call uses the
    /// fields it needs. Derived from the callers, not from the service's specification.
    /// </summary>
    public class OdpowiedzOmnisell
    {
        /// <summary>
        /// The service's own identifier of the shipment (kept as ListOmnisell.IdentyfikatorOmnisell).
        /// </summary>
        public string Identyfikator { get; set; }

        /// <summary>
        /// The carrier's consignment number.
        /// </summary>
        public string NumerListu { get; set; }

        /// <summary>
        /// The label (PDF), a base64 string in the JSON.
        /// </summary>
        public byte[] Etykieta { get; set; }

        public List<AppBundleApiModelLabelTracking> Statusy { get; set; }

        public List<string> Bledy { get; set; }
    }
}
