using System.Runtime.Serialization;

namespace DorvaTor.External.UpsRest.TRACKING.Model
{
    /// <summary>
    /// TrackApiResponse
    /// </summary>
    [DataContract]
    public class TrackApiResponse
    {
        /// <summary>
        /// Gets or Sets TrackResponse
        /// </summary>
        [DataMember(Name="TrackResponse", EmitDefaultValue=false)]
        public TrackApiResponseTrackResponse TrackResponse { get; set; }
    }
}
