/*
 * Wraps the Polkurier JSON API. Each public method builds a request object that carries the
 * authorization made once in the constructor, serializes it with Newtonsoft.Json and sends it
 * through Post. The reply then takes one of three paths: an HTTP error body comes back with the
 * error flag set, a reply without the success marker is read as ResponseError, and anything else
 * is read as the method's own response type. ZapiszList and PobierzWydruk report failures inside
 * their returned state objects, while the other methods throw.
 */
using Newtonsoft.Json;
using DorvaTor.External.Polkurier.KONWERTERY;
using DorvaTor.External.Polkurier.MODEL;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DorvaTor.External.Polkurier
{
    public class PolkurierApiService
    {
        private readonly KontoPolkurier _konto;
        /// <summary>
        /// Every request shares this one object, filled in the constructor from the account's
        /// client id and token.
        /// </summary>
        private MODEL.Authorization _authorization;

        public PolkurierApiService(KontoPolkurier konto)
        {
            // A null account is refused at once, because the authorization below reads its fields.
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _authorization = new MODEL.Authorization
            {
                login = _konto.IdKlienta,
                token = _konto.Token
            };
        }

        /// <summary>
        /// Creates a shipment order and, on success, writes the order number, net and gross price
        /// and tracking URL back onto the list object passed in. Every failure, including
        /// exceptions, comes back as a DlaBledu state that holds the raw request and response text
        /// instead of being thrown.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPolkurier list)
        {
            // Both strings start empty so the catch block can pass on whatever was produced before
            // the failure; if serialization throws, both are still empty.
            string requestString = string.Empty;
            string responseString = string.Empty;
            try
            {
                requestString = JsonConvert.SerializeObject(new CreateOrderRequest
                {
                    authorization = this._authorization,
                    data = ListPolkurierKonwerter.NaRequest(list)
                });

                bool czyWiadomoscBledu;
                // The flag is set only when the server answered with an HTTP error status, and its
                // body text then becomes the error message unchanged.
                responseString = Post(requestString, out czyWiadomoscBledu);
                if (czyWiadomoscBledu)
                    return StanPrzygotowaniaListu.DlaBledu(responseString, requestString, responseString);

                // A reply that arrives without an HTTP error can still be an API-level error,
                // whose response field holds the message text.
                if (CzyNiepowodzenie(responseString))
                {
                    var odpowiedzBledu = JsonConvert.DeserializeObject<ResponseError>(responseString);
                    return StanPrzygotowaniaListu.DlaBledu(odpowiedzBledu.response, requestString, responseString);
                }

                var response = JsonConvert.DeserializeObject<CreateOrderResponse>(responseString);
                // A success reply with no label numbers is still reported as an error, because the
                // caller needs a waybill number.
                if (!response.CzySaNumeryListow())
                    return StanPrzygotowaniaListu.DlaBledu("W danych zwróconych przez API Polkurier nie znaleziono numeru listu przewozowego.", requestString, responseString);

                list.NumerZamowienia = response.response.order_number;
                list.CenaNetto = response.response.price_net;
                list.CenaBrutto = response.response.price_gross;
                list.UrlTrackingu = response.response.url_tracktrace;

                // Only the first label number becomes NumerListu, and the Polkurier order number
                // is kept as the operator id; the other methods here send that kind of number as
                // orderno.
                return new StanPrzygotowaniaListu
                {
                    NumerListu = response.response.label.FirstOrDefault(),
                    IdListuOperator = response.response.order_number,
                    Status = StatusPrzygotowaniaListu.PrzygotowanoList
                };
            }
            catch (Exception ex)
            {
                // Catches everything, including a KomunikatZOpisemException from Post when no
                // reply arrived, and turns it into an error state that uses the exception message.
                Loger.Instance.ZalogujBlad(ex);
                return StanPrzygotowaniaListu.DlaBledu(ex.Message, requestString, responseString);
            }
        }

        /// <summary>
        /// A reply counts as success only when its raw text contains exactly "status":"success",
        /// including the comma. For example, {"status":"success","response":{...}} passes, while a
        /// body with spaces around the colon, or with status as its last field, is treated as a
        /// failure.
        /// </summary>
        private bool CzyNiepowodzenie(string responseString)
        {
            return !responseString.Contains("\"status\":\"success\",");
        }

        /// <summary>
        /// Fetches the label for one order number and returns it as a PDF decoded from the Base64
        /// text in the reply; as in ZapiszList, errors come back inside the returned state.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerZlecenia)
        {
            string requestString = string.Empty;
            string responseString = string.Empty;
            try
            {
                GetLabelRequest requestObj = new GetLabelRequest();
                requestObj.authorization = this._authorization;
                requestObj.data = new GetLabelData();
                // The API takes an array of order numbers, but this method always sends exactly
                // one.
                requestObj.data.orderno = new string[] { numerZlecenia };

                requestString = JsonConvert.SerializeObject(requestObj);
                bool czyWiadomoscBledu;
                responseString = Post(requestString, out czyWiadomoscBledu);
                if (czyWiadomoscBledu)
                    return StanOdpowiedziPobraniaPliku.DlaBledu(responseString, requestString, responseString);
                if (CzyNiepowodzenie(responseString))
                {
                    var odpowiedzBledu = JsonConvert.DeserializeObject<ResponseError>(responseString);
                    return StanOdpowiedziPobraniaPliku.DlaBledu(odpowiedzBledu.response, requestString, responseString);
                }

                var responseLabel = JsonConvert.DeserializeObject<GetLabelResponse>(responseString);

                var result = new StanOdpowiedziPobraniaPliku();
                result.Status = StatusPobraniaEtykiety.Pobrano;
                result.ZapiszRequestResponse(requestString, responseString);
                result.Plik = new ZwroconaEtykieta();
                result.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                // The file arrives as Base64 text; a malformed string throws FormatException,
                // which the catch below turns into an error state.
                result.Plik.Zawartosc = Convert.FromBase64String(responseLabel.response.file);
                return result;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                return StanOdpowiedziPobraniaPliku.DlaBledu(ex.Message, requestString, responseString);
            }
        }

        /// <summary>
        /// Lists the carriers available on the account and keeps only each one's code and name. It
        /// has no catch block, so exceptions from Post and the plain exceptions thrown below reach
        /// the caller directly.
        /// </summary>
        public List<PrzewoznikPolKurier> PobierzPrzewoznikow()
        {
            AvailableCarriersRequest requestObj = new AvailableCarriersRequest();
            requestObj.authorization = this._authorization;
            requestObj.data = new AvaiableCarriersData();
            requestObj.data.additional_data = true;
            var request = JsonConvert.SerializeObject(requestObj);

            bool czyWiadomoscBledu;
            var responseString = Post(request, out czyWiadomoscBledu);

            if (czyWiadomoscBledu)
                throw new Exception(responseString);

            if (CzyNiepowodzenie(responseString))
                throw new Exception("Nie udało się odczytać odpowiedzi API Polkurier:" + responseString);

            var response = JsonConvert.DeserializeObject<AvaiableCarriersResponse>(responseString);
            var result = response.response;
            // An empty carrier list is treated as a failure, not as a valid empty result.
            if (result == null || !result.Any())
                throw new Exception("Nie otrzymano listy przewoźników z API Polkurier: " + responseString);

            return result
                .Select(x => new PrzewoznikPolKurier
                {
                    Kod = x.servicecode,
                    Nazwa = x.name,
                })
                .ToList();
        }

        /// <summary>
        /// Wysyła zapytanie POST do API Polkurier z podaną treścią JSON
        /// </summary>
        /// <param name="jsonContent">Treść zapytania, która będzie wysłana na adres</param>
        private static string Post(string jsonContent, out bool czyWiadomoscBledu)
        {
            // The flag defaults to false, and only the WebException branch below sets it.
            czyWiadomoscBledu = false;
            string url = "https://api.polkurier.pl/";
            // The request is logged before it is sent, with the token value masked by UkryjToken.
            Loger.Instance.ZalogujKomunikat(url, UkryjToken(jsonContent));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";

            // ContentLength must be the UTF-8 byte count, not the string length; for example "ó"
            // is one char but two bytes.
            byte[] byteArray = Encoding.UTF8.GetBytes(jsonContent);

            request.ContentLength = byteArray.Length;
            request.ContentType = "application/json";

            // The body is written before the try, so an exception while opening or writing the
            // request stream reaches the caller without the wrapping done in the last catch.
            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);
            }

            try
            {
                // GetResponse throws WebException for HTTP error statuses such as 400 or 500, and
                // that case is handled by the next catch.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                {
                    if (responseStream == null)
                        throw new Exception("Nie znaleziono strumienia odpowiedzi z API Polkurier.");

                    var responseString = new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    Loger.Instance.ZalogujKomunikat(url, responseString);
                    return responseString;
                }
            }
            catch (WebException exc) when (exc.Response != null)
            {
                // When the server sent a body along with its error status, that body is returned
                // with the flag set, so callers can pass on the API's own message.
                using (var stream = exc.Response.GetResponseStream())
                {
                    if (stream == null)
                        throw new Exception("Brak response stream w odpowiedzi z API Polkurier.");

                    var responseString = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    Loger.Instance.ZalogujKomunikat(url, responseString);
                    Loger.Instance.ZalogujBlad(url + " : " + responseString);
                    czyWiadomoscBledu = true;
                    return responseString;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as a WebException with no response at all, is logged and
                // rethrown as KomunikatZOpisemException together with the request JSON.
                Loger.Instance.ZalogujBlad("Błąd komunikacji z API Polkurierdla wywołania: " + url, ex);
                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z API Polkurier: " + url,
                    jsonContent, string.Empty, ex);
            }

        }

        /// <summary>
        /// Masks the token so the credential is not written to the log.
        /// </summary>
        private static string UkryjToken(string jsonContent)
        {
            if (string.IsNullOrEmpty(jsonContent))
                return jsonContent;
            // The pattern matches only the compact form that JsonConvert writes by default; for
            // example "token":"abc" becomes "token":"***", while "token" : "abc" with spaces would
            // not match.
            return Regex.Replace(jsonContent, "\"token\":\"[^\"]*\"", "\"token\":\"***\"");
        }

        /// <summary>
        /// Cancels the order with the given number and returns nothing on success. Every failure,
        /// including a reply where cancellation is false, is logged and rethrown as
        /// KomunikatZOpisemException carrying the request and response text.
        /// </summary>
        public void AnulujPrzesylke(string wybranyListNumerZamowienia)
        {
            string requestString = string.Empty;
            string responseString = string.Empty;
            try
            {
                CancelOrderRequest requestObj = new CancelOrderRequest();
                requestObj.authorization = this._authorization;
                requestObj.data = new CancelOrderData();
                requestObj.data.orderno = wybranyListNumerZamowienia;

                requestString = JsonConvert.SerializeObject(requestObj);
                bool czyWiadomoscBledu;
                responseString = Post(requestString, out czyWiadomoscBledu);
                if (czyWiadomoscBledu)
                    throw new Exception("Błąd przy próbie anulowania zamóienia w API Polkurier: " + responseString);

                if (CzyNiepowodzenie(responseString))
                {
                    var odpowiedzBledu = JsonConvert.DeserializeObject<ResponseError>(responseString);
                    throw new Exception(odpowiedzBledu.response);
                }

                var responseAnulowanie = JsonConvert.DeserializeObject<CancelOrderResponse>(responseString);
                // A success status alone is not enough: the reply must also confirm the
                // cancellation.
                if (!responseAnulowanie.response.cancellation)
                    throw new Exception("Nie udało się anulować przesyłki w API Polkurier.");
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // The errors thrown above are caught here too, so this prefix is added to their
                // messages, and a KomunikatZOpisemException from Post ends up wrapped inside a
                // second one.
                throw new KomunikatZOpisemException("Wystąpiły problemy przy anulowaniu listu w API Polkurier: " + ex.Message,
                    requestString, responseString, ex);
            }
        }

        /// <summary>
        /// Asks for one handover protocol covering all the given order numbers and returns the PDF
        /// bytes decoded from the Base64 file text.
        /// </summary>
        public byte[] PobierzProtokol(List<string> numeryZamowien)
        {
            // The argument checks run before the try, so these exceptions are neither logged nor
            // wrapped.
            if (numeryZamowien == null)
                throw new ArgumentNullException(nameof(numeryZamowien));
            if (numeryZamowien.Count == 0)
                throw new ArgumentException("Value cannot be an empty collection.", nameof(numeryZamowien));

            string requestString = string.Empty;
            string responseString = string.Empty;
            try
            {
                GetProtocolRequest requestObj = new GetProtocolRequest();
                requestObj.authorization = this._authorization;
                requestObj.data = new GetProtocolRequestData();
                requestObj.data.orderno = numeryZamowien.ToArray();

                requestString = JsonConvert.SerializeObject(requestObj);

                bool czyWiadomoscBledu;
                responseString = Post(requestString, out czyWiadomoscBledu);
                if (czyWiadomoscBledu)
                    throw new Exception(responseString);

                if (CzyNiepowodzenie(responseString))
                {
                    var odpowiedzBledu = JsonConvert.DeserializeObject<ResponseError>(responseString);
                    var ex = new Exception(odpowiedzBledu.response);
                    throw ex;
                }

                var response = JsonConvert.DeserializeObject<GetProtocolResponse>(responseString);

                // A malformed Base64 string throws FormatException here, which the catch wraps
                // like any other error.
                return Convert.FromBase64String(response.response.file);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Błąd przy pobraniu protokołu z API Polkurier: " + ex.Message,
                    requestString, responseString, ex);
            }
        }

        /// <summary>
        /// Returns the raw status data for one order; it is null if the reply carries no response
        /// field, and SprawdzOstatni then returns null.
        /// </summary>
        public GetStatusResponseData PobierzStatusZamowienia(string numerZamowienia)
        {
            // This check runs before the try, so a null or empty number throws ArgumentException
            // unlogged; SprawdzOstatni catches it and returns null.
            if (string.IsNullOrEmpty(numerZamowienia))
                throw new ArgumentException("Value cannot be null or empty.", nameof(numerZamowienia));

            string requestString = string.Empty;
            string responseString = string.Empty;
            try
            {
                GetStatusRequest requestObj = new GetStatusRequest();
                requestObj.authorization = this._authorization;
                requestObj.data = new GetStatusRequestData();
                requestObj.data.orderno = numerZamowienia;

                requestString = JsonConvert.SerializeObject(requestObj);

                bool czyWiadomoscBledu;
                responseString = Post(requestString, out czyWiadomoscBledu);
                if (czyWiadomoscBledu)
                    throw new Exception("Błąd podczas pobierania statusu z API Pokurier: " + responseString);


                if (CzyNiepowodzenie(responseString))
                {
                    var odpowiedzBledu = JsonConvert.DeserializeObject<ResponseError>(responseString);
                    throw new Exception("Odpowiedź błędu przy pobieraniu statusu zamóienia: " + odpowiedzBledu.response);
                }

                var response = JsonConvert.DeserializeObject<GetStatusResponse>(responseString);
                return response.response;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // As in the other throwing methods, the request and response text travel inside
                // the exception so callers can show or store them.
                throw new KomunikatZOpisemException("Błąd przy pobieraniu statusu zamóienia: " + ex.Message,
                    requestString, responseString, ex);
            }
        }
    }
}
