/*
 * Books shipments with the carrier's REST API, downloads their PDF labels and reads the latest
 * tracking status, and reports outcomes through the shared result and status types. DsvApiService
 * builds each URL from the static Endpoimt base and serializes or deserializes the DTOs from the
 * MODEL namespace with Newtonsoft.Json. It hands the HTTP work to a fresh KomunikacjaDsv made from
 * the account's login and password. KomunikacjaDsv wraps HttpWebRequest with a Basic Authorization
 * header and turns server error replies into returned text plus an out flag or status, so callers
 * mostly branch on those instead of catching. Requests, responses and failures are logged through
 * the Loger singleton.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorvaTor.External.Dsv.KONWERTERY;
using DorvaTor.External.Dsv.MODEL;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using P = DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.External.Dsv
{
    /// <summary>
    /// Implements ISerwisStatusow for one carrier account; its only state is the KontoDsv passed
    /// in. Login and Haslo are read again on every call, so no session or token is kept between
    /// calls.
    /// </summary>
    public class DsvApiService : ISerwisStatusow

    {

        private readonly KontoDsv _konto;

        public DsvApiService(KontoDsv konto)
        {
            _konto = konto;

        }

        /// <summary>
        /// Base address shared by every URL built below. It is a public static field, not a
        /// constant, so reassigning it at run time changes the target for all instances.
        /// </summary>
        public static string Endpoimt = "https://public.api.dsv.com/v1/mydsv";

        /// <summary>
        /// Books one shipment and catches every exception raised in its body. The caller gets a
        /// StanPrzygotowaniaListu carrying the request and response text, plus either the booking
        /// id or the collected error lines.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListDsv list)
        {
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();
         
            try
            {

                // OrderKonwerter.Go maps the internal ListDsv onto the OrderDto request body. Any
                // exception it raises ends in the outer catch as a Blad status.
                OrderDto order = OrderKonwerter.Go(list);
                var urlEnd = Endpoimt + "/bookings";
                var json = JsonConvert.SerializeObject(order);

                Loger.Instance.ZalogujKomunikat(urlEnd, json);
                stan.Request = json;

                KomunikacjaDsv k = new KomunikacjaDsv(_konto.Login, _konto.Haslo);
                bool czyWiadomoscBledu;
                HttpStatusCode status;

                // On a WebException, POST returns the server's error text and sets status to
                // SeeOther. Failures outside WebException, including errors while writing the
                // request body, reach the outer catch as exceptions.
                string result = k.POST(urlEnd, json, out czyWiadomoscBledu, out status);
                stan.Response = result;
                Loger.Instance.ZalogujKomunikat(urlEnd, result);

                // Only an exact 200 counts as booked. Every other code, including the SeeOther
                // that POST sets for transport errors, goes to error parsing.
                if (status == HttpStatusCode.OK)
                {
                    var orderResult = JsonConvert.DeserializeObject<ResultDto>(result);

                    // The same BookingId fills both the operator id and the consignment number.
                    // PobierzEtykiete and PobierzDanePrzesylki put such an id into their URLs.
                    stan.IdListuOperator = orderResult.BookingId;
                    stan.NumerListu = orderResult.BookingId;
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                }
                else
                {

                    // The inner try isolates parsing of the error body. A body that is not JSON,
                    // such as the exception text POST returns when the server sent nothing, throws
                    // here. It is then reported with the raw body and status instead of only an
                    // exception message.
                    try
                    {
                        var error = JsonConvert.DeserializeObject<ErrorDto>(result);

                        
                        // DeserializeObject yields null for an empty body or a JSON null, so null
                        // is handled apart from a parse exception. Both paths end with the raw
                        // body and status in Bledy.
                        if (error != null)
                        {
                            // A parsed error counts as a business-rule rejection. It adds one line
                            // for the top-level code and message, then one per field error. For
                            // example, code E1 with two field errors gives three entries in Bledy.
                            stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                            stan.Bledy.Add(error.code + " - " + error.message);
                            if (error.fields == null || error.fields.Length == 0)
                            {

                            }
                            else
                            {
                                foreach (var subErr in error.fields)
                                {
                                    stan.Bledy.Add(subErr.code + " - " + subErr.message);

                                }
                            }

                        }
                        else
                        {
                            stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                            stan.Bledy.Add("PP2: Nie udało się sparsować odpowiedzi serwera");
                            stan.Bledy.Add(result);
                            stan.Bledy.Add($"Status odpowiedzi: {status}");
                        }
                    }
                    catch (Exception)
                    {
                        stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                        stan.Bledy.Add("PP2: Nie udało się sparsować odpowiedzi serwera");
                        stan.Bledy.Add(result);
                        stan.Bledy.Add($"Status odpowiedzi: {status}");
                    }


                }

                return stan;
            }
            catch (Exception ex)
            {

                // Catches failures from conversion, serialization, logging or POST. The message
                // and at most one level of inner exception message go into Bledy.
                Loger.Instance.ZalogujBlad(ex);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
                return stan;
            }


        }

        /// <summary>
        /// Downloads the label for one booking as a PDF and returns a status object instead of
        /// throwing. Only the two A4 formats are mapped; any other value throws inside the try and
        /// comes back as a Blad status with that message.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, bool czyDrukarkaTermiczna, P.FormatEtykietyDsv format)
        {
            StanOdpowiedziPobraniaPliku stan = new StanOdpowiedziPobraniaPliku();
         
            try
            {

                // bool.ToString gives True or False, so ToLower is needed for the query string.
                // Example: numerListu 123, a thermal printer and PortretA4_1_etykieta give
                // Endpoimt +
                // /bookings/labels/123?isLabeledPrinter=true&printFormat=Portrait1Label.
                var urlEnd = Endpoimt + $"/bookings/labels/" + numerListu + $"?isLabeledPrinter={czyDrukarkaTermiczna.ToString().ToLower()}";

                switch (format)
                {
                    case P.FormatEtykietyDsv.PortretA4_1_etykieta:
                        urlEnd += "&printFormat=Portrait1Label";
                        break;
                    case P.FormatEtykietyDsv.LandscapeA4_1_etykieta:
                        urlEnd += "&printFormat=Landscape1Label";
                        break;
                    default:
                        throw new NotImplementedException($"Nie można rozpoznać formatu wydruku: {format}");
                }


                KomunikacjaDsv k = new KomunikacjaDsv(_konto.Login, _konto.Haslo);
                Loger.Instance.ZalogujKomunikat(urlEnd, string.Empty);

                bool czyWiadomoscBledu;
                string error = string.Empty;

                stan.Request = urlEnd;
                // The byte GET returns null with the flag set for an error status, a text/xml body
                // or a transport failure. In each case it puts the server text or exception
                // message into error.
                var pdf = k.GET(urlEnd, out czyWiadomoscBledu, out error);

                // A non-flagged but empty body also counts as failure, with error left empty in
                // that case.
                if (!czyWiadomoscBledu && pdf != null && pdf.Length > 0)
                {
                    // The bytes are marked as Pdf without being inspected; the byte GET only
                    // turned away text/xml content.
                    stan.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta()
                    {
                        Zawartosc = pdf,
                        NumerPaczki = numerListu,
                        Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf
                    };

                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    return stan;

                }
                else
                {
                    stan.Response = error;

                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add(error);
                    return stan;
                }




            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
                return stan;
            }

        }

        /// <summary>
        /// Fetches the shipment record for a booking id. Unlike the public methods, it throws on
        /// failure; the catch only logs, then throw; rethrows with the original type and stack
        /// trace.
        /// </summary>
        private ShipmentDto PobierzDanePrzesylki(string bookingId)
        {

            try
            {
                var urlEnd = Endpoimt + $"/shipments/bookingId/" + bookingId;


                KomunikacjaDsv k = new KomunikacjaDsv(_konto.Login, _konto.Haslo);
                Loger.Instance.ZalogujKomunikat(urlEnd, string.Empty);


                bool czyWiadomoscBledu;
                var result = k.GET(urlEnd, out czyWiadomoscBledu);
                Loger.Instance.ZalogujKomunikat(urlEnd, result);

                // With the flag clear, the body is the shipment JSON. With it set, the body is the
                // server's error reply read from the WebException.
                if (czyWiadomoscBledu == false)
                {

                    return JsonConvert.DeserializeObject<ShipmentDto>(result);


                }
                else
                {

                    var error = JsonConvert.DeserializeObject<ErrorDto>(result);
                    // The exception carries the URL and raw body as well as the parsed code and
                    // message, so callers of SprawdzOstatni receive what the server returned.
                    throw new KomunikatZOpisemException($"Przy pobieraniu danych przesyłki {bookingId} wystąpił błąd:{Environment.NewLine}{error.code} - {error.message}", urlEnd, result, null);
                }
            }
            catch (Exception ex)
            {

                Loger.Instance.ZalogujBlad(ex);
                throw;
            }

        }

        /// <summary>
        /// Returns the newest shipment-level event as a RekordStatusu, or null when there is none.
        /// Exceptions from the lookup propagate to the caller.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var dane = PobierzDanePrzesylki(numerListu);
            if (dane == null)
                throw new Exception($"Nie zwrócono danych przesyłki DSV: {numerListu}");



            // Only SHIPMENT-scope events count, and sorting by date descending picks the newest.
            // Example: SHIPMENT events at 10:00 and 14:00 plus a later event of another scope
            // yield the 14:00 one.
            var ostatniEvent = dane.events
                .Where(x => x.scopeType == MODEL.ENUMS.ScopeTypeEnum.SHIPMENT)
                .OrderByDescending(x => x.date).ToList().FirstOrDefault();

            if (ostatniEvent == null)
                return null;

            return new RekordStatusu()
            {
                DataStatusu = ostatniEvent.date,
                DataAktualizacji = DateTime.Now,
                NumerPaczki = numerListu,
                SymbolOddzialu = ostatniEvent.location?.code ?? string.Empty,
                SymbolStatusu = ostatniEvent.code,
                CzyKonczacy = dane.status == MODEL.ENUMS.ShipmentStatusEnum.COMPLETED
            };
        }
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            throw new NotImplementedException();
        }
    }



    /// <summary>
    /// Thin HTTP helper over HttpWebRequest. Each method builds a new request with the same Basic
    /// Authorization header, and the class holds no state besides that token.
    /// </summary>
    public class KomunikacjaDsv
    {

        /// <summary>
        /// Credential token computed once in the constructor and reused by every request.
        /// </summary>
        string _auth;

        public KomunikacjaDsv(string login, string haslo)
        {
            // Joins login and password with a colon, as the Basic scheme expects, before
            // StringUtils.TextStringToBase64String turns the pair into the header token.
            var hs = login + ":" + haslo;

            _auth = StringUtils.TextStringToBase64String(hs);


        }

        /// <summary>
        /// Returns the response body as UTF-8 text. An error status makes GetResponse raise
        /// WebException, and the catch then returns that response's body with czyWiadomoscBledu set
        /// to true.
        /// </summary>
        public string GET(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["Authorization"] = "Basic " + _auth;

            try
            {
                using (var stream = request.GetResponse().GetResponseStream())
                {

                    var reader = new StreamReader(stream, Encoding.UTF8);
                    return reader.ReadToEnd();
                }


            }
            catch (WebException ex)
            {
                using (var response = ex.Response.GetResponseStream())
                {

                    var sr = new StreamReader(response, Encoding.GetEncoding("utf-8"));
                    string strResponse = sr.ReadToEnd();
                    czyWiadomoscBledu = true;

                    Loger.Instance.ZalogujBlad(url + ": " + strResponse);
                    return strResponse;
                }

            }
        }

        /// <summary>
        /// Returns the raw bytes of a successful reply, otherwise null with czyBlad true and an
        /// explanation in error. A 200 reply whose content type contains text/xml is read as text
        /// into error instead of bytes.
        /// </summary>
        public byte[] GET(string url, out bool czyBlad, out string error)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Headers["Authorization"] = "Basic " + _auth;
            czyBlad = false;
            error = string.Empty;

            try
            {
                using (var httpResponse= (HttpWebResponse)request.GetResponse())
                {
                    // The else branch also covers success codes other than 200, which are reported
                    // as errors.
                    if (httpResponse.StatusCode== HttpStatusCode.OK&& httpResponse.ContentType.Contains("text/xml")==false)
                    {
                        using (var stream = httpResponse.GetResponseStream())
                        {

                            var result = new MemoryStream();
                            // Copying into a MemoryStream gathers a response of unknown length
                            // into one array.
                            stream.CopyTo(result);

                            return result.ToArray();
                        }

                    }
                    else
                    {
                        czyBlad = true;

                        using (var response = httpResponse.GetResponseStream())                            
                        {
                            var reader = new StreamReader(response, Encoding.UTF8);                             
                            error = reader.ReadToEnd();
                           
                            return null;
                        }
                    }
                }
                
            }
            catch (WebException ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // error is built as the exception message and a line break, then any response
                // body. For example, a 404 gives the WebException message followed by the server's
                // text.
                error= error + ex.Message + Environment.NewLine;
                // No response object means no reply arrived, for example on a connection failure,
                // so only the exception message is returned.
                if (ex.Response == null)
                {
                    czyBlad = true;
                    Loger.Instance.ZalogujBlad(url + ": " + error);
                    return null;
                }
                using (var response = ex.Response.GetResponseStream())
                {
                    var reader = new StreamReader(response, Encoding.GetEncoding("utf-8"));
                    string strResponse = reader.ReadToEnd();
                    czyBlad = true;
                    error = error + strResponse;
                    Loger.Instance.ZalogujBlad(url + ": " + error);
                    return null;
                }
            }
        }


        /// <summary>
        /// Sends jsonContent as UTF-8 and returns the reply body. Server error replies come back as
        /// text with czyWiadomoscBledu true, and status holds the real code only when GetResponse
        /// succeeds.
        /// </summary>
        public string POST(string url, string jsonContent, out bool czyWiadomoscBledu, out HttpStatusCode status)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Headers["Authorization"] = "Basic " + _auth;

            // ContentLength must equal the encoded byte count, not the string length; a body
            // containing one two-byte character such as ą is one longer in bytes than in chars.
            byte[] byteArray = new UTF8Encoding().GetBytes(jsonContent);
            request.ContentLength = byteArray.Length;
            request.ContentType = @"application/json";

            // The body is written before the try, so a failure opening or writing the request
            // stream leaves POST as an exception rather than a flagged return.
            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);

            }
            try
            {



                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    status = httpResponse.StatusCode;

                    using (var stream = httpResponse.GetResponseStream())
                    {

                        var reader = new StreamReader(stream, Encoding.UTF8);
                        return reader.ReadToEnd();
                    }
                }


               
            }
            catch (WebException ex)
            {
                Loger.Instance.ZalogujBlad("Błąd komunikacji z DSV dla wywołania: " + url, ex);
                // Every WebException is reported as SeeOther, whatever code the server sent;
                // ZapiszList only checks it against OK.
                status = HttpStatusCode.SeeOther;

                string strResponse = string.Empty;

                if (ex.Response != null)
                {
                    using (var response = ex.Response.GetResponseStream())
                    {

                        var sr = new StreamReader(response, Encoding.GetEncoding("utf-8"));
                        strResponse = sr.ReadToEnd();
                    }
                }

                // With no response or an empty body, the exception messages become the returned
                // text, so the caller does not get an empty error.
                if (string.IsNullOrWhiteSpace(strResponse))
                {
                    strResponse += ex.Message;
                    if (ex.InnerException != null)
                        strResponse += Environment.NewLine + ex.InnerException.Message;
                }

                Loger.Instance.ZalogujBlad(url + " : " + strResponse);
                czyWiadomoscBledu = true;
                return strResponse;

            }
            catch (Exception ex)
            {
                // Any other exception is logged and wrapped in KomunikatZOpisemException with the
                // URL and an empty body, keeping the original as inner exception.
                Loger.Instance.ZalogujBlad("Błąd DSV dla wywołania: " + url, ex);

                throw new KomunikatZOpisemException("Wystąpił błąd przy komunikacji z serwerrem DSV", url, string.Empty, ex);
            }

        }


        /// <summary>
        /// Same pattern as the text GET, using the DELETE verb: the body on success, or the error
        /// body with the flag set on a WebException.
        /// </summary>
        public string DELETE(string url, out bool czyWiadomoscBledu)
        {
            czyWiadomoscBledu = false;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "DELETE";
            request.Headers["Authorization"] = "Basic " + _auth;

            try
            {
                using (var stream = request.GetResponse().GetResponseStream())
                {

                    var reader = new StreamReader(stream, Encoding.UTF8);
                    return reader.ReadToEnd();
                }


            }
            catch (WebException ex)
            {
                using (var response = ex.Response.GetResponseStream())
                {

                    var sr = new StreamReader(response, Encoding.GetEncoding("utf-8"));
                    string strResponse = sr.ReadToEnd();
                    czyWiadomoscBledu = true;

                    Loger.Instance.ZalogujBlad(url + ": " + strResponse);
                    return strResponse;
                }

            }
        }




    }
}
