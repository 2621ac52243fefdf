using System.Net;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Settings of a web request that can be chained after WebRequest.Create; each returns the
    /// same request.
    /// </summary>
    public static class WebRequestExtensions
    {
        /// <summary>
        /// Asks the server to answer in UTF-8, the encoding the callers read the response with.
        /// </summary>
        public static WebRequest UstawKodowanieUTF8(this WebRequest request)
        {
            request.Headers[HttpRequestHeader.AcceptCharset] = "utf-8";
            return request;
        }

        public static WebRequest UstawMethodPost(this WebRequest request)
        {
            request.Method = "POST";
            return request;
        }

        public static WebRequest UstawContentTypeFormEncoded(this WebRequest request)
        {
            request.ContentType = "application/x-www-form-urlencoded";
            return request;
        }

        /// <summary>
        /// Keeps the connection open for the next request; only HTTP requests have the setting.
        /// </summary>
        public static WebRequest UstawKeepAlive(this WebRequest request)
        {
            if (request is HttpWebRequest http) http.KeepAlive = true;
            return request;
        }
    }
}
