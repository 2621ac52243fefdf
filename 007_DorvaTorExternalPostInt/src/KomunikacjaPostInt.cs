/*
 * Wraps blocking HTTP calls made through HttpWebRequest for GET, POST and DELETE, returning either
 * the response text or the raw response bytes. Each method builds its own request, sends it and
 * reads the whole response body into memory, so no state is shared and the methods can be called
 * in any order. A WebException is not rethrown. Its HTTP error body, or its message when no
 * response arrived, is logged through the Loger singleton and handed back to the caller, with an
 * out flag or out string marking the failure. The byte-returning methods also label the content
 * type as PDF or ZIP.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.IO;
using System.Net;
using System.Text;

namespace DorvaTor.External.PostInt
{
    /// <summary>
    /// Holds no fields. Every call creates a fresh request, so an instance carries nothing from one
    /// call to the next.
    /// </summary>
    class KomunikacjaPostInt
    {
        /// <summary>
        /// Returns the response body decoded as UTF-8. On an HTTP error such as 404 or 500, the
        /// server's error body is returned instead and czyWiadomoscBledu is true, so callers must
        /// check the flag before treating the string as data.
        /// </summary>
        public string Get(string url, out bool czyWiadomoscBledu)
        {
            // Set first because an out parameter must be assigned on every path, including the
            // error returns below.
            czyWiadomoscBledu = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";

            try
            {
                // GetResponse throws WebException for non-success status codes, which moves
                // control to the catch block below.
                using (Stream webStream = request.GetResponse().GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.UTF8))
                {
                    return responseReader.ReadToEnd();
                }
            }
            catch (WebException wex)
            {
                // Only errors that carry an HTTP response can be read here. When there is no
                // response, such as a DNS failure or a timeout, wex.Response is null and the
                // exception message is returned as the error text instead.
                if (wex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + wex.Message);
                    return wex.Message;
                }
                // An error response still has a readable body. It is read in full as UTF-8 so the
                // server's message reaches both the log and the caller.
                using (Stream webStream = wex.Response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.GetEncoding("utf-8")))
                {
                    string errorText = responseReader.ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url+": "+errorText);
                    return errorText;
                }
            }
        }

        /// <summary>
        /// Downloads a binary body. On success it returns the bytes, with czyBlad false and error
        /// empty. On a WebException it returns null, with czyBlad true and error holding the server
        /// text or the exception message.
        /// </summary>
        public byte[] GetFile(string url, out bool czyBlad, out string error, out string typ)
        {
            czyBlad = false;
            error = string.Empty;
            typ = string.Empty;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            try
            {
                using(HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Matches by substring, so "application/pdf" gives "PDF", and
                    // "application/zip" or "application/x-zip-compressed" gives "ZIP". Any other
                    // type leaves typ empty, but the bytes are still returned.
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        byte[] responseArray;
                        using (var memoryStream = new MemoryStream())
                        {
                            // Copying into a MemoryStream collects the whole body whatever its
                            // length, since the response stream gives no size to allocate an array
                            // up front.
                            responseStream.CopyTo(memoryStream);
                            responseArray = memoryStream.ToArray();
                        }
                        return responseArray;
                    }
                }
            }
            catch(WebException wex)
            {
                if (wex.Response == null)
                {
                    czyBlad = true;
                    error = wex.Message;
                    Loger.Instance.ZalogujBlad(url + ": " + wex.Message);
                    return null;
                }
                using (Stream webStream = wex.Response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.GetEncoding("utf-8")))
                {
                    string errorText = responseReader.ReadToEnd();
                    czyBlad = true;
                    error = errorText;
                    Loger.Instance.ZalogujBlad(url + ": " + errorText);
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends jsonContent as a JSON body and returns the response text. WebException handling
        /// matches Get. Any other exception inside the try is logged and rethrown as
        /// KomunikatZOpisemException carrying the url.
        /// </summary>
        public string POST(string url, string jsonContent, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

            httpWebRequest.Method = "POST";

            // ContentLength comes from the encoded byte count, not the string length. For example,
            // "zł" is 2 characters but 3 UTF-8 bytes.
            byte[] bytes = new UTF8Encoding().GetBytes(jsonContent);

            httpWebRequest.ContentLength = bytes.Length;
            httpWebRequest.ContentType = "application/json";

            // The body must be written and its stream closed before GetResponse is called. This
            // happens outside the try below, so an exception raised while opening or writing the
            // request stream is not handled by this method.
            using (var dataStream = httpWebRequest.GetRequestStream())
            {
                dataStream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    return responseReader.ReadToEnd();
                }
            }
            catch (WebException wex)
            {
                // Logs every WebException together with the exception object before branching.
                // When an error body exists, it is logged a second time with its text.
                Loger.Instance.ZalogujBlad("Błąd komunikacji z InPostShipX dla wywołania: " + url, wex);
                if (wex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    return wex.Message;
                }
                using (Stream webStream = wex.Response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.GetEncoding("utf-8")))
                {
                    string errorText = responseReader.ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + errorText);
                    czyWiadomoscBledu = true;
                    return errorText;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad("Błąd InPostShipX dla wywołania: " + url, ex);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX",url,string.Empty,ex);
            }
        }

        /// <summary>
        /// This overload differs from the one above only by its out parameters. It posts JSON and
        /// returns the response as bytes. There is no flag: a null return means a WebException
        /// occurred, with error holding the server text or the exception message.
        /// </summary>
        public byte[] POST(string url, string jsonContent, out string error, out string typ)
        {
            error = string.Empty;
            typ = string.Empty;
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

            httpWebRequest.Method = "POST";

            byte[] bytes = new UTF8Encoding().GetBytes(jsonContent);

            httpWebRequest.ContentLength = bytes.Length;
            httpWebRequest.ContentType = "application/json";

            using (var dataStream = httpWebRequest.GetRequestStream())
            {
                dataStream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // Uses the same substring labelling as GetFile, so typ stays empty for any
                    // type other than PDF or ZIP.
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if(response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        byte[] responseArray;
                        using (var memoryStream = new MemoryStream())
                        {
                            responseStream.CopyTo(memoryStream);
                            responseArray = memoryStream.ToArray();
                        }
                        return responseArray;
                    }
                }
            }
            catch (WebException wex)
            {
                // Without a response there is no body to read, so only the exception message is
                // logged and returned through error.
                if (wex.Response == null)
                {
                    Loger.Instance.ZalogujBlad(url + " : " + wex.Message);
                    error = wex.Message;
                    return null;
                }
                using (Stream webStream = wex.Response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.GetEncoding("utf-8")))
                {
                    string errorText = responseReader.ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + errorText);
                    error = errorText;
                    return null;
                }
            }
        }

        /// <summary>
        /// Sends a DELETE with no request body and returns the response text. The flag and logging
        /// behave as in Get.
        /// </summary>
        public string DELETE(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "DELETE";

            try
            {
                using (Stream webStream = request.GetResponse().GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.UTF8))
                {
                    return responseReader.ReadToEnd();
                }
            }
            catch (WebException wex)
            {
                if (wex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + wex.Message);
                    return wex.Message;
                }
                using (Stream webStream = wex.Response.GetResponseStream())
                using (StreamReader responseReader = new StreamReader(webStream, Encoding.GetEncoding("utf-8")))
                {
                    string errorText = responseReader.ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + errorText);
                    return errorText;
                }
            }
        }
    }
}
