/*
 * Label settings for a parcel: the sender shown on it, the file format and a reference number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS;

namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class Label
    {
        public Sender sender { get; set; }
        /// <summary>
        /// StringEnumConverter makes Json.NET write and read fileFormat as the enum member's name,
        /// not its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public FileFormat fileFormat { get; set; }
        public string referenceNumber { get; set; }
    }
}
