/*
 * A Json.NET converter that lets PackageResultsItemizedCharges arrive either as one JSON object or
 * as an array, and hands back a List in both cases.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    public class PackageResultsItemizedChargesJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// When the reader is at the start of an array, the whole list is deserialized. Otherwise
        /// one object is read and placed in a new single-element list.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<PackageResultsItemizedCharges>>(reader);
            }

            var singleValue = serializer.Deserialize<PackageResultsItemizedCharges>(reader);
            return new List<PackageResultsItemizedCharges> { singleValue };
        }

        /// <summary>
        /// Claims the element type, List of it and an array of it.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(PackageResultsItemizedCharges))
            {
                return true;
            }

            if (objectType == typeof(List<PackageResultsItemizedCharges>))
            {
                return true;
            }

            if (objectType == typeof(PackageResultsItemizedCharges[]))
            {
                return true;
            }

            return false;
        }
    }
}
