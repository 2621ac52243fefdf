/*
 * Sends GET, POST and DELETE requests to caller-given URLs, putting the token held since
 * construction in each request's Authorization header. The text methods return the reply body on
 * success. On a WebException they return the error body or exception message and set a flag, so
 * callers must check the flag before parsing. The byte methods return the raw body with a PDF or
 * ZIP type guess, or null with the error text. Each failure caught here is logged through
 * Loger.Instance before the method returns or throws.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class KomunikacjaShipX : IKomunikacjaShipX
    {
        /// <summary>
        /// The token is assigned only in the constructor and is prefixed with "Bearer " on every
        /// request.
        /// </summary>
        private string _token;

        public KomunikacjaShipX(string token)
        {
            _token = token;
        }

        /// <summary>
        /// The returned string means different things depending on the flag: the reply body when it
        /// is false, the error text when it is true. Exceptions other than WebException are not
        /// caught here.
        /// </summary>
        public string GET(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["Authorization"] = "Bearer " + _token;

            try
            {
                // GetResponse throws WebException for HTTP error statuses such as 404 or 500, so
                // those replies reach the catch below with ex.Response set.
                using (var stream = request.GetResponse().GetResponseStream())
                {
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // ex.Response is null when no reply arrived, such as on DNS or timeout failures;
                // the exception message is then returned as the error text.
                if (ex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return ex.Message;
                }

                // The server answered with an error status, and its body becomes the returned
                // error text.
                using (var stream = ex.Response.GetResponseStream())
                {
                    var error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + error);
                    return error;
                }
            }
        }

        /// <summary>
        /// On failure this returns null, sets czyBlad and puts the server body or exception message
        /// in error.
        /// </summary>
        public byte[] GET(string url, out bool czyBlad, out string error, out string typ)
        {
            czyBlad = false;
            error = string.Empty;
            typ = string.Empty;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["Authorization"] = "Bearer " + _token;

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // This is a case-sensitive substring test: "application/pdf" gives PDF,
                    // "application/zip" gives ZIP, and any other type leaves typ empty.
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }

                    using (var stream = response.GetResponseStream())
                    {
                        byte[] content;

                        using (MemoryStream ms = new MemoryStream())
                        {
                            stream.CopyTo(ms);
                            content = ms.ToArray();
                        }

                        return content;
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    czyBlad = true;
                    error = ex.Message;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return null;
                }

                using (var stream = ex.Response.GetResponseStream())
                {
                    var errorMsg = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyBlad = true;
                    error = errorMsg;
                    Loger.Instance.ZalogujBlad(url + ": " + errorMsg);
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike GET, a failure with no server reply is rethrown as KomunikatZOpisemException. An
        /// HTTP error reply is still returned as text with czyWiadomoscBledu set.
        /// </summary>
        public string POST(string url, string jsonContent, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + _token;

            // ContentLength counts UTF-8 bytes, not characters: a 10-character body containing one
            // "ł" is 11 bytes. Both headers must be set before GetRequestStream is called.
            byte[] bytes = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = bytes.Length;
            request.ContentType = "application/json";

            // The body is written outside the try, so exceptions from connecting or writing here
            // reach the caller without being logged or wrapped by this method.
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // This entry logs the exception for both branches below; a server body, when there
                // is one, is logged again separately.
                Loger.Instance.ZalogujBlad("Błąd komunikacji z InPostShipX dla wywołania: " + url, ex);

                if (ex.Response == null)
                {
                    // An exception thrown from this catch is not handled by the catch (Exception)
                    // clause below, because sibling catch clauses only cover the try block.
                    throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
                }

                using (var stream = ex.Response.GetResponseStream())
                {
                    var error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + error);
                    czyWiadomoscBledu = true;
                    return error;
                }
            }
            catch (Exception ex)
            {
                // Any other failure inside the try, such as an error while reading the stream, is
                // logged and wrapped the same way.
                Loger.Instance.ZalogujBlad("Błąd InPostShipX dla wywołania: " + url, ex);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
            }
        }

        /// <summary>
        /// There is no flag here: a null return signals failure, and error holds the reply body or
        /// exception message. That text may be empty if the server sent an empty error body.
        /// </summary>
        public byte[] POST(string url, string jsonContent, out string error, out string typ)
        {
            error = string.Empty;
            typ = string.Empty;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Headers["Authorization"] = "Bearer " + _token;

            byte[] bytes = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = bytes.Length;
            request.ContentType = "application/json";

            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }

                    using (var stream = response.GetResponseStream())
                    {
                        byte[] content;

                        using (MemoryStream ms = new MemoryStream())
                        {
                            stream.CopyTo(ms);
                            content = ms.ToArray();
                        }

                        return content;
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                {
                    Loger.Instance.ZalogujBlad(url + " : " + ex.Message);
                    error = ex.Message;
                    return null;
                }

                using (var stream = ex.Response.GetResponseStream())
                {
                    var errorMsg = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + errorMsg);
                    error = errorMsg;
                    return null;
                }
            }
        }

        /// <summary>
        /// The reply is handled exactly as in the text GET.
        /// </summary>
        public string DELETE(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "DELETE";
            request.Headers["Authorization"] = "Bearer " + _token;

            try
            {
                using (var stream = request.GetResponse().GetResponseStream())
                {
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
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
                    var error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + error);
                    return error;
                }
            }
        }
    }
}
