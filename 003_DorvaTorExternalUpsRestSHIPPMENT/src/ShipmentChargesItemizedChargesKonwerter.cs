/*
 * A Json.NET converter that accepts ShipmentChargesItemizedCharges as either a single JSON object
 * or an array, and always produces a List.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    public class ShipmentChargesItemizedChargesKonwerter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A StartArray token means the full list is deserialized. Any other token is read as one
        /// item and returned inside a new list holding just that item.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<ShipmentChargesItemizedCharges>>(reader);
            }

            var singleValue = serializer.Deserialize<ShipmentChargesItemizedCharges>(reader);
            return new List<ShipmentChargesItemizedCharges> { singleValue };
        }

        /// <summary>
        /// Accepts the element type, its List form and its array form.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(ShipmentChargesItemizedCharges))
            {
                return true;
            }

            if (objectType == typeof(List<ShipmentChargesItemizedCharges>))
            {
                return true;
            }

            if (objectType == typeof(ShipmentChargesItemizedCharges[]))
            {
                return true;
            }

            return false;
        }
    }
}
