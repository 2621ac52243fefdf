/*
 * Static helpers for the program's storage folders and for converting objects to and from XML,
 * JSON and URL query text. GetKatalogAplikacji chooses the base folder. It uses the user's roaming
 * application-data folder when the producer and program subfolders already exist there; otherwise
 * it uses the machine-wide common application-data folder, which it creates on demand.
 * GetNazwaKatalogu supplies the subfolder for each MiejsceZapisu. The XML file overloads that take
 * a MiejsceZapisu resolve that folder and pass it to the string-path overloads, so reads end in
 * DeSerializeObjectFromString and writes end in SerializeObjectToFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Runtime.Serialization.Formatters.Binary;


namespace DorvaTor.Model.COMON
{
    public static class Serializacja
    {


        /// <summary>
        /// The database file sits in the main folder. Because the path comes from
        /// GetKatalogAplikacji, calling this may create that folder.
        /// </summary>
        public static string GetDomyslnaSciezkaBazy()
        {
            return Path.Combine(GetKatalogAplikacji(MiejsceZapisu.Glowny),"PP_DB.FDB");
        }

        /// <summary>
        /// Only the user base folder is tested for existence, and nothing is created there, not
        /// even the subfolder. On the common path, the full path including the subfolder is created
        /// if it is missing. For example, Logi with no user folder returns common application data
        /// plus producer, program and LOGI, creating it if needed.
        /// </summary>
        public static string GetKatalogAplikacji(MiejsceZapisu miejsce)
        {
            // The user's own Documents folder itself, with no producer or program subfolder.
            if (miejsce == MiejsceZapisu.TylkoMojeDokumentyUzytkownika)
                return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sCommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string producent = "RalbeZo";
            string aplikacja = "DorvaTor";

            string nazwaKatalogu = string.Empty;

            var sciezkaBazowaUzytkownika = Path.Combine(sApplicationData, producent, aplikacja);
            if(Directory.Exists(sciezkaBazowaUzytkownika))
            {
                nazwaKatalogu = GetNazwaKatalogu(miejsce);
                // For Glowny the name is empty, and Path.Combine with an empty second part returns
                // the base path unchanged.
                return Path.Combine(sciezkaBazowaUzytkownika, nazwaKatalogu);
            }
            else
            {
                nazwaKatalogu = GetNazwaKatalogu(miejsce);
                var sciezkaBazowaWspolna = Path.Combine(sCommonApplicationData, producent, aplikacja, nazwaKatalogu);
                if (!Directory.Exists(sciezkaBazowaWspolna))
                {
                    Directory.CreateDirectory(sciezkaBazowaWspolna);
                }

                return sciezkaBazowaWspolna;
            }
        }

        /// <summary>
        /// Glowny, and any value without its own case, map to an empty name, which the caller
        /// treats as the base folder itself.
        /// </summary>
        private static string GetNazwaKatalogu(MiejsceZapisu miejsce)
        {
            string nazwaKatalogu = string.Empty;
            switch (miejsce)
            {
                case MiejsceZapisu.Glowny:
                    nazwaKatalogu = string.Empty;
                    break;
                case MiejsceZapisu.Ustawienia:
                    nazwaKatalogu = "USTAWIENIA";
                    break;
                case MiejsceZapisu.Wydruki:
                    nazwaKatalogu = "WYDRUKI";
                    break;
                case MiejsceZapisu.ZadaniaOdpowiedzi:
                    nazwaKatalogu = "KOMUNIKATY";
                    break;
                case MiejsceZapisu.Logi:
                    nazwaKatalogu = "LOGI";
                    break; 
                
                case MiejsceZapisu.AutoryzacjaAllegro:
                    nazwaKatalogu = "AUTORYZACJA_ALLEGRO";
                    break;

                case MiejsceZapisu.Przegladarka:
                    nazwaKatalogu = "PRZEGLADARKA";
                    break;

                case MiejsceZapisu.DanePrywatne:
                    nazwaKatalogu = "DANE_PRYWATNE";
                    break;

                default:
                    break;
            }

            return nazwaKatalogu;
        }


        #region XML
        /// <summary>
        /// The serializer uses the runtime type rather than T, so a derived instance keeps its own
        /// elements. A plain StringWriter reports UTF-16, so the XML declaration names utf-16. A
        /// null input returns the text null instead of XML.
        /// </summary>
        public static string SerializeObjectToString<T>(this T toSerialize)
        {
            if (toSerialize != null)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
                StringWriter stringWriter = new StringWriter();
                xmlSerializer.Serialize(stringWriter, toSerialize);
                return stringWriter.ToString();
            }
            else return "null";
        }
        /// <summary>
        /// Only the Encoding that the writer reports changes, and XmlSerializer writes that
        /// encoding into the XML declaration; the result is still an in-memory string. The false
        /// argument means no byte-order mark.
        /// </summary>
        public class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return new UTF8Encoding(false); }
            }
        }
        /// <summary>
        /// Identical to SerializeObjectToString apart from the writer, so the declaration names
        /// utf-8.
        /// </summary>
        public static string SerializeObjectToStringUtf8<T>(this T toSerialize)
        {
            if (toSerialize != null)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
                StringWriter stringWriter = new Utf8StringWriter();
                xmlSerializer.Serialize(stringWriter, toSerialize);
                return stringWriter.ToString();
            }
            else return "null";
        }
        /// <summary>
        ///     Deserializes an object from string.
        /// </summary>
        /// <typeparam name="T"> 
        ///     The type of the serializable object.
        /// </typeparam>
        /// <param name="xmlString">
        ///     The serialized string.
        /// </param>
        /// <returns>
        ///     The deserialized object.
        /// </returns>
        [Obsolete("Przesiadka do DorvaTor.UtilsSTD.SerializacjaXml")]
        public static T DeSerializeObjectFromString<T>(string xmlString)
        {
            T deserializedObject = default(T);

            using (StringReader stringReader = new StringReader(xmlString))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // DTDs are prohibited, so input that contains one throws an XmlException instead
                // of being processed.
                using (XmlReader xmlReader = new XmlTextReader(stringReader) { DtdProcessing = DtdProcessing.Prohibit })
                {
                    if (xmlReader.Settings != null)
                    {
                        xmlReader.Settings.IgnoreComments = true;
                        xmlReader.Settings.IgnoreWhitespace = true;
                    }
                    // The serializer is built for typeof(T), not for a runtime type, so the root
                    // element must match T's own XML mapping.
                    deserializedObject = (T)serializer.Deserialize(xmlReader);
                    xmlReader.Close();
                }
                stringReader.Close();
            }

            return deserializedObject;
        }

        /// <summary>
        ///     Deserializes an object from file.
        /// </summary>
        /// <typeparam name="T"> 
        ///     The type of the serializable object.
        /// </typeparam>
        /// <param name="sciezkaPliku">
        ///     The file path.
        /// </param>
        /// <returns>
        ///     The deserialized object.
        /// </returns>
        [Obsolete("Przesiadka do DorvaTor.UtilsSTD.SerializacjaXml")]
        public static T DeSerializeObject<T>(string sciezkaPliku, string sciezkaKatalogu)
        {
            // A null or empty file name returns default(T) without touching the disk, and so does
            // a missing file.
            if (string.IsNullOrEmpty(sciezkaPliku)) { return default(T); }

            string calaSciezka = Path.Combine(sciezkaKatalogu, sciezkaPliku);

            T objectOut = default(T);
            if (File.Exists(calaSciezka))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // Malformed XML throws here, before deserialization starts.
                xmlDocument.Load(calaSciezka);
                string xmlString = xmlDocument.OuterXml;
                objectOut = DeSerializeObjectFromString<T>(xmlString);
            }
            return objectOut;
        }

        public static T DeSerializeObject<T>(string sciezkaPliku, MiejsceZapisu miejsce)
        {
            // GetKatalogAplikacji may create the common folder even when the file then turns out
            // to be absent.
            return DeSerializeObject<T>(sciezkaPliku, GetKatalogAplikacji(miejsce));
        }


        /// <summary>
        ///     Serializes an object.
        /// </summary>
        /// <typeparam name="T"> 
        ///     The type of the serializable object.
        /// </typeparam>
        /// <param name="serializableObject">
        ///     The serializable object.
        /// </param>
        public static void SerializeObject<T>(T serializableObject, string nazwaPliku, MiejsceZapisu miejsce)
        {
            SerializeObject<T>(serializableObject, nazwaPliku, GetKatalogAplikacji(miejsce));
        }

        public static void SerializeObject<T>(T serializableObject, string nazwaPliku, string sciezkaKatalogu)
        {
            string calaSciezka = Path.Combine(sciezkaKatalogu, nazwaPliku);
            SerializeObjectToFile(serializableObject, calaSciezka);
        }
        /// <summary>
        ///     Serializes an object.
        /// </summary>
        /// <typeparam name="T"> 
        ///     The type of the serializable object.
        /// </typeparam>
        /// <param name="serializableObject">
        ///     The serializable object.
        /// </param>
        public static void SerializeObjectToFile<T>(T serializableObject, string calaSciezka)
        {
            // A null object writes nothing and leaves any existing file untouched.
            if (serializableObject == null)
            {
                return;
            }

            XmlDocument xmlDocument = new XmlDocument();
            XmlSerializer serializer = new XmlSerializer(serializableObject.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                // Serializing into memory first means a serializer failure throws before the
                // target file is opened. The rewind lets XmlDocument read from the start, and Save
                // then creates or overwrites the file.
                serializer.Serialize(stream, serializableObject);
                stream.Position = 0;
                xmlDocument.Load(stream);
                xmlDocument.Save(calaSciezka);
            }
        }
        #endregion


        #region Klonowanie przez serializację
        public static T KlonujSerializujac<T>(T obiketDoSkonowania)
        {
            BinaryFormatter serializer = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            serializer.Serialize(ms, obiketDoSkonowania);
            ms.Position = 0;
            return (T)serializer.Deserialize(ms);
        }
        #endregion


        #region JSON
        /// <summary>
        /// Serializacja JSON
        /// </summary>
        public static string SerializeObjectToJsonString<T>(this T toSerialize)
        {
            // Null gives the JSON literal null, the same text the XML methods return for null.
            if (toSerialize == null)
            {
                return "null";
            }
            else
            {
                var jsonSerializer = new JavaScriptSerializer();
                return jsonSerializer.Serialize(toSerialize);
            }
        }

        /// <summary>
        /// Deserlializacja JSON
        /// </summary>
        public static T DeSerializeObjectFromJsonString<T>(this string jsonString)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            return (T)ser.Deserialize(jsonString, typeof(T));
        }

        /// <summary>
        /// Takes every public property whose value is not null, URL-encodes the value's ToString
        /// but not the name, and joins the pairs with &amp;; the order follows GetProperties, which
        /// is not guaranteed. For example, new { A = 1, B = (string)null, C = "x y" } gives
        /// A=1&amp;C=x+y. A null obj throws at GetType.
        /// </summary>
        public static string GetQueryString(this object obj)
        {
            var properties = from p in obj.GetType().GetProperties()
                             where p.GetValue(obj, null) != null
                             select p.Name + "=" + HttpUtility.UrlEncode(p.GetValue(obj, null).ToString());

            return string.Join("&", properties.ToArray());
        }
        #endregion

    }
}
