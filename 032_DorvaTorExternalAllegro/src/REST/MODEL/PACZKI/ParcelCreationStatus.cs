using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS;

namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Creation result for one parcel; id matches the id sent in the request.
    /// </summary>
    [System.Serializable]
    public class ParcelCreationStatus
    {
        /// <value>Data id used to create the request for this parcel. Allows to match the status with data sent in the request.</value>
        public string id { get; set; }
        /// <value>Technical id of the a parcel</value>
        public string parcelId { get; set; }
        /// <summary>
        /// Status is read and written by name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.ParcelStatus status { get; set; }
        /// <value>Detailed errors returned by social delivery software gateway - if any occured</value>
        public ParcelError[] errors { get; set; }
    }
}
