/*
 * Body listing the tracking numbers to look up together.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class TrackingsRequest
    {
        public string[] trackingNrs { get; set; }
    }
}
