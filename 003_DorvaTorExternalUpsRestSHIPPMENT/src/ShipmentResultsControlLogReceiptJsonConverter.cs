/*
 * ShipmentResultsControlLogReceipt values are read by branching on whether the reader sits on an
 * array start. CanConvert limits the converter to the element type, its List and its array.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Lets ShipmentResultsControlLogReceipt arrive as a single object or an array, always yielding a List of ShipmentResultsControlLogReceipt.
    /// </summary>
    public class ShipmentResultsControlLogReceiptJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A StartObject token fails this test and falls through to the single-item path below.
            // An array goes to the serializer whole, element by element.
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<ShipmentResultsControlLogReceipt>>(reader);
            }

            var singleValue = serializer.Deserialize<ShipmentResultsControlLogReceipt>(reader);
            return new List<ShipmentResultsControlLogReceipt> { singleValue };
        }

        public override bool CanConvert(Type objectType)
        {
            // Matching uses exact type equality, so a subclass of ShipmentResultsControlLogReceipt
            // or another collection type such as IEnumerable is not claimed here.
            if (objectType == typeof(ShipmentResultsControlLogReceipt))
            {
                return true;
            }

            if (objectType == typeof(List<ShipmentResultsControlLogReceipt>))
            {
                return true;
            }

            if (objectType == typeof(ShipmentResultsControlLogReceipt[]))
            {
                return true;
            }

            return false;
        }
    }
}
