using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.TRACKING.Model
{
    /// <summary>
    /// TrackApiResponseTrackResponse
    /// </summary>
    [DataContract]
    public class TrackApiResponseTrackResponse
    {
        /// <summary>
        /// Gets or Sets Shipment
        /// </summary>
        [DataMember(Name="Shipment", EmitDefaultValue=false)]
        public List<TrackResponseShipment> Shipment { get; set; }
    }
}
