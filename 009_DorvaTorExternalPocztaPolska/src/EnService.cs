/*
 * Wraps a SOAP client for the postal electronic-sender web service and maps its requests and
 * replies to and from the application's own model types. The constructor builds one HTTPS client
 * that uses Basic credentials from the account and attaches a message inspector. Every method that
 * contacts the service first clears that inspector and runs WymusTls, then makes the call and
 * converts the reply through the Konwerter classes. Shipments are registered into a buffer
 * (PrzygotujList); buffers can then be listed, updated, cleared or closed into a set
 * (ZamknijZbior), and labels, forms and books are fetched by shipment guid or set id. Error arrays
 * from the service become exceptions through PrzekazBlad, transport failures are translated by
 * PrzechwycBlad, and several label and file methods report problems in a returned state object
 * instead of throwing.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.External.PocztaPolska.ETYKIETY;
using DorvaTor.External.PocztaPolska.KONWERTERY;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Web.Services.Protocols;

namespace DorvaTor.External.PocztaPolska
{
    /// <summary>
    /// Komunikacja z papujacym odpowiedzialnym za wysylanie paczek.
    /// </summary>
    public class EnService
    {
        /// <summary>
        /// Klinet wywolujacy komunikacje z odpledswiedzialnym komponentem
        /// </summary>
        private ENadawcaService.ElektronicznyNadawcaClient _client; //dokumentacja https://e-nadawca.poczta-polska.pl/public/dokumenty/manual/Raport-oprogramowanieAPT2.pdf

        /// <summary>
        /// Konto wykorzystywane do polaczenia
        /// </summary>
        private KontoPocztyPolskiej _konto;

        /// <summary>
        /// Adres postawy do usluugi
        /// </summary>
        public static string Url = "https://e-nadawca.poczta-polska.pl/websrv/labs.php";

        
        /// <summary>
        /// Inspektor zbierajacy komunikaty
        /// </summary>
        private InspectorBehavior _inspector;

        /// <summary>
        /// Tworzy instancje obiektu wykonująceo zapytania do enedawcy
        /// </summary>
        /// <param name="konto">Login i hasło do enadawcy</param>
        public EnService(KontoPocztyPolskiej konto)
        {

            // CzySrodowiskoTestowe is decided once, from the static Url, when the instance is
            // built. With the default Url it stays false, so Url must be changed before
            // construction for the flag to become true.
            if(Url.Contains("en-testwebapi.poczta-polska.pl"))
            {
                CzySrodowiskoTestowe = true;
            }
            // A null account is replaced by a default-constructed one, so the login, password and
            // timeout reads below never dereference null. Those values then come from that
            // object's defaults.
            _konto = konto ?? new KontoPocztyPolskiej();


            var cre = new System.ServiceModel.Description.ClientCredentials();
            cre.UserName.UserName = _konto.Login;
            cre.UserName.Password = _konto.Haslo;

            // Transport security mode requires an HTTPS endpoint and expects credentials at the
            // HTTP level rather than inside the message.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // With Basic transport credentials, WCF sends the user name and password held in
            // _client.ClientCredentials in the HTTP Authorization header of each request.
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            // The limit is raised to the largest allowed value because replies can carry whole PDF
            // documents, such as labels or books, as byte arrays.
            binding.MaxReceivedMessageSize = Int32.MaxValue;


            // The endpoint is read from the static Url here, so changing Url later does not move a
            // client that already exists.
            var adresEndpointu = new EndpointAddress(Url);
            // The account's Timeout is in seconds (60 on a new account).
            binding.ReceiveTimeout = TimeSpan.FromSeconds(_konto.Timeout);
            // The binding is fully configured, including ReceiveTimeout, before the client is
            // created from it.
            _client = new ElektronicznyNadawcaClient(binding, adresEndpointu);


            // One inspector lives as long as the instance. Each operation clears it first, so
            // LastRequestXml and LastResponseXml describe only the latest exchange on this
            // instance.
            _inspector = new InspectorBehavior();

            _client.Endpoint.Behaviors.Add(_inspector);
            // These client credentials are the ones the Basic transport setting sends with every
            // call.
            _client.ClientCredentials.UserName.UserName = _konto.Login;
            _client.ClientCredentials.UserName.Password = _konto.Haslo;

        }

        /// <summary>
        /// Zwraca wartość definijącą czy w tej chwili program komunikuje się
        /// ze środowiskiem testowym
        /// </summary>
        public bool CzySrodowiskoTestowe { get; private set; }


        /// <summary>
        /// Przygotowanie już istniejącego listu na przyszłość. Funkcja wysyła zapytanie do systemu potrzebne pobrania etykiet
        /// </summary>
        /// <param name="przesylka"></param>
        /// <returns></returns>
        public StanPrzygotowaniaListu PrzygotujList(PrzesylkaType przesylka, int idBufora)
        {
            // Clearing first ensures that the XML saved into nowyStan below belongs only to this
            // addShipment exchange.
            _inspector.WyczyscKomunikaty();
            var nowyStan = new StanPrzygotowaniaListu();
            WymusTls();

            // The e-mail check runs only when the account requests it, and only for the two
            // Allegro export methods. A failed check returns BladLogikiBiznesowej with the
            // verifier's errors before anything is sent. A shipment without an address gives an
            // empty mail string, which is passed to the verifier unchanged.
            if(_konto.CzyWeryfikacjaEmailAllegro)
            {
                //wariant pobrania, wymaga podania maila
                if (przesylka.Metoda == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie || przesylka.Metoda == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
                {
                    //odczytaj maila z przesylki
                    var mail = przesylka.GetAdres()?.Email ?? String.Empty;


                    var weryfikacjaMaila = new MailAllegroService();
                    if (!weryfikacjaMaila.Weryfikuj(mail))
                    {
                        nowyStan.Bledy.AddRange(weryfikacjaMaila.Bledy);
                        nowyStan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                        return nowyStan;
                    }
                }

            }

            //nadaj identyfikator dla tej próby
            przesylka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-", "");

            // idbuf stays 0 and idBuforSpecified stays false unless a positive buffer id is given.
            // With Specified false, the XML serializer omits idBufor, so the request carries no
            // buffer id. For example, idBufora = 0 or -5 sends no id, while idBufora = 12 sends
            // 12.
            int idbuf = 0;
            bool ustawionoIdBuff = false;

            //jesli podano id bufora to przekaz jako parametr
            if (idBufora > 0)
            {
                idbuf = idBufora;
                ustawionoIdBuff = true;
            }

            // The converted request carries the guid assigned just above: a new GUID, upper-cased,
            // with its hyphens removed, giving 32 hex characters such as
            // "3F2504E04F8941D39A0C0305E82C3301". The reply item is matched by this value later,
            // so it must be set before conversion.
            var przesylkaEn = PrzesylkaTypeKonwerter.Konwertuj(przesylka);
            var addressNadajnika = new addShipment();
            addressNadajnika.przesylki = new przesylkaType[] { przesylkaEn };
            addressNadajnika.idBufor = idbuf;
            addressNadajnika.idBuforSpecified = ustawionoIdBuff;


            try
            {
                
                // Only one shipment is sent, but the reply is an array. When it holds more than
                // one item, the extra items are recorded as sub-parcels further down.
                addShipmentResponseItemType[] przetworzoneListy = _client.addShipment(addressNadajnika);
                // Request and reply XML are saved as soon as the call returns, so they are kept on
                // every outcome below, including the early return for an empty reply.
                nowyStan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // An empty array counts as a communication failure rather than a business error,
                // because there is no item to read a number or an error from.
                if (przetworzoneListy.Length<1)
                {
                    nowyStan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                    nowyStan.Bledy.Add("Serwer PocztyPolskiej nie zwrócił odpowiedzi");
                    return nowyStan;
                }

                //odczytaj błędy systemu
                var bledyPocztyPolskiej = ErrorTypeKonwerter.ZbierzBledyZOdpowiedzi(przetworzoneListy);



                //jesli udalo przetworzyc sie wizyte na etapie wstepnej weryfikacji
                //To ustaw odpowiednie id listu
                var odpowiedźDlaPrzesylki = przetworzoneListy.FirstOrDefault(r => r != null && r.guid == przesylka.guid);
                // The reply item is found by the guid that was sent, not by its position, and null
                // items are skipped during the lookup. If no item carries that guid, the outer
                // else sets status Blad.
                if (odpowiedźDlaPrzesylki != null)
                {
                    // A non-empty numerNadania is the success signal. Errors collected from all
                    // reply items are still copied into Bledy on success, so a prepared letter can
                    // carry messages.
                    if (!String.IsNullOrWhiteSpace(odpowiedźDlaPrzesylki.numerNadania))
                    {
                        // numerTransakcjiOdbioru is written back onto the caller's przesylka
                        // object. After the method returns, the caller sees it there together with
                        // the guid set earlier.
                        przesylka.NumerTransakcjiOdbioru = odpowiedźDlaPrzesylki.numerTransakcjiOdbioru;
                        nowyStan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                        nowyStan.NumerListu = odpowiedźDlaPrzesylki.numerNadania;

                        //identyfikatorem na komputerze w tej chwili zostaje sprawdzanie guida
                        nowyStan.IdListuOperator = przesylka.guid;

                        // IdListuOperator was set just above to the guid that was sent. That guid
                        // form is what the buffer label and buffer removal methods below take as a
                        // shipment identifier.
                        nowyStan.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztyPolskiej);

                        // Sub-parcels are recorded only when the reply has more than one item. In
                        // that case every item, including the one matched above, is added with its
                        // guid and number, so a 3-item reply gives 3 Podpaczki entries.
                        if(przetworzoneListy.Length > 1)
                        {
                            foreach (var podpaczka in przetworzoneListy)
                            {
                                nowyStan.Podpaczki.Add(new PrzygotowaniaPodpaczka { IdentyfikatorOperatora = podpaczka.guid, NumerPodpaczki = podpaczka.numerNadania });
                            }
                        }
                        

                    }
                    else
                    {

                        //Błąd generacji nr nadania dla listu poleconego
                        if (String.IsNullOrWhiteSpace(odpowiedźDlaPrzesylki.numerNadania) &&
                            (odpowiedźDlaPrzesylki.error == null || odpowiedźDlaPrzesylki.error.Length == 0))
                        {
                            //ignorujemy tego typu bledy
                            if (przesylka.GetType() == typeof(ListZwyklyType) || przesylka.GetType() == typeof(ListZwyklyFirmowyType) || przesylka.GetType() == typeof(PrzesylkaNierejestrowanaKrajowaType))
                            {
                                // For these three letter types, an empty number with no error
                                // array on the matched item is accepted as success, and NumerListu
                                // is left empty. The test uses exact GetType equality, so a class
                                // derived from one of them does not qualify and falls to the error
                                // branch.
                                nowyStan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                                nowyStan.NumerListu = odpowiedźDlaPrzesylki.numerNadania;
                                nowyStan.IdListuOperator = przesylka.guid;
                                nowyStan.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztyPolskiej);
                            }
                            else
                            {
                                // Any other shipment type with an empty number and no errors of
                                // its own is a business error. Bledy then holds only what
                                // ZbierzBledyZOdpowiedzi gathered across all reply items.
                                nowyStan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                                nowyStan.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztyPolskiej);
                            }
                        }
                        else
                        {
                            // An empty number together with a non-empty error array on the matched
                            // item is also a business error, reported with the collected errors.
                            nowyStan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                            nowyStan.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztyPolskiej);
                        }
                    }
                }
                else
                {
                    // The reply had items, but none with this shipment's guid. The collected
                    // errors are appended after the general message as "number: description"; for
                    // example, errorNumber 12 with errorDesc "x" gives "12: x".
                    nowyStan.Status = StatusPrzygotowaniaListu.Blad;
                    nowyStan.Bledy.Add("Serwer poczty nie zwrócił odpowiedzi do przekazanej przesyłki");
                    if(bledyPocztyPolskiej != null && bledyPocztyPolskiej.Any())
                    {
                        foreach(var blad in bledyPocztyPolskiej)
                        {
                            nowyStan.Bledy.Add(String.Format("{0}: {1}", blad.errorNumber, blad.errorDesc));
                        }
                    }
                }
            }
            catch (SoapException soapEx)
            {
                // The exchange XML is saved here too, so a failed call still records what was sent
                // and anything that came back.
                nowyStan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(soapEx);

                // A SOAP fault is treated as a business rejection. Its Detail text, or an empty
                // string when Detail is null, becomes the only error, and the method returns at
                // once.
                nowyStan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                nowyStan.Bledy.Add(soapEx.Detail?.ToString() ?? String.Empty);
                return nowyStan;
            }
            catch (Exception ex)
            {
                // This catch follows the SoapException one, so it receives every other exception.
                // Each is logged, its XML saved, and it is mapped to BladKomunikacyjny.
                nowyStan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                nowyStan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                nowyStan.Bledy.Add(ex.Message);

                // Only one level of inner exception is unwrapped; causes nested deeper are not
                // added to Bledy.
                if (ex.InnerException != null)
                {
                    nowyStan.Bledy.Add(ex.InnerException.Message);
                }
            }
            // Reached from every path in the try that does not return early, and after the general
            // catch.
            return nowyStan;
        }

        /// <summary>
        /// Pobiera wszystkie historyczne wyslane listy zapisane w buforze
        /// </summary>
        /// <param name="idBufor"></param>
        /// <param name="bledy"></param>
        /// <returns></returns>
        public List<PrzesylkaType> PobierzListyZBufora(int idBufor, out List<string> bledy)
        {
            // bledy is created before the try, so the out parameter is already assigned before any
            // statement that could fail.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            bledy = new List<string>();

            List<PrzesylkaType> przesylki = new List<PrzesylkaType>();
            try
            {
                var zapytanie = new getEnvelopeBufor();
                zapytanie.idBufor = idBufor;
                // A buffer id of 0 or less leaves idBuforSpecified false, so no id is serialized
                // into the request.
                zapytanie.idBuforSpecified = idBufor > 0;

                var odpowiedzBufora = _client.getEnvelopeBufor(zapytanie);

                var bledyOdpowiedzi = odpowiedzBufora.error;
                var przesylkiBufora = odpowiedzBufora.przesylka;

                // Each service shipment is converted into the model type; a null or empty array
                // leaves the result list empty.
                if (przesylkiBufora != null && przesylkiBufora.Any())
                {
                    foreach (var przesylka in przesylkiBufora)
                    {
                        przesylki.Add(PrzesylkaTypeKonwerter.Konwertuj(przesylka));
                    }
                }

                // Errors become an exception only when no shipment was converted. If shipments did
                // arrive, the same errors are returned as warnings through bledy, so callers must
                // check both the list and bledy.
                if (bledyOdpowiedzi != null && bledyOdpowiedzi.Any() && !przesylki.Any())
                {

                    PrzekazBlad(bledyOdpowiedzi, $"Przy pobieraniu listów z bufora ({idBufor}) wystąpiły błędy.");

                }
                else
                {
                    if (bledyOdpowiedzi != null && bledyOdpowiedzi.Any())
                    {
                        foreach (var b in bledyOdpowiedzi)
                        {
                            // Each warning is formatted as "number - description", for instance "5
                            // - opis".
                            bledy.Add($"{b.errorNumber} - {b.errorDesc}");
                        }
                    }

                }


            }
            catch (WebException ex)
            {
                // PrzechwycBlad throws a specific exception for a recognised failure: bad login,
                // required password change, or an unreachable server. Otherwise it returns, and
                // the original WebException is rethrown with its stack intact. A
                // KomunikatException raised inside the try is not a WebException, so it passes
                // this catch untouched.
                PrzechwycBlad(ex);
                throw;
            }
            return przesylki;
        }

        /// <summary>
        /// Usuwa wszystkie listy z bufora.
        /// </summary>
        public bool WyczyscBufor(int idZbioru)
        {
            // clearEnvelope is sent with idBuforSpecified forced true, so even 0 goes out as an
            // explicit id. UsunZbior calls the same operation; here only retval reaches the
            // caller, and the reply's error array does not cause an exception.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            try
            {
                var zapytanie = new clearEnvelope();
                zapytanie.idBufor = idZbioru;
                zapytanie.idBuforSpecified = true;

                var odpowiedzPP = _client.clearEnvelope(zapytanie);


                var odpowiedzMetody = odpowiedzPP.retval;
                var errorPp = odpowiedzPP.error;

                //Metoda zwraca: "false" w sytuacji wystąpienia błędu lub gdy zawartość bufora jest pusta, 
                //"true" – gdy usunięcie zawartości  nastąpiło poprawnie.
                return odpowiedzMetody;

            }
            catch (WebException ex)
            {
                // Same WebException translation and rethrow as in PobierzListyZBufora.
                PrzechwycBlad(ex);
                throw;
            }
        }

        /// <summary>
        /// Aktualizuje dane Bufora.
        /// </summary>
        /// <param name="bufor"></param>
        /// <returns></returns>
        public bool AktualizujDaneBuforu(BuforType bufor)
        {
            // This method has no try, so transport exceptions reach the caller without
            // PrzechwycBlad. The outcome is either true or an exception, because any non-empty
            // error array goes to PrzekazBlad, which always throws.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var sukces = false;

            // The model buffer is converted and sent as a one-element array; the reply is only an
            // array of errors.
            var buforDoWyslania = BuforTypeKonwerter.Konwertuj(bufor);

            var bledy = _client.updateEnvelopeBufor(new buforType[] { buforDoWyslania });

            if (bledy != null && bledy.Length > 0)
            {
                PrzekazBlad(bledy, "Wystąpił błąd podcas aktualizacji danych zbioru:");
            }
            else
            {
                sukces = true;
            }

            return sukces;

        }

        /// <summary>
        /// Usuwa wskazany list z bufora
        /// </summary>
        /// <param name="guidDoUzuniecia"></param>
        /// <returns></returns>
        public bool UsunPozycjeZBufora(String guidDoUzuniecia, int idBufora)
        {
            // Each call removes one guid, wrapped in a one-element array for clearEnvelopeByGuids.
            // The buffer id is always marked as specified.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var tablicaGuidow = new string[] { guidDoUzuniecia };



            try
            {
                //metoda w przypadku poprawnego usunięcia przesyłki z bufora zwraca "true", w przypadku niepowodzenia - "false".
                var zapytanie = new clearEnvelopeByGuids();
                zapytanie.guid = tablicaGuidow;
                zapytanie.idBufor = idBufora;
                zapytanie.idBuforSpecified = true;
                var odpowiedzPP = _client.clearEnvelopeByGuids(zapytanie);


                // The reply is an error array: null or empty means success and the method returns
                // true; anything else is thrown through PrzekazBlad with the guid and buffer named
                // in the message.
                if (odpowiedzPP != null && odpowiedzPP.Length > 0)
                {
                    PrzekazBlad(odpowiedzPP, $"Wystąpił bład podczas próby usuwania GUID: {guidDoUzuniecia} z bufora: {idBufora}");
                }
            }
            catch (WebException ex)
            {
                // Same WebException translation and rethrow as in the other buffer methods.
                PrzechwycBlad(ex);
                throw;
            }

            return true;
        }

        /// <summary>
        /// operacja powoduje zamknięcie i przekazanie do realizacji wybranego zbioru listów wcześniej przygotowanych na urządzeniu drukującym 
        /// i zdefiniowanych w wybranym buforze listów.
        /// </summary>
        /// <param name="idUrzeduNadania"></param>
        /// <param name="idBufora"></param>
        public int ZamknijZbior(int idUrzeduNadania, int idBufora)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();

            // Only zero is rejected for either id; negative values pass this check and are sent to
            // the service. The message shows both values, for example "(0)" and "(77)".
            if (idUrzeduNadania == 0 || idBufora == 0)
            {

                throw new KomunikatException($"Aby zamknąć zbiór należy podać urząd nadania ({idUrzeduNadania}) i identyfikator bufora ({idBufora})");
            }
            int idZbioru = 0;
            String plik = String.Empty;

            //przy poprawnym zamknięciu i przekazaniu zbioru paczek (zbioru zleceń nadawczych) atrybuty zwracane przez funkcję sendEnvelopeResponse będą miały w polu 
            //error zwrócona tablicę zawierającą jeden obiekt error o wartościach: 
            //errNumber = 901, 
            //errDesc = ‘Zbiór listów jest umieszczony na serwerze FTP i oczekuje na przetworzenie.’…
            errorType[] bledyOperacji;
            try
            {
                var parameters = new sendEnvelope();
                parameters.idBufor = idBufora;
                parameters.idBuforSpecified = true;
                // An empty package array and a null profile are sent, so the request names only
                // the buffer and the sending office.
                parameters.pakiet = new pakietType[0];
                parameters.profil = null;
                parameters.urzadNadania = idUrzeduNadania;
                parameters.urzadNadaniaSpecified = true;
                var odpowiedzZamkniecia = _client.sendEnvelope(parameters);

                // idEnvelope is the id of the newly created set. The set-content, print and book
                // methods below send this same kind of value as idEnvelope.
                idZbioru = odpowiedzZamkniecia.idEnvelope;

                plik = odpowiedzZamkniecia.envelopeFilename;
                bledyOperacji = odpowiedzZamkniecia.error;
                var status = odpowiedzZamkniecia.envelopeStatus;
                var statusSpecified = odpowiedzZamkniecia.envelopeStatusSpecified;



            }
            catch (WebException ex)
            {
                PrzechwycBlad(ex);
                throw;
            }


            // The error check sits after the try, so the KomunikatException from PrzekazBlad is
            // never routed through PrzechwycBlad. Any non-empty error array makes the method throw
            // instead of returning idZbioru.
            if (bledyOperacji != null && bledyOperacji.Length > 0)
            {
                PrzekazBlad(bledyOperacji, $"Przy zamykaniu zbioru ({idBufora}) w urzędzie ({idUrzeduNadania}) wystąpił błąd.");
            }

            return idZbioru;
        }

        /// <summary>
        /// Zwraca zbiory z bufora
        /// </summary>

        public List<BuforType> PobierzZbioryWbuforze()
        {
            _inspector.WyczyscKomunikaty();

            WymusTls();
            try
            {
                //ponieważ nie da się ustawić żadnych atrybutów które wpływają na odpowiedź stwaszamy nowy obiekt 
                var zapytanie = new getEnvelopeBuforList();

                //znajdź wszystkie wcześniej utworzone bufory należy do wskazanego urzędu nadawczego
                var odpowiedzEnadawczy = _client.getEnvelopeBuforList(zapytanie);
                var bledyOperacji = odpowiedzEnadawczy.error;
                var bufory = odpowiedzEnadawczy.bufor;

                // Any error in the reply throws, even when buffers were also returned; unlike
                // PobierzListyZBufora, there is no path that returns errors as warnings.
                if (bledyOperacji != null && bledyOperacji.Length > 0)
                {
                    PrzekazBlad(bledyOperacji, "Przy pobraniu zbioru wystąpiły błędy.");
                }

                var zbiory = new List<BuforType>();
                if (bufory != null && bufory.Any())
                {
                    foreach (var zbior in bufory)
                    {
                        // Each returned buffer is converted; a null or empty array gives an empty
                        // list.
                        zbiory.Add(BuforTypeKonwerter.Konwertuj(zbior));
                    }
                }

                return zbiory;
            }
            catch (WebException webex)
            {
                // The KomunikatException from PrzekazBlad is not a WebException, so only transport
                // failures reach this handler.
                PrzechwycBlad(webex);
                throw;
            }

        }

        /// <summary>
        /// Dodaje pusty zbi0r do bufora
        /// </summary>
        /// <param name="idUrzedu"></param>
        /// <returns></returns>
        public BuforType DodajZbiorDoBufora(int idUrzedu, DateTime dataNadania, String opis)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();

            var urzedyNadpania = new List<urzadWydaniaEPrzesylkiType>();
            // The office and sending date are marked Specified so that both are serialized; opis
            // is passed through as given.
            var noweUrzedy = new buforType
            {
                urzadNadania = idUrzedu,
                urzadNadaniaSpecified = true,
                opis = opis,
                dataNadania = dataNadania,
                dataNadaniaSpecified = true,
            };

            try
            {
                // Errors in the response are thrown when no buffer was created.
                var odpowiedz = _client.createEnvelopeBufor(new buforType[] { noweUrzedy });
                var zwroceneBufory = odpowiedz.createdBufor;
                var bledyOperacji = odpowiedz.error;
                if (bledyOperacji != null && bledyOperacji.Length > 0 && (zwroceneBufory == null || zwroceneBufory.Length == 0))
                {
                    PrzekazBlad(bledyOperacji, "Przy tworzeniu zbioru w buforze wystąpiły błędy.");
                }

                // Only the first created buffer is converted and returned, because one buffer is
                // requested. When a buffer was created, errors in the same reply do not stop the
                // method.
                return BuforTypeKonwerter.Konwertuj(zwroceneBufory.FirstOrDefault());

            }
            catch (WebException wex)
            {
                PrzechwycBlad(wex);
                throw;
            }

        }


        /// <summary>
        /// Zwraca historycznie wysłane Zbiory, 
        /// </summary>
        /// <param name="dataOD">Data początkowa zapytania</param>
        /// <param name="dataDo">Data końcowa dla zapytania</param>
        /// <returns></returns>
        public List<EnvelopeInfoType> GetListaZbiorow(DateTime dataOD, DateTime dataDo)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            try
            {
                var zapytanie = new getEnvelopeList();
                // Both dates are passed through without validation or reordering.
                zapytanie.startDate = dataOD;
                zapytanie.endDate = dataDo;

                //zapytanie zwraca tablicę obiektów envelopeInfoType określonych w strukturze.
                var odpowiedzi = _client.getEnvelopeList(zapytanie);
                var odpowiedz = new List<EnvelopeInfoType>();
                if (odpowiedzi != null && odpowiedzi.Any())
                {
                    foreach (var enInfo in odpowiedzi)
                    {
                        // PrzygotujOpis is called on each converted item before it is added, so
                        // callers receive items that have already been through it.
                        var wiadomoscDoObslugi = EnvelopeInfoTypeKonwerter.Konwertuj(enInfo);
                        wiadomoscDoObslugi.PrzygotujOpis();
                        odpowiedz.Add(wiadomoscDoObslugi);
                    }
                }
                return odpowiedz;
            }
            catch (WebException webex)
            {
                PrzechwycBlad(webex);
                throw;
            }
        }

        /// <summary>
        /// Zwraca przesylki zawarte w zbiorze przsylek
        /// </summary>
        /// <param name="idZbioru">Id konkretnego zbioru </param>
        /// <returns></returns>
        public List<PrzesylkaType> PobierzPrzesylkiZeZbioru(int idZbioru)
        {
            // This method has no try, so transport errors propagate without PrzechwycBlad. Both
            // set-wide print methods call it to collect the guids they request prints for.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var content = new getEnvelopeContentShort();
            content.idEnvelope = idZbioru;

            var przesylki = _client.getEnvelopeContentShort(content);
            var przerobione = new List<PrzesylkaType>();
            // A null or empty reply ends in a new empty list, so the caller always gets a non-null
            // list.
            if (przesylki != null && przesylki.Length > 0)
            {

                foreach (var przesylka in przesylki)
                {
                    var p = PrzesylkaTypeKonwerter.Konwertuj(przesylka);
                    przerobione.Add(p);
                }

                return przerobione;
            }

            return new List<PrzesylkaType>();
        }

        /// <summary>
        /// Czyści zbiór
        /// </summary>
        /// <param name="idZbioru"></param>
        public bool UsunZbior(int idZbioru)
        {
            // Uses the same clearEnvelope operation as WyczyscBufor, but rejects a zero id and
            // turns any error array into an exception; otherwise it returns retval.
            _inspector.WyczyscKomunikaty();
            WymusTls();

            //Walidacja parametrów
            if (idZbioru == 0)
            {

                throw new KomunikatException($"Aby zamknąć zbiór należy podać identyfikator bufora ({idZbioru})");
            }
            errorType[] bledyOperacji;

            var zachowanie = false;
            try
            {
                var parameters = new clearEnvelope();
                parameters.idBufor = idZbioru;
                parameters.idBuforSpecified = true;
                var odpowiedz = _client.clearEnvelope(parameters);
                zachowanie = odpowiedz.retval;
                bledyOperacji = odpowiedz.error;
            }
            catch (WebException webex)
            {
                PrzechwycBlad(webex);
                throw;
            }


            // The error check runs after the try, so its exception bypasses the WebException
            // handler.
            if (bledyOperacji != null && bledyOperacji.Length > 0)
            {
                PrzekazBlad(bledyOperacji, $"Przy zamykaniu zbioru ({idZbioru}) wystąpił błąd.");
            }

            return zachowanie;
        }

        /// <summary>
        /// zwraca tekstowy opis konkretnego błędu dla sytuacji gdy zbiór nie dostaje się do systemu
        /// </summary>
        /// <param name="bledy"></param>
        /// <param name="dodatkowyKomunikat"></param>
        private void PrzekazBlad(errorType[] bledy, string dodatkowyKomunikat)
        {
            // Always throws, so each call site is effectively the end of its method. The message
            // is the extra text, a newline, then the converted errors joined by newlines; "Błąd"
            // with two errors therefore gives three lines. bledy must not be null because ToList
            // is called on it, and every caller checks this first.
            var bledyPrzeliczone = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());

            throw new KomunikatException($"{dodatkowyKomunikat}{Environment.NewLine}{Laczenie.ZlaczStringi(bledyPrzeliczone,Environment.NewLine)}");
        }



        public string Test()
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            // The connection counts as working only when the service echoes exactly "Hello ABC";
            // the method then returns an empty string. Any other reply is returned as text rather
            // than thrown; for example, a reply of "Hi" gives "Błąd komunikacji (Hi)".
            var wej = "ABC";
            try
            {

                var h = new hello();
                h.@in = wej;
                var odp = _client.hello(h);
                if (odp.@out == "Hello " + wej)
                {
                    return string.Empty;
                }
                else
                {
                    return "Błąd komunikacji (" + odp.@out + ")";
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Every exception, including authorisation failures, is logged and wrapped with
                // the captured XML. PrzechwycBlad is not used on this path.
                throw new KomunikatZOpisemException("Przy próbie sprawdzenia połączenia do Elektronicznego Nadawcy wystąpił błąd. Upewnij się że wprowadzony jest poprawny login i hasło.",
                                                                                                _inspector.LastRequestXml, _inspector.LastResponseXml, ex);

            }

        }

        /// <summary>
        /// Pobiera urzędy nadania
        /// </summary>
        /// <returns></returns>
        public List<UrzadNadaniaFullType> GetUrzedyNadania()
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();

            try
            {
                // The request has no fields set. A null reply gives an empty list; otherwise each
                // office is converted in the order received.
                var odp = _client.getUrzedyNadania(new getUrzedyNadania());
                var urzedy = new List<UrzadNadaniaFullType>();

                if (odp != null)
                {
                    foreach (var elem in odp)
                    {
                        var el = urzadNadaniaFullTypeKonwerter.Konwertuj(elem);

                        urzedy.Add(el);
                    }
                }

                return urzedy;
            }
            catch (WebException webex)
            {
                PrzechwycBlad(webex);
                throw;
            }
        }

        /// <summary>
        /// Przechwyca błędy wynikającego z komunikacji sieciowej i ipakcje niepoprawnie skonfigurowanego programu 
        /// </summary>
        /// <param name="wex">Błąd wykryty podcas połączania</param>
        public void PrzechwycBlad(WebException wex)
        {
            // The checks run in order against the exception's message text: "401" together with
            // "Unauthorized" first, then the password-change phrase, then two connection phrases,
            // one Polish and one English. Each match throws an exception built by the factory.
            // When nothing matches, the method returns normally, and each caller shown rethrows
            // the original exception.
            if (wex.Message.Contains("401") && wex.Message.Contains("Unauthorized"))
            {
                throw KomunikatZOpisemExceptionFactory.PocztaBladAutoryzacji(_konto.Nazwa);
            }

            if (wex.Message.Contains("Wymagana zmiana hasła"))
            {
                // The original message is passed on so the server's own wording reaches the user,
                // together with the account name.
                throw KomunikatZOpisemExceptionFactory.PocztaWymaganaZmianaHasla(wex.Message, _konto.Nazwa);
            }

            if (wex.Message.Contains("Nie można połączyć się z serwerem zdalnym") ||
                wex.Message.Contains("The underlying connection was closed"))
            {
                // The WebException itself is passed as well, so the cause stays attached to the
                // new exception.
                throw KomunikatZOpisemExceptionFactory.PocztaNieUdaloSiePolaczycZSerwerem(wex.Message, wex);
            }

        }

        /// <summary>
        /// Funkcja pobiera wydruki dla wszyskich przesylek zbioru, kazda przesylka w osobnym pliku
        /// </summary>
        /// <param name="idZbioru"></param>
        /// <returns></returns>
        public StanOdpowiedziPobraniaPlikow PobierzWydrukiDlaZbioru(int idZbioru)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var odpowiedz = new StanOdpowiedziPobraniaPlikow();
            // PobierzPrzesylkiZeZbioru clears the inspector itself, so the XML saved next is the
            // set-content exchange. The label request that follows is saved separately after its
            // own call. Nothing in this method catches exceptions.
            var przesylkiWZbiorze = PobierzPrzesylkiZeZbioru(idZbioru);

            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
            #region Wszystkie zlecenia otrzymane zostały w odpowiedzi z połączenia do bazy przygotowano kartki A6 z etykietami do przyklejenia na paczki

            var zapytanie = new getPrintForParcel();
            zapytanie.type = new PrintType();
            zapytanie.type.kind = PrintKindEnum.ADDRESS_LABEL;
            // EACH_PARCEL_SEPARATELY asks for one file per parcel, while every guid in the set
            // goes into a single request.
            zapytanie.type.method = PrintMethodEnum.EACH_PARCEL_SEPARATELY;
            //wszystkie guidy do plucha
            zapytanie.guid = przesylkiWZbiorze.Select(X => X.guid).ToArray();

            var odpowiedzServera = _client.getPrintForParcel(zapytanie);

            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

            #endregion

            #region Niestety w odpowiedzi otrzymano komunikat o błędzie

            var bledyPocztowe = odpowiedzServera.error;

            // Errors are stored even when prints also come back, in which case the status is still
            // Pobrano below.
            if (bledyPocztowe != null)
            {
                //przygotuj blędy do postaci string i wrzuc do odpwoeidzi
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztowe.ToList());
            }


            #endregion
            #region w odpowiedzi nie ma błędów

            var dane = odpowiedzServera.printResult;
            if (dane != null && dane.Length > 0)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                foreach (var wydruk in dane)
                {
                    // Each print result becomes a PDF entry whose NumerPaczki and
                    // IdentyfikatorPaczki are both the guid from that result.
                    odpowiedz.Pliki.Add(new ZwroconaEtykieta { Zawartosc = wydruk.print, Rodzaj = RodzajPlikuEtykiety.Pdf, NumerPaczki = wydruk.guid, IdentyfikatorPaczki = wydruk.guid });
                }
            }

            #endregion


            else
            {
                // This else belongs to the if above; the #endregion lines between them are
                // preprocessor directives and do not break the if-else. With no prints, the status
                // is Blad and the message is appended after any errors already stored.
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add("Serwer Poczty Polksiej nie zwrócił pliku z etykietami");
                return odpowiedz;
            }

            return odpowiedz;
        }


        /// <summary>
        ///
        /// Funkcja pobiera wydruki dla calego zbioru w jednym pliku
        /// </summary>
        /// <returns></returns>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyDlaCalegoZbioruZbiorczo(int idZbioru)
        {
            var odpowiedz = new StanOdpowiedziPobraniaPlikow();
            _inspector.WyczyscKomunikaty();
            WymusTls();
            //znajdujemy wszystkie przesylki z tyegoz zbioru
            var przesylki = PobierzPrzesylkiZeZbioru(idZbioru);
            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);


            #region Wszystkie zlecenia otrzymane zostały w odpowiedzi z połączenia do bazy przygotowano kartki A6 z etykietami do przyklejenia na paczki

            var zapytanie = new getPrintForParcel();
            zapytanie.type = new PrintType();
            zapytanie.type.kind = PrintKindEnum.ADDRESS_LABEL;
            // ALL_PARCELS_IN_ONE_FILE asks for one combined PDF for all guids in the set.
            zapytanie.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;
            //wszystkie guidy do plucha
            zapytanie.guid = przesylki.Select(X => X.guid).ToArray();

            var odp = _client.getPrintForParcel(zapytanie);


            #endregion

            #region Niestety w odpowiedzi otrzymano komunikat o błędzie

            var bledyPocztowe = odp.error;

            if (bledyPocztowe != null)
            {
                //przygotuj blędy do postaci string i wrzuc do odpwoeidzi
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyPocztowe.ToList());
            }


            #endregion

            #region w odpowiedzi nie ma błędów

            var dane = odp.printResult;
            if (dane != null && dane.Length > 0)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                foreach (var wydruk in dane)
                {
                    // Unlike the per-parcel variant, NumerPaczki is not set; only
                    // IdentyfikatorPaczki receives the guid from the print result.
                    odpowiedz.Pliki.Add(new ZwroconaEtykieta { Zawartosc = wydruk.print, Rodzaj = RodzajPlikuEtykiety.Pdf, IdentyfikatorPaczki = wydruk.guid });
                }
            }

            #endregion

            else
            {
                // With no prints, the status is Blad and the message is appended after any stored
                // errors.
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add("Serwer Poczty Polksiej nie zwrócił pliku z etykietami");
                return odpowiedz;
            }

            return odpowiedz;
        }

        public StanOdpowiedziPobraniaPliku PobierzKsiazkeAdresowa(int idZbioru)
        {
            // This method never throws: every exception is turned into status Blad, with the
            // exception's full ToString text, stack trace included, added to Bledy.
            var odpowiedz = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            WymusTls();

            try
            {
                var parameters = new getOutboxBook();
                parameters.idEnvelope = idZbioru;

                var odpowiedzServera = _client.getOutboxBook(parameters);
                var etykieta = odpowiedzServera.pdfContent;
                var bledyOperacji = odpowiedzServera.error;
                // Success is decided only by whether pdfContent is non-null. The file's identifier
                // is the set id written as text, for example "4512".
                if (etykieta != null)
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedz.Plik = new ZwroconaEtykieta
                    {
                        Zawartosc = etykieta,
                        Rodzaj = RodzajPlikuEtykiety.Pdf,
                        IdentyfikatorPaczki = idZbioru.ToString()
                    };
                }
                else
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add("Serwer Poczty Polskiej nie zwrócił zestawienia poczty firmowej");
                }
            }
            catch (WebException webex)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(webex.ToString());
            }
            catch (Exception ex)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(ex.ToString());
            }
            return odpowiedz;
        }

        public StanOdpowiedziPobraniaPliku PobierzPocztaFirmowa(int idZbioru)
        {
            // Same pattern as PobierzKsiazkeAdresowa, but for getFirmowaPocztaBook; exceptions are
            // captured into the state rather than thrown.
            var odpowiedz = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            WymusTls();

            try
            {
                var parameters = new getFirmowaPocztaBook();
                parameters.idEnvelope = idZbioru;

                var odpowiedzServera = _client.getFirmowaPocztaBook(parameters);
                var etykieta = odpowiedzServera.pdfContent;
                var bledyOperacji = odpowiedzServera.error;
                // Success again depends only on a non-null pdfContent; the set id becomes the
                // file's identifier.
                if (etykieta != null)
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Pobrano;
                    odpowiedz.Plik = new ZwroconaEtykieta
                    {
                        Zawartosc = etykieta,
                        Rodzaj = RodzajPlikuEtykiety.Pdf,
                        IdentyfikatorPaczki = idZbioru.ToString()
                    };

                }
                else
                {
                    odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add("Serwer Poczty Polskiej nie zwrócił zestawienia poczty firmowej");
                }




            }
            catch (WebException webex)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(webex.ToString());
            }
            catch (Exception ex)
            {
                odpowiedz.Status = StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(ex.ToString());
            }
            return odpowiedz;
        }

        public void PrzygotujEtykieteListuZwyklego(List<RekordListuPoczty> daneListowZwyklych, List<String> guidListowZwyklych, DateTime dataNadania, String daneNadawcy, String daneUmowy)
        {
            foreach (var numer in guidListowZwyklych)
            {
                // Each guid is paired with the first record whose NumerGuid matches, or with null
                // when none does, and ListZwyklyEtykieta is constructed from it together with the
                // sender, contract and date. The instance is not kept, so any effect comes from
                // its constructor. No service call is made here.
                var item = daneListowZwyklych.FirstOrDefault(x => x.NumerGuid == numer);
                new ListZwyklyEtykieta(item, daneNadawcy, daneUmowy, dataNadania);
            }
        }

        /// <summary>
        /// Pobiera etykiety z bufora
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBufora(List<String> listaGuid)
        {
            // Requests ordinary per-parcel address labels for the given guids; listaGuid must not
            // be null because ToArray is called on it before the try.
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var stanWczytywania = new StanOdpowiedziPobraniaPlikow();

            var nowyWyglad = new getPrintForParcel();
            nowyWyglad.guid = listaGuid.ToArray();
            nowyWyglad.type = new PrintType();
            nowyWyglad.type.kind = PrintKindEnum.ADDRESS_LABEL;
            nowyWyglad.type.method = PrintMethodEnum.EACH_PARCEL_SEPARATELY;

            try
            {
                var odpowiedz = _client.getPrintForParcel(nowyWyglad);
                stanWczytywania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                var bledyOperacji = odpowiedz.error;
                // When an error array is present, it replaces Bledy even if prints were also
                // returned.
                if (bledyOperacji != null)
                {
                    stanWczytywania.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyOperacji.ToList());
                }

                // Any print result makes the status Pobrano. Each file is a PDF identified by the
                // guid carried in that result.
                if (odpowiedz.printResult != null && odpowiedz.printResult.Length > 0)
                {
                    stanWczytywania.Status = StatusPobraniaEtykiety.Pobrano;
                    foreach (var wydruk in odpowiedz.printResult)
                    {
                        var etykieta = new ZwroconaEtykieta
                        {
                            Zawartosc = wydruk.print,
                            Rodzaj = RodzajPlikuEtykiety.Pdf,
                            IdentyfikatorPaczki = wydruk.guid
                        };

                        stanWczytywania.Pliki.Add(etykieta);
                    }
                }
                else
                {
                    // An empty print result sets Blad and appends a message after any converted
                    // errors.
                    stanWczytywania.Status = StatusPobraniaEtykiety.Blad;
                    stanWczytywania.Bledy.Add("Brak odczytanych etykiet w odpowiedzi serwera Poczty Polskiej.");
                }
            }
            catch (Exception ex)
            {
                // The catch logs the exception, saves the XML and appends the messages; Status is
                // not changed inside the catch.
                Loger.Instance.ZalogujBlad(ex);

                stanWczytywania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                stanWczytywania.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stanWczytywania.Bledy.Add(ex.InnerException.Message);
                }
            }


            return stanWczytywania;
        }

        /// <summary>
        /// Pobiera druk dla pobrania dla pojedycznego listu z bufora buforu
        /// </summary>
        /// <param name="listaGuid"></param>
        /// <returns></returns>
        public StanOdpowiedziPobraniaPlikow PobierzBlankietyPobraniaZBufora(List<String> listaGuid)
        {
            var stanWczytywania = new StanOdpowiedziPobraniaPlikow();
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var nowyWyglad = new getPrintForParcel();


            nowyWyglad.guid = listaGuid.ToArray();
            nowyWyglad.type = new PrintType();
            // Requests cash-on-delivery forms for all guids as a single combined file. There is no
            // try, so exceptions propagate to the caller.
            nowyWyglad.type.kind = PrintKindEnum.COLLECT_ON_DELIVERY_FORM;
            nowyWyglad.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;

            var odpowiedz = _client.getPrintForParcel(nowyWyglad);
            var bledyOperacji = odpowiedz.error;
            // Here errors are converted only when the array is non-empty, so an empty array leaves
            // Bledy as it was.
            if (bledyOperacji != null && bledyOperacji.Length > 0)
            {
                stanWczytywania.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyOperacji.ToList());
            }

            if (odpowiedz.printResult != null && odpowiedz.printResult.Length > 0)
            {
                stanWczytywania.Status = StatusPobraniaEtykiety.Pobrano;
                foreach (var wydruk in odpowiedz.printResult)
                {
                    var etykieta = new ZwroconaEtykieta
                    {
                        Zawartosc = wydruk.print,
                        Rodzaj = RodzajPlikuEtykiety.Pdf,
                        IdentyfikatorPaczki = wydruk.guid
                    };

                    stanWczytywania.Pliki.Add(etykieta);
                }

            }
            else
            {
                // With no prints, only the status is set to Blad; no message is added, unlike
                // PobierzEtykietyZBufora.
                stanWczytywania.Status = StatusPobraniaEtykiety.Blad;
            }

            return stanWczytywania;
        }

        /// <summary>
        /// Pobiera etykiety dla wszystkich listow w zbiorze
        /// </summary>
        /// <param name="listaGuid">Jedn z wczesniej przygotowanych przesylek</param>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBuforaZbiorczo(List<String> listaGuid)
        {
            var stanWczytywania = new StanOdpowiedziPobraniaPlikow();
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var nowyWyglad = new getPrintForParcel();
            nowyWyglad.guid = listaGuid.ToArray();
            nowyWyglad.type = new PrintType();
            nowyWyglad.type.kind = PrintKindEnum.ADDRESS_LABEL;
            // Same as PobierzEtykietyZBufora but requests one combined file, has no try, and
            // records no XML in the state.
            nowyWyglad.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;

            var odpowiedz = _client.getPrintForParcel(nowyWyglad);

            var bledyOperacji = odpowiedz.error;
            if (bledyOperacji != null)
            {
                stanWczytywania.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledyOperacji.ToList());
            }

            if (odpowiedz.printResult != null && odpowiedz.printResult.Length > 0)
            {
                stanWczytywania.Status = StatusPobraniaEtykiety.Pobrano;
                foreach (var wydruk in odpowiedz.printResult)
                {
                    stanWczytywania.Pliki.Add(new ZwroconaEtykieta
                    {
                        Zawartosc = wydruk.print,
                        Rodzaj = RodzajPlikuEtykiety.Pdf,
                        IdentyfikatorPaczki = wydruk.guid
                    });
                }
            }
            else
            {
                // With no prints, the status becomes Blad and any converted errors remain the only
                // messages.
                stanWczytywania.Status = StatusPobraniaEtykiety.Blad;
            }

            return stanWczytywania;
        }

        public List<KartaType> PobierzKarty()
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            // The call is made with an empty id array. A null reply or a null karta array gives an
            // empty list.
            var odpowiedz = _client.getKarty(new int[0]);
            var karty = new List<KartaType>();
            if (odpowiedz != null && odpowiedz.karta != null)
            {
                foreach (var elem in odpowiedz.karta)
                {
                    var nowaKarta = KartaTypeKonwerter.Konwertuj(elem);
                    karty.Add(nowaKarta);
                }
            }
            return karty;
        }

        public void SetAktywnaKarte(int idKarty)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var zapytanie = new setAktywnaKarta();
            zapytanie.idKarta = idKarty;

            var bledy = _client.setAktywnaKarta(zapytanie);

            // The reply is an error array; any entry throws through PrzekazBlad with the card id
            // in the message.
            if (bledy != null && bledy.Any())
            {
                PrzekazBlad(bledy, $"Przy próbie ustawienia karty {idKarty} jako aktywnej wystąpiły błędy:");
            }
        }

        /// <summary>
        /// Wymusza na komponencie używanie protokołów TLS
        /// </summary>
        private void WymusTls()
        {
            // Every method here that contacts the service calls this before its request.
            UstawwProtokol.WszystkieTls();
        }

        /// <summary>
        /// Przekazuje do systemu poczta polska zgłoszenie iwd
        /// </summary>
        /// <param name="idUrzeduNadania"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public int PrzeslijZbiorIwd(int idUrzeduNadania, String xml)
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();

            // The caller's XML is logged under the service Url before anything is sent, so it is
            // recorded even if the upload fails.
            Loger.Instance.ZalogujKomunikat(Url, xml);

            // The XML string is sent as its UTF-8 bytes in IWDContent.
            var bajtyXml = Encoding.UTF8.GetBytes(xml);
            var lastEncoding = Encoding.UTF8.GetString(bajtyXml);
            var idZbioru = 0;

            //przy poprawnym zamknięciu i przekazaniu zbioru paczek (zbioru zleceń nadawczych) atrybuty zwracane przez funkcję sendEnvelopeResponse będą miały w polu 
            //error zwrócona tablicę zawierającą jeden obiekt error o wartościach: 
            //errNumber = 901, 
            //errDesc = ‘Zbiór listów jest umieszczony na serwerze FTP i oczekuje na przetworzenie.’…


            var parametry = new uploadIWDContent();
            parametry.IWDContent = bajtyXml;
            parametry.urzadNadania = idUrzeduNadania;
            // The office is serialized only when its id is positive; 0 or a negative value leaves
            // it out of the request.
            parametry.urzadNadaniaSpecified = idUrzeduNadania > 0;
            try
            {
                var odpowiedzZamkniecia = _client.uploadIWDContent(parametry);
                // The captured request and reply are logged right after a successful call.
                Loger.Instance.ZalogujKomunikat(Url, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Url, _inspector.LastResponseXml);
                idZbioru = odpowiedzZamkniecia.idEnvelope;

                var wasID = odpowiedzZamkniecia.idEnvelopeSpecified;
                var filename = odpowiedzZamkniecia.envelopeFilename;
                var status = odpowiedzZamkniecia.envelopeStatus;
                var statusSpecified = odpowiedzZamkniecia.envelopeStatusSpecified;
                var bledyOperacji = odpowiedzZamkniecia.error;

                // PrzekazBlad runs inside the try, so its KomunikatException is caught below and
                // wrapped like any other failure.
                if (bledyOperacji != null && bledyOperacji.Length > 0)
                {
                    PrzekazBlad(bledyOperacji, $"W trakcie przekazywania zbioru IWD wystąpiły błędy (status: {status})");
                }

            }
            catch (Exception wex)
            {
                Loger.Instance.ZalogujKomunikat(Url, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Url, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(wex);
                // The wrapped exception carries the caller's XML followed by the captured request,
                // then the captured reply, with the original exception kept as the inner one.
                throw new KomunikatZOpisemException("Podczas przesyłania zbioru IWD wystąpiły błędy" + Environment.NewLine + wex.Message,
                                                $"Xml Wewnętrzny: " + xml + Environment.NewLine + _inspector.LastRequestXml,
                                                _inspector.LastResponseXml,
                                                wex);
            }
            return idZbioru;
        }

        /// <summary>
        /// Pobiera placówki pocztowe ze wszystkich województw
        /// </summary>
        /// <returns></returns>
        public List<PlacowkaOdbioruPrzesylkiPoczty> GetPlacowkiPocztowe()
        {
            _inspector.WyczyscKomunikaty();
            WymusTls();
            var placowki = new List<PlacowkaOdbioruPrzesylkiPoczty>();

            // One request is made per value of idWojewodztwoType, in enum order, and all results
            // are added to a single list. There is no try, so a failure for any region aborts the
            // method and the places already gathered are not returned.
            foreach (idWojewodztwoType wojewodztwo in Enum.GetValues(typeof(idWojewodztwoType)))
            {
                // Clearing on each pass means that after the loop the inspector holds only the
                // last region's exchange.
                _inspector.WyczyscKomunikaty();
                var zapytanie = new getPlacowkiPocztowe();
                zapytanie.idWojewodztwo = wojewodztwo;

                foreach (var placowka in _client.getPlacowkiPocztowe(zapytanie))
                {
                    var nowaPlacowka = new PlacowkaOdbioruPrzesylkiPoczty(PlacowkaPocztowaTypeKonwerter.Konwertuj(placowka));
                    placowki.Add(nowaPlacowka);
                }
            }

            return placowki;
        }
    }
}
