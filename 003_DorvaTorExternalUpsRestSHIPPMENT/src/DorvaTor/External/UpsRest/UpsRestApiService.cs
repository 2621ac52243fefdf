/*
 * Implements the UPS REST operations behind two interfaces: creating a shipment with labels,
 * recovering labels, reprinting a stored label from disk, voiding a shipment, searching drop-off
 * locations and reading tracking events. Each network call builds its URL from Endpoint plus a
 * versioned path. It then gets a new ApiWysylki carrying the token that the token manager
 * currently reports as active, and reads a bool out-flag that separates HTTP-level errors, parsed
 * by OdczytywanieBledow, from UPS replies, where ResponseStatus code "1" means success. Shipment,
 * label and void operations report problems in a returned state object, while location search and
 * tracking wrap every failure in KomunikatZOpisemException. The service holds only two readonly
 * references, the account and the token manager.
 */
using Newtonsoft.Json;
using DorvaTor.External.UpsRest.LOCATOR;
using DorvaTor.External.UpsRest.LOCATOR.Model;
using DorvaTor.External.UpsRest.SHIPPMENT;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;
using DorvaTor.External.UpsRest.TRACKING.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace DorvaTor.External.UpsRest
{
    public class UpsRestApiService : IUpsApiService, IWyszukiwaniePlacowekUps
    {
        /// <summary>
        /// The account whose allowed-service lists and net/gross price flags drive validation and
        /// request conversion in ZapiszList.
        /// </summary>
        readonly KontoUps _konto;
        /// <summary>
        /// Asked for the active token on every request through GetApiWysylki, so a token that
        /// changes between calls is used without recreating this service.
        /// </summary>
        readonly ITokenyUpsManager _tokeny;


        public const string RedirectUri = "https://parcel-app.example/";
        public const string ClientId = "YOUR_CLIENT_ID";
        public const string ClientIdSecret = "YOUR_CLIENT_SECRET";
        public const string Endpoint = "https://onlinetools.ups.com";

        /// <summary>
        /// Both dependencies are mandatory; a null fails here at construction rather than on the
        /// first API call.
        /// </summary>
        public UpsRestApiService(KontoUps konto, ITokenyUpsManager tokeny)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _tokeny = tokeny ?? throw new ArgumentNullException(nameof(tokeny));
        }

        /// <summary>
        /// Creates a shipment in three stages, each with its own failure mode. Local validation of
        /// the service code comes first. Conversion to JSON follows, and errors there are returned
        /// as verification errors before anything is sent. The POST and response handling come
        /// last, and errors there are returned as Blad with the request and response attached. On
        /// success it writes tracking numbers and prices back into the passed ListUps as a side
        /// effect and returns the decoded labels.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps list)
        {
            StanPrzygotowaniaListuZEtykietami stan = new StanPrzygotowaniaListuZEtykietami();
            string request = string.Empty;
            string response = string.Empty;
            // The version string is inserted into the path, giving Endpoint plus
            // "/api/shipments/v2205/ship", and the same value is also passed to the converter.
            string wersja = "2205";
            string url = StringUtilsStd.CombineUrl(Endpoint, "/api/shipments/v" + wersja + "/ship");

            // Checked before any conversion or network traffic. A service not allowed for the
            // export method, recipient country and the account's service lists returns a
            // verification-error state at once, and no request is built.
            if (!KodUslugiUps.Weryfikuj(list.MetodaEksportu, list.Odbiorca.Adres.KodKraju, list.KodUslugi, _konto.DostepneUslugi, _konto.DostepneUslugiAccessPoint))
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowWeryfikacji("PP2: Usługa " + list.KodUslugi + " nie jest dozwolona dla kraju: " + list.Odbiorca.Adres.KodKraju);
            }

            try
            {
                // Any exception during conversion, including missing nested data on the list,
                // becomes a verification error, so the network stage never runs with a partially
                // built request.
                ShipmentWrapper shipmentRequest = ListUpsRestApiKonwerter.DoShipment(list, _konto.PobierajCeneNetto, _konto.PobierajCenęBrutto, wersja);

                request = shipmentRequest.ToJson();
            }
            catch (Exception e)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowWeryfikacji(e.GetWszysktieMessage());
            }
            
            try
            {
                bool czyBlad;

                // These are process-wide settings. They are written only while TLS 1.2 is not yet
                // enabled, so after the first call this block is skipped.
                if ((ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) == 0)
                {
                    ServicePointManager.Expect100Continue = true;
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                }

                // The request is logged before sending and the response after, so a call that
                // fails in transit still leaves the outgoing body in the log.
                Loger.Instance.ZalogujKomunikat(url, request);
                response = GetApiWysylki().Post(url, request, out czyBlad);

                // Stored before the czyBlad check so the state carries the raw exchange on HTTP
                // errors as well as on success.
                stan.ZapiszRequestResponse(request, response, url);
                Loger.Instance.ZalogujKomunikat(url, response);

                // HTTP-level failure: the error messages are read from the response body and
                // replace whatever list stan.Bledy held.
                if (czyBlad)
                {
                    stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                    stan.Bledy = OdczytywanieBledow.Odczytaj(response);

                    return stan;
                }

                var shipResponseWrapper = ShipResponseWrapperKonwerter.Parsuj(response);

                ShipmentResponse responseObject = shipResponseWrapper.ShipmentResponse;

                // A reply that parses can still be a business failure; any code other than "1"
                // goes to ZwrocBladTworzeniaListu.
                if (responseObject.Response.ResponseStatus.Code != "1")
                {
                    return ZwrocBladTworzeniaListu(responseObject, stan);
                }

                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.NumerListu = responseObject.ShipmentResults.ShipmentIdentificationNumber;

                // Package numbers and prices are written before labels are decoded, so a label
                // format that throws still leaves the tracking numbers and prices stored on the
                // list.
                ZapiszDanePaczek(list, responseObject, stan);
                ZapiszCenePrzesylkiWLiscie(list, responseObject);
                stan.Pliki = OdczytajEtykiety(responseObject);
                // Alerts on a successful shipment are appended to Bledy as "code: description"
                // entries without changing the PrzygotowanoList status.
                SprawdzZapiszAletry(stan.Bledy, responseObject.Response.Alert);

                return stan;
            }
            catch (Exception e)
            {
                // Any exception after the request was built lands here, including a parse failure
                // or a missing field in the reply. The request and any response received are saved
                // again so the caller can inspect them.
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(e.GetWszysktieMessage());
                stan.ZapiszRequestResponse(request, response, url);
                stan.UstawBlad(e);
                return stan;
            }
        }

        /// <summary>
        /// Appends each alert as "code: description"; a null alert list adds nothing.
        /// </summary>
        private void SprawdzZapiszAletry(List<string> stanBledy, List<ResponseAlert> responseAlert)
        {
            if (responseAlert == null)
                return;

            foreach (ResponseAlert alert in responseAlert)
            {
                stanBledy.Add(alert.Code + ": " + alert.Description);
            }
        }

        /// <summary>
        /// Builds one label per package result by decoding the base64 GraphicImage into bytes. Only
        /// the exact codes "GIF" and "PDF" are mapped; any other code throws
        /// NotImplementedException, and the catch in ZapiszList then overwrites the
        /// PrzygotowanoList status with Blad.
        /// </summary>
        private List<ZwroconaEtykieta> OdczytajEtykiety(ShipmentResponse responseObject)
        {
            List<ZwroconaEtykieta> etykiety = new List<ZwroconaEtykieta>();

            foreach (ShipmentResultsPackageResults package in responseObject.ShipmentResults.PackageResults)
            {
                ZwroconaEtykieta etykieta = new ZwroconaEtykieta();
                etykieta.NumerPaczki = package.TrackingNumber;

                string kodEtykiety = package.ShippingLabel.GraphicImage;

                etykieta.Zawartosc = Convert.FromBase64String(kodEtykiety);

                string rodzajEtykiety = package.ShippingLabel.ImageFormat.Code;

                if (rodzajEtykiety == "GIF")
                {
                    etykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
                }
                else if (rodzajEtykiety == "PDF")
                {
                    etykieta.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    throw new NotImplementedException("Nie ustalono konwersji formatu '" + rodzajEtykiety + "' na RodzajPlikuEtykiety");
                }

                etykiety.Add(etykieta);
            }

            return etykiety;
        }

        /// <summary>
        /// Copies negotiated rates into the list and does nothing when NegotiatedRateCharges is
        /// absent. Amounts are parsed with invariant culture and AllowDecimalPoint only, so "12.50"
        /// parses to 12.50, but a value with a sign or a thousands separator fails and leaves the
        /// previous value. The currency code is set even when the amount fails to parse.
        /// </summary>
        private static void ZapiszCenePrzesylkiWLiscie(ListUps list, ShipmentResponse responseObject)
        {
            if (responseObject.ShipmentResults.NegotiatedRateCharges != null)
            {
                if (responseObject.ShipmentResults.NegotiatedRateCharges.TotalCharge != null)
                {
                    if (decimal.TryParse(responseObject.ShipmentResults.NegotiatedRateCharges.TotalCharge.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal cenaNetto))
                    {
                        list.CenaNetto = cenaNetto;
                    }

                    list.CenaNettoWaluta = responseObject.ShipmentResults.NegotiatedRateCharges.TotalCharge.CurrencyCode;
                }

                if (responseObject.ShipmentResults.NegotiatedRateCharges.TaxCharges != null)
                {
                    foreach (NegotiatedRateChargesTaxCharges taxcharge in responseObject.ShipmentResults.NegotiatedRateCharges.TaxCharges)
                    {
                        // Tax charges are added to CenaPodatek with +=, so they accumulate on top
                        // of any value the list already had; for example, taxes of "2.30" and
                        // "1.15" add 3.45.
                        if (decimal.TryParse(taxcharge.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal cenaBrutto))
                        {
                            list.CenaPodatek += cenaBrutto;
                        }
                    }

                    // The gross total is read only when TaxCharges is present, because this check
                    // sits inside that block.
                    if (responseObject.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes != null)
                    {
                        if (decimal.TryParse(responseObject.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes.MonetaryValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal cenaBrutto))
                        {
                            list.CenaBrutto = cenaBrutto;
                        }

                        list.CenaBruttoWaluta = responseObject.ShipmentResults.NegotiatedRateCharges.TotalChargesWithTaxes.CurrencyCode;
                    }
                }
            }
        }

        /// <summary>
        /// Pairs the results with the list by position: the i-th tracking number goes to the i-th
        /// entry of list.Podpaczki and is also added to stan.Podpaczki. More package results than
        /// sub-packages would index past the end of Podpaczki and throw.
        /// </summary>
        private static void ZapiszDanePaczek(ListUps list, ShipmentResponse responseObject, StanPrzygotowaniaListuZEtykietami stan)
        {
            for (int i = 0; i < responseObject.ShipmentResults.PackageResults.Count; i++)
            {
                ShipmentResultsPackageResults paczka = responseObject.ShipmentResults.PackageResults[i];
                list.Podpaczki[i].NumerPodpaczki = paczka.TrackingNumber;

                stan.Podpaczki.Add(new PrzygotowaniaPodpaczka() { NumerPodpaczki = paczka.TrackingNumber });
            }
        }

        /// <summary>
        /// Marks a business-logic failure and collects the status code and description, plus every
        /// alert, as "code: description" entries in Bledy.
        /// </summary>
        private StanPrzygotowaniaListuZEtykietami ZwrocBladTworzeniaListu(ShipmentResponse responseObject, StanPrzygotowaniaListuZEtykietami stan)
        {
            stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;

            if (responseObject.Response.ResponseStatus != null)
            {
                stan.Bledy.Add(responseObject.Response.ResponseStatus.Code + ": " + responseObject.Response.ResponseStatus.Description);
            }

            if (responseObject.Response.Alert != null && responseObject.Response.Alert.Any())
            {
                foreach (ResponseAlert alert in responseObject.Response.Alert)
                {
                    stan.Bledy.Add(alert.Code + ": " + alert.Description);
                }
            }

            return stan;
        }

        /// <summary>
        /// Requests the labels of an existing shipment again from the label recovery endpoint. HTTP
        /// errors and non-"1" status codes both give StatusPobraniaEtykiety.Blad. Exceptions are
        /// recorded through UstawBlad with the exchange attached.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzPonownieEtykiete(string numerListu)
        {
            StanOdpowiedziPobraniaPlikow stan = new StanOdpowiedziPobraniaPlikow();
            string request = string.Empty;
            string response = string.Empty;
            string wersja = "1903";
            string url = StringUtilsStd.CombineUrl(Endpoint, "/api/labels/v" + wersja + "/recovery");

            // Built outside the try block, so an exception from the converter propagates to the
            // caller instead of becoming an error state.
            LABELRECOVERYRequestWrapper labelRecoveryRequest = LabelRecoveryRequestKonwerter.UtworzLabelRecoveryRequest(numerListu, wersja);

            try
            {
                request = labelRecoveryRequest.ToJson();

                bool czyBlad;
                response = GetApiWysylki().Post(url, request, out czyBlad);
                stan.ZapiszRequestResponse(request, response, url);

                if (czyBlad)
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy = OdczytywanieBledow.Odczytaj(response);

                    return stan;
                }

                LABELRECOVERYResponseWrapper labelRecoveryResponse = JsonConvert.DeserializeObject<LABELRECOVERYResponseWrapper>(response);

                LabelRecoveryResponse recoveryResponse = labelRecoveryResponse.LabelRecoveryResponse;

                if (recoveryResponse.Response.ResponseStatus.Code != "1")
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add(recoveryResponse.Response.ResponseStatus.Code + ": " + recoveryResponse.Response.ResponseStatus.Description);

                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Pobrano;

                stan.Pliki = OdczytajPlikiLabelRecovery(recoveryResponse.LabelResults);

                return stan;
            }
            catch (Exception e)
            {
                stan.UstawBlad(e);
                stan.ZapiszRequestResponse(request, response, url);
                stan.UstawBlad(e);

                return stan;
            }
        }

        /// <summary>
        /// Unlike OdczytajEtykiety, the GIF check upper-cases the code, so "gif" is accepted, while
        /// PDF must match exactly. Other formats throw, and PobierzPonownieEtykiete catches this
        /// into an error state.
        /// </summary>
        private static List<ZwroconaEtykieta> OdczytajPlikiLabelRecovery(List<LabelRecoveryResponseLabelResults> labelResults)
        {
            List<ZwroconaEtykieta> etykiety = new List<ZwroconaEtykieta>();

            foreach (LabelRecoveryResponseLabelResults label in labelResults)
            {
                ZwroconaEtykieta etykieta = new ZwroconaEtykieta();
                etykieta.NumerPaczki = label.TrackingNumber;

                byte[] bytes = Convert.FromBase64String(label.LabelImage.GraphicImage);
                etykieta.Zawartosc = bytes;

                if (label.LabelImage.LabelImageFormat.Code == "PDF")
                {
                    etykieta.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
                else if (label.LabelImage.LabelImageFormat.Code.ToUpper() == "GIF")
                {
                    etykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
                }
                else
                {
                    throw new NotImplementedException("Nie ma możliwości obsługi etykiety w formacie: " + label.LabelImage.LabelImageFormat.Code);
                }

                etykiety.Add(etykieta);
            }

            return etykiety;
        }

        /// <summary>
        /// Reprints from a locally stored file instead of calling UPS. The path comes from
        /// EtykietaUps for the shipment number, and a missing file returns Blad with the path in
        /// the message. The file is loaded as a GIF and returned as a single label whose package
        /// number is the shipment number.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow WydrukujPonownieEtykiety(string numerListu)
        {
            StanOdpowiedziPobraniaPlikow stan = new StanOdpowiedziPobraniaPlikow();

            string sciezkaPliku = EtykietaUps.GetScieskaOryginalnegoPliku(numerListu);

            if (!File.Exists(sciezkaPliku))
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add("Plik z oryginalną etykietą nie istnieje: " + sciezkaPliku);

                return stan;
            }

            PlikObrazka obrazek = new PlikObrazka(sciezkaPliku, System.Drawing.Imaging.ImageFormat.Gif);

            stan.Status = StatusPobraniaEtykiety.Pobrano;

            ZwroconaEtykieta nowaEtykieta = new ZwroconaEtykieta();
            nowaEtykieta.NumerPaczki = numerListu;
            nowaEtykieta.Zawartosc = obrazek.GetByte();
            nowaEtykieta.Rodzaj = RodzajPlikuEtykiety.Gif;
            stan.Pliki.Add(nowaEtykieta);

            return stan;
        }

        /// <summary>
        /// Cancels a shipment with an HTTP DELETE. CzyUsunieto is set to true only for status code
        /// "1"; on an HTTP error or an exception it is left untouched, and only Bledy or the
        /// recorded exception explain the outcome.
        /// </summary>
        public StanUsunieciaPrzesylki Void(string numerListu)
        {
            StanUsunieciaPrzesylki stan = new StanUsunieciaPrzesylki();

            string response = null;

            string wersja = "1";

            // The shipment number is concatenated into the path as given, with no encoding.
            string url = StringUtilsStd.CombineUrl(Endpoint, "/api/shipments/v" + wersja + "/void/cancel/" + numerListu + "? trackingnumber=string");

            try
            {
                bool czyBlad;
                response = GetApiWysylki().Delete(url, out czyBlad);
                stan.ZapiszRequestResponse(string.Empty, response, url);

                if (czyBlad)
                {
                    stan.Bledy = OdczytywanieBledow.Odczytaj(response);

                    return stan;
                }

                VOIDSHIPMENTResponseWrapper voidShipmentResponseWrapper = JsonConvert.DeserializeObject<VOIDSHIPMENTResponseWrapper>(response);
                VoidShipmentResponse recoveryResponse = voidShipmentResponseWrapper.VoidShipmentResponse;

                if (recoveryResponse.Response.ResponseStatus.Code == "1")
                {
                    stan.CzyUsunieto = true;
                    return stan;
                }

                stan.CzyUsunieto = false;

                // On a non-"1" reply the message is taken from SummaryResult.Status, not from
                // Response.ResponseStatus.
                stan.Bledy.Add(recoveryResponse.SummaryResult.Status.Code + ": " + recoveryResponse.SummaryResult.Status.Description);
                
            }
            catch (Exception e)
            {
                stan.UstawBlad(e);
                stan.ZapiszRequestResponse(string.Empty, response, url);
            }

            return stan;
        }

        /// <summary>
        /// A new client is created per call with the token current at that moment; nothing is
        /// cached between requests.
        /// </summary>
        private ApiWysylki GetApiWysylki()
        {
            return new ApiWysylki(_tokeny.GetAktywny().Token);
        }


        /// <summary>
        /// Searches UPS drop-off locations and maps each result through
        /// LocatorRestKonwerter.GetPlacowka. Every failure path is logged and rethrown as
        /// KomunikatZOpisemException with URL, request and response attached. The failure paths are
        /// an HTTP error, a non-"1" status and any parse exception. An empty list is returned only
        /// when the search succeeds with no locations.
        /// </summary>
        public List<PlacowkaUps> WyszukajPlacowki(string idPunktu, string kodKraju, string kodPocztowy, string miasto, string adres)
        {
            List<PlacowkaUps> listaPlacowek = new List<PlacowkaUps>();

            string request = string.Empty;
            string response = string.Empty;
            string wersja = "1";
            // The same value goes into the URL path and is also given to the request converter.
            string czyStandardowyFormat = "64";
            string url = StringUtilsStd.CombineUrl(Endpoint, "/api/locations/v" + wersja + "/search/availabilities/" + czyStandardowyFormat + "?Locale=pl_PL");

            try
            {
                LocatorRequest locatorRequest = LocatorRestKonwerter.GetRequest(idPunktu, kodKraju, kodPocztowy, adres, miasto, czyStandardowyFormat);

                // Null members are left out of the JSON, so unset search fields are not sent as
                // explicit nulls.
                request = JsonConvert.SerializeObject(new LOCATORRequestWrapper() { LocatorRequest = locatorRequest }, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });

                Loger.Instance.ZalogujKomunikat(url, request);

                bool czyBlad;
                response = GetApiWysylki().Post(url, request, out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, response);

                if (czyBlad)
                {
                    // Thrown inside the try so the catch below adds the common prefix and the URL,
                    // request and response data.
                    throw new Exception(OdczytywanieBledow.Odczytaj(response).ZlaczStringiEnter());
                }

                LOCATORResponseWrapper wrapper = JsonConvert.DeserializeObject<LOCATORResponseWrapper>(response);

                LocatorResponse locatorResponse = wrapper.LocatorResponse;

                if (locatorResponse.Response.ResponseStatusCode == "1")
                {
                    List<SearchResultsDropLocation> searchResultsDropLocations = locatorResponse.SearchResults.DropLocation;

                    // A successful reply without DropLocation is treated as an empty result rather
                    // than an error.
                    searchResultsDropLocations = searchResultsDropLocations ?? new List<SearchResultsDropLocation>();

                    if (searchResultsDropLocations.Any())
                    {
                        foreach (SearchResultsDropLocation result in searchResultsDropLocations)
                        {
                            PlacowkaUps placowka = LocatorRestKonwerter.GetPlacowka(result);
                            listaPlacowek.Add(placowka);
                        }
                    }
                }
                else
                {
                    ResponseError error = locatorResponse.Response.Error;

                    // Error code, severity and description are joined with single spaces into the
                    // exception message.
                    throw new Exception("Przy wyszukiwaniu placówek w serwisie UPS wystąpiły błędy:" + Environment.NewLine + error.ErrorCode + " " + error.ErrorSeverity + " " + error.ErrorDescription);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw new KomunikatZOpisemException("Przy wyszukiwaniu placówek w serwisie UPS wystąpiły błędy:" + Environment.NewLine + e.GetWszysktieMessage(), e)
                    .DodajDodatkoweInformacje(url, "URL")
                    .DodajDodatkoweInformacje(request, "REQUEST")
                    .DodajDodatkoweInformacje(response, "RESPONSE");
            }

            return listaPlacowek;
        }

        /// <summary>
        /// Returns the package list of the first shipment in the tracking reply. The request is a
        /// GET, so the logged request is the empty string. Every error is rethrown as
        /// KomunikatZOpisemException with URL and response attached.
        /// </summary>
        public List<Package> PobierzStatusy(string numerListu)
        {
            string request = string.Empty;
            string response = string.Empty;
            string url = StringUtilsStd.CombineUrl(Endpoint, "/api/track/v1/details/" + numerListu);

            try
            {
                Loger.Instance.ZalogujKomunikat(url, request);

                bool czyBlad;
                response = GetApiWysylki().Get(url, out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, response);

                if (czyBlad)
                {
                    List<string> bledy = OdczytywanieBledow.Odczytaj(response);

                    // Thrown inside the try, so the outer catch wraps it again; the resulting
                    // exception's inner exception carries these HTTP error details.
                    throw new KomunikatZOpisemException("Wystąpiły prloblemy przy pobieraniu statusów przesyłki: " + numerListu + ": " + bledy.ZlaczStringiEnter())
                        .DodajDodatkoweInformacje(url, "URL")
                        .DodajDodatkoweInformacje(response, "RESPONSE");
                }

                TrackApiResponse wrapper = JsonConvert.DeserializeObject<TrackApiResponse>(response);

                // Only Shipment[0] is read; a reply with an empty Shipment list throws here, and
                // the catch converts that into KomunikatZOpisemException.
                return wrapper.TrackResponse.Shipment[0].Package;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw new KomunikatZOpisemException("Wystąpiły problemy podczas pobierania statusów do paczki: " + numerListu + ": " + e.GetWszysktieMessage(), e)
                    .DodajDodatkoweInformacje(url, "URL")
                    .DodajDodatkoweInformacje(response, "RESPONSE");
            }
        }
    }
}
