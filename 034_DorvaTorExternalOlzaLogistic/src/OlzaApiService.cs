/*
 * Talks to the carrier's JSON API over HTTP POST for one account: it creates and then posts a
 * shipment, downloads its label, and reads its status. Each call builds a header from the account
 * login and password and serializes the request with Newtonsoft.Json. It logs the request with the
 * password masked, posts it synchronously with a new HttpClient, and logs the raw reply, then
 * deserializes and checks it step by step. ZapiszList uses PostShipment as its second step, and
 * both write errors and request/response pairs into the same StanPrzygotowaniaListu. Failures come
 * back inside the returned state objects, except in PobierzStatus, which throws.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using System.Net.Http;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.External.OlzaLogistic.MODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.External.OlzaLogistic
{
    public class OlzaApiService
    {
        private readonly KontoOlza _konto;
        /// <summary>
        /// Method names such as "createShipments" are joined onto this base through
        /// StringUtilsStd.CombineUrl.
        /// </summary>
        private string Endpoint = "https://panel.olzalogistic.com/api/v1/";

        public OlzaApiService(KontoOlza konto)
        {
            // The account is required because every request header and the password masking read
            // its login and password.
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
        }

        /// <summary>
        /// Works in two steps: createShipments registers the shipment, then PostShipment confirms
        /// it, and only the confirmed package data is copied back to stan and to the list. It
        /// returns at the first failed check, in this order: unreadable reply, missing status,
        /// non-zero code, missing response part, listed errors, missing processed list, no
        /// processed entry, failed confirmation, empty package list.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListOlza list)
        {
            var stan = new StanPrzygotowaniaListu();
            string stringifyRequest = string.Empty;
            string streingifyResponse = string.Empty;
            string endpoint = StringUtilsStd.CombineUrl(Endpoint, "createShipments");
            try
            {
                // Runs before the request is built, so whatever it fills in on the list becomes
                // part of the serialized shipment.
                list.NadajReferencjeValrelioPusta();
                var shipmentRequest = CreateShipmentRequestFactory.Utworz(list, _konto, GetHeader());
                stringifyRequest = JsonConvert.SerializeObject(shipmentRequest);
                // Only the logged copy is masked; the posted body keeps the real password.
                Loger.Instance.ZalogujKomunikat(endpoint, UkryjHaslo(stringifyRequest));
                var httpClient = new HttpClient();

                var content = new StringContent(stringifyRequest, Encoding.UTF8, "application/json");
                var task = httpClient.PostAsync(endpoint, content);
                // Blocks on both async calls. The body is read whatever the HTTP status, so
                // success is judged only from the JSON fields checked below.
                streingifyResponse = task.GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();

                Loger.Instance.ZalogujKomunikat(endpoint, streingifyResponse);
                // Recorded before parsing, so the raw exchange stays on stan even when the checks
                // below reject it.
                stan.ZapiszRequestResponse(stringifyRequest, streingifyResponse, endpoint);


                //2. odebranie odpowiedzi
                var szczegoly = JsonConvert.DeserializeObject<CreateShipmentResponse>(streingifyResponse);
                if (szczegoly == null)
                {
                    return stan.ZwrocJakoBlad("Nie udało się odczytać wiadomości z API przewoźnika");
                }
                if (szczegoly.status == null)
                {
                    return stan.ZwrocJakoBlad("Nie odczytano stanu wykonania żądania z odpoweidzi serwera");
                }
                if (szczegoly.status.responseCode != 0)
                {
                    return stan.ZwrocJakoBlad(szczegoly.status.ToString() ?? "");
                }
                if (szczegoly.response == null)
                {
                    return stan.ZwrocJakoBlad("Brak statusu przetworzenia listu w odpoweidzi serwera: " + szczegoly.status.ToString());
                }

                // Errors listed per shipment set the state to Blad with one entry per error,
                // without going through ZwrocJakoBlad.
                if (szczegoly.response.list_error != null && szczegoly.response.list_error.Any())
                {
                    foreach(var key in szczegoly.response.list_error.Keys)
                    {
                        stan.Bledy.Add(szczegoly.response.list_error[key].ToString() ?? "");
                    }
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                    return stan;
                }
                if (szczegoly.response.list_processed == null)
                {
                    return stan.ZwrocJakoBlad("Nie udało się odczytać informacji o statusie procesowania listu w odpowiedzi API przewoźnika");
                }

                // On an empty dictionary, FirstOrDefault yields a default KeyValuePair whose Value
                // is null, so the next check also covers an empty list_processed.
                var encja = szczegoly.response.list_processed.FirstOrDefault();
                if (encja.Value == null)
                {
                    return stan.ZwrocJakoBlad("Nie znaleziono danych o przetworzeniu listu w odpowiedzi API przewoźnika.");
                }
                // The id returned by createShipments is the one postShipments confirms. A null
                // result means PostShipment has already written its own error, or the listed
                // errors, into stan.
                var model = PostShipment(stan, encja.Value.shipmentId);
                if (model == null)
                {
                    return stan.ZwrocJakoBlad("Nie udało się odczytać statusu zatwierdzenia paczki w API przewoźnika.");
                }

                var przesylki = model.packageList.Values.ToList();
                if (!przesylki.Any())
                    return stan.ZwrocJakoBlad("Nie udało się odczytać z odpowiedzi API listy paczek.");

                // The first package supplies the shipment-level ids and barcode, while every
                // package becomes a Podpaczki entry. For a two-package shipment, both barcodes
                // land in Podpaczki and the first one also becomes NumerListu.
                var paczka = przesylki.First();

                stan.IdListuOperator = paczka.shipmentId;
                stan.NumerListu = paczka.speditionExternalBarcode;
                stan.Podpaczki = przesylki.Select(x => new DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.PrzygotowaniaPodpaczka() { IdentyfikatorOperatora = x.packageId, NumerPodpaczki = x.speditionExternalBarcode}).ToList();

                list.IdOlza = paczka.shipmentId;
                list.IdPrzewoznika = paczka.speditionExternalId;
                list.NumerListu = paczka.speditionExternalBarcode;
                list.UrlTrackingu = paczka.speditionExternalTrackingUrl;
                // The price comes from the createShipments reply, not from the confirmation.
                list.CenaNetto = encja.Value.billingData.netPrice;
                list.CenaNettoWaluta = encja.Value.billingData.currency;
                
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                
                return stan;
            }
            catch (Exception ex)
            {
                // The exchange is recorded again so that, if the exception came before the first
                // recording, whatever request text was built is still kept; values not reached
                // stay as empty strings.
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(stringifyRequest, streingifyResponse, endpoint);
                stan.UstawBlad(ex);
                return stan;
            }
        }

        /// <summary>
        /// Sends postShipments for one shipment id and returns its processed status, or null after
        /// writing the reason into stan. Exactly one processed entry is accepted, so a reply with
        /// two entries is rejected with the count in the message.
        /// </summary>
        private PostShipmentResponse.PostShipmentResposneResponse.ProcessedShipmentStatus PostShipment(StanPrzygotowaniaListu stan, string shipmentId)
        {
            var endpoint = StringUtilsStd.CombineUrl(Endpoint, "postShipments");
            string request = string.Empty, response = string.Empty;
            try
            {
                
                request = JsonConvert.SerializeObject( PostShipmentRequestFactory.Utworz(shipmentId, GetHeader()));
                Loger.Instance.ZalogujKomunikat(endpoint, UkryjHaslo(request));
                var httpClient = new HttpClient();
                var content = new StringContent(request, Encoding.UTF8, "application/json");
                var task = httpClient.PostAsync(endpoint, content);
                response = task.GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();
                Loger.Instance.ZalogujKomunikat(endpoint, response);
                stan.ZapiszRequestResponse(request, response, endpoint);

                var result = JsonConvert.DeserializeObject<PostShipmentResponse>(response);
                if (result == null)
                {
                    stan.UstawBlad("Nie udało się odczytać odpowiedzi zatwierdzania przesyłki w API przewoźnika.");
                    return null;
                }

                if (result.status.responseCode != 0)
                {
                    stan.UstawBlad("Wystąpił błąd przy zatwierdzaniu przesylki: " + result.status.ToString());
                    return null;
                }

                if (result.response == null)
                {
                    stan.UstawBlad("Nie udało się sparsować części komunikatu z wynikiem zatwierdzenia przesyłki.");
                    return null;
                }
                // Listed errors go into stan.Bledy one by one, but no status is set here;
                // ZapiszList then adds its own message through ZwrocJakoBlad.
                if (result.response.list_error != null && result.response.list_error.Any())
                {
                    foreach(var item in result.response.list_error)
                    {
                        stan.Bledy.Add(item.Value.ToString() ?? "");
                    }
                    return null;
                }
                if (result.response.list_processed == null || !result.response.list_processed.Any())
                {
                    stan.UstawBlad("Nie udało się odczytać statusu zatwierdzenia przesyłki");
                    return null;
                }
                if (result.response.list_processed.Count > 1)
                {
                    stan.UstawBlad($"W odpowiedzi zatwierdzenia przesylki zostało zwróconych więcej statusów ({result.response.list_processed.Count}) niż oczekiwano ");
                    return null;
                }
                return result.response.list_processed.Values.First();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(request, response, endpoint);
                stan.UstawBlad(ex);
                return null;
            }
        }

        /// <summary>
        /// Built anew for each request, with the language fixed to "PL".
        /// </summary>
        private HeaderStructure GetHeader()
        {
            return new HeaderStructure()
            {
                language = "PL",
                apiUser = _konto.Login,
                apiPassword = _konto.Haslo
            };
        }

        /// <summary>
        /// Replaces the password as it appears in serialized JSON. JsonConvert.ToString adds the
        /// quotes and escapes, so a password ab"c is searched for as "ab\"c" and swapped for "***".
        /// Any other JSON string equal to the password is masked too, and an empty request or empty
        /// password leaves the text unchanged.
        /// </summary>
        private string UkryjHaslo(string request)
        {
            if (string.IsNullOrEmpty(request) || string.IsNullOrEmpty(_konto.Haslo))
                return request;
            return request.Replace(JsonConvert.ToString(_konto.Haslo), "\"***\"");
        }



        /// <summary>
        /// Pobiera wydruk w formie pliku PDF.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string shipmentId, FormatWydrukuOlza format)
        {
            // Requests the label for one shipment and decodes its Base64 data_stream into bytes.
            // The file kind is set to Pdf for every format value.
            var endpoint = StringUtilsStd.CombineUrl(Endpoint, "getLabels");
            //1. wysłanie żądania
            string request = string.Empty;
            string response = string.Empty;
            var stan = new StanOdpowiedziPobraniaPliku();

            try
            {
                request = JsonConvert.SerializeObject(GetLabelsRequestFactory.Utworz(shipmentId, format, GetHeader()));
                Loger.Instance.ZalogujKomunikat(endpoint, UkryjHaslo(request));
                var httpClient = new HttpClient();
                var content = new StringContent(request, Encoding.UTF8, "application/json");
                var task = httpClient.PostAsync(endpoint, content);
                response = task.GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();
                Loger.Instance.ZalogujKomunikat(endpoint, response);
                // As in ZapiszList, the exchange is recorded before parsing.
                stan.ZapiszRequestResponse(request, response, endpoint);

                //2. odebranie odpowiedzi
                var szczegoly = JsonConvert.DeserializeObject<GetLabelsResponse>(response);
                if (szczegoly.CzyJestWydruk())
                {
                    // Invalid Base64 makes Convert.FromBase64String throw a FormatException, which
                    // the catch below turns into an error state.
                    stan.Plik = new ZwroconaEtykieta()
                    {
                        Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf,
                        Zawartosc = Convert.FromBase64String(szczegoly.GetWydruk()),
                        IdentyfikatorPaczki = shipmentId
                    };
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    return stan;
                }
                else
                {
                    // A reply without a printout becomes an error state carrying the status text
                    // and each listed error.
                    return stan.ZwrocJakoBlad(szczegoly.ZbierzBledy());
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(request, response, endpoint);
                stan.UstawBlad(ex);
                return stan;
            }
        }


        /// <summary>
        /// Zwraca statuty dla OLZA
        /// </summary>
        public GetStatusResponse.Response.ProcessedListItem PobierzStatus(string shipmentId)
        {
            // Unlike the other calls, it records nothing on a state object and returns the first
            // processed entry directly. Any failure, including a reply without a usable status,
            // leaves as a KomunikatZOpisemException.
            var endpoint = StringUtilsStd.CombineUrl(Endpoint, "getStatuses");
            //1. wysłanie żądania
            string request = string.Empty;
            string response = string.Empty;

            try
            {

                request = JsonConvert.SerializeObject(GetStatusRequestFactory.Utworz(shipmentId, GetHeader()));
                Loger.Instance.ZalogujKomunikat(endpoint, UkryjHaslo(request));
                var httpClient = new HttpClient();
                var content = new StringContent(request, Encoding.UTF8, "application/json");
                var task = httpClient.PostAsync(endpoint, content);
                response = task.GetAwaiter().GetResult().Content.ReadAsStringAsync().GetAwaiter().GetResult();
                Loger.Instance.ZalogujKomunikat(endpoint, response);

                //2. odebranie odpowiedzi
                var szczegoly = JsonConvert.DeserializeObject<GetStatusResponse>(response);
                if (szczegoly.CzyJestStatus())
                {
                    return szczegoly.GetStatus();
                }
                else
                {
                    // Thrown inside the try so the catch below wraps it with the same endpoint,
                    // request and response details as any other failure.
                    throw new Exception(szczegoly.GetBledy());
                }
            }
            catch (Exception ex)
            {                
                Loger.Instance.ZalogujBlad(ex);
                // The inner message is folded into the text, and the URL, request body and reply
                // are attached as extra information for the caller.
                throw new KomunikatZOpisemException($"Przy pobieraniu statusu przesyłki {shipmentId} wystąpił błąd: {ex.Message}", ex)
                        .DodajDodatkoweInformacje(endpoint, "URL")
                        .DodajDodatkoweInformacje(request, "REQUEST")
                        .DodajDodatkoweInformacje(response, "RESPONSE");
            }
        }
    }
}
