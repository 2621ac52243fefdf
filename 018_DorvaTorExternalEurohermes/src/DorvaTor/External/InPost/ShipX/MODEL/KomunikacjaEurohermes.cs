/*
 * Wraps HttpWebRequest calls to a REST service and turns each outcome into a return value instead
 * of an exception. The static Autoryzuj posts form-encoded credentials and returns the raw
 * response body. The instance methods send GET, PATCH, POST or DELETE with the token given to the
 * constructor as the Authorization header. Text variants return either the response body or, after
 * a WebException, the error body or exception message, and set an out flag. Byte variants return
 * the body as an array plus a "PDF"/"ZIP" tag, or null with the error text. Each failure caught as
 * a WebException is logged through Loger before returning.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.LOGER;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;

    public class KomunikacjaEurohermes
    {
        /// <summary>
        /// Copied verbatim into every instance request's Authorization header; no scheme prefix is
        /// added here, so any prefix the server expects must already be part of the string. It is
        /// assigned only in the constructor.
        /// </summary>
        private string _token;

        public KomunikacjaEurohermes(string token)
        {
            _token = token;
        }

        /// <summary>
        /// Static, so it needs no token. The returned string means different things by outcome: the
        /// success body, the server's error body, or an exception message; only czyWiadomoscBledu
        /// tells them apart. Only this method calls UstawwProtokol.WszystkieTls before creating its
        /// request.
        /// </summary>
        public static string Autoryzuj(string url, string login, string haslo, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            UstawwProtokol.WszystkieTls();
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "POST";
            // Both values go through WebUtility.UrlEncode, so reserved characters cannot break the
            // form. For example, login "a b&c" is sent as "login=a+b%26c".
            var postDataBytes = new System.Text.UTF8Encoding().GetBytes("login=" + WebUtility.UrlEncode(login) + "&password=" + WebUtility.UrlEncode(haslo));
            // The length is the UTF-8 byte count, not the character count, so a password
            // containing "ł" adds two bytes for that character.
            webRequest.ContentLength = postDataBytes.Length;
            webRequest.ContentType = "application/x-www-form-urlencoded";

            // Writing the body happens outside the try block, so a connection failure here
            // propagates to the caller as an exception rather than being turned into an error
            // string.
            using (var requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(postDataBytes, 0, postDataBytes.Length);
            }

            try
            {
                using (var responseResult = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (var stream = responseResult.GetResponseStream())
                    {
                        // Reached only for success statuses, because HttpWebResponse raises
                        // WebException for 4xx and 5xx replies.
                        return new System.IO.StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // A null Response means no HTTP reply arrived, such as a failed connection or a
                // timeout, so only the exception message is available.
                if (ex.Response == null)
                {
                    Loger.Instance.ZalogujBlad(url + " : " + ex.Message);
                    czyWiadomoscBledu = true;
                    return ex.Message;
                }
                // An HTTP error status still carries a body, which is read as UTF-8, logged and
                // returned in place of the success body.
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + odpowiedzblad);
                    czyWiadomoscBledu = true;
                    return odpowiedzblad;
                }
            }
        }

        /// <summary>
        /// Text GET. Any body the server sends with an error status is returned the same way as a
        /// success body, so callers must check czyWiadomoscBledu before parsing the result.
        /// </summary>
        public string GET(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "GET";
            webRequest.Headers["Authorization"] = _token;

            try
            {
                // An error status surfaces here as a WebException, so it is handled by the catch
                // block below rather than by checking the status code.
                using (var stream = webRequest.GetResponse().GetResponseStream())
                {
                    return new System.IO.StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return ex.Message;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + odpowiedzblad);
                    return odpowiedzblad;
                }
            }
        }

        /// <summary>
        /// Sends no request body and sets no ContentType; only the URL and the token reach the
        /// server.
        /// </summary>
        public string PATCH(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "PATCH";
            webRequest.Headers["Authorization"] = _token;

            try
            {
                using (var stream = webRequest.GetResponse().GetResponseStream())
                {
                    return new System.IO.StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return ex.Message;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + odpowiedzblad);
                    return odpowiedzblad;
                }
            }
        }

        /// <summary>
        /// Binary GET, selected over the text overload by its extra out parameters. On success
        /// error stays empty and czyBlad stays false. On failure the result is null.
        /// </summary>
        public byte[] GET(string url, out bool czyBlad, out string error, out string typ)
        {
            czyBlad = false;
            error = string.Empty;
            typ = string.Empty;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "GET";
            webRequest.Headers["Authorization"] = _token;

            try
            {
                using (var responseResult = (HttpWebResponse)webRequest.GetResponse())
                {
                    // The type is a case-sensitive substring test on Content-Type.
                    // "application/pdf" gives "PDF" and "application/x-zip-compressed" gives
                    // "ZIP". The check for "pdf" comes first, and any other type, including
                    // "application/PDF", leaves typ empty while the bytes are still returned.
                    if (responseResult.ContentType.Contains("pdf"))
                        typ = "PDF";
                    else if (responseResult.ContentType.Contains("zip"))
                        typ = "ZIP";
                    using (var stream = responseResult.GetResponseStream())
                    {
                        byte[] l;
                        // The network stream's length is unknown, so it is buffered in a
                        // MemoryStream. ToArray then yields an array of exactly the bytes
                        // received, which is empty if the body is empty, never null.
                        using (var stream2 = new MemoryStream())
                        {
                            stream.CopyTo(stream2);
                            l = stream2.ToArray();
                        }
                        return l;
                    }
                }
            }
            catch (WebException ex)
            {
                // On both error paths the method returns null instead of bytes; the message or the
                // server's error body goes into error.
                if (ex.Response == null)
                {
                    czyBlad = true;
                    error = ex.Message;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return null;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyBlad = true;
                    error = odpowiedzblad;
                    Loger.Instance.ZalogujBlad(url + ": " + odpowiedzblad);
                    return null;
                }
            }
        }

        /// <summary>
        /// Text POST with a JSON body. It has the same three-way meaning of the returned string as
        /// Autoryzuj, but sends the token and uses application/json.
        /// </summary>
        public string POST(string url, string jsonContent, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "POST";
            webRequest.Headers["Authorization"] = _token;

            // jsonContent is sent unchanged; it is not checked or serialized here. A null value
            // would throw inside GetBytes before any request is made.
            byte[] postDataBytes = new System.Text.UTF8Encoding().GetBytes(jsonContent);

            webRequest.ContentLength = postDataBytes.Length;
            webRequest.ContentType = "application/json";

            // As in Autoryzuj, failures while writing the body are outside the try block and reach
            // the caller as exceptions.
            using (var stream = webRequest.GetRequestStream())
            {
                stream.Write(postDataBytes, 0, postDataBytes.Length);
            }

            try
            {
                using (var responseResult = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (var stream = responseResult.GetResponseStream())
                    {
                        return new System.IO.StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    Loger.Instance.ZalogujBlad(url + " : " + ex.Message);
                    czyWiadomoscBledu = true;
                    return ex.Message;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + odpowiedzblad);
                    czyWiadomoscBledu = true;
                    return odpowiedzblad;
                }
            }
        }

        /// <summary>
        /// Binary POST with no boolean flag. Failure is signalled by a null result with a non-empty
        /// error, while success returns an array, possibly empty, with error left empty.
        /// </summary>
        public byte[] POST(string url, string jsonContent, out string error, out string typ)
        {
            error = string.Empty;
            typ = string.Empty;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "POST";
            webRequest.Headers["Authorization"] = _token;

            byte[] postDataBytes = new System.Text.UTF8Encoding().GetBytes(jsonContent);

            webRequest.ContentLength = postDataBytes.Length;
            webRequest.ContentType = "application/json";

            using (var stream = webRequest.GetRequestStream())
            {
                stream.Write(postDataBytes, 0, postDataBytes.Length);
            }

            try
            {
                using (var responseResult = (HttpWebResponse)webRequest.GetResponse())
                {
                    // Uses the same case-sensitive Content-Type mapping as the binary GET.
                    if (responseResult.ContentType.Contains("pdf"))
                        typ = "PDF";
                    else if (responseResult.ContentType.Contains("zip"))
                        typ = "ZIP";
                    using (var stream = responseResult.GetResponseStream())
                    {
                        byte[] l;
                        using (var stream2 = new MemoryStream())
                        {
                            stream.CopyTo(stream2);
                            l = stream2.ToArray();
                        }
                        return l;
                    }
                }
            }
            catch (WebException ex)
            {
                // Unlike the binary GET, nothing else marks the failure here, so callers must test
                // for the null result.
                if (ex.Response == null)
                {
                    Loger.Instance.ZalogujBlad(url + " : " + ex.Message);
                    error = ex.Message;
                    return null;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + odpowiedzblad);
                    error = odpowiedzblad;
                    return null;
                }
            }
        }

        /// <summary>
        /// DELETE sends no body. Like the text GET, it returns the server's reply text and sets
        /// czyWiadomoscBledu on any WebException.
        /// </summary>
        public string DELETE(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var webRequest = (HttpWebRequest)WebRequest.Create(url);

            webRequest.Method = "DELETE";
            webRequest.Headers["Authorization"] = _token;

            try
            {
                using (var stream = webRequest.GetResponse().GetResponseStream())
                {
                    return new System.IO.StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    czyWiadomoscBledu = true; Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return ex.Message;
                }
                using (var stream = ex.Response.GetResponseStream())
                {
                    var odpowiedzblad = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true; Loger.Instance.ZalogujBlad(url + ": " + odpowiedzblad);
                    return odpowiedzblad;
                }
            }
        }
    }
}
