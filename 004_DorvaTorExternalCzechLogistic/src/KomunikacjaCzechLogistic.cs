/*
 * Sends HTTP requests with HttpWebRequest and returns the raw response, either as text or as
 * bytes. Every call except GetFile adds the stored key and token as the CL-API-KEY and
 * CL-API-TOKEN headers. Text calls report a server error by returning its body with the out flag
 * set. The POST, PUT and DELETE calls that send JSON throw KomunikatZOpisemException when no HTTP
 * reply arrives at all. Byte calls return null on error and pass back the error text and a PDF or
 * ZIP tag through out parameters. Each failure is written to Loger.
 */
using DorvaTor.External.CzechLogistic.MODEL;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
namespace DorvaTor.External.CzechLogistic
{
	/// <summary>
	/// Klasa wymiany danych CzechLogistic
	/// </summary>
    internal class KomunikacjaCzechLogistic
    {
        /// <summary>
        /// Sent as the CL-API-KEY header on each call that uses it; it is set once in the
        /// constructor and never changed.
        /// </summary>
        private readonly string _klucz;
        /// <summary>
        /// Sent as the CL-API-TOKEN header alongside the key.
        /// </summary>
        private readonly string _token;

		/// <summary>
		/// Konstruktor obiektu KomunikacjaCzechLogistic, ktory ustawia wartosci : klucz, token potrzebne do komunikacji
		/// </summary>
		/// <param name="klucz"></param>
		/// <param name="token"></param>
        public KomunikacjaCzechLogistic(string klucz, string token)
        {
            _klucz = klucz;
            _token = token;
        }

		/// <summary>
		/// Http wysyłający obiekt GET do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <param name="czyWiadomoscBledu"></param>
		/// <returns></returns>
        public string Get(string url, out bool czyWiadomoscBledu)
        {
            // The flag starts false, so a successful read leaves it false. It is the only way a
            // caller can tell a response body from an error text, because both come back as a
            // string.
            czyWiadomoscBledu = false;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["CL-API-KEY"] = _klucz;
            request.Headers["CL-API-TOKEN"] = _token;

            try
            {
                // An error status such as 404 or 500 makes GetResponse throw WebException, so only
                // non-error replies reach this read.
                using (Stream stream = request.GetResponse().GetResponseStream())
                {
                    return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }

            }
            catch (WebException ex)
            {
                // No response object means no HTTP reply arrived, for example after a name lookup
                // failure or a timeout. The exception message is then returned as if it were the
                // body.
                if (ex.Response == null)
                {
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return ex.Message;
                }
                // When there is a reply, its body is read as the error text, so a 400 carrying a
                // JSON error comes back as that JSON with the flag true. Exceptions other than
                // WebException reach the caller.
                using (Stream stream = ex.Response.GetResponseStream())
                {
                    string error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyWiadomoscBledu = true;
                    Loger.Instance.ZalogujBlad(url + ": " + error);
                    return error;
                }
            }
        }


        public byte[] GetFile(string url,out bool czyBlad, out string error, out string typ)
        {
			// All three out values get defaults first. On success czyBlad stays false and error
			// stays empty.
			czyBlad = false;
            error = string.Empty;
            typ = string.Empty;
			// No key or token header is added here, unlike the other calls.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "GET";
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {                    
                    // Contains is case-sensitive and pdf is tested first. A type such as
                    // application/pdf gives PDF, application/zip gives ZIP, and anything else
                    // leaves typ empty.
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }   
					using (Stream stream = response.GetResponseStream())
					{
                        // The body is copied into memory so the whole file comes back as one
                        // array, whatever its length.
                        using (MemoryStream ms = new MemoryStream())
                        {
                            stream.CopyTo(ms);
                            return ms.ToArray();
                        }
					}
				}
			}
            catch (WebException ex)
            {
                // On failure the method returns null with czyBlad true, and error holds either the
                // exception message or the server's reply body.
                if (ex.Response == null)
                {
                    czyBlad = true;
                    error = ex.Message;
                    Loger.Instance.ZalogujBlad(url + ": " + ex.Message);
                    return null;
                }
                using (Stream stream = ex.Response.GetResponseStream())
                {
                     string er = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    czyBlad = true;
                    error = er;
                    Loger.Instance.ZalogujBlad(url + ": " + er);
                    return null;
                }
            }
		}

		/// <summary>
		/// Http wysyłający obiekt POST do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <param name="czyWiadomoscBledu"></param>
		/// <returns></returns>
		public string POST(string url, string jsonContent, out bool czyWiadomoscBledu)
        {
            // The flag is set true only when the server replies with an error body; every other
            // failure throws.
            czyWiadomoscBledu = false;
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.Headers["CL-API-KEY"] = _klucz;
            httpWebRequest.Headers["CL-API-TOKEN"] = _token;
           
            // ContentLength must be the UTF-8 byte count, not the string length, so a Polish
            // letter such as ą counts as two. It must be set before the request stream is opened.
            byte[] b = new UTF8Encoding().GetBytes(jsonContent);
            httpWebRequest.ContentLength = b.Length;
            httpWebRequest.ContentType = "application/json";

            // The body is sent before the try, so a WebException while connecting or writing here
            // reaches the caller unwrapped and unlogged.
            using (Stream stream = httpWebRequest.GetRequestStream())
            {
                stream.Write(b, 0, b.Length);
            }
            try
            {
                using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                    }
                }
            }
            catch (WebException ex)
            {
                // Every WebException is logged together with its exception before the response is
                // inspected.
                Loger.Instance.ZalogujBlad("Błąd komunikacji z InPostShipX dla wywołania: " + url, ex);
                if (ex.Response == null)
                {
                    // A missing reply becomes KomunikatZOpisemException. Because it is thrown from
                    // a catch clause, the general catch below does not catch it again.
                    throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
                }
                // A server error reply is returned as text with the flag set, in the same way as
                // Get.
                using (Stream stream = ex.Response.GetResponseStream())
                {
                    string error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujBlad(url + " : " + error);
                    czyWiadomoscBledu = true;
                    return error;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad("Błąd InPostShipX dla wywołania: " + url, ex);
                // Any other exception from the response phase is logged and wrapped the same way.
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
            }
        }

		/// <summary>
		/// Http wysyłający obiekt PUT do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <param name="czyWiadomoscBledu"></param>
		/// <returns></returns>
		public string PUT(string url, string jsonContent, out bool czyWiadomoscBledu)
		{
			// Follows the same flow as the JSON POST above, using the PUT method. Error replies
			// come back as text with the flag set, and a missing reply or any other failure throws
			// KomunikatZOpisemException.
			czyWiadomoscBledu = false;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = "PUT";
			httpWebRequest.Headers["CL-API-KEY"] = _klucz;
			httpWebRequest.Headers["CL-API-TOKEN"] = _token;

			// This is the byte count of the UTF-8 body, and it is set before the request stream is
			// opened.
			byte[] b = new UTF8Encoding().GetBytes(jsonContent);
			httpWebRequest.ContentLength = b.Length;
			httpWebRequest.ContentType = "application/json";

			using (Stream stream = httpWebRequest.GetRequestStream())
			{
				stream.Write(b, 0, b.Length);
			}
			try
			{
				using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (Stream stream = httpResponse.GetResponseStream())
					{
						return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
					}
				}
			}
			catch (WebException ex)
			{
				Loger.Instance.ZalogujBlad("Błąd komunikacji z InPostShipX dla wywołania: " + url, ex);
				if (ex.Response == null)
				{
					throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
				}
				using (Stream stream = ex.Response.GetResponseStream())
				{
					string error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
					Loger.Instance.ZalogujBlad(url + " : " + error);
					czyWiadomoscBledu = true;
					return error;
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad("Błąd InPostShipX dla wywołania: " + url, ex);
				throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
			}
		}

		/// <summary>
		/// Http wysyłający obiekt POST do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <returns></returns>
		public byte[] POST(string url, string jsonContent, out string error, out string typ)
		{
            // There is no success flag: a null return marks failure, and error then holds the
            // exception message or the reply body.
            error = string.Empty;
            typ = string.Empty;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = "POST";
			httpWebRequest.Headers["CL-API-KEY"] = _klucz;
			httpWebRequest.Headers["CL-API-TOKEN"] = _token;

			byte[] b = new UTF8Encoding().GetBytes(jsonContent);
			httpWebRequest.ContentLength = b.Length;
			httpWebRequest.ContentType = "application/json";

			// Writing happens outside the try, so failures here propagate unwrapped.
			using (Stream stream = httpWebRequest.GetRequestStream())
			{
				stream.Write(b, 0, b.Length);
			}
			try
			{
                using (HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    // typ is set the same way as in GetFile: PDF, ZIP or empty.
                    if (response.ContentType.Contains("pdf"))
                    {
                        typ = "PDF";
                    }
                    else if (response.ContentType.Contains("zip"))
                    {
                        typ = "ZIP";
                    }
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            stream.CopyTo(ms);
                            return ms.ToArray();
                        }
                    }
                }
			}
			catch (WebException ex)
			{
				// Only WebException is caught. Unlike the text POST, nothing is wrapped in
				// KomunikatZOpisemException, and other exceptions reach the caller as they are.
				if (ex.Response == null)
				{
					Loger.Instance.ZalogujBlad(url + " : " + ex.Message);
					error = ex.Message;
					return null;
				}
				using (Stream stream = ex.Response.GetResponseStream())
				{
					string err = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
					Loger.Instance.ZalogujBlad(url + " : " + err);
                    error = err;
					return null;
				}
			}
		}

		/// <summary>
		/// Http wysyłający obiekt DELETE do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <param name="czyWiadomoscBledu"></param>
		/// <returns></returns>
		public string DELETE(string url, out bool czyWiadomoscBledu)
		{
			// Handles errors the same way as Get: error bodies come back as text with the flag
			// true, and so does the exception message when there is no reply.
			czyWiadomoscBledu = false;
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "DELETE";
			request.Headers["CL-API-KEY"] = _klucz;
			request.Headers["CL-API-TOKEN"] = _token;

			try
			{
				using (Stream stream = request.GetResponse().GetResponseStream())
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
				using (Stream stream = ex.Response.GetResponseStream())
				{
					string error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
					czyWiadomoscBledu = true;
					Loger.Instance.ZalogujBlad(url + ": " + error);
					return error;
				}
			}
		}

		/// <summary>
		/// Http wysyłający obiekt DELETE do wskazanego URL w celu pobrania danych
		/// </summary>
		/// <param name="url"></param>
		/// <param name="czyWiadomoscBledu"></param>
		/// <returns></returns>
		public string DELETE(string url, string jsonContent, out bool czyWiadomoscBledu)
		{
			// Follows the same flow as the JSON POST. Error replies return as text with the flag
			// set, and a missing reply or any other failure throws KomunikatZOpisemException.
			czyWiadomoscBledu = false;
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
			httpWebRequest.Method = "DELETE";
			httpWebRequest.Headers["CL-API-KEY"] = _klucz;
			httpWebRequest.Headers["CL-API-TOKEN"] = _token;

			// This is the byte count of the UTF-8 body, which the request needs before its stream
			// opens.
			byte[] b = new UTF8Encoding().GetBytes(jsonContent);
			httpWebRequest.ContentLength = b.Length;
			httpWebRequest.ContentType = "application/json";

			using (Stream stream = httpWebRequest.GetRequestStream())
			{
				stream.Write(b, 0, b.Length);
			}
			try
			{
				using (HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (Stream stream = httpResponse.GetResponseStream())
					{
						return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
					}
				}
			}
			catch (WebException ex)
			{
				Loger.Instance.ZalogujBlad("Błąd komunikacji z InPostShipX dla wywołania: " + url, ex);
				if (ex.Response == null)
				{
					throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
				}
				using (Stream stream = ex.Response.GetResponseStream())
				{
					string error = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
					Loger.Instance.ZalogujBlad(url + " : " + error);
					czyWiadomoscBledu = true;
					return error;
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad("Błąd InPostShipX dla wywołania: " + url, ex);
				throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z INpost ShipX", url, string.Empty, ex);
			}
		}
	}
}
