/*
 * Shipment status record holding who booked, the booking and shipment ids, a timestamp and its
 * event list. status goes through StringEnumConverter, so it is read and written as an enum member
 * name, and an unknown name fails to parse.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    using DorvaTor.External.Dsv.MODEL.ENUMS;

    [Serializable]
    public class ShipmentStatus
    {
        public string bookedBy { get; set; }

        public string bookingId { get; set; }

        public DateTimeDto dateTime { get; set; }

        public EventDto[] events { get; set; }

        public string shipmentId { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ShipmentStatusEnum status { get; set; }
    }
}
