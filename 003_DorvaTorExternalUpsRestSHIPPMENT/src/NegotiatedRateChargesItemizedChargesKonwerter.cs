/*
 * Json.NET asks CanConvert whether to use this converter, then calls ReadJson with the reader on
 * the value's first token. That token alone decides between the array path and the single-object
 * path, and the caller gets a List either way.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Lets NegotiatedRateChargesItemizedCharges arrive as a single object or an array, always yielding a List of NegotiatedRateChargesItemizedCharges.
    /// </summary>
    public class NegotiatedRateChargesItemizedChargesKonwerter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writing is not customised: the value goes back to the serializer as it is, so
            // nothing is turned back into a lone object.
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An empty array gives an empty list. existingValue is ignored, so a fresh list
            // replaces anything already there.
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<NegotiatedRateChargesItemizedCharges>>(reader);
            }

            var singleValue = serializer.Deserialize<NegotiatedRateChargesItemizedCharges>(reader);
            return new List<NegotiatedRateChargesItemizedCharges> { singleValue };
        }

        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(NegotiatedRateChargesItemizedCharges))
            {
                return true;
            }

            if (objectType == typeof(List<NegotiatedRateChargesItemizedCharges>))
            {
                return true;
            }

            if (objectType == typeof(NegotiatedRateChargesItemizedCharges[]))
            {
                return true;
            }

            return false;
        }
    }
}
