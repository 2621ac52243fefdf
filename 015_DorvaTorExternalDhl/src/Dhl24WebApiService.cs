/*
 * Wraps the DHL24 SOAP web API in a client object set up in the constructor. It creates standard
 * and return shipments, fetches labels and daily manifests, lists shipments by date range, reads
 * tracking events and deletes shipments. Each instance holds one account, one AuthData built from
 * its login and password, and one port client whose inspector captures the raw XML of the last
 * exchange. The shipment-creating methods clear that inspector before calling and then copy its
 * request and response into their results. Label and manifest calls serialize their own request
 * and response objects instead. Failures are logged and turned into error statuses, null or empty
 * results, except that deletion rethrows and the static shipment listing has no handler of its
 * own.
 */
namespace DorvaTor.External.Dhl
{
    using DorvaTor.External.Dhl.KONWERTERY;
    using DorvaTor.External.Dhl.WebApi;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
    using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
    using DorvaTor.ModelSTD.WYJATKI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;

    /// <summary>
    /// Serwis wykonujący zapytania do DHL24
    /// </summary>
    /// <seealso cref="DorvaTor.ModelSTD.INTERFEJSY.ISerwisStatusow" />
    public class Dhl24WebApiService : ISerwisStatusow
    {
        /// <summary>
        /// Konto użytkownika
        /// </summary>
        private readonly KontoDhl24 _konto;

        /// <summary>
        /// The authentication data
        /// </summary>
        private readonly AuthData _authData;

        /// <summary>
        /// The client
        /// </summary>
        private readonly DHL24WebapiPortClient _client;

        /// <summary>
        /// Do ewentualnego podglądu
        /// </summary>
        private readonly InspectorBehavior _LogingInspector;

        /// <summary>
        /// Endpoint DHL24
        /// </summary>
        public static string Endpoint = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1";

        /// <summary>
        /// Initializes a new instance of the <see cref="Dhl24WebApiService"/> class.
        /// </summary>
        /// <param name="konto">Obiekt konta dhl</param>
        public Dhl24WebApiService(KontoDhl24 konto)
        {
            // The account is kept for its flags and customer number, which are read when saving
            // shipments. The credentials are copied once into _authData, which every instance call
            // sends.
            _konto = konto;
            _authData = new AuthData
            {
                username = _konto.Login,
                password = _konto.Haslo
            };

            // Transport security means the binding requires an https address, which the Endpoint
            // value provides.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Labels and manifests come back as base64 inside the SOAP response, so the limit is
            // raised from the binding's default of 65536 bytes to keep large PDF responses from
            // being rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            // The static Endpoint is read here, so changing it affects only instances created
            // afterwards.
            EndpointAddress endpointAddress = new EndpointAddress(Endpoint);
            _client = new DHL24WebapiPortClient(binding, endpointAddress);
            // There is one inspector per instance, kept in a field so each method can clear it
            // before a call and read LastRequestXml and LastResponseXml after it.
            _LogingInspector = new InspectorBehavior();
            _client.Endpoint.Behaviors.Add(_LogingInspector);
            // Registers a CustomHeaderBehavior that wraps an inspector built with a fixed name and
            // value pair.
            CustomHeaderInspector tracer = new CustomHeaderInspector("DHLApiOrgin", "MiroFen");
            _client.Endpoint.EndpointBehaviors.Add(new CustomHeaderBehavior(tracer));
        }

        /// <summary>
        /// Zapisuje List przewozowy w systemie operatora.
        /// </summary>
        /// <param name="przygotowanyList">Dane listu</param>
        /// <returns>Stan przygotowania listu</returns>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListDhl24 przygotowanyList)
        {
            // Clearing first makes sure the XML copied into the result belongs to this call and
            // not to an earlier one on the same instance.
            _LogingInspector.WyczyscKomunikaty();
            // UstawwProtokol.WszystkieTls runs at the start of each public call, not once in the
            // constructor.
            UstawwProtokol.WszystkieTls();
            var result = new StanPrzygotowaniaListuZEtykieta();
            // The label format enum name is passed as text, and the converter builds the SOAP
            // shipment request from the prepared list.
            var request = ListDhlDoRequest.UtworzZLecenie(przygotowanyList, przygotowanyList.FormatEtykiety.ToString());
            try
            {
                var resultRequest = _client.createShipment(_authData, request);
                // Stores the createShipment exchange before the piece lookup below clears the
                // inspector.
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                // A response without a notification number is treated as a business failure rather
                // than an exception.
                if (resultRequest != null && !string.IsNullOrWhiteSpace(resultRequest.shipmentNotificationNumber))
                {
                    // PobierzDanePaczek returns an empty list on any failure, never null, so the
                    // shipment still counts as prepared but has no piece numbers.
                    var paczki = PobierzDanePaczek(resultRequest.shipmentNotificationNumber);
                    // Records again, now holding the getPieceId exchange, because the lookup
                    // cleared the inspector.
                    result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                    result.IdListuOperator = resultRequest.shipmentNotificationNumber;
                    // Sub-packages in the result are filled only when at least one piece came
                    // back.
                    if (paczki != null && paczki.Any())
                    {
                        result.Podpaczki = paczki.Select(x => new PrzygotowaniaPodpaczka() { NumerPodpaczki = x.packageNumber }).ToList();
                    }
                    PrzypiszNumeryPaczek(przygotowanyList, paczki);
                    // Chooses the main tracking number. With NumerMiedzynarodowyJakoGlowny set and
                    // recipient country "DE", the packages tracking number is used. With the
                    // domestic flag set, country "PL" and pieces found, the first piece number is
                    // used. In every other case, including "PL" with no pieces, the notification
                    // number is used.
                    if (_konto.NumerMiedzynarodowyJakoGlowny && przygotowanyList.Odbiorca.KodKraju != "PL")
                    {
                        result.NumerListu = resultRequest.packagesTrackingNumbers;
                    }
                    else if (_konto.NumerMiedzynarodowyJakoGlownyKrajowy && przygotowanyList.Odbiorca.KodKraju == "PL" && paczki != null && paczki.Any())
                    {
                        result.NumerListu = paczki.First().packageNumber;
                    }
                    else
                    {
                        result.NumerListu = resultRequest.shipmentNotificationNumber;
                    }
                    // Status is set before the label is decoded, so if decoding throws, the
                    // general catch overwrites it with Blad.
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                    // Writes the chosen numbers back into the caller's list object, so the input
                    // is changed even if label decoding fails afterwards.
                    przygotowanyList.NumerListu = result.NumerListu;
                    przygotowanyList.NumerPrzesylki = result.IdListuOperator;

                    result.Plik = new ZwroconaEtykieta();
                    // The label arrives base64-encoded and is stored as a PDF file.
                    result.Plik.Zawartosc = Convert.FromBase64String(resultRequest.label.labelContent);
                    // The file is keyed by the notification number, not by the chosen tracking
                    // number.
                    result.Plik.NumerPaczki = resultRequest.shipmentNotificationNumber;
                    result.Plik.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
                else
                {

                    result.Bledy.Add("DHL24 nie zwrócił numeru listu przewozowego.");
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                }

            }

            catch (FaultException exc)
            {
                // FaultException is caught before the general handler because it derives from
                // Exception. SOAP faults map to BladKomunikacyjny and add the fault code name when
                // one is present.
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                result.Bledy.Add(exc.Message);
                if (exc.Code != null)
                {
                    result.Bledy.Add(exc.Code.Name ?? "");
                }
            }
            catch (Exception exc)
            {
                // Any other failure, including a null label or invalid base64, maps to Blad, and
                // the inner exception message is appended when there is one.
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                result.Bledy.Add(exc.Message);
                if (exc.InnerException != null)
                {
                    result.Bledy.Add(exc.InnerException.Message ?? "");
                }
            }
            return result;
        }

        /// <summary>
        /// Przypisuje do paczek wirtualnych faktyczne numery paczek.
        /// </summary>
        /// <param name="przygotowanyList">The przygotowany list.</param>
        /// <param name="paczki">The paczki.</param>
        private void PrzypiszNumeryPaczek(ListDhl24 przygotowanyList, List<Piece> paczki)
        {
            // Pairs prepared packages with returned pieces by position, so it relies on the
            // service returning pieces in the order the packages were sent. When fewer pieces are
            // returned (for example an empty list after a failed lookup), the remaining packages
            // keep their numbers unassigned.
            for (int i = 0; i < przygotowanyList.Podpaczki.Count && i < paczki.Count; i++)
            {
                przygotowanyList.Podpaczki[i].Numer = paczki[i].packageNumber;
            }
        }

        /// <summary>
        /// Zapisuje list zwrotny wewnątrz systemu operatora i pobiera etykietę. Pobiera dane paczek, które są niezbędne do prawidłowego opisania paczki.
        /// </summary>
        /// <param name="przygotowanyList">Przygotowany list.</param>
        /// <returns>Stan przygotowania listu</returns>
        public StanPrzygotowaniaListuZEtykietami ZapiszListZwrotny(ListZwrotnyDhl przygotowanyList)
        {
            // Follows the same order as ZapiszList: clear the inspector, set protocols, convert,
            // call, then copy the XML into the result.
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanPrzygotowaniaListuZEtykietami();
            // Unlike the standard shipment, the return conversion also needs the account's
            // customer number.
            var request = ListZwrotnyDhlDoRequest.Konwertuj(przygotowanyList, _konto.NumerKlienta, przygotowanyList.FormatEtykiety.ToString());
            try
            {
                var resultRequest = _client.createShipmentReturn(_authData, request);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                // A null or empty array is treated as no shipment number returned.
                if (resultRequest != null && resultRequest.Length > 0)
                {
                    // The list number comes from the first element only, but every element still
                    // contributes its own label below.
                    result.NumerListu = resultRequest[0].shipmentTrackingNumber;
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                    // For example, two elements in the response give two PDF files, each keyed by
                    // its own notification number, while NumerListu holds the first element's
                    // tracking number.
                    foreach (var etykieta in resultRequest)
                    {
                        var plik = new ZwroconaEtykieta();
                        plik.Zawartosc = Convert.FromBase64String(etykieta.label.labelContent);
                        plik.NumerPaczki = etykieta.shipmentNotificationNumber;
                        plik.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                        result.Pliki.Add(plik);
                    }

                }
                else
                {

                    result.Bledy.Add("DHL24 nie zwrócił numeru listu przewozowego.");
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                }

            }

            catch (FaultException exc)
            {
                // Here the fault handler appends the inner exception message instead of the fault
                // code.
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                result.Bledy.Add(exc.Message);
                if (exc.InnerException != null)
                {
                    result.Bledy.Add(exc.InnerException.Message);
                }
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                result.ZapiszRequestResponse(_LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                result.Bledy.Add(exc.Message);
                if (exc.InnerException != null)
                {
                    result.Bledy.Add(exc.InnerException.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Pobiera numery paczek dla całej listy przewozowej.
        /// </summary>
        /// <param name="numerListu">The numer listu.</param>
        /// <returns>Lista numerów paczek wirtualnych w porządku valrelio paczki nadania.</returns>
        private List<Piece> PobierzDanePaczek(string numerListu)
        {
            // Clears the inspector, so a caller must save what it captured before calling, as
            // ZapiszList does.
            _LogingInspector.WyczyscKomunikaty();
            try
            {
                var zapytanie = new GetPieceIdRequest();
                
                var element = new PieceShipmentItem
                {
                    shipmentNumber = numerListu
                };
                // Sends one query item for one shipment, and the answer is read from the first
                // shipment entry.
                zapytanie.items = new PieceShipmentItem[] { element };
                var wynik = _client.getPieceId(_authData, zapytanie);
                // Any failure, such as an empty shipments array or missing packages, throws and
                // falls to the catch, giving an empty list instead of null.
                return wynik.shipments[0].packages.ToList();
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
            }
            return new List<Piece>();
        }

        /// <summary>
        /// Pobiera wydruk dla podanego numeru przesyłki.
        /// </summary>
        /// <param name="numeryListu">Numery listów przewozowych.</param>
        /// <param name="format">Format pliku PDF.</param>
        /// <returns>
        /// Plik wydruku.
        /// </returns>
        public StanOdpowiedziPobraniaPlikow PobierzWydruk(List<string> numeryListu, FormatEtykietyDhl format)
        {
            // The inspector is cleared but its XML is not used here, because the request and
            // response are serialized directly.
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanOdpowiedziPobraniaPlikow();
            var etykiety = new List<ItemToPrint>();
            // Adds one ItemToPrint per number, each with the same label type taken from the enum
            // name. An empty input list sends an empty array.
            foreach (var numer in numeryListu)
            {
                etykiety.Add(new ItemToPrint
                {
                    shipmentId = numer,
                    labelType = format.ToString()
                });
            }
            // Serialized before the call so the request text is available even when the call
            // fails.
            result.Request = Serializacja.SerializeObjectToString(etykiety.ToArray());
            try
            {
                var odpowiedzi = _client.getLabels(_authData, etykiety.ToArray());
                result.Response = Serializacja.SerializeObjectToString(odpowiedzi);
                // When the service returns null or no items, Status is not set here and no files
                // are added.
                if (odpowiedzi != null && odpowiedzi.Length > 0)
                {
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    foreach (var odpowiedz in odpowiedzi)
                    {
                        var plik = new ZwroconaEtykieta();
                        plik.Zawartosc = Convert.FromBase64String(odpowiedz.labelData);
                        plik.NumerPaczki = odpowiedz.shipmentId;
                        // labelName is kept as the package identifier alongside the shipment id.
                        plik.IdentyfikatorPaczki = odpowiedz.labelName;
                        plik.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                        result.Pliki.Add(plik);
                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure, including invalid base64 in one label, maps to Blad. Files
                // decoded before the failure stay in the result.
                Loger.Instance.ZalogujBlad(exc);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                result.Bledy.Add(exc.Message);
            }
            return result;
        }

        /// <summary>
        /// Pobiera manifest dla wysłanych listów w podanym dniu.
        /// </summary>
        /// <param name="dataNadania">Data nadania, dla której ma pobrać raport.</param>
        /// <param name="typ">Rodzaj raportu DHL24.</param>
        /// <returns>Plik pdf.</returns>
        public StanOdpowiedziPobraniaPliku PobierzManifest(DateTime dataNadania, TypRaportuDhl24 typ)
        {
            _LogingInspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            var result = new StanOdpowiedziPobraniaPliku();
            // Credentials go inside this request object rather than as a separate argument. The
            // date is written as year, two-digit month and two-digit day joined by hyphens, so
            // month 3 becomes 03 and the time of day is dropped.
            var request = new PnpRequest
            {
                authData = _authData,
                date = string.Format("{0:yyyy}-{1:MM}-{2:dd}", dataNadania, dataNadania, dataNadania),
                type = typ.ToString()
            };
            result.Request = Serializacja.SerializeObjectToString(request);
            try
            {
                var odpowiedz = _client.getPnp(request);
                result.Response = Serializacja.SerializeObjectToString(odpowiedz);
                // Empty or whitespace fileData counts as no file. A null response throws and is
                // handled by the catch.
                if (!string.IsNullOrWhiteSpace(odpowiedz.fileData))
                {
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    result.Plik = new ZwroconaEtykieta();
                    result.Plik.Zawartosc = Convert.FromBase64String(odpowiedz.fileData);
                    result.Plik.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    // The file name returned by the service is stored in NumerPaczki.
                    result.Plik.NumerPaczki = odpowiedz.fileName;
                }
                else
                {
                    result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    result.Bledy.Add("Serwer DHL24 nie zwrocił pliku");
                }
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                result.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                result.Bledy.Add(exc.Message);
            }
            return result;

        }

        /// <summary>
        /// Zwraca listę przesyłek dla podanego usera.
        /// </summary>
        /// <param name="uzytkownik">Login</param>
        /// <param name="haslo">Hasło</param>
        /// <param name="utworzoneOd">Z dnia.</param>
        /// <param name="utworzoneDo">Do dnia.</param>
        public static List<ShipmentBasicData> PobierzPrzesylki(string uzytkownik, string haslo, DateTime utworzoneOd, DateTime utworzoneDo)
        {
            // This static method builds its own client with the parameterless constructor, so it
            // does not use the binding, address or header set up in the instance constructor. It
            // has no catch, so exceptions reach the caller.
            UstawwProtokol.WszystkieTls();
            var result = new List<ShipmentBasicData>();
            var client = new DHL24WebapiPortClient();
            client.Endpoint.Behaviors.Add(new InspectorBehavior());
            // Dates are formatted the same way as in PobierzManifest.
            string od = string.Format("{0:yyyy}-{1:MM}-{2:dd}", utworzoneOd, utworzoneOd, utworzoneOd);
            string stosownie_do = string.Format("{0:yyyy}-{1:MM}-{2:dd}", utworzoneDo, utworzoneDo, utworzoneDo);
            AuthData auth = new AuthData() { username = uzytkownik, password = haslo };
            // The count is fetched first to decide whether paging is needed. A count of zero or
            // less returns an empty list.
            var ile = client.getMyShipmentsCount(auth, od, stosownie_do);
            if (ile > 0)
            {
                // Up to 100 shipments are fetched in one call with a null offset.
                if (ile <= 100)
                {
                    result = client.getMyShipments(auth, od, stosownie_do, null).ToList();
                }
                else
                {
                    // Pages through results 100 at a time by offset. For example, 250 shipments
                    // give 250/100+1 = 3 calls at offsets 0, 100 and 200, and 200 shipments also
                    // give 3 calls, the last at offset 200.
                    var ileIteracji = (ile / 100) + 1;
                    for (int i = 0; i < ileIteracji; i++)
                    {
                        var dane = client.getMyShipments(auth, od, stosownie_do, i * 100);
                        result.AddRange(dane);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sprawdza status listu przewozowego zwraca dane dla ostatnie, najnowszego wydarzenia o przesyłce
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            // Does not clear or read the inspector; only the tracking call and status conversion
            // are involved.
            UstawwProtokol.WszystkieTls();
            try
            {
                var odpowiedz = _client.getTrackAndTraceInfo(_authData, numerListu);
                if (odpowiedz != null)
                {
                    if (odpowiedz.events != null && odpowiedz.events.Any())
                    {
                        // Orders events by timestamp descending and converts the first, so the
                        // newest event is returned together with the shipment id.
                        return KONWERTERY.StatusDhlDoRekordStatusu.Konwertuj(odpowiedz.events.OrderByDescending(x => x.timestamp).FirstOrDefault(), odpowiedz.shipmentId);
                    }
                }
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
            }
            // Null covers no response, no events, or a failure that was logged.
            return null;
        }

      
        /// <summary>
        /// Sprawdza status listu przewozowego zwraca dane dla wszystkich wydarzeń o przesyłce.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // Makes the same call as SprawdzOstatni, but converts every event in the order the
            // service returned them.
            UstawwProtokol.WszystkieTls();
            try
            {
                var odpowiedz = _client.getTrackAndTraceInfo(_authData, numerListu);
                if (odpowiedz != null)
                {
                    if (odpowiedz.events != null && odpowiedz.events.Any())
                    {
                        var lista = new List<RekordStatusu>();
                        foreach (var wydarzenie in odpowiedz.events)
                        {
                            var rekord = KONWERTERY.StatusDhlDoRekordStatusu.Konwertuj(wydarzenie, odpowiedz.shipmentId);
                            lista.Add(rekord);
                        }
                        return lista;
                    }
                }
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
            }
            // An empty list, never null, covers no response, no events and logged failures.
            return new List<RekordStatusu>();
        }

        /// <summary>
        /// Usuwa List w systemie DHL24.
        /// </summary>
        /// <param name="numerListu">Numer listu przewozowego.</param>
        public bool UsunList(string numerListu)
        {
            UstawwProtokol.WszystkieTls();
            // Cleared so the request and response logged below belong to this deletion.
            _LogingInspector.WyczyscKomunikaty();
            var request = new DeleteShipmentRequest { shipmentIdentificationNumber = numerListu };
            try
            {
                var response = _client.deleteShipment(_authData, request);
                // The request is logged through BezHasla so the account password is masked; the
                // response is logged as it is.
                Loger.Instance.ZalogujKomunikat(Endpoint, BezHasla(_LogingInspector.LastRequestXml));
                Loger.Instance.ZalogujKomunikat(Endpoint, _LogingInspector.LastResponseXml);
                // Returns true only when the service reports success; this method never returns
                // false.
                if (response.result == true)
                {
                    return true;
                }
                else
                {
                    // This throw is inside the try, so the catch below logs it, logs the exchange
                    // again and wraps it in a second KomunikatZOpisemException whose inner
                    // exception is this one.
                    throw new KomunikatZOpisemException($"Podczas usuwania listu {numerListu} wystąpiły błędy:{Environment.NewLine}{response.error}", _LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml);
                }

            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                Loger.Instance.ZalogujKomunikat(Endpoint, BezHasla(_LogingInspector.LastRequestXml));
                Loger.Instance.ZalogujKomunikat(Endpoint, _LogingInspector.LastResponseXml);
                // Callers receive a message with the list number and the error text, plus the raw
                // request and response XML.
                throw new KomunikatZOpisemException($"Podczas usuwania listu {numerListu} wystąpiły błędy:{Environment.NewLine}{exc.Message}", _LogingInspector.LastRequestXml, _LogingInspector.LastResponseXml, exc);
            }
        }

        /// <summary>
        /// Ukrywa hasło konta w treści zapytania przeznaczonej do logu.
        /// </summary>
        private string BezHasla(string xml)
        {
            // There is nothing to mask when there is no text or no password.
            if (string.IsNullOrEmpty(xml) || string.IsNullOrEmpty(_authData.password))
            {
                return xml;
            }
            // Replaces the XML-escaped form first, because characters such as & or < appear
            // escaped in the request body, then replaces any raw copy. For example, a password a&b
            // appears as a&amp;b and is masked by the first replace.
            return xml.Replace(System.Security.SecurityElement.Escape(_authData.password), "***").Replace(_authData.password, "***");
        }
    }
}
