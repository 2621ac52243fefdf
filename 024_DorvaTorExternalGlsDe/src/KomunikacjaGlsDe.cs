/*
 * Sends authenticated JSON HTTP requests with HttpWebRequest and returns the reply body as text.
 * POST, PUT and GET share one pattern: they set Basic authorization, English language and
 * gzip/deflate headers, send the request and read the decompressed body as UTF-8. An error status
 * that comes with a reply is not thrown. Its body, or the exception message when the body is
 * blank, is returned with czyWiadomoscBledu set and the real status code. A failure with no reply,
 * and any other exception while getting or reading the reply, is logged and rethrown as
 * KomunikatZOpisemException.
 */
namespace DorvaTor.External.GlsDe
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using DorvaTor.Model.UTILS;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.WYJATKI;

    public class KomunikacjaGlsDe
    {
        /// <summary>
        /// Credential part of the Authorization header, computed once and reused by every request
        /// made through this instance.
        /// </summary>
        string _auth;

        public KomunikacjaGlsDe(string login, string haslo)
        {
            // Login and password are joined with a colon and passed to
            // StringUtils.TextStringToBase64String.
            var logowanie = login + ":" + haslo;
            _auth = StringUtils.TextStringToBase64String(logowanie);
        }

        /// <summary>
        /// Returns the reply body. status keeps the SeeOther default until a reply is received, and
        /// czyWiadomoscBledu becomes true only on the error-reply path.
        /// </summary>
        public string POST(string url, string jsonContent, out bool czyWiadomoscBledu, out HttpStatusCode status)
        {
            czyWiadomoscBledu = false;
            status = HttpStatusCode.SeeOther;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Headers["Authorization"] = $"Basic {_auth}";
            request.Headers["Accept-Language"] = "en";
            request.Headers["Accept-Encoding"] = "gzip,deflate";

            // Makes the reply stream arrive already decompressed when the server uses gzip or
            // deflate.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            // ContentLength must be the UTF-8 byte count rather than the character count; "ł" is
            // one character but two bytes.
            Byte[] byteArray = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = byteArray.Length;
            request.ContentType = "application/json";

            // The body is written before the try, so an exception while opening or writing the
            // request stream is not wrapped and reaches the caller as it was thrown.
            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }

            try
            {
                // GetResponse throws WebException for error statuses such as 400 or 500, which is
                // how the error-reply path below is reached.
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    status = response.StatusCode;
                    using (Stream responseStream = response.GetResponseStream())
                    {

                        return new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException err)
            {
                Loger.Instance.ZalogujBlad("Błąd komunikacji z DSV dla wywołania: " + url, err);

                // Response is null when no reply arrived at all, for example after a
                // name-resolution failure or a timeout; only that case is treated as a hard
                // failure here.
                var exceptionResponse = (HttpWebResponse)err.Response;
                if (exceptionResponse == null)
                {
                    throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
                }
                status = exceptionResponse.StatusCode;
                using (Stream responseStream = exceptionResponse.GetResponseStream())
                {
                    string tekst = new StreamReader(responseStream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    // A blank error body is replaced by the exception's message and inner message,
                    // so callers always get some text back.
                    if (string.IsNullOrWhiteSpace(tekst))
                    {
                        tekst += err.Message;
                        if (err.InnerException != null)
                        {
                            tekst = tekst + Environment.NewLine + err.InnerException.Message;
                        }

                    }

                    Loger.Instance.ZalogujBlad(url + " : " + tekst);
                    czyWiadomoscBledu = true;
                    return tekst;
                }
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad("Błąd DSV dla wywołania: " + url, err);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
            }
        }

        /// <summary>
        /// Same flow as POST with the PUT method; Anuluj passes an empty body, so ContentLength is
        /// 0.
        /// </summary>
        public string PUT(string url, string jsonContent, out bool czyWiadomoscBledu, out HttpStatusCode status)
        {
            czyWiadomoscBledu = false;
            status = HttpStatusCode.SeeOther;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "PUT";
            request.Headers["Authorization"] = $"Basic {_auth}";
            request.Headers["Accept-Language"] = "en";
            request.Headers["Accept-Encoding"] = "gzip,deflate";

            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            Byte[] byteArray = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = byteArray.Length;
            request.ContentType = "application/json";

            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    status = response.StatusCode;
                    using (Stream responseStream = response.GetResponseStream())
                    {

                        return new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException err)
            {
                Loger.Instance.ZalogujBlad("Błąd komunikacji z DSV dla wywołania: " + url, err);

                var exceptionResponse = (HttpWebResponse)err.Response;
                if (exceptionResponse == null)
                {
                    throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
                }
                status = exceptionResponse.StatusCode;
                using (Stream responseStream = exceptionResponse.GetResponseStream())
                {
                    string tekst = new StreamReader(responseStream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    if (string.IsNullOrWhiteSpace(tekst))
                    {
                        tekst += err.Message;
                        if (err.InnerException != null)
                        {
                            tekst = tekst + Environment.NewLine + err.InnerException.Message;
                        }

                    }

                    Loger.Instance.ZalogujBlad(url + " : " + tekst);
                    czyWiadomoscBledu = true;
                    return tekst;
                }
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad("Błąd DSV dla wywołania: " + url, err);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
            }
        }


        /// <summary>
        /// Same flow as POST without a request body, so no content headers or request stream are
        /// set and sending happens entirely inside the try.
        /// </summary>
        public string GET(string url, out bool czyWiadomoscBledu, out HttpStatusCode status)
        {
            czyWiadomoscBledu = false;
            status = HttpStatusCode.SeeOther;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["Authorization"] = $"Basic {_auth}";
            request.Headers["Accept-Language"] = "en";
            request.Headers["Accept-Encoding"] = "gzip,deflate";

            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;


            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    status = response.StatusCode;
                    using (Stream responseStream = response.GetResponseStream())
                    {

                        return new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException err)
            {
                Loger.Instance.ZalogujBlad("Błąd komunikacji z DSV dla wywołania: " + url, err);

                var exceptionResponse = (HttpWebResponse)err.Response;
                if (exceptionResponse == null)
                {
                    throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
                }
                status = exceptionResponse.StatusCode;
                using (Stream responseStream = exceptionResponse.GetResponseStream())
                {
                    string tekst = new StreamReader(responseStream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    if (string.IsNullOrWhiteSpace(tekst))
                    {
                        tekst += err.Message;
                        if (err.InnerException != null)
                        {
                            tekst = tekst + Environment.NewLine + err.InnerException.Message;
                        }

                    }

                    Loger.Instance.ZalogujBlad(url + " : " + tekst);
                    czyWiadomoscBledu = true;
                    return tekst;
                }
            }
            catch (Exception err)
            {
                Loger.Instance.ZalogujBlad("Błąd DSV dla wywołania: " + url, err);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, err);
            }
        }
    }
}
