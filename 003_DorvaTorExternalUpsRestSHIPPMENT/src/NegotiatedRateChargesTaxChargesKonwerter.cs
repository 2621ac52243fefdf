/*
 * The shape check happens once per value. ReadJson looks only at the current token, and the fields
 * inside each NegotiatedRateChargesTaxCharges are left to the serializer's ordinary handling.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Lets NegotiatedRateChargesTaxCharges arrive as a single object or an array, always yielding a List of NegotiatedRateChargesTaxCharges.
    /// </summary>
    public class NegotiatedRateChargesTaxChargesKonwerter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<NegotiatedRateChargesTaxCharges>>(reader);
            }

            // Any token other than an array start lands here, including a JSON null, which becomes
            // a one-element list holding null.
            var singleValue = serializer.Deserialize<NegotiatedRateChargesTaxCharges>(reader);
            // Example: a lone object yields a List with Count 1, while an array of three objects
            // takes the branch above and yields Count 3.
            return new List<NegotiatedRateChargesTaxCharges> { singleValue };
        }

        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(NegotiatedRateChargesTaxCharges))
            {
                return true;
            }

            if (objectType == typeof(List<NegotiatedRateChargesTaxCharges>))
            {
                return true;
            }

            if (objectType == typeof(NegotiatedRateChargesTaxCharges[]))
            {
                return true;
            }

            return false;
        }
    }
}
