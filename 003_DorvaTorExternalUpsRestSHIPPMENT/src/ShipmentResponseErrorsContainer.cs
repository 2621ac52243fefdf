/*
 * Top-level error response whose "response" property holds the errors list; Listuj turns that list
 * into readable lines.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    [DataContract]
    public class ShipmentResponseErrorsContainer
    {
        [DataMember(Name = "response", EmitDefaultValue = false)]
        [JsonProperty(PropertyName = "response")]
        public ShipmentResponseErrors Response { get; set; }

        /// <summary>
        /// Each error becomes "Code: Message", so code A with message B gives "A: B". A null
        /// Response or a null or empty Errors list yields one fixed message instead.
        /// </summary>
        public List<string> Listuj()
        {
            if(Response != null && Response.Errors?.Any() == true)
            {
                return Response.Errors.Select(x => x.Code + ": " + x.Message).ToList();
            }

            return new List<string> { "Brak błędów w obiekcie odpowiedzi" };
        }
    }
}
