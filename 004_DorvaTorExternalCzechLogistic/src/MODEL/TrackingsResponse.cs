/*
 * Reply holding one TrackingInfo per returned parcel, plus status and message.
 */
using System;
namespace DorvaTor.External.CzechLogistic.MODEL
{
    [Serializable]
    public class TrackingsResponse : ResponseBase
    {
        public TrackingInfo[] items { get; set; }
    }
}
