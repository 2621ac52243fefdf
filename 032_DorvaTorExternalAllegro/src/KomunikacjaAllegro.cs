/*
 * Sends HTTP requests to the Allegro REST API and hands back the raw response body, as text or, in
 * one overload, as bytes. AutoryzujKod authenticates with the client credentials passed to the
 * constructor. GET, PUT and both POST overloads use the stored access token as a Bearer
 * credential. No method throws on a WebException raised while reading the response: the error body
 * is read, logged through Loger.Instance and returned. The caller learns of the failure through
 * the out flag or, in the byte overload, through the error out parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Newtonsoft.Json;

using DorvaTor.External.Allegro.REST.MODEL;

using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.Allegro
{
    public partial class KomunikacjaAllegro
    {
        /// <summary>
        /// Access token, set by the constructor and sent as "Bearer " + value by GET, PUT and both
        /// POST overloads.
        /// </summary>
        private string _token;
        /// <summary>
        /// Sent only by AutoryzujKod, after "Basic ", as the Authorization header.
        /// </summary>
        private string _clientIdClientSecret;

        public KomunikacjaAllegro(string token, string clientIdClientSecret)
        {
            _token = token;
            _clientIdClientSecret = clientIdClientSecret;
        }

        /// <summary>
        /// Posts to the given url with no body and returns the response text. On failure it returns
        /// the error text instead and sets czyWiadomoscBledu to true, so the caller has to check
        /// the flag before parsing the result.
        /// </summary>
        public string AutoryzujKod(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            // SecurityProtocol is a static, process-wide setting, so after this call TLS 1.2 also
            // applies to requests made later by the other methods here.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = "POST";

            // The value is inserted as given, so it must already be in the encoded id:secret form
            // that the Basic scheme expects.
            request.Headers["Authorization"] = "Basic " + _clientIdClientSecret;
            // The request has no body, so zero is declared and the request stream is never opened
            // before GetResponse.
            request.ContentLength = 0;
            request.ContentType = "application/json";

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                    using (var stream = httpWebResponse.GetResponseStream())
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
            catch (WebException ex)
            {
                // The server's error body (or the exception message when no response arrived) is
                // read, logged together with the url and handed back to the caller.
                using (var errorStream = ex.Response?.GetResponseStream() ?? new MemoryStream(Encoding.UTF8.GetBytes(ex.Message)))
                {
                    var response = new System.IO.StreamReader(errorStream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + response);
                    czyWiadomoscBledu = true;
                    return response;
                }
            }
        }

        /// <summary>
        /// Builds both Content-Type and Accept from wersjaMetody. For example, "json" gives
        /// "application/json" for each.
        /// </summary>
        public string GET(string url, string wersjaMetody, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = "GET";
            request.ContentType = "application/" + wersjaMetody;
            request.Accept = "application/" + wersjaMetody;

            request.Headers["Authorization"] = "Bearer " + _token;
            // GET, PUT and the string POST ask for Polish-language responses.
            request.Headers["Accept-Language"] = "pl-PL";
            try
            {
                WebResponse webResponse = request.GetResponse();
                using (var stream = webResponse.GetResponseStream())
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
            catch (WebException ex)
            {
                // Success text and error text both come back as a string, so czyWiadomoscBledu is
                // the only way to tell them apart.
                using (var errorStream = ex.Response?.GetResponseStream() ?? new MemoryStream(Encoding.UTF8.GetBytes(ex.Message)))
                {
                    var response = new System.IO.StreamReader(errorStream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url +": " + response);
                    return response;
                }
            }
        }

        /// <summary>
        /// Sends jsonContent as the body, with the same headers and error handling as GET. The
        /// result and czyWiadomoscBledu follow the same rules.
        /// </summary>
        public string POST(string url, string jsonContent, string wersjaMetody, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/" + wersjaMetody;
            request.Accept = "application/" + wersjaMetody;
            request.Headers["Authorization"] = "Bearer " + _token;
            request.Headers["Accept-Language"] = "pl-PL";
            var encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(jsonContent);
            // ContentLength must count bytes, not characters. For example, "ł" is one char but two
            // UTF-8 bytes, so a length of 1 would be wrong.
            request.ContentLength = bytes.Length;

            // The body is written before the try, so only a WebException raised while getting or
            // reading the response becomes the logged error result.
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                    using (var stream = httpWebResponse.GetResponseStream())
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
            catch (WebException ex)
            {
                using (var errorStream = ex.Response?.GetResponseStream() ?? new MemoryStream(Encoding.UTF8.GetBytes(ex.Message)))
                {
                    var response = new System.IO.StreamReader(errorStream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + response);
                    czyWiadomoscBledu = true;
                    return response;
                }
            }
        }

        /// <summary>
        /// Same steps as the string POST except for the PUT method.
        /// </summary>
        public string PUT(string url, string jsonContent, string wersjaMetody, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = "PUT";
            request.ContentType = "application/" + wersjaMetody;
            request.Accept = "application/" + wersjaMetody;
            request.Headers["Authorization"] = "Bearer " + _token;
            request.Headers["Accept-Language"] = "pl-PL";
            var encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(jsonContent);
            request.ContentLength = bytes.Length;

            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                    using (var stream = httpWebResponse.GetResponseStream())
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
            catch (WebException ex)
            {
                using (var errorStream = ex.Response?.GetResponseStream() ?? new MemoryStream(Encoding.UTF8.GetBytes(ex.Message)))
                {
                    var response = new System.IO.StreamReader(errorStream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + response);
                    czyWiadomoscBledu = true;
                    return response;
                }
            }
        }

        /// <summary>
        /// Posts JSON and returns the raw response bytes, for example a document. typ reports the
        /// kind of payload, and error holds the failure text.
        /// </summary>
        public byte[] POST(string url, string jsonContent, out string error,  out string typ)
        {
            error = string.Empty;
            typ = string.Empty;
            HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = "POST";

            // Unlike the string overloads, this one sets no Accept or Accept-Language header, and
            // Content-Type is fixed to application/json.
            request.Headers["Authorization"] = "Bearer " + _token;

            var encoding = new UTF8Encoding();
            var bytes = encoding.GetBytes(jsonContent);

            request.ContentLength = bytes.Length;
            request.ContentType = "application/json";

            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                {
                    // Checks "pdf" first, then "zip". Any other content type leaves typ as an
                    // empty string; for example, "application/pdf" gives "PDF".
                    if (httpWebResponse.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (httpWebResponse.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }

                    using (var stream = httpWebResponse.GetResponseStream())
                    {
                        byte[] resultBytes;
                        using (var memStream = new MemoryStream())
                        {
                            // Buffers the whole response in memory before returning it.
                            stream.CopyTo(memStream);
                            resultBytes = memStream.ToArray();
                        }

                        return resultBytes;
                    }
                }
            }
            catch (WebException ex)
            {
                using (var errorStream = ex.Response?.GetResponseStream() ?? new MemoryStream(Encoding.UTF8.GetBytes(ex.Message)))
                {
                    var response = new System.IO.StreamReader(errorStream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + response);
                    error = response;
                    // On failure the method returns null and error carries the text, whereas on
                    // success error stays empty.
                    return null;
                }
            }
        }
    }
}
