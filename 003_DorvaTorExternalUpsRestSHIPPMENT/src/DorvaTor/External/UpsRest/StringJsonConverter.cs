/*
 * Reads a JSON property that may arrive either as a single string or as an array of strings, and
 * always returns it as a list. Only reading is supported; writing throws.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.UpsRest
{

    public class StringJsonConverter : JsonConverter
    {

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An array token is read whole. Any other token is read as one string and wrapped, so
            // "abc" becomes the one-element list ["abc"].
            if (reader.TokenType == JsonToken.StartArray)
            {
                return serializer.Deserialize<List<string>>(reader);
            }
            else
            {
                string tmp = serializer.Deserialize<string>(reader);
                return new List<string>() { tmp };
            }
        }

        /// <summary>
        /// Claims string, List&lt;string&gt; and string[] targets. Every other type is left to
        /// default handling.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(string))
            {
                return true;
            }
            if (objectType == typeof(List<string>))
            {
                return true;
            }

            if(objectType == typeof(string[]))
            {
                return true;
            }



            return false;
        }

    }

}
