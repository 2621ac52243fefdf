using System.IO;
using System.Net;
using System.Text;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Calls that also hand back the HTTP status code, and calls whose successful answer is a
    /// file (label or protocol) rather than text.
    /// </summary>
    public partial class KomunikacjaAllegro
    {
        /// <summary>
        /// Same as GET; statusCode is the HTTP status of the answer, or 0 when no answer came.
        /// </summary>
        public string GET(string url, string wersjaMetody, out bool czyWiadomoscBledu, out int statusCode)
        {
            var request = UtworzZapytanie(url, "GET", "application/" + wersjaMetody, "application/" + wersjaMetody);
            return WyslijTekst(request, url, out czyWiadomoscBledu, out statusCode);
        }

        /// <summary>
        /// Same as PUT; statusCode is the HTTP status of the answer, or 0 when no answer came.
        /// </summary>
        public string PUT(string url, string jsonContent, string wersjaMetody, out bool czyWiadomoscBledu, out int statusCode)
        {
            var request = UtworzZapytanie(url, "PUT", "application/" + wersjaMetody, "application/" + wersjaMetody);
            ZapiszTresc(request, jsonContent);
            return WyslijTekst(request, url, out czyWiadomoscBledu, out statusCode);
        }

        /// <summary>
        /// GET of a file: returns its bytes, or null with the error body in odpowiedz.
        /// </summary>
        public byte[] GET_PDF(string url, string wersjaMetody, out bool czyWiadomoscBledu, out string odpowiedz)
        {
            var request = UtworzZapytanie(url, "GET", "application/" + wersjaMetody, "application/octet-stream, application/" + wersjaMetody);
            var plik = WyslijPlik(request, url, out odpowiedz);
            czyWiadomoscBledu = plik == null;
            return plik;
        }

        /// <summary>
        /// POST of a JSON body whose answer is a file: returns its bytes, or null with the error
        /// body in odpowiedzJson.
        /// </summary>
        public byte[] POST_FILE(string url, string jsonContent, string wersjaMetody, out string odpowiedzJson)
        {
            var request = UtworzZapytanie(url, "POST", "application/" + wersjaMetody, "application/octet-stream, application/" + wersjaMetody);
            ZapiszTresc(request, jsonContent);
            return WyslijPlik(request, url, out odpowiedzJson);
        }

        private HttpWebRequest UtworzZapytanie(string url, string metoda, string contentType, string accept)
        {
            var request = (HttpWebRequest) HttpWebRequest.Create(url);
            request.Method = metoda;
            request.ContentType = contentType;
            request.Accept = accept;
            request.Headers["Authorization"] = "Bearer " + _token;
            request.Headers["Accept-Language"] = "pl-PL";
            return request;
        }

        private static void ZapiszTresc(HttpWebRequest request, string jsonContent)
        {
            byte[] bytes = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        private static string WyslijTekst(HttpWebRequest request, string url, out bool czyWiadomoscBledu, out int statusCode)
        {
            czyWiadomoscBledu = false;
            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                {
                    statusCode = (int) httpWebResponse.StatusCode;
                    using (var stream = httpWebResponse.GetResponseStream())
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                czyWiadomoscBledu = true;
                statusCode = ex.Response is HttpWebResponse odpowiedzHttp ? (int) odpowiedzHttp.StatusCode : 0;
                var response = CzytajBlad(ex);
                Loger.Instance.ZalogujBlad(url + " : " + response);
                return response;
            }
        }

        private static byte[] WyslijPlik(HttpWebRequest request, string url, out string odpowiedz)
        {
            odpowiedz = string.Empty;
            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse) request.GetResponse())
                using (var stream = httpWebResponse.GetResponseStream())
                using (var memStream = new MemoryStream())
                {
                    stream.CopyTo(memStream);
                    return memStream.ToArray();
                }
            }
            catch (WebException ex)
            {
                odpowiedz = CzytajBlad(ex);
                Loger.Instance.ZalogujBlad(url + " : " + odpowiedz);
                return null;
            }
        }

        /// <summary>
        /// The error body of a failed call; with no answer at all (timeout, name lookup) the
        /// exception's message.
        /// </summary>
        private static string CzytajBlad(WebException ex)
        {
            if (ex.Response == null)
                return ex.Message;
            using (var stream = ex.Response.GetResponseStream())
                return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
        }
    }
}
