/*
 * Drives shipments in the Allegro shipment-management REST API: it creates a shipment, polls until
 * creation finishes, fetches the shipment's parcel numbers and downloads labels and manifests as
 * PDF bytes. Shipments can also be cancelled, with the cancellation polled by its command id, and
 * the class lists delivery services and reads tracking status. ZapiszListZOczekiwaniem chains
 * ZapiszList, SprawdzCzyJestJuzList and PobierzSzczegolyPaczki, and copies each step's request and
 * response into one result object. Every REST call first runs UstawTls and SprawdzWaznoscTokenu,
 * then logs the URL and the body sent and received. Most methods put failures into their result
 * objects, but PobierzSzczegolyPaczki, PobierzUslugiWza and PobierzStatusy throw
 * KomunikatZOpisemException.
 */
using Newtonsoft.Json;
using DorvaTor.External.Allegro.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.External.Allegro.REST.MODEL.PACZKI;
using DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Api służące do zarządzania przesyłkami wchodzącymi w skład wysyłam z Allegro
    /// </summary>
    /// <remarks>
    ///     ŹRÓDŁA: 
    ///         - https://www.allegro.pl/wysyłam-z-allegro
    ///         - https://developer.allegro.pl/programy/wysylam-z-allegro
    ///         - https://developer.allegro.pl/news/wyglad-allegro-po-aktualizacji-e566a7e2-11c4-4a7e-ba83-18a4478cbb87
    /// </remarks>
    public class AllegroShipmentManagementApi : AllegroApiService, IWzaApi
    {
        /// <summary>
        /// The class declares no fields: the account, the token handling, EndPointRest and
        /// _klientRest all come from the base class, so every method shares that one client and
        /// token.
        /// </summary>
        public AllegroShipmentManagementApi(KontoAllegro konto, IHisotoriaAllegroZapiszToken historiaZapisTokenu) : base(konto, historiaZapisTokenu)
        {
        }

        /// <summary>
        /// czasOczekiwania is in seconds between polls, and liczbaProb caps how many polls run
        /// while creation is still pending. The list argument is changed in place: the phone number
        /// may be cleaned, its state is updated after each poll, and its parcel numbers are filled
        /// in once the shipment exists.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszListZOczekiwaniem(ListWza list, int czasOczekiwania, int liczbaProb, bool oczyszczanieTelefonu)
        {
            // The cleaning is done before ZapiszList runs, so both the validation and the
            // serialized request see the cleaned phone number.
            if (oczyszczanieTelefonu)
            {
                list.Odbiorca.Telefon = StringUtilsStd.OczyscTelefon(list.Odbiorca.Telefon);
            }

            // On success this returns ZarejestrowanoListBrakNumeru, which means the command was
            // accepted but no waybill exists yet. That status is what the caller receives if
            // polling ends before the shipment is created.
            var odpowiedz = ZapiszList(list);
            // Only the Blad status stops the flow here. Any other status from ZapiszList goes on
            // to the status check by list.Guid.
            if (odpowiedz.Status == StatusPrzygotowaniaListu.Blad)
                return odpowiedz;

            // The first check runs right away, with no sleep, because creation may already be
            // finished or rejected.
            var statusPrzygotuList = SprawdzCzyJestJuzList(list.Guid);
            // Each poll adds its own request and response to the combined result, so the caller
            // sees the whole exchange.
            odpowiedz.ZapiszRequestResponse(statusPrzygotuList.Request, statusPrzygotuList.Response);
            odpowiedz.IdListuOperator = statusPrzygotuList.IdListuAllegro;
            // The branches below read list.StatusAllegro, not statusPrzygotuList.Status, so they
            // depend on ZaktualizujStan having copied the checked state into the list.
            list.ZaktualizujStan(statusPrzygotuList);
            if (statusPrzygotuList.Status == StatusListuWza.Blad)
            {
                // The null-conditional guard treats a null error list the same as an empty one.
                if (statusPrzygotuList.Bledy?.Any() == true)
                {
                    odpowiedz.Bledy.AddRange(statusPrzygotuList.Bledy);
                }

                // A rejection reported by the status check is marked BladLogikiBiznesowej, which
                // keeps it apart from a transport or request error (Blad).
                odpowiedz.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                return odpowiedz;
            }

            // This loop runs only while the shipment is still being created. A shipment that was
            // already created skips straight to fetching its details.
            if (list.StatusAllegro == StatusListuWza.Tworzony)
            {
                // The loop always sleeps before it polls, then stops on an error, when the status
                // leaves Tworzony, or when the polls run out. For example, czasOczekiwania=2 and
                // liczbaProb=3 give at most three polls about 2 s apart. A liczbaProb of 0 or less
                // still gives one poll, because the counter is decremented before it is tested.
                while (true)
                {
                    //czekamy
                    Thread.Sleep(czasOczekiwania * 1000);

                    // SprawdzCzyJestJuzList reports Tworzony even after an exception or an unknown
                    // status, so a failed poll uses up an attempt instead of ending the flow.
                    var sprawdzarka = SprawdzCzyJestJuzList(list.Guid);
                    odpowiedz.ZapiszRequestResponse(sprawdzarka.Request, sprawdzarka.Response);
                    // IdListuOperator is overwritten on each poll, so it holds the shipment id
                    // from the latest response.
                    odpowiedz.IdListuOperator = sprawdzarka.IdListuAllegro;

                    list.ZaktualizujStan(sprawdzarka); //jeżeli stan listu jest tworzony - to nic nie robi

                    //jeżeli się przestał tworzyć to wychodzimy:
                    if (sprawdzarka.Status == StatusListuWza.Blad)
                    {
                        odpowiedz.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;

                        if (sprawdzarka.Bledy?.Any() == true)
                        {
                            odpowiedz.Bledy.AddRange(sprawdzarka.Bledy);
                        }

                        return odpowiedz;
                    }

                    // Setting the counter to zero lets the single test below also end the loop
                    // when the status has changed to something other than Blad.
                    if (list.StatusAllegro != StatusListuWza.Tworzony)
                    {
                        //wychodzimy z pętli po prostu nie użyjemy już licznika próbek:
                        liczbaProb = 0; //hack na wyjście z pętli
                    }
                    else
                    {
                        liczbaProb--;
                    }

                    // After the loop ends, the status may still be Tworzony. In that case the
                    // block below is skipped and the result keeps ZarejestrowanoListBrakNumeru.
                    if (liczbaProb <= 0)
                    {
                        break;
                    }
                }
            }

            //Jeżeli uzyskaliśmy status ZAKOŃCZONA: to robimy jeszcze drugi request do API Allegro, żeby pobrać od razu z niego numer listu i go uzupełnić w model. 
            if (list.StatusAllegro == StatusListuWza.Utworzony)
            {
                // The details call uses the shipment id that ZaktualizujStan stored on the list.
                // Any exception from PobierzSzczegolyPaczki is not caught here and reaches the
                // caller.
                var odpowiedXGetShipment = PobierzSzczegolyPaczki(list.IdAllegro);
                odpowiedz.ZapiszRequestResponse(odpowiedXGetShipment.Request, odpowiedXGetShipment.Response);
                // If the details status is anything other than Utworzony, including a details call
                // that failed with API errors, the result keeps ZarejestrowanoListBrakNumeru and
                // no waybill number.
                if (odpowiedXGetShipment.Status == StatusListuWAllegroWza.Utworzony)
                {
                    //zapisujemy tylko numery listów - resztę szczegółów pobierzmy oddzielnie na żądanie wzywającego
                    list.ZapiszNumeryPaczek(odpowiedXGetShipment.Paczki);
                    // This is the only place where PrzygotowanoList is set. NumerListu is read
                    // from the list after ZapiszNumeryPaczek has stored the parcel numbers.
                    odpowiedz.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    odpowiedz.NumerListu = list.NumerListu;
                }
            }

            return odpowiedz;
        }

        /// <summary>
        /// Sends the create-shipment command and only reports whether it was accepted. The shipment
        /// itself is created asynchronously and has to be polled with SprawdzCzyJestJuzList.
        /// </summary>
        private StanPrzygotowaniaListu ZapiszList(ListWza list)
        {
            //walidacje przed wywołaniem
            if (list.MetodaEksportu != ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.POBRANIE_PACZKI)
            {
                // Local validation runs for every export method except POBRANIE_PACZKI. When it
                // finds errors, no HTTP request is sent and the errors are returned as a
                // verification result.
                var bledy = WalidacjaListuWza.Waliduj(list);
                if (bledy.Any())
                {
                    return StanPrzygotowaniaListu.DlaBledowWeryfikacji(bledy);
                }
            }

            //klucze API
            UstawTls();

            // These start empty and are filled step by step, so the catch block can record
            // whatever was built or received before the failure.
            string requestJson = string.Empty;
            string odpowiedz = string.Empty;

            string url = StringUtils.CombineUrl(EndPointRest, "shipment-management/shipments/create-commands/");

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                //Przygotowanie do wysłania
                requestJson = JsonConvert.SerializeObject(CreateShipmentRequestKonwerter.Get(list),
                    new JsonSerializerSettings() { DefaultValueHandling = DefaultValueHandling.Ignore });

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, requestJson);
                // The vendor media type selects the public v1 JSON format. bladApi tells an API
                // error response apart from success, and in both cases the body is returned as
                // text.
                odpowiedz = _klientRest.POST(url, requestJson, "vnd.allegro.public.v1+json", out var bladApi);
                Loger.Instance.ZalogujKomunikat(url, odpowiedz);

                //przygotowanie odpowiedzi
                var wynik = new StanPrzygotowaniaListu();
                // The request and response are stored before the status is decided, so both the
                // error and the success result carry them.
                wynik.ZapiszRequestResponse(requestJson, odpowiedz, url);

                if (bladApi)
                {
                    // The error body is expected to deserialize as ErrorResponse. If it does not,
                    // the exception falls into the catch block below and the result becomes a
                    // generic Blad.
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(odpowiedz);

                    wynik.Status = StatusPrzygotowaniaListu.Blad;
                    wynik.Bledy.AddRange(bledy.GetBledy());

                    return wynik;
                }
                else
                {
                    // A successful POST only means the command was queued, which is why the status
                    // says that no waybill number is available yet.
                    wynik.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                    return wynik;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                var wynik = new StanPrzygotowaniaListu()
                {
                    Status = StatusPrzygotowaniaListu.Blad,
                };

                // If serialization or the POST itself threw, the request or response text here may
                // still be empty.
                wynik.ZapiszRequestResponse(requestJson, odpowiedz, url);
                wynik.UstawBlad(ex);

                return wynik;
            }
        }

        /// <summary>
        /// Polls the create command by its GUID and maps the API state to StatusListuWza. The order
        /// of checks is success, still being created, error, and finally an unknown state.
        /// </summary>
        public StanPrzygotowaniaListuWza SprawdzCzyJestJuzList(string guidListu)
        {
            //WŁAŚCIWY PROCES:
            var wynik = new StanPrzygotowaniaListuWza();
            UstawTls();

            var jsonRequestStr = string.Empty;
            var jsonResponse = string.Empty;

            // The GUID is the command id of the earlier create request, and the status endpoint is
            // that same create-commands path with the id appended.
            var url = StringUtils.CombineUrl(EndPointRest, "shipment-management/shipments/create-commands/" + guidListu);

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                //PRZYGOTOWANIE:
                jsonRequestStr = url;

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, string.Empty);
                jsonResponse = _klientRest.GET(url, "vnd.allegro.public.v1+json", out var bladApi, out var statusHttp);
                Loger.Instance.ZalogujKomunikat(url, jsonResponse);
                // On an API error the raw response text is stored as the single error message,
                // with no ErrorResponse parsing.
                if (bladApi)
                {
                    wynik.Status = StatusListuWza.Blad;
                    wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);
                    wynik.Bledy.Add(jsonResponse);
                    return wynik;
                }

                // A successful creation carries shipmentId, which the caller later uses to fetch
                // the shipment details.
                var odpowiedz = JsonConvert.DeserializeObject<GetShipmentCreateStatusResponse>(jsonResponse);
                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);

                if (odpowiedz.CzySukces())
                {
                    wynik.Status = StatusListuWza.Utworzony;
                    wynik.IdListuAllegro = odpowiedz.shipmentId;
                    wynik.Guid = odpowiedz.commandId;
                    return wynik;
                }

                // The pending state also passes on any messages the response contains, so they
                // reach the caller even before creation has finished.
                if (odpowiedz.CzyJeszczeTworzony())
                {
                    wynik.Status = StatusListuWza.Tworzony;
                    wynik.Guid = odpowiedz.commandId;
                    wynik.IdListuAllegro = odpowiedz.shipmentId;

                    wynik.Bledy.AddRange(odpowiedz.GetBledy());
                    return wynik;
                }

                if (odpowiedz.CzyBlad())
                {
                    wynik.Status = StatusListuWza.Blad;
                    wynik.Guid = odpowiedz.commandId;
                    wynik.IdListuAllegro = odpowiedz.shipmentId;

                    wynik.Bledy.AddRange(odpowiedz.GetBledy());
                    return wynik;
                }

                // An unrecognised status is reported as Tworzony, so the caller's polling loop
                // keeps waiting. The raw status text is added as a message.
                wynik.Status = StatusListuWza.Tworzony;
                wynik.Bledy.Add("Brak możliwości rozpoznania statusu: " + odpowiedz.status);
                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                // Exceptions are also reported as Tworzony and not as Blad, so a failed check
                // counts as one more pending poll in ZapiszListZOczekiwaniem.
                wynik.Status = StatusListuWza.Tworzony;
                wynik.Bledy.Add("Podczas sprawdzania statusu utworzenia listu wystąpiły błędy: " + ex.Message);
                wynik.UstawBlad(ex);
                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);
                return wynik;
            }
        }

        /// <summary>
        /// Reads a created shipment's id, status and parcels. Unlike the create and status calls,
        /// this method throws KomunikatZOpisemException for unexpected failures and does not return
        /// them in its result.
        /// </summary>
        public StanPobraniaSzczegolowPaczki PobierzSzczegolyPaczki(string shipmentId)
        {
            var wynik = new StanPobraniaSzczegolowPaczki();

            //https://developer.allegro.pl/documentation/shipping#operation/getShipmentUsingGET
            UstawTls();
            string jsonRequestStr = string.Empty;
            string jsonResponse = string.Empty;

            try
            {             //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                //https://apix.pl/api/allegro/shipping/GET/shipping/shipments/%7BshipmentId%7D
                string url = StringUtils.CombineUrl(EndPointRest, "/shipment-management/shipments/" + shipmentId);

                //PRZYGOTOWANIE:
                jsonRequestStr = url;

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, string.Empty);
                jsonResponse = _klientRest.GET(url, "vnd.allegro.public.v1+json", out var bladApi);
                Loger.Instance.ZalogujKomunikat(url, jsonResponse);
                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);
                // On an API error only Bledy is filled, and Status keeps the value it had when the
                // object was constructed. ZapiszListZOczekiwaniem therefore does not treat the
                // shipment as created.
                if (bladApi)
                {
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(jsonResponse);
                    wynik.Bledy.AddRange(bledy.GetBledy());
                    return wynik;
                }

                var odpowiedz = JsonConvert.DeserializeObject<ShipmentDetailsResponse>(jsonResponse);
                wynik.IdListuAllegro = odpowiedz.id;
                // GetStatus and GetPaczki turn the response into the module's own status and
                // parcel types.
                wynik.Status = odpowiedz.GetStatus();
                wynik.Paczki = odpowiedz.GetPaczki();

                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                // The type must match exactly: an exception that is already a
                // KomunikatZOpisemException is rethrown as it is, and anything else, subclasses
                // included, is wrapped with the request and response text.
                if (ex.GetType() == typeof(KomunikatZOpisemException))
                {
                    throw;
                }

                throw new KomunikatZOpisemException("Podczas pobierania szczegółów utworzonej paczki w serwisieAllegro wystąpiły błędy: " + ex.Message, jsonRequestStr, jsonResponse, ex);
            }
        }

        /// <summary>
        /// Downloads the label for one shipment. The result is always marked as PDF and tagged with
        /// the given shipment id.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idPaczkiAllegro, FormatEtykietyWza format)
        {
            //https://developer.allegro.pl/documentation/shipping#operation/getLabelDataUsingPOST
            UstawTls();

            //przygotowanie odpowiedzi
            var wynik = new StanOdpowiedziPobraniaPliku();

            string jsonRequestStr = string.Empty;
            byte[] odpowiedz = null;
            string odpowiedzJson = string.Empty;

            string url = StringUtils.CombineUrl(EndPointRest, "/shipment-management/label");

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                // pageSize gets the enum member name of the requested format, so the
                // FormatEtykietyWza member names must match the values the API accepts.
                jsonRequestStr = JsonConvert.SerializeObject(new GetShipmentLabelsRequest()
                {
                    shipmentIds = new List<string>() { idPaczkiAllegro },
                    pageSize = format.ToString()
                });

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, jsonRequestStr);

                // POST_FILE returns the file bytes on success, or null on failure with the error
                // body in odpowiedzJson. The null check below depends on this.
                odpowiedz = _klientRest.POST_FILE(url, jsonRequestStr, "vnd.allegro.public.v1+json", out odpowiedzJson);
                if (odpowiedz == null)
                {
                    Loger.Instance.ZalogujKomunikat(url, odpowiedzJson);

                    wynik.Status = StatusPobraniaEtykiety.Blad;
                    wynik.ZapiszRequestResponse(jsonRequestStr, odpowiedzJson, url);

                    // If the error body cannot be parsed as ErrorResponse, the catch block records
                    // the error text and the exception instead.
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(odpowiedzJson);
                    wynik.Bledy.AddRange(bledy.GetBledy());

                    return wynik;
                }

                Loger.Instance.ZalogujKomunikat(url, odpowiedz.ToString());
                wynik.ZapiszRequestResponse(jsonRequestStr, odpowiedz.ToString(), url);

                //super, dostaliśmy etykietę
                //zapisujemy ją:
                wynik.Status = StatusPobraniaEtykiety.Pobrano;

                wynik.Plik = new ZwroconaEtykieta()
                {
                    Rodzaj = RodzajPlikuEtykiety.Pdf,
                    Zawartosc = odpowiedz,
                    IdentyfikatorPaczki = idPaczkiAllegro
                };

                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                // Once bytes have arrived, their descriptor is recorded. Otherwise the text
                // response from POST_FILE is recorded.
                string dodatkoweInformacje = odpowiedz != null && odpowiedz.Length > 0 ? odpowiedz.ToString() : odpowiedzJson;
                wynik.ZapiszRequestResponse(jsonRequestStr, dodatkoweInformacje, url);
                wynik.UstawBlad(ex);
                return wynik;
            }
        }

        /// <summary>
        /// Downloads one PDF manifest (protocol) covering all the given shipment ids. The success
        /// and failure handling match PobierzEtykiete, with an extra check for an empty file.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzManifest(List<string> idPaczekAllegro)
        {
            UstawTls();

            string jsonRequestStr = string.Empty;
            byte[] odpowiedz = null;
            string odpowiedzStr = string.Empty;

            string url = StringUtils.CombineUrl(EndPointRest, "shipment-management/protocol");
            var wynik = new StanOdpowiedziPobraniaPliku();

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                // The caller's list is passed through unchanged. An empty list is not checked here
                // and is sent to the API as it is.
                jsonRequestStr = JsonConvert.SerializeObject(new GetShipmentProtocolRequest()
                {
                    shipmentIds = idPaczekAllegro,
                });

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, jsonRequestStr);

                odpowiedz = _klientRest.POST_FILE(url, jsonRequestStr, "vnd.allegro.public.v1+json", out odpowiedzStr);
                if (odpowiedz == null)
                {
                    Loger.Instance.ZalogujKomunikat(url, odpowiedzStr);

                    wynik.Status = StatusPobraniaEtykiety.Blad;
                    wynik.ZapiszRequestResponse(jsonRequestStr, odpowiedzStr, url);

                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(odpowiedzStr);
                    wynik.Bledy.AddRange(bledy.GetBledy());
                    return wynik;
                }

                // Only the byte count is logged, so the PDF content does not end up in the log.
                Loger.Instance.ZalogujKomunikat(url, odpowiedz.Length.ToString());
                wynik.ZapiszRequestResponse(jsonRequestStr, odpowiedz.ToString(), url);

                //sprawdzamy czy nie mamy samych bajtów pustych
                if (odpowiedz.Length == 0)
                {
                    wynik.Status = StatusPobraniaEtykiety.Blad;
                    wynik.Bledy.Add("API Wysyłam z Allegro nie zwróciło pliku z manifestem.. Upewnij się czy dla danych sposobów dostawy jest możliwe przygotowanie manifestu w Wysyłam z Allegro.");
                    if (!string.IsNullOrEmpty(odpowiedzStr))
                    {
                        wynik.Bledy.Add(odpowiedzStr);
                    }
                    return wynik;
                }

                //super, dostaliśmy etykietę
                //zapisujemy ją:
                wynik.Status = StatusPobraniaEtykiety.Pobrano;
                // Unlike the label, the manifest file has no parcel identifier because it covers
                // several shipments.
                wynik.Plik = new ZwroconaEtykieta()
                {
                    Rodzaj = RodzajPlikuEtykiety.Pdf,
                    Zawartosc = odpowiedz
                };

                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                string dodatkoweInformacje = odpowiedz != null && odpowiedz.Length > 0 ? odpowiedz.ToString() : odpowiedzStr;
                wynik.ZapiszRequestResponse(jsonRequestStr, dodatkoweInformacje, url);
                wynik.UstawBlad(ex);
                return wynik;
            }
        }

        /// <summary>
        /// Submits a cancel command whose id the caller supplies as guidAnulowania. The same id is
        /// then passed to SprawdzStatusAnulowania to poll the outcome.
        /// </summary>
        public StanZgloszeniaAnulowaniaListuWza AnulujList(string idListuAllegro, string guidAnulowania)
        {
            //WŁAŚCIWY PROCES:
            var wynik = new StanZgloszeniaAnulowaniaListuWza();
            UstawTls();

            var jsonRequestStr = string.Empty;
            var jsonResponse = string.Empty;

            var url = StringUtils.CombineUrl(EndPointRest, "shipment-management/shipments/cancel-commands");

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                //PRZYGOTOWANIE:
                jsonRequestStr = JsonConvert.SerializeObject(new CancelShipmentRequest()
                {
                    commandId = guidAnulowania,
                    input = new CancelShipmentRequest.Input()
                    {
                        shipmentId = idListuAllegro
                    }
                });


                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, jsonRequestStr);

                jsonResponse = _klientRest.POST(url, jsonRequestStr, "vnd.allegro.public.v1+json", out bool bladApi);
                Loger.Instance.ZalogujKomunikat(url, jsonResponse);

                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);

                // An API error leaves CzyPrzyjete false and adds the parsed error messages.
                if (bladApi)
                {
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(jsonResponse);

                    wynik.CzyPrzyjete = false;
                    wynik.Bledy.AddRange(bledy.GetBledy());
                    return wynik;
                }

                //udało się - Allegro przyjęło zgłoszenie do procesowania:
                var odpowiedz = JsonConvert.DeserializeObject<CancelShipmentResponse>(jsonResponse);
                // The request counts as accepted only when the response echoes the same command
                // id, compared with an exact, case-sensitive string match. A different or missing
                // id is reported as an uninterpretable response.
                if (odpowiedz.commandId == guidAnulowania)
                {
                    wynik.CzyPrzyjete = true;
                    wynik.Guid = odpowiedz.commandId;
                    return wynik;
                }

                wynik.CzyPrzyjete = false;
                wynik.Bledy.Add("Nie udało się zinterpretować odpowiedzi API Allegro.");
                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);
                wynik.UstawBlad(ex);

                return wynik;
            }
        }

        /// <summary>
        /// Polls a cancel command by its id. The outcome is Anulowano, WTrakcie, or Blad for any
        /// other state or for an API error.
        /// </summary>
        public StanAnulowaniaListuWza SprawdzStatusAnulowania(string guidAnulowania)
        {    //WŁAŚCIWY PROCES:
            var wynik = new StanAnulowaniaListuWza();
            UstawTls();

            var jsonRequestStr = string.Empty;
            var jsonResponse = string.Empty;

            var url = StringUtils.CombineUrl(EndPointRest, "shipment-management/shipments/cancel-commands/" + guidAnulowania);

            try
            {
                //WERYFIKACJA/ PRZYGOTOWANIE ZAPISU
                SprawdzWaznoscTokenu();

                //PRZYGOTOWANIE:
                jsonRequestStr = url;

                //ZAPIS
                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                jsonResponse = _klientRest.GET(url, "vnd.allegro.public.v1+json", out bool bladApi, out int statusHttp);
                Loger.Instance.ZalogujKomunikat(url, jsonResponse);

                // Unlike the other methods, the success path stores an empty request string, while
                // the catch block below stores the URL.
                wynik.ZapiszRequestResponse(string.Empty, jsonResponse, url);

                if (bladApi)
                {
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(jsonResponse);
                    wynik.Status = StatusAnulowaniaListuWzaEnum.Blad;

                    wynik.Bledy.AddRange(bledy.GetBledy());

                    return wynik;
                }

                var odpowiedz = JsonConvert.DeserializeObject<CancelShipmentStatusResponse>(jsonResponse);
                // The command id is copied before the status is checked, so every parsed outcome
                // carries it.
                wynik.Guid = odpowiedz.commandId;

                if (odpowiedz.CzyAnulowano())
                {
                    wynik.Status = StatusAnulowaniaListuWzaEnum.Anulowano;
                    return wynik;
                }

                if (odpowiedz.CzyWTrakcie())
                {
                    wynik.Status = StatusAnulowaniaListuWzaEnum.WTrakcie;
                    return wynik;
                }

                // Any state other than cancelled or in progress counts as an error, and the
                // response's own messages are attached.
                wynik.Status = StatusAnulowaniaListuWzaEnum.Blad;
                wynik.Bledy.AddRange(odpowiedz.GetBledy());

                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                wynik.ZapiszRequestResponse(jsonRequestStr, jsonResponse, url);
                wynik.UstawBlad(ex);

                return wynik;
            }
        }

        /// <summary>
        /// Lists the delivery services available to the account and converts each one with
        /// JakoUslugaDostawy. Any failure throws KomunikatZOpisemException, so an empty list only
        /// means that the API returned no services.
        /// </summary>
        public List<UslugaDostawyWza> PobierzUslugiWza()
        {
            var wynik = new List<UslugaDostawyWza>();
            string jsonRequestStr = string.Empty;
            string jsonResponse = string.Empty;

            try
            {
                UstawTls();
                SprawdzWaznoscTokenu();

                //https://developer.allegro.pl/documentation/shipping#operation/getAvailableServicesUsingGET
                var url = StringUtils.CombineUrl(EndPointRest, "shipment-management/delivery-services");

                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                jsonRequestStr = url;

                jsonResponse = _klientRest.GET(url, "vnd.allegro.public.v1+json", out bool bladApi);
                Loger.Instance.ZalogujKomunikat(url, jsonResponse);

                // The API error is raised as an exception inside the try. The catch block rethrows
                // it unchanged because of the exact type check.
                if (bladApi)
                {
                    ErrorResponse bledy = JsonConvert.DeserializeObject<ErrorResponse>(jsonResponse);
                    throw new KomunikatZOpisemException("Podczas pobierania dostępnych usług wystąpił błąd: " + bledy.error + Environment.NewLine + bledy.GetBLedyPolaczone(), jsonRequestStr, jsonResponse, null);
                }

                var odpowiedz = JsonConvert.DeserializeObject<GetavailabledeliveryservicesResponse>(jsonResponse);
                // If the response has no services collection, the foreach throws, and the catch
                // block wraps that exception with the request and response text.
                foreach (var serwis in odpowiedz.services)
                {
                    UslugaDostawyWza usluga = serwis.JakoUslugaDostawy();
                    wynik.Add(usluga);
                }

                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                if (ex.GetType() == typeof(KomunikatZOpisemException))
                {
                    throw;
                }

                throw new KomunikatZOpisemException("Podczas pobierania dostępnych usług wystąpił błąd: " + ex.Message, jsonRequestStr, jsonResponse, ex);
            }
        }

        /// <summary>
        /// Pobiera status przesyłki z oferty typu WZA.
        /// </summary>
        /// <param name="idPrzewoznika">Identyfikator przewoźnika</param>
        /// <param name="numerListu">Numer listu przewozowego</param>
        public StatusPrzesylkiAllegro PobierzStatusy(string idPrzewoznika, string numerListu)
        {
            // Failures throw KomunikatZOpisemException. A response without a matching waybill or
            // without any statuses returns null.
            UstawTls();
            string request = string.Empty;
            string opowiedz = string.Empty;

            try
            {
                SprawdzWaznoscTokenu();

                // The carrier id and waybill number are joined into the path and query string as
                // they are.
                string url = StringUtils.CombineUrl(EndPointRest, "/order/carriers/" + idPrzewoznika + "/tracking?waybill=" + numerListu);
                request = url;

                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                opowiedz = _klientRest.GET(url, "vnd.allegro.public.v1+json", out var bladApi, out int statusHttp);
                Loger.Instance.ZalogujKomunikat(url, opowiedz);

                //obsługa błędów:
                if (bladApi)
                {
                    //422 mogą być z Walidacji:
                    var bledy = JsonConvert.DeserializeObject<ArrayError400>(opowiedz);

                    // The error body is read as an ArrayError400 list. If that list is empty or
                    // missing, the exception message ends with an empty error part.
                    var bledyWyjatek = bledy.errors?.Any() == true
                        ? ErrorKonwerter.KonwertujBledy400(bledy.errors)
                        : new List<string>();

                    throw new KomunikatZOpisemException("Podczas sprawdzania statusu przesyłki " + numerListu + " wystąpiły błędy: " + Laczenie.ZlaczStringi(bledyWyjatek, ", "))
                        .DodajDodatkoweInformacje(request, "REQUEST")
                        .DodajDodatkoweInformacje(opowiedz, "RESPONSE");
                }

                var wynik = JsonConvert.DeserializeObject<WaybillStatusResponse>(opowiedz);

                // A null response or an empty waybill list gives null, and so does a missing match
                // or an empty status history below. The caller must handle null as "no tracking
                // data".
                if (wynik == null || wynik.waybills == null || wynik.waybills.Length == 0)
                {
                    return null;
                }

                // The response can list several waybills, so only the one whose number exactly
                // equals numerListu is used.
                var paczka = wynik.waybills.FirstOrDefault(x => x.waybill == numerListu);

                if (paczka == null || paczka.trackingDetails == null || paczka.trackingDetails.statuses == null || paczka.trackingDetails.statuses.Length == 0)
                {
                    return null;
                }

                //bierzemy najnowszy status przesyłki:
                var najnowszyStatus = paczka.trackingDetails.statuses.OrderByDescending(x => x.occurredAt).First();
                return new StatusPrzesylkiAllegro()
                {
                    Kod = najnowszyStatus.code,
                    Opis = najnowszyStatus.description,
                    Data = najnowszyStatus.occurredAt
                };
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                // KomunikatZOpisemException, including the one thrown above for API errors, is
                // rethrown unchanged. Any other exception is wrapped with the waybill number,
                // request and response.
                if (ex.GetType() == typeof(KomunikatZOpisemException))
                {
                    throw;
                }

                throw new KomunikatZOpisemException("Podczas sprawdzania statusu przesyłki " + numerListu + " w serwisie Allegro wystąpiły błędy: " + ex.Message, request, opowiedz, ex);
            }
        }
    }
}
