/*
 * Implements IGetPost over HttpWebRequest, offering the stored login and password as Basic
 * credentials on every GET and POST and reading each reply whole as UTF-8. The two methods treat
 * an HTTP error reply differently. GET logs the error body through Loger.Instance.ZalogujBlad and
 * rethrows. POST logs the exception and returns the error body as its ordinary result, or the
 * exception message when there is no reply.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.External.SwiatPrzesylek.API
{
    public class Komunikacja : IGetPost
    {
        private string _haslo;
        private string _login;

        public Komunikacja(string login, string haslo)
        {
            _login = login;
            _haslo = haslo;
        }


        public string GET(string url)
        {
            var request = (HttpWebRequest) WebRequest.Create(url);

            CredentialCache credentialCache = new CredentialCache();

            // The credential is tied to this URL and the Basic scheme; HttpWebRequest takes it
            // from the cache when authentication is requested for a matching URI.
            credentialCache.Add(new Uri(url), "Basic", new NetworkCredential(_login, _haslo));
            request.Credentials = credentialCache;

            try
            {
                using (var stream = request.GetResponse().GetResponseStream())
                {
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // A failure with no reply at all, such as a timeout, has a null Response and is
                // rethrown without logging.
                if (ex.Response != null)
                {
                    using (var stream = ex.Response.GetResponseStream())
                    {
                        var errorMessage = new StreamReader(stream, Encoding.GetEncoding("utf-8"))
                            .ReadToEnd();
                        Loger.Instance.ZalogujBlad($"{url}: {errorMessage}");
                    }
                }
                throw;


            }
        }

        public string POST(string url, string jsonContent)
        {
            var request = (HttpWebRequest) WebRequest.Create(url);

            request.Method = "POST";
            CredentialCache credentialCache = new CredentialCache();

            credentialCache.Add(new Uri(url), "Basic", new NetworkCredential(_login, _haslo));
            request.Credentials = credentialCache;

            var postByteArray = new UTF8Encoding().GetBytes(jsonContent);

            // ContentLength is the UTF-8 byte count, not the character count: {"a":"ó"} has 9
            // characters but 10 bytes, because ó takes two.
            request.ContentLength = postByteArray.Length;
            request.ContentType = "application/json";


            // Method, ContentLength and ContentType must be set before GetRequestStream starts the
            // request. This write also sits outside the try, so connection failures here propagate
            // to the caller.
            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(postByteArray, 0, postByteArray.Length);
            }

            try
            {
                using (var response = (HttpWebResponse) request.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var resp = ex.Response;
                // Callers therefore get the server's error body back as a normal string and must
                // judge success from its content.
                if (resp != null)
                {
                    using (var stream = resp.GetResponseStream())
                    {
                        return new StreamReader(stream, Encoding.GetEncoding("utf-8"))
                            .ReadToEnd();
                    }
                }
                else
                {
                    return ex.Message;
                }
            }
        }
    }
}
