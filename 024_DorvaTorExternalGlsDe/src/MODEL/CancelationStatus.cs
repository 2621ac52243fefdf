/*
 * Per-parcel cancellation result. Anuluj treats any code other than E000 as a failure and prints
 * parcelId, code and info.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using Newtonsoft.Json;
    using System;

    [Serializable]
    public class CancelationStatus
    {
        public CancelationStatus()
        {
        }

        public string parcelId { get; set; }

        public string code { get; set; }

        public string info { get; set; }
    }
}
