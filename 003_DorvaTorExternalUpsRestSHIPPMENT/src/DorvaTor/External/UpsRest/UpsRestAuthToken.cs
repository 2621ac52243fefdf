using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace DorvaTor.External.UpsRest
{
    /// <summary>
    /// Gets a new OAuth token for a refresh token from the service's OAuth endpoint, authorised
    /// with the application's client id and secret.
    /// </summary>
    public class UpsRestAuthToken : IUpsOdswiezanieTokenu
    {
        /// <summary>
        /// An error reply is thrown with its text; the new token is valid for the expires_in
        /// seconds the reply gives, counted from now.
        /// </summary>
        public TokenUps OdswiezToken(string refreshToken)
        {
            string url = StringUtilsStd.CombineUrl(UpsRestApiService.Endpoint, "/security/v1/oauth/refresh");
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            // HTTP Basic credentials are the UTF-8 bytes of "clientId:secret", base64-encoded.
            string klient = Convert.ToBase64String(Encoding.UTF8.GetBytes(UpsRestApiService.ClientId + ":" + UpsRestApiService.ClientIdSecret));
            httpWebRequest.Headers[HttpRequestHeader.Authorization] = "Basic " + klient;

            // Escaping keeps a '+', '&' or '=' inside the token from splitting or changing the
            // form fields.
            byte[] tresc = Encoding.UTF8.GetBytes("grant_type=refresh_token&refresh_token=" + Uri.EscapeDataString(refreshToken));
            // ContentLength is a byte count and has to be set before the request stream is opened.
            httpWebRequest.ContentLength = tresc.Length;
            using (Stream dataStream = httpWebRequest.GetRequestStream())
            {
                dataStream.Write(tresc, 0, tresc.Length);
            }

            string odpowiedz;
            try
            {
                using (HttpWebResponse webResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                {
                    odpowiedz = reader.ReadToEnd();
                }
            }
            catch (WebException we) when (we.Response != null)
            {
                // Only failures that carry an HTTP reply land here: the body is logged and its
                // messages go into the thrown text. Timeouts and connection errors propagate
                // unchanged.
                using (StreamReader reader = new StreamReader(we.Response.GetResponseStream(), Encoding.UTF8))
                {
                    string blad = reader.ReadToEnd();
                    Loger.Instance.ZalogujKomunikat(url, blad);
                    throw new Exception("Nie udało się odświeżyć tokenu UPS: " + string.Join(Environment.NewLine, OdczytywanieBledow.Odczytaj(blad)), we);
                }
            }

            JObject token = JObject.Parse(odpowiedz);
            // Expiry is local time, e.g. expires_in "3599" gives now plus 3599 seconds; a missing
            // expires_in makes double.Parse throw.
            return new TokenUps
            {
                Token = (string)token["access_token"],
                RefreshToken = (string)token["refresh_token"],
                WaznyDo = DateTime.Now.AddSeconds(double.Parse((string)token["expires_in"], CultureInfo.InvariantCulture))
            };
        }
    }
}
