/*
 * Reading ShipmentResultsPackageResults this way lets code that uses the reply index or loop over
 * it without testing for a lone object. The reader's current token picks the path, and CanConvert
 * limits which declared types reach it.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Lets ShipmentResultsPackageResults arrive as a single object or an array, always yielding a List of ShipmentResultsPackageResults.
    /// </summary>
    public class ShipmentResultsPackageResultsKonwerter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                // Example: an array of two package results yields a List of Count 2, and an empty
                // array yields an empty list, not null.
                return serializer.Deserialize<List<ShipmentResultsPackageResults>>(reader);
            }

            var singleValue = serializer.Deserialize<ShipmentResultsPackageResults>(reader);
            // Any other token, including null, is read as one item and wrapped, so a JSON null
            // becomes a list with one null entry.
            return new List<ShipmentResultsPackageResults> { singleValue };
        }

        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(ShipmentResultsPackageResults))
            {
                return true;
            }

            if (objectType == typeof(List<ShipmentResultsPackageResults>))
            {
                return true;
            }

            if (objectType == typeof(ShipmentResultsPackageResults[]))
            {
                return true;
            }

            return false;
        }
    }
}
