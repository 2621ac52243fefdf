/*
 * Reading turns both JSON shapes of ShipmentResultsDisclaimer into one List. Writing passes the
 * value straight back to the serializer, so a list read from a single object is written out in its
 * array form.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Lets ShipmentResultsDisclaimer arrive as a single object or an array, always yielding a List of ShipmentResultsDisclaimer.
    /// </summary>
    public class ShipmentResultsDisclaimerKonwerter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<ShipmentResultsDisclaimer>>(reader);
            }

            // Example: a single disclaimer object is deserialized once and wrapped, giving a list
            // of Count 1; the caller never sees the bare object.
            var singleValue = serializer.Deserialize<ShipmentResultsDisclaimer>(reader);
            return new List<ShipmentResultsDisclaimer> { singleValue };
        }

        public override bool CanConvert(Type objectType)
        {
            // Only these three exact types return true, and every other type falls back to the
            // serializer's default handling.
            if (objectType == typeof(ShipmentResultsDisclaimer))
            {
                return true;
            }

            if (objectType == typeof(List<ShipmentResultsDisclaimer>))
            {
                return true;
            }

            if (objectType == typeof(ShipmentResultsDisclaimer[]))
            {
                return true;
            }

            return false;
        }
    }
}
