using System.Collections.Generic;

namespace DorvaTor.External.Pekaes.MODEL
{
    /// <summary>
    /// Reply of the PEKAES service to any of PekaesApiService's calls, read from JSON; each call uses the
    /// fields it needs. Derived from the callers, not from the carrier's specification.
    /// </summary>
    public class OdpowiedzPekaes
    {
        public string NumerListu { get; set; }

        public List<string> NumeryPaczek { get; set; }

        /// <summary>
        /// Labels or manifests, each a base64 string in the JSON.
        /// </summary>
        public List<byte[]> Pliki { get; set; }

        /// <summary>
        /// Tracking events of a consignment (PobierzStatusy).
        /// </summary>
        public List<DorvaTor.ModelSTD.COMON.RekordStatusu> Statusy { get; set; }

        public List<string> Bledy { get; set; }
    }
}
