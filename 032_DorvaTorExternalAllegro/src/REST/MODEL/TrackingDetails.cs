
/*
 * Describes a waybill tracking response: a carrier id with waybills, each holding tracking details
 * whose statuses list dated events. occurredAt is typed as DateTime, while createdAt and updatedAt
 * stay plain strings.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    public class TrackingDetails
    {
        public TrackingStatus[] statuses { get; set; }
        public string createdAt { get; set; }
        public string updatedAt { get; set; }
    }
    public class TrackingStatus
    {
        public DateTime occurredAt { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }
    

    public class WaybillStatus
    {
        public string waybill { get; set; }
        public TrackingDetails trackingDetails { get; set; }
    }

    public class WaybillStatusResponse
    {
        public string carrierId { get; set; }
        public WaybillStatus[] waybills { get; set; }
    }


}
