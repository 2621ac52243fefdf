using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.TRACKING.Model
{
    /// <summary>
    /// TrackResponseShipment
    /// </summary>
    [DataContract]
    public class TrackResponseShipment
    {
        /// <summary>
        /// Gets or Sets Package
        /// </summary>
        [DataMember(Name="Package", EmitDefaultValue=false)]
        public List<Package> Package { get; set; }
    }
}
