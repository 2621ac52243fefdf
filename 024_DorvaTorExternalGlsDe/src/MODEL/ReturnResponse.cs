/*
 * Per-return result of shipment creation; ZapiszList copies it by position into
 * list.PaczkiZwrotne.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ReturnResponse
    {
        public ReturnResponse()
        {
        }

        public string location { get; set; }

        public string trackId { get; set; }

        public string parcelNumber { get; set; }
    }
}
