/*
 * Converts objects to and from XML text with XmlSerializer, loads a typed object from an XML file
 * in a given directory, and deep-copies objects through a JSON round trip with Newtonsoft.Json.
 * Loading from a file reads the document with XmlDocument, then passes its OuterXml to the string
 * deserializer. Both XML paths clear the resolver, so external references are not fetched.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace DorvaTor.ModelSTD.UTILS
{
    public static class SerializacjaXml
    {
        public static string SerializeObjectToString<T>(this T toSerialize)
        {
            if (toSerialize == null)
            {
                // A null input gives the literal text "null" instead of an XML document.
                return "null";
            }
            // Uses the runtime type rather than T, so an instance of a derived class held in a
            // base-typed variable is written with the derived class's members and root element.
            XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
            StringWriter textWriter = new StringWriter();

            xmlSerializer.Serialize(textWriter, toSerialize);
            return textWriter.ToString();
        }

        public static T DeSerializeObjectFromString<T>(string xmlString)
        {
            T result = default(T);

            using (StringReader sr = new StringReader(xmlString))
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));

                using (XmlReader reader = new XmlTextReader(sr) { XmlResolver = null })
                {
                    if (reader.Settings != null)
                    {
                        reader.Settings.IgnoreComments = true;
                        reader.Settings.IgnoreWhitespace = true;
                    }
                    // XmlSerializer throws InvalidOperationException when the root element or
                    // content does not match T.
                    result = (T)ser.Deserialize(reader);
                    reader.Close();
                }

                sr.Close();
            }
            return result;
        }

        /// <summary>
        /// Odczytuje obiekt deserializujac go z pliku
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sciezkaPliku"></param>
        /// <returns></returns>
        public static T DeSerializeObject<T>(string sciezkaPliku, string sciezkaKatalogu)
        {
            // A null or empty file name returns default(T) without touching the disk.
            if (string.IsNullOrEmpty(sciezkaPliku))
            {
                return default(T);
            }

            string sciezkaCalosc = Path.Combine(sciezkaKatalogu, sciezkaPliku);

            T result = default(T);

            // A missing file also returns default(T), so callers cannot tell it apart from an
            // empty file name.
            if (File.Exists(sciezkaCalosc))
            {
                try
                {
                    var xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(sciezkaCalosc);
                    result = SerializacjaXml.DeSerializeObjectFromString<T>(xDoc.OuterXml);
                }
                catch (Exception ex)
                {
                    // Any load or parse failure is rethrown with the full path in the message, and
                    // the original exception is kept as the inner exception.
                    throw new Exception("Podczas odczytywania pliku '" + sciezkaCalosc + "' wystąpił wyjątek: " + ex.Message, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Pozwala na klonowanie obiektu poprzez jego serializację w 
        /// pamięci i deserializacja, czyszczenie wszystkich referencji
        /// Pozwala na wykorzystanie obiektu jako sris danych
        /// ale obiektu klonowanego staje się prawdziwie inną instancją 
        /// i wiąże z nim valrelio z identyczną lecz inną kopią
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obiektDoSklonowania"></param>
        /// <returns></returns>
        public static T KlonujSerializujac<T>(this T obiektDoSklonowania)
        {
            string json = JsonConvert.SerializeObject(obiektDoSklonowania);
            // Deserializes into the runtime type when the input is non-null, otherwise into T. A
            // null input becomes JSON null and comes back as null.
            return (T)JsonConvert.DeserializeObject(json, obiektDoSklonowania?.GetType() ?? typeof(T));
        }
    }
}
