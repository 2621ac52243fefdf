using Newtonsoft.Json;

namespace DorvaTor.ModelSTD.UTILS
{
    /// <summary>
    /// To jest metoda rozszerzający typ generyczny.
    /// powodzenia w zrozumieniu valrelio to działa :).
    /// </summary>
    public static class SerializacjaJson
    {
        /// <summary>
        /// Przyjmuje każdy typ obiektu i go serializuje
        /// </summary>
        /// <typeparam name="T">jakikolwiek obiekt</typeparam>
        /// <param name="toSerialize">instancja jakiejś waranwi</param>
        /// <returns></returns>
        public static string DoJson<T>(this T toSerialize)
        {
            // Null gives the JSON text "null" without calling the serializer.
            if (toSerialize == null)
            {
                return "null";
            }
            return JsonConvert.SerializeObject(toSerialize);
        }

        public static T ZJson<T>(string json)
        {
            // This is not an extension method. It uses Newtonsoft's default settings.
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
