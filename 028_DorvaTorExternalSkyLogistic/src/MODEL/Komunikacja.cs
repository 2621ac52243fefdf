namespace DorvaTor.External.SkyLogistic.MODEL
{
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.LOGER;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    
    /// <summary>
    /// Holds the last request and response so callers can attach them to errors; one instance
    /// serves one call sequence and is not shared.
    /// </summary>
    public partial class Komunikacja
    {
        /// <summary>
        /// Tells whether the body looks like a JSON document (first non-blank character is "{").
        /// </summary>
        private static bool WygladaNaJson(byte[] dane)
        {
            foreach (var b in dane)
            {
                if (b == ' ' || b == '\t' || b == '\r' || b == '\n' || b == 0xEF || b == 0xBB || b == 0xBF)
                {
                    continue;
                }
                return b == '{';
            }
            return false;
        }
    
        // LastRequest, LastResponse, UkryjKlucz and the two POST overloads below stand also in
        // Komunikacja.PostFormularza.cs, whose overloads are fuller (the error reply read from the exception's
        // response, a PDF told by its content type, the request length in UTF-8 bytes); they are
        // built once, from there, and these copies are kept here whole but not compiled.
#if false
        public string LastRequest { get; set; }
    
        public string LastResponse { get; set; }
    
        /// <summary>
        /// Masks the key parameter in a form query so it never reaches logs or error messages, e.g.
        /// "login=a&amp;key=xyz" becomes "login=a&amp;key=***".
        /// </summary>
        private static string UkryjKlucz(string zapytanie)
        {
            if (string.IsNullOrEmpty(zapytanie))
            {
                return zapytanie;
            }
            // Anchoring on start or "&" avoids masking parameters whose names merely end in "key".
            return Regex.Replace(zapytanie, "(^|&)key=[^&]*", "$1key=***");
        }
    
        public string POST(string url, string req)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url)
              .UstawKodowanieUTF8()
              .UstawMethodPost()
              .UstawContentTypeFormEncoded()
              .UstawKeepAlive()
              ;
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(req);
            }
    
            // GetResponse throws WebException on HTTP error statuses, so LastRequest and
            // LastResponse keep their earlier values in that case.
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();
                LastRequest = UkryjKlucz(req);
                LastResponse = result;
                Loger.Instance.ZalogujVerbose("REQUEST: " + LastRequest + Environment.NewLine + "RESPONSE: " + result);
                return result;
            }
        }
    
        public Byte[] POST(string url, string req, out string contentType, out string respString)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url)
             .UstawKodowanieUTF8()
             .UstawMethodPost()
             .UstawContentTypeFormEncoded()
             .UstawKeepAlive()
             ;
    
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(req);
            }
    
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var streamReader = httpResponse.GetResponseStream())
            {
                var contenttype = httpResponse.ContentType;
                var contentLenght = httpResponse.ContentLength;
    
                // The file/error decision rests on these Content-Length values or on a JSON body.
                using (var ms = new MemoryStream())
                {
                    streamReader.CopyTo(ms);
                    var bytes = ms.ToArray();
                    respString = Encoding.UTF8.GetString(bytes);
                    LastRequest = UkryjKlucz(req);
                    LastResponse = respString;
                    if (contentLenght == 617 || contentLenght == 686 || WygladaNaJson(bytes)) //plik nie jest zwrócony, a status jest błędny, iść dalej
                    {
                        contentType = null;
                        Loger.Instance.ZalogujVerbose("REQUEST: " + LastRequest + Environment.NewLine + "RESPONSE: " + respString);
                        // Returning null tells PobierzEtykiete to parse respString as a JSON error.
                        return null;
                    }
                    contentType = contenttype;
                    return bytes;
                }
            }
        }
#endif
    
    
        /// <summary>
        /// Wysyła żądanie HTTP POST do podanego URL z podanymi parametrami JSON
        /// </summary>
        /// <param name="url">Url do którego bedzie wysłane żadanie</param>
        /// <param name="postDataJsonEncoded">Parametry w postaci JSON array</param>
        /// <returns>Dane binarne pliku</returns>
        public Byte[] POST(string url, string postDataJsonEncoded, List<KeyValuePair<string, string>> headers)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url)
                .UstawKodowanieUTF8()
                .UstawMethodPost()
                .UstawContentTypeFormEncoded();
            
            if (headers != null)
            {
                foreach (var item in headers)
                {
                    httpWebRequest.Headers.Add(item.Key, item.Value);
                }
                // The User-Agent is only set when headers are supplied.
                httpWebRequest.UserAgent = "RestSharp";
            }
                    
            httpWebRequest.KeepAlive = false;
            LastRequest = postDataJsonEncoded;
            LastResponse = "";
            using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
            {
                streamWriter.Write(postDataJsonEncoded);
            }
    
            var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            using (var readStream = httpResponse.GetResponseStream())
            {
                var contentLenght = httpResponse.ContentLength;
                // Same check as the other overload, with its own set of lengths.
                using (var ms = new MemoryStream())
                {
                    readStream.CopyTo(ms);
                    var bytes = ms.ToArray();
                    if (contentLenght == 211 || contentLenght == 217 || contentLenght == 191 || contentLenght == 245 || contentLenght == 199 || WygladaNaJson(bytes)) //plik nie jest zwrócony, a status jest błędny, iść dalej
                    {
                        LastResponse = "<<<< PLIK NIE ZWRÓCONY";
                        return null;
                    }
                    LastResponse = "<<<< PLIK ZWRÓCONY";
                    return bytes;
                }
            }
        }
    }
}
