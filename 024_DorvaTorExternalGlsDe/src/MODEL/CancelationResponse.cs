/*
 * Reply to a cancellation; Anuluj reads one status entry per parcel.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class CancelationResponse
    {
        public CancelationResponse()
        {
        }

        public CancelationStatus[] status { get; set; }
    }
}
