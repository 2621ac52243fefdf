using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Sends the parcel-locker API's requests: without data a GET, with data a form POST. The
    /// account's password travels as its digest, the base64 of its MD5.
    /// </summary>
    internal static class InpostService
    {
        public static string Wyslij(string url, string dane)
        {
            string typ;
            byte[] odpowiedz = Pobierz(url, dane, out typ);
            return Encoding.UTF8.GetString(odpowiedz);
        }

        /// <summary>
        /// Returns the raw reply with its content type, so that a PDF can be told from an XML
        /// error; an HTTP error reply is returned the same way.
        /// </summary>
        public static byte[] Pobierz(string url, string dane, out string typ)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            if (string.IsNullOrEmpty(dane))
            {
                request.Method = "GET";
            }
            else
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] bytes = Encoding.UTF8.GetBytes(dane);
                request.ContentLength = bytes.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }

            using (response)
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream pamiec = new MemoryStream())
            {
                typ = response.ContentType ?? string.Empty;
                stream.CopyTo(pamiec);
                return pamiec.ToArray();
            }
        }

        /// <summary>
        /// Form data with the account's e-mail and password digest followed by the given name and
        /// value pairs, every value URL-encoded.
        /// </summary>
        public static string Dane(string email, string haslo, params string[] nazwyIWartosci)
        {
            StringBuilder dane = new StringBuilder();
            dane.Append("email=").Append(Uri.EscapeDataString(email ?? string.Empty));
            dane.Append("&digest=").Append(Uri.EscapeDataString(Digest(haslo)));
            for (int i = 0; i + 1 < nazwyIWartosci.Length; i += 2)
            {
                dane.Append('&').Append(nazwyIWartosci[i]).Append('=').Append(Uri.EscapeDataString(nazwyIWartosci[i + 1] ?? string.Empty));
            }
            return dane.ToString();
        }

        public static string Digest(string haslo)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(haslo ?? string.Empty)));
            }
        }

        /// <summary>
        /// Saves a PDF reply to a temporary file and returns its path; any other reply is read as
        /// the API's XML error and its key and text are given back.
        /// </summary>
        public static string ZapiszPdf(byte[] odpowiedz, string typ, out string errorKey, out string errorDesc)
        {
            errorKey = string.Empty;
            errorDesc = string.Empty;
            if (typ.IndexOf("pdf", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string sciezka = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
                File.WriteAllBytes(sciezka, odpowiedz);
                return sciezka;
            }

            string tekst = Encoding.UTF8.GetString(odpowiedz);
            try
            {
                XElement error = XDocument.Parse(tekst).Root;
                if (error != null && error.Name != "error")
                {
                    error = error.Element("error") ?? error;
                }
                errorKey = error?.Attribute("key")?.Value ?? string.Empty;
                errorDesc = error?.Value ?? string.Empty;
            }
            catch (Exception)
            {
                errorDesc = tekst;
            }
            return string.Empty;
        }
    }
}
