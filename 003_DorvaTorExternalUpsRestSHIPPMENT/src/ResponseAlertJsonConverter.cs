/*
 * A Json.NET converter that normalizes ResponseAlert into a List, whether the JSON carries a
 * single alert object or an array of alerts.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    public class ResponseAlertJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An array is deserialized directly into a list. A lone object is deserialized and
        /// wrapped, so one alert gives a one-element list.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<ResponseAlert>>(reader);
            }

            var singleValue = serializer.Deserialize<ResponseAlert>(reader);
            return new List<ResponseAlert> { singleValue };
        }

        /// <summary>
        /// Matches ResponseAlert itself, List of it or an array of it.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(ResponseAlert))
            {
                return true;
            }

            if (objectType == typeof(List<ResponseAlert>))
            {
                return true;
            }

            if (objectType == typeof(ResponseAlert[]))
            {
                return true;
            }

            return false;
        }
    }
}
