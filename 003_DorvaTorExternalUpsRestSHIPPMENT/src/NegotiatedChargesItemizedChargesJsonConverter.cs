/*
 * A Json.NET converter that reads NegotiatedChargesItemizedCharges whether the response holds a
 * single object or an array, and always returns a List of that type.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    public class NegotiatedChargesItemizedChargesJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An array token is deserialized as a whole list. Any other token is read as one element
        /// and wrapped in a one-element list, so callers can iterate without checking the shape.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<NegotiatedChargesItemizedCharges>>(reader);
            }

            var singleValue = serializer.Deserialize<NegotiatedChargesItemizedCharges>(reader);
            return new List<NegotiatedChargesItemizedCharges> { singleValue };
        }

        /// <summary>
        /// Reports support for the element type, its List and its array.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(NegotiatedChargesItemizedCharges))
            {
                return true;
            }

            if (objectType == typeof(List<NegotiatedChargesItemizedCharges>))
            {
                return true;
            }

            if (objectType == typeof(NegotiatedChargesItemizedCharges[]))
            {
                return true;
            }

            return false;
        }
    }
}
