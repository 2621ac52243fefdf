/*
 * Sends form-encoded POST requests through HttpWebRequest and returns the reply either as text or,
 * for a PDF, as raw bytes. Both overloads store the outgoing body in LastRequest and clear
 * LastResponse before sending, so these properties describe only the latest call made on the
 * instance. Request bodies are logged with the key parameter masked by UkryjKlucz. Responses are
 * logged as received.
 */
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace DorvaTor.External.SkyLogistic.MODEL
{
    public partial class Komunikacja
    {
        public Komunikacja()
        {

        }

        public string LastRequest { get; set; }
        public string LastResponse { get; set; }

        /// <summary>
        /// Masks the key value before logging. The pattern matches key= only at the start or right
        /// after an ampersand, and $1 puts that ampersand back. For example, login=a&amp;key=xyz
        /// becomes login=a&amp;key=***, while monkey=1 is left alone. Null or empty input is
        /// returned unchanged.
        /// </summary>
        private static string UkryjKlucz(string content)
        {
            if (string.IsNullOrEmpty(content))
                return content;
            return Regex.Replace(content, "(^|&)key=[^&]*", "$1key=***");
        }

        public string POST(String url, String content)
        {
            // This is set before anything can fail, so LastRequest holds the body even if the call
            // later throws, and clearing LastResponse keeps an earlier reply from being mistaken
            // for this one.
            LastRequest = content;
            LastResponse = string.Empty;

            Loger.Instance.ZalogujKomunikat(url, UkryjKlucz(content));

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.Credentials = CredentialCache.DefaultCredentials;
            req.Headers.Add("Login", "Login");
            // ContentLength must be the UTF-8 byte count, not the character count; a letter such
            // as ł takes two bytes.
            byte[] bytes = (new UTF8Encoding()).GetBytes(content);
            req.ContentLength = bytes.Length;
            req.ContentType = "application/x-www-form-urlencoded";

            // Connecting and writing the body happen outside the try, so a failure here reaches
            // the caller as an exception rather than as a returned string.
            using (Stream os = req.GetRequestStream())
            {
                os.Write(bytes, 0, bytes.Length);
            }
            try
            {

                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        var result = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                        Loger.Instance.ZalogujKomunikat(url, result);
                        LastResponse = result;
                        return result;
                    }
                }
            }
            catch (WebException ex)
            {
                // GetResponse throws WebException for error status codes. When the server still
                // sent a body, that body is returned like a normal reply, so callers must inspect
                // the text to tell success from failure. When there is no response at all, the
                // exception is rethrown.
                if (ex.Response == null)
                    throw;
                using (Stream stream = ex.Response.GetResponseStream())
                {

                    var result = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                        Loger.Instance.ZalogujKomunikat(url, result);
                    LastResponse = result;
                    return result;
                }
            }
        }


        /// <summary>
        /// Returns bytes only when the reply's content type is exactly application/pdf. Any other
        /// reply returns null, with its text in errors and its type in contentType.
        /// </summary>
        public byte[] POST(String url, String content, out string contentType, out string errors)
        {
            LastRequest = content;
            LastResponse = string.Empty;

            Loger.Instance.ZalogujKomunikat(url, UkryjKlucz(content));
            contentType = string.Empty;
            errors = string.Empty;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.Credentials = CredentialCache.DefaultCredentials;
            req.Headers.Add("Login", "Login");
            byte[] bytes = (new UTF8Encoding()).GetBytes(content);
            req.ContentLength = bytes.Length;
            req.ContentType = "application/x-www-form-urlencoded";


            using (Stream os = req.GetRequestStream())
            {
                os.Write(bytes, 0, bytes.Length);
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                   
                      
                        contentType = response.ContentType;

                        if (response.ContentType == "application/pdf")
                        {
                            using (Stream stream = response.GetResponseStream())
                            {
                                byte[] res;
                                using (var memoryStream = new MemoryStream())
                                {
                                    stream.CopyTo(memoryStream);
                                    res = memoryStream.ToArray();
                                }
                                Loger.Instance.ZalogujKomunikat(url, res.ToString());
                                LastResponse = res.ToString();
                                return res;
                            }
                        }
                        else
                        {
                            using (Stream stream = response.GetResponseStream())
                            {
                                StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                                errors = sr.ReadToEnd();
                            }
                            Loger.Instance.ZalogujKomunikat(url, errors);
                            LastResponse = errors;
                            return null;
                        }
                   
                }
            }
            catch (WebException ex)
            {
                // An HTTP error that carries a body also returns null, with the body in errors;
                // only a missing response is rethrown.
                var localResponse = ex.Response;
                if (localResponse == null)
                    throw;

                contentType = localResponse.ContentType;

                using (Stream stream = localResponse.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                    errors = sr.ReadToEnd();
                }

                Loger.Instance.ZalogujKomunikat(url, errors);
                return null;
               
            }
        }
    }
}
