/*
 * Body of a UPS error response: maps the JSON "errors" array to a list of Errors, which
 * DataContract output omits when null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.AUTH.Model;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    [DataContract]
    public class ShipmentResponseErrors
    {
        [DataMember(Name = "errors", EmitDefaultValue = false)]
        [JsonProperty(PropertyName = "errors")]
        public List<Errors> Errors { get; set; }
    }
}
