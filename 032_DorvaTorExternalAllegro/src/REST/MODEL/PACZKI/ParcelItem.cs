using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// One item of a parcel: weight, size, declared value and type.
    /// </summary>
    [System.Serializable]
    public class ParcelItem
    {
        public Weight weight { get; set;  }
        public Dimensions dimensions { get; set; }
        public string description { get; set; }
        /// <value>Insured value of the parcel - the carrier will reimburse the loss up to this value.</value>
        public MonetaryValue value { get; set; }
        /// <summary>
        /// The type is written as its name, not as a number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public ENUMS.PackageType type { get; set; }
    }
}
