/*
 * Wraps a carrier's REST API for shipments (parcels), their labels, tracking and "books" (zbiory),
 * which are groups that parcels are placed in. Each network method follows the same path: it
 * builds a URL from the shared Endpoint, serializes a request with Newtonsoft.Json, logs the
 * request and the reply through the Loger singleton, and sends it through the one communicator
 * made in the constructor. It then checks both the transport error flag and the status field
 * inside the JSON body. Parcel and label methods return state objects that carry Bledy and a
 * status. Book and tracking methods wrap failures in KomunikatZOpisemException and throw it.
 * ZapiszList can create or pick a book on the fly through SprobujPrzypisacZbior.
 */
using Newtonsoft.Json;
using DorvaTor.External.CzechLogistic.KONWERTERY;
using DorvaTor.External.CzechLogistic.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;


namespace DorvaTor.External.CzechLogistic
{
    public class CzechLogisticApiService
    {
        /// <summary>
        /// Static and public, so every instance shares it and a change affects all later GetUrl
        /// calls, including URLs built by instances that already exist.
        /// </summary>
        public static string Endpoint = "https://api.paxy.pl/";
        

        /// <summary>
        /// Kept after construction because SprobujPrzypisacZbior reads TworzZbiorAutomatycznie from
        /// it when no open book exists.
        /// </summary>
        readonly KontoCzechLogistic _konto;
        /// <summary>
        /// Built once from the account's Klucz and Token and reused for every call, so a change to
        /// the account's credentials after construction does not reach it.
        /// </summary>
        readonly KomunikacjaCzechLogistic _komunikacja;

        /// <summary>
        /// The account must be non-null, because its Klucz and Token are read right away to build
        /// the communicator.
        /// </summary>
        public CzechLogisticApiService(KontoCzechLogistic konto)
        {
            _konto = konto;
            _komunikacja = new KomunikacjaCzechLogistic(_konto.Klucz, _konto.Token);
        }

        /// <summary>
        /// Registers a parcel and returns the tracking number in NumerListu. The recipient's
        /// country code is checked first because book assignment depends on it. When NumerZbioru is
        /// blank, a book is assigned and written back into the caller's list before conversion, so
        /// the converter sends it. Failures in the try block end up in Bledy with Status Blad
        /// rather than being thrown.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListCzechLogistic list)
        {
            UstawwProtokol.WszystkieTls();
            StanPrzygotowaniaListu response = new StanPrzygotowaniaListu();
            string requestString = null;
            string responseString = null;
            // resource is set before the try block so that the catch block can still record which
            // URL was called.
            string resource = GetUrl("parcels");

            try
            {
                if (string.IsNullOrWhiteSpace(list.Odbiorca.KodKraju))
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add("Brak podanego kodu kraju odbiorcy");
                    return response;
                }

                if (string.IsNullOrWhiteSpace(list.NumerZbioru))
                {
                    // Any book error, including the one thrown by DodajZbior or PobierzZbiory,
                    // arrives here as text in bledy and not as an exception.
                    if (SprobujPrzypisacZbior(list.Odbiorca.KodKraju, out string numerZbioru, out List<string> bledy))
                    {
                        // This changes the caller's object, so a later call with the same list
                        // skips book lookup and reuses this number.
                        list.NumerZbioru = numerZbioru;
                    }
                    else
                    {
                        response.Bledy.AddRange(bledy);
                        response.Status = StatusPrzygotowaniaListu.Blad;
                        return response;
                    }
                }

                requestString = JsonConvert.SerializeObject(ListCzechLogisticKonwerter.Konwertuj(list));
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                responseString = _komunikacja.POST(resource, requestString, out bool wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                // The raw exchange is stored before deserialization, so it is kept even if the
                // body is not valid JSON and the catch block runs.
                response.ZapiszRequestResponse(requestString, responseString, resource);
                // Null is checked before the transport flag because the error branches below read
                // status and message from the parsed body.
                CreateParcelResponse createParcelResponse = JsonConvert.DeserializeObject<CreateParcelResponse>(responseString);
                //{ "status": 422, "message": "Insufficient quota", "parcel": null }
                if (createParcelResponse == null)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add($"Nie udało się odczytać treści komunikatu: " + responseString);
                    return response;
                }

                if (wystapilBlad)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add($"{createParcelResponse.status}: {createParcelResponse.message}");
                    return response;
                }
                // The transport can succeed while the body still reports a failure, so a body
                // status other than 200 is also an error. The 422 example above would produce the
                // entry "422: Insufficient quota".
                if (createParcelResponse.status != 200)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add($"{createParcelResponse.status}: {createParcelResponse.message}");
                    return response;
                }

                response.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                response.NumerListu = createParcelResponse.parcel.trackingNr;
                return response;
            }
            catch (Exception ex)
            {
                // The catch stores request and response again; if POST itself threw,
                // responseString is still null here. The inner exception's message is preferred
                // because it usually names the underlying cause.
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                response.Bledy.Add(ex.InnerException?.Message ?? ex.Message);
                response.Status = StatusPrzygotowaniaListu.Blad;
                response.ZapiszRequestResponse(requestString, responseString, resource);
                return response;
            }
        }

        /// <summary>
        /// Same flow as ZapiszList but for an order that is already known by its id. It sends only
        /// the order id and the platform country code, so no book assignment happens. On success it
        /// also writes the tracking number and tracking link back into the caller's list object.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszListEMag(ListCzechLogisticEMag list)
        {
            UstawwProtokol.WszystkieTls();
            StanPrzygotowaniaListu response = new StanPrzygotowaniaListu();
            string requestString = null;
            string responseString = null;
            string resource = GetUrl("parcels/emag");

            try
            {
                if (string.IsNullOrWhiteSpace(list.KodKrajuEMag))
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add("Brak podanego kodu kraju platformy eMag");
                    return response;
                }

                // The body is just the order id and country code; none of the address data in list
                // is sent.
                requestString = JsonConvert.SerializeObject(new ParcelEMag(list.IdZamowieniaEMag, list.KodKrajuEMag));
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                responseString = _komunikacja.POST(resource, requestString, out bool wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                response.ZapiszRequestResponse(requestString, responseString, resource);
                CreateParcelResponse createParcelResponse = JsonConvert.DeserializeObject<CreateParcelResponse>(responseString);
                if (createParcelResponse == null)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add("Nie udało się odczytać treści komunikatu: " + responseString);
                    return response;
                }

                if (wystapilBlad)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add($"{createParcelResponse.status}: {createParcelResponse.message}");
                    return response;
                }
                if (createParcelResponse.status != 200)
                {
                    response.Status = StatusPrzygotowaniaListu.Blad;
                    response.Bledy.Add($"{createParcelResponse.status}: {createParcelResponse.message}");
                    return response;
                }

                response.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                response.NumerListu = createParcelResponse.parcel.trackingNr;
                // Unlike ZapiszList, the result is also copied onto the input object so that
                // callers can read it from there.
                list.NumerListu = createParcelResponse.parcel.trackingNr;
                list.UrlTrackingu = createParcelResponse.parcel.trackingLink;
                return response;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                // Error text comes from UstawBlad here, while ZapiszList builds its own message;
                // Status is still set explicitly after it.
                response.UstawBlad(ex);
                response.Status = StatusPrzygotowaniaListu.Blad;
                response.ZapiszRequestResponse(requestString, responseString, resource);
                return response;
            }
        }

        /// <summary>
        /// Rezerwuje miejsce w zbiorze w wybranym kraju dla listu.
        /// W obecnej wersji jeli wybrany zbiór jest nieobecny lub kilka zbiorów w tym kraju jest otwartych, nie udaje się dodać listu.
        /// </summary>
        bool SprobujPrzypisacZbior(string kodKraju, out string numerZbioru, out List<string> bledy)
        {
            // The outputs are set before any return so that callers always get a non-null bledy
            // list and a null number unless it succeeds. The two-argument Enum.TryParse is
            // case-sensitive and also accepts numeric text, so the code must match an enum
            // member's name exactly or be a number.
            numerZbioru = null;
            bledy = new List<string>();
            if (string.IsNullOrWhiteSpace(kodKraju))
            {
                bledy.Add("Brak kodu kraju odbiorcy");
                return false;
            }
            if (!Enum.TryParse(kodKraju, out KrajCzechLogistic kraj))
            {
                bledy.Add("Nie udało się ustalić obsługiwanego kraju na podstawie kodu kraju odbiorcy: '" + kodKraju + "'");
                return false;
            }

            try
            {
                // Asks only for open books in that country. An exception from here, or from
                // DodajZbior below, is caught at the end and turned into two error lines: a fixed
                // message and the exception's message.
                List<ZbiorInfo> zbiory = PobierzZbiory(kraj, true);
                if (zbiory == null || !zbiory.Any())
                {
                    //jeli opcja dodawania zbiorów jest wyłączona to zwraca bd
                    if (!_konto.TworzZbiorAutomatycznie)
                    {
                        bledy.Add("Dla kraju " + kodKraju + " moe ,a żadnego otwartego zbioru a opcja automatycznego tworzenia zbioru nie jest włączona");
                        return false;
                    }
                    // The new book is dated today using the local clock, and its number becomes
                    // the parcel's book without any further lookup.
                    NowyZbior nowy = new NowyZbior()
                    {
                        Kraj = kraj,
                        DataNadania = DateTime.Today
                    };
                    //jeli nie ma aktywnego zbioru to tworzy nowy
                    numerZbioru = DodajZbior(nowy);
                    return true;
                }
                // Exactly one open book is used directly. Two or more is treated as ambiguous and
                // rejected, reporting the count, for example "3".
                if (zbiory.Count == 1)
                {
                    numerZbioru = zbiory.First().Numer;
                    return true;
                }
                else if (zbiory.Count > 1)
                {
                    bledy.Add($"DLa podanego kraju {kodKraju} jest owartych kilka zbioró: {zbiory.Count}");
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                bledy.Add("Nie udało się pobrać listy otwartych zbiorów");
                bledy.Add(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Joins Endpoint and a relative path through CombineUrl, so callers pass paths without a
        /// leading base, such as "parcels" or "books".
        /// </summary>
        string GetUrl(string resource)
        {
            return StringUtilsStd.CombineUrl(Endpoint, resource);
        }

        /// <summary>
        /// Convenience overload: it wraps the single number in a one-element list, so NumerPaczki
        /// in the result is that number itself.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu)
        {
            return PobierzEtykiete(new List<string> { numerListu });
        }

        /// <summary>
        /// Asks for labels of one or more tracking numbers in a single POST. This POST overload
        /// returns the file content directly; a non-null result means a label was received. When it
        /// is null, the text reply is parsed as a status/message error body.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(List<string> numeryListow)
        { 
            UstawwProtokol.WszystkieTls();
            string requestString = null;
            //{ "status": 200, "message": "OK"}

            string resource = GetUrl("labels");
            // The suffix is appended after CombineUrl, giving the path labels/print under
            // Endpoint.
            resource += "/print";

            StanOdpowiedziPobraniaPliku odp = new StanOdpowiedziPobraniaPliku();
            try
            {
                // An empty list is still sent as an empty array; the API's reply then decides the
                // result.
                PrintLabelsRequest printLabelsRequest = new PrintLabelsRequest() { trackingNrs = numeryListow.ToArray() };
                requestString = JsonConvert.SerializeObject(printLabelsRequest);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                var paczkaPDF = _komunikacja.POST(resource, requestString, out var responseString, out var responseContentType);
                if (paczkaPDF != null)
                {
                    // For a file reply, what gets logged and stored is the content's ToString()
                    // rather than the raw bytes.
                    ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, paczkaPDF.ToString());
                    odp.ZapiszRequestResponse(requestString, paczkaPDF.ToString(), resource);
                }
                else
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                    odp.ZapiszRequestResponse(requestString, responseString, resource);
                }

                if (paczkaPDF != null)
                {
                    odp.Plik = new ZwroconaEtykieta();
                    odp.Plik.Zawartosc = paczkaPDF;
                    odp.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                    // A merged file is named by count: three numbers give "zlaczone-3", while one
                    // number gives that number.
                    odp.Plik.NumerPaczki = numeryListow.Count == 1 ? numeryListow.First() : $"zlaczone-{numeryListow.Count}";
                    odp.Status = StatusPobraniaEtykiety.Pobrano;
                    return odp;
                }
                else
                {
                    odp.Status = StatusPobraniaEtykiety.Blad;
                    // If the error body does not parse into ResponseBase, the raw reply text
                    // becomes the error line instead.
                    ResponseBase responseBase = JsonConvert.DeserializeObject<ResponseBase>(responseString);
                    if (responseBase != null)
                    {
                        odp.Bledy.Add($"{responseBase.status}: {responseBase.message}");
                    }
                    else
                    {
                        odp.Bledy.Add(responseString);
                    }
                    return odp;
                }
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                odp.Status = StatusPobraniaEtykiety.Blad;
                odp.Bledy.Add(ex.Message);
                // The outer and inner messages are both added as separate lines; ZapiszList keeps
                // only one of them.
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
                return odp;
            }
        }

        /// <summary>
        /// Deletes a parcel by its tracking number, which is added as a path segment under parcels.
        /// CzyUsunieto is true only when there was no transport error and the body reports status
        /// 200. In every other case it is false and the reason is added to Bledy.
        /// </summary>
        public StanUsunieciaPrzesylki UsunList(string numerTrackingu, string reason = null)
        {
            UstawwProtokol.WszystkieTls();
            string requestString = null;
            string responseString = null;
            string resource = GetUrl("parcels");
            resource = resource + "/" + numerTrackingu;

            StanUsunieciaPrzesylki odp = new StanUsunieciaPrzesylki();
            try
            {
                // ewentualny powód usunięcia przesyłki
                if (!string.IsNullOrEmpty(reason))
                {
                    requestString = JsonConvert.SerializeObject(new DeleteParcelRequest(reason));
                }

                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                bool wystapilBlad = false;
                if (!string.IsNullOrWhiteSpace(reason))
                {
                    responseString = _komunikacja.DELETE(resource, requestString, out wystapilBlad);
                }
                else
                {
                    responseString = _komunikacja.DELETE(resource, out wystapilBlad);
                }
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                odp.ZapiszRequestResponse(requestString, responseString, resource);
                //{ "status": 200, "message": "OK"}
                //{ "status": 400, "message": "Invalid parmeters"}
                ResponseBase deleteParcelResponse = JsonConvert.DeserializeObject<ResponseBase>(responseString);
                // With a transport error, the body's status and message are preferred; the raw
                // text is used only when the body itself says 200.
                if (wystapilBlad)
                {
                    if (deleteParcelResponse?.status != 200)
                    {
                        odp.Bledy.Add($"{deleteParcelResponse.status}: {deleteParcelResponse.message}");
                    }
                    else
                    {
                        odp.Bledy.Add(responseString);
                    }
                    odp.CzyUsunieto = false;
                    return odp;
                }
                else
                {
                    // Without a transport error, a reply that is not JSON or is empty gives false
                    // with an explicit message. A non-200 body status gives false with no entry in
                    // Bledy.
                    if (deleteParcelResponse == null)
                    {
                        odp.Bledy.Add($"API nie zwróciło statusu usunięcia paczki");
                        odp.CzyUsunieto = false;
                        return odp;
                    }
                    else
                    {
                        odp.CzyUsunieto = deleteParcelResponse.status == 200;
                        return odp;
                    }
                }
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                odp.ZapiszRequestResponse(requestString, responseString, resource);
                odp.CzyUsunieto = false;
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
                return odp;
            }
        }

        #region Zbiory

        /// <summary>
        /// Collects books for every member returned by EnumExtension.GetList, one request per
        /// country. A failure for any country throws out of the loop, so callers get either the
        /// full list or an exception and never a partial result.
        /// </summary>
        public List<ZbiorInfo> PobierzZbiory(bool tylkoOtwarte)
        {
            List<KrajCzechLogistic> kraje = EnumExtension.GetList<KrajCzechLogistic>();
            List<ZbiorInfo> wynik = new List<ZbiorInfo>();
            foreach (var kraj in kraje)
            {
                var zbiory = PobierzZbiory(kraj, tylkoOtwarte);
                if (zbiory != null && zbiory.Any())
                {
                    wynik.AddRange(zbiory);
                }
            }
            return wynik;
        }

        /// <summary>
        /// The query uses the enum member's name, so the result is ?countryCode=&lt;member
        /// name&gt;, with &amp;open=true added when only open books are wanted. The catch wraps
        /// every failure, including a non-200 status, in KomunikatZOpisemException.
        /// </summary>
        public List<ZbiorInfo> PobierzZbiory(KrajCzechLogistic kraj, bool tylkoOtwarte)
        {
            UstawwProtokol.WszystkieTls();
            string responseString = null;
            string resource = GetUrl("books");
            resource = resource + "?countryCode=" + kraj.ToString();
            if (tylkoOtwarte)
            {
                resource += "&open=true";
            }

            try
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, string.Empty);
                responseString = _komunikacja.Get(resource, out var wystapilBlad);

                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);

                // A reply containing an empty items array returns an empty list before
                // deserialization and before the error checks. SprobujPrzypisacZbior treats that
                // empty list as "no open book".
                if (responseString.Contains("items\":[],"))
                {
                    return new List<ZbiorInfo>();
                }
                FilterBookResponse response = JsonConvert.DeserializeObject<FilterBookResponse>(responseString);
                // Either a transport error or a body status other than 200 counts as failure; the
                // thrown message carries the API's status and message.
                if (wystapilBlad || response.status != 200)
                {
                    throw new Exception($"{response.status}: {response.message}");
                }
                return BookKonwerter.Konwertuj(response.items);
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Podczas pobierania zbiorów wystąpiły błędy", resource, responseString, ex);
            }
        }

        /// <summary>
        /// Creates a book and returns its number. A missing response, a missing book or a blank
        /// number counts as failure, so a returned value is never blank. Every failure is rethrown
        /// as KomunikatZOpisemException with the inner message copied into its text.
        /// </summary>
        public string DodajZbior(NowyZbior nowy)
        {
            UstawwProtokol.WszystkieTls();
            string requestString = null;
            string responseString = null;
            string resource = GetUrl("books");

            try
            {
                // The converter turns the domain NowyZbior into the API's request shape; the
                // country and date come from that object.
                requestString = JsonConvert.SerializeObject(BookKonwerter.CreateRequest(nowy));
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                responseString = _komunikacja.POST(resource, requestString, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);

                CreateBookResponse response = JsonConvert.DeserializeObject<CreateBookResponse>(responseString);
                if (wystapilBlad)
                {
                    if (response?.status != 200)
                    {
                        throw new Exception($"{response.status}: {response.message}");
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }

                if (response == null || response.book == null || string.IsNullOrWhiteSpace(response.book.nr))
                {
                    throw new Exception($"API nie zwróciło numeru zbioru: " + responseString);
                }
                return response.book.nr;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas tworzenia zbioru wystąpiły błędy: " + ex.Message, requestString, responseString, ex);
            }
        }

        /// <summary>
        /// Updates the book identified by GetNumer() with PUT. A transport error or an unreadable
        /// reply throws. A readable reply with a status other than 200 returns false instead of
        /// throwing, so callers must check the bool.
        /// </summary>
        public bool EdytuZbior(EdytowaneDaneZbioru edytowanyZbior)
        {
            UstawwProtokol.WszystkieTls();
            string requestString = null;
            string responseString = null;
            string resource = GetUrl("books");
            resource = resource + "/" + edytowanyZbior.GetNumer();

            try
            {
                requestString = JsonConvert.SerializeObject(BookKonwerter.CreateEditRequest(edytowanyZbior));
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                responseString = _komunikacja.PUT(resource, requestString, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);

                ResponseBase response = JsonConvert.DeserializeObject<ResponseBase>(responseString);
                if (wystapilBlad)
                {
                    if (response?.status != 200)
                    {
                        throw new Exception($"{response.status}: {response.message}");
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }

                if (response == null)
                {
                    throw new Exception($"API nie zwróciło numeru zbioru: " + responseString);
                }
                return response.status == 200;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas edycji zbioru wystąpiły błędy: " + ex.Message, requestString, responseString, ex);
            }
        }

        /// <summary>
        /// Deletes a book by number with a body-less DELETE. It throws on a transport error or a
        /// reply that is not JSON, and otherwise returns whether the body status is 200.
        /// </summary>
        public bool UsunZbior(string numerZbioru)
        {
            UstawwProtokol.WszystkieTls();
            string responseString = null;
            string resource = GetUrl("books");
            resource = resource + "/" + numerZbioru;

            try
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, string.Empty);
                responseString = _komunikacja.DELETE(resource, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                ResponseBase response = JsonConvert.DeserializeObject<ResponseBase>(responseString);
                if (wystapilBlad)
                {
                    if (response?.status != 200)
                    {
                        throw new Exception($"{response.status}: {response.message}");
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }

                if (response == null)
                {
                    throw new Exception($"API nie zwróciło statusu zamkniecia zbioru" );
                }
                return response.status == 200;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas usuwania zbioru wystąpiły błędy: " + ex.Message, resource, responseString, ex);
            }
        }

        /// <summary>
        /// Closes a book by POSTing an empty body to books/{number}/close. Once closed, a book is
        /// no longer among the open ones that SprobujPrzypisacZbior looks for. It throws on a
        /// transport error or an unreadable reply, and otherwise returns whether the status is 200.
        /// </summary>
        public bool ZamknijZbior(string numerZbioru)
        {
            UstawwProtokol.WszystkieTls();
            string responseString = null;
            string resource = GetUrl("books");
            resource = resource + "/"+ numerZbioru + "/close";

            try
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, string.Empty);
                responseString = _komunikacja.POST(resource, string.Empty, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                ResponseBase response = JsonConvert.DeserializeObject<ResponseBase>(responseString);
                if (wystapilBlad)
                {
                    if (response?.status != 200)
                    {
                        throw new Exception($"{response.status}: {response.message}");
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }

                if (response == null)
                {
                    throw new Exception($"API nie zwróciło statusu zamkniecia zbioru");
                }
                return response.status == 200;
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas zamykania zbioru wystąpiły błędy: " + ex.Message, resource, responseString, ex);
            }
        }

        /// <summary>
        /// Fetches one book with its parcels. Unlike the other book methods, a non-200 status
        /// throws here instead of returning false; the book is then converted by BookKonwerter.
        /// </summary>
        public ZbiorCzechLogisticZPaczkami PobierzDaneZbioru(string numerZbioru)
        {
            UstawwProtokol.WszystkieTls();
            string responseString = null;
            string resource = GetUrl("books");
            resource = resource + "/" + numerZbioru;
            try
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, string.Empty);
                responseString = _komunikacja.Get(resource, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);
                BookInformationResponse response = JsonConvert.DeserializeObject<BookInformationResponse>(responseString);
                if (wystapilBlad || response.status != 200)
                {
                    throw new Exception($"{response.status}: {response.message}");
                }
                return BookKonwerter.Konwertuj(response.book);
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas pobierania zbioru wystąpiły błędy: " + ex.Message, resource, responseString, ex);
            }
        }

        #endregion

        /// <summary>
        /// Queries tracking for a single number by sending it as a one-element array and returning
        /// the first item of the reply. An empty or missing items array throws, so a result is
        /// returned only when the API reported at least one entry.
        /// </summary>
        public TrackingInfo PobierzStatus(string trackingNumber)
        {
            UstawwProtokol.WszystkieTls();
            string requestString = null;
            string responseString = null;
            string resource = GetUrl("trackings");

            try
            {
                var request = new TrackingsRequest() { trackingNrs = new string[] { trackingNumber } };
                requestString = JsonConvert.SerializeObject(request);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, requestString);
                responseString = _komunikacja.POST(resource, requestString, out var wystapilBlad);
                ModelSTD.LOGER.Loger.Instance.ZalogujKomunikat(resource, responseString);

                TrackingsResponse response = JsonConvert.DeserializeObject<TrackingsResponse>(responseString);
                if (wystapilBlad)
                {
                    if (response?.status != 200)
                    {
                        throw new Exception($"{response.status}: {response.message}");
                    }
                    else
                    {
                        throw new Exception(responseString);
                    }
                }
                if (response == null)
                {
                    throw new Exception($"API nie statusu przesyłki {trackingNumber}: " + responseString);
                }
                // Only items[0] is used. If the API returns several entries for the one number
                // sent, the rest are ignored.
                if (response.items == null || response.items.Length == 0)
                {
                    throw new Exception($"API nie zwróciło informacji o statusach dla przesyłki: {trackingNumber}");
                }
                return response.items[0];
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                // The request and response strings are attached to the exception so that callers
                // can show the raw exchange for the failed tracking number.
                throw new KomunikatZOpisemException($"Podczas pobierania statusu dla przesyłki '{trackingNumber }' wystąpiły błędy: " + ex.Message, requestString, responseString, ex);
            }
        }
    }
}
