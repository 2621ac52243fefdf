/*
 * Wraps the generated SOAP client ElektronicznyNadawcaClient so the rest of the program can add
 * shipments to a buffer, manage, close and delete buffered sets, fetch labels and printed lists,
 * and read offices, cards and pickup points. The constructor builds one client per account, with
 * HTTPS transport, Basic authentication and an InspectorBehavior that keeps the last raw request
 * and response XML. Most public methods run in the same order: clear the inspector, call WymusTls,
 * fill the generated request object, call the client, then convert the generated types into the
 * program's own model through the Konwerter classes. Server-reported errors are either collected
 * into a result object's Bledy list or thrown as KomunikatException by PrzekazBlad. WebException
 * messages are mapped to descriptive exceptions by PrzechwycBlad before the original is rethrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Linq;
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.ModelSTD.WYJATKI;
using System.Net;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using System.Text;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.External.PocztaPolska.KONWERTERY;
using DorvaTor.External.PocztaPolska.ETYKIETY;

namespace DorvaTor.External.PocztaPolska
{
    /// <summary>
    /// One instance holds one configured client for one account, and all its methods share the same
    /// inspector, so the recorded XML reflects only the most recent exchange made through this
    /// instance.
    /// </summary>
    public class EnApiService
    {
        #region STATIC

        /// <summary>
        /// Shared by every instance and read in the constructor, so a change affects only instances
        /// created afterwards; it also sets CzySrodowiskoTestowe and is the label under which
        /// PrzeslijZbiorIwd logs its XML.
        /// </summary>
        public static String Url = "https://e-nadawca.poczta-polska.pl/websrv/labs.php";

        #endregion

        /// <summary>
        /// Created once in the constructor and reused by every call; the binding, endpoint,
        /// credentials and inspector are fixed at that point.
        /// </summary>
        ElektronicznyNadawcaClient _client = null;
        /// <summary>
        /// Never null after construction, because a null account is replaced by a new
        /// KontoPocztyPolskiej; it supplies login, password, timeout, name and the e-mail check
        /// flag.
        /// </summary>
        KontoPocztyPolskiej _konto = null;
        /// <summary>
        /// Records the last request and response XML of the client; each method clears it first so
        /// that ZapiszRequestResponse and the log calls see only the current exchange.
        /// </summary>
        InspectorBehavior _inspector = null;
        
        /// <summary>
        /// True only when the static Url contained the test host name at the time this instance was
        /// built; it is not recalculated later.
        /// </summary>
        public bool CzySrodowiskoTestowe { get; private set; }

        /// <summary>
        /// Builds the whole client configuration once, so a changed login, password or timeout on
        /// the account object is not picked up until a new EnApiService is created.
        /// </summary>
        public EnApiService(KontoPocztyPolskiej konto)
        {
            if (EnApiService.Url.Contains("en-testwebapi.poczta-polska.pl"))
            {
                this.CzySrodowiskoTestowe = true;
            }

            // A null account is replaced with an empty one, so the following lines never
            // dereference null, but the login and password then hold whatever the default object
            // carries.
            _konto = konto ?? new KontoPocztyPolskiej();

            // Ustawic login i hasło dla autoryzacji Basic
            System.ServiceModel.Description.ClientCredentials credentials = new System.ServiceModel.Description.ClientCredentials();
            credentials.UserName.UserName = _konto.Login;
            credentials.UserName.Password = _konto.Haslo;

            // Zabezpieczenie Basic - bo problemy z autoryzacją z serwera Poczty Polskiej
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Transport security mode means the endpoint must be HTTPS, and Basic sends the login
            // and password in the HTTP Authorization header of each request.
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            // Raises the received message limit to Int32.MaxValue bytes so large responses such as
            // PDF labels for a whole set are not rejected by the binding's default size limit.
            binding.MaxReceivedMessageSize = 2147483647;

            // Reads the static Url at this moment; the endpoint stays bound to this address for
            // the life of the instance.
            EndpointAddress enAdres = new EndpointAddress(EnApiService.Url);



            // Jednorazowe ustawienie inspektora poczty
            binding.ReceiveTimeout = TimeSpan.FromSeconds(_konto.Timeout);

            // The binding's ReceiveTimeout above is copied into the client here, so it must be set
            // before this constructor call; for example Timeout 30 gives a 30 second receive
            // window.
            _client = new ElektronicznyNadawcaClient(binding, enAdres);
            _inspector = new InspectorBehavior();
            // The inspector must be added before the first call opens the channel, which is why it
            // is attached in the constructor rather than per request.
            _client.Endpoint.Behaviors.Add(_inspector);

            // These are the credentials the Basic transport actually uses; the ClientCredentials
            // object built above is not attached to the client.
            _client.ClientCredentials.UserName.UserName = _konto.Login;
            _client.ClientCredentials.UserName.Password = _konto.Haslo;
        }

        /// <summary>
        /// Sends one shipment to the buffer with addShipment and reports the outcome in a
        /// StanPrzygotowaniaListu rather than throwing: a Status value, the shipment number, the
        /// generated guid, any sub-parcels and the server messages in Bledy.
        /// </summary>
        public StanPrzygotowaniaListu PrzygotujList(DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType przesylka, Int32 idBufora)
        {
            _inspector.WyczyscKomunikaty();

            StanPrzygotowaniaListu odpowiedz = new StanPrzygotowaniaListu();

            // Called before the optional e-mail check so that the check and the SOAP call both run
            // with the protocol setting applied.
            this.WymusTls();

            // The recipient e-mail is checked only when the account enables it and only for the
            // four courier methods listed; a failed check returns BladLogikiBiznesowej before
            // anything is sent.
            if (_konto.CzyWeryfikacjaEmailAllegro)
            {
                if (przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier48       ||  
                    przesylka.Metoda == MetodaEksportuEnum.POCZTAPOLSKA_kurier48gabaryt ||
                    przesylka.Metoda == MetodaEksportuEnum.POCZTAPOLSKA_kurier48paleta  ||
                    przesylka.Metoda == MetodaEksportuEnum.AllegroValroviaKurier24)
                {
                    // A missing address or e-mail becomes an empty string, so Weryfikuj always
                    // receives a non-null value.
                    String email = przesylka.GetAdres()?.Email ?? String.Empty;
                    MailAllegroService mailAllegroService = new MailAllegroService();
                    if (!mailAllegroService.Weryfikuj(email))
                    {
                        odpowiedz.Bledy.AddRange(mailAllegroService.Bledy);
                        odpowiedz.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                        return odpowiedz;
                    }
                }
            }

            // The guid is regenerated on every call, even when the same shipment object is sent
            // again; for example a new Guid gives 32 upper-case hexadecimal characters with the
            // four hyphens removed, and this value is later used to find the matching response
            // item.
            przesylka.guid = Guid.NewGuid().ToString().ToUpper().Replace("-","");

            int identyfikatorBufora = 0;
            bool czyBuforPodany = false;
            // A buffer id of zero or less leaves idBuforSpecified false, so the serializer omits
            // idBufor from the request; a positive id such as 15 is sent as 15.
            if (idBufora > 0)
            {
                identyfikatorBufora = idBufora;
                czyBuforPodany = true;
            }

            // Konwersja do SOAP
            przesylkaType przesylkaEN = PrzesylkaTypeKonwerter.Konwertuj(przesylka);

            // Wywołanie webmethody dla jednego elementu z parametrem czyBuforowac
            var parametry = new addShipment();
            // Only one shipment is sent per call, but the server can answer with several items,
            // for example one per sub-parcel.
            parametry.przesylki = new przesylkaType[] { przesylkaEN };
            parametry.idBufor = identyfikatorBufora;
            parametry.idBuforSpecified = czyBuforPodany;

            try
            {
                // Wywołanie WebMethod
                addShipmentResponseItemType[] odpowiedzi = _client.addShipment(parametry);

                // The request and response XML are stored right after a successful call so they
                // are kept whichever branch below returns.
                odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // Odczyt odpowiedzi
                if (odpowiedzi.Length < 1) // nie przyszla odpowiedź
                {
                    odpowiedz.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                    odpowiedz.Bledy.Add("Serwer PocztyPolskiej nie zwrócił odpowiedzi");

                    return odpowiedz;
                }

                // Collects the errors of all response items, so messages that belong to
                // sub-parcels are kept together with those of the main shipment.
                List<errorType> errors = ErrorTypeKonwerter.ZbierzBledyZOdpowiedzi( odpowiedzi );

                // Jezeli polaczono się z serwerem, był błąd, ale identyfikator dotyczy bieżącej przesyłki to przerywamy proces
                addShipmentResponseItemType odpowiedzOWlasciwymGUIDzie = odpowiedzi.FirstOrDefault(r => r != null && r.guid == przesylka.guid);

                // When no item carries our guid the result is Blad and every collected server
                // error is appended as "number: description" after the general message.
                if (odpowiedzOWlasciwymGUIDzie == null)
                {
                    odpowiedz.Status = StatusPrzygotowaniaListu.Blad;
                    odpowiedz.Bledy.Add("Serwer poczty nie zwrócił odpowiedzi do przekazanej przesyłki");
                    if (errors != null && errors.Any())
                    {
                        foreach (var error in errors)
                        {
                            odpowiedz.Bledy.Add(String.Format("{0}: {1}", error.errorNumber, error.errorDesc));
                        }
                    }

                    return odpowiedz;
                }
                else
                {
                    // A non-blank numerNadania means the server accepted the shipment; the pickup
                    // transaction number is copied back onto the caller's shipment object as a
                    // side effect.
                    if (!String.IsNullOrWhiteSpace(odpowiedzOWlasciwymGUIDzie.numerNadania))
                    {
                        przesylka.NumerTransakcjiOdbioru = odpowiedzOWlasciwymGUIDzie.numerTransakcjiOdbioru;

                        odpowiedz.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                        odpowiedz.NumerListu = odpowiedzOWlasciwymGUIDzie.numerNadania;
                        odpowiedz.IdListuOperator = przesylka.guid;
                        // Orginalne komunikaty odpowiedzi
                        odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(errors);

                        // Jeśli istnieją podpaczki to je uzupełnij
                        if (odpowiedzi.Length > 1)
                        {
                            foreach (var pozycja in odpowiedzi)
                            {
                                odpowiedz.Podpaczki.Add(new PrzygotowaniaPodpaczka()
                                {
                                    IdentyfikatorOperatora = pozycja.guid,
                                    NumerPodpaczki = pozycja.numerNadania
                                });
                            }
                        }
                    }
                    else
                    {
                        // Jeżeli nie pobrano listu i przesyłka była klasy ListZwyklyType to traktuj ten fakt jako powodzenie
                        if (string.IsNullOrWhiteSpace(odpowiedzOWlasciwymGUIDzie.numerNadania)) 
                        {
                            // Reached only when the server gave no number; success is still
                            // reported when the main item carries no errors at all.
                            if(odpowiedzOWlasciwymGUIDzie.error == null || odpowiedzOWlasciwymGUIDzie.error.Length == 0)
                            {
                                // The runtime type must be exactly one of these three classes; a
                                // subclass of them does not match GetType equality and falls
                                // through to the business error below.
                                if(przesylka.GetType() == typeof(ListZwyklyType) || przesylka.GetType() == typeof(ListZwyklyFirmowyType) || przesylka.GetType() == typeof(PrzesylkaNierejestrowanaKrajowaType))
                                {
                                    odpowiedz.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                                    // NumerListu is set to the blank number from the response, so
                                    // callers must not expect a shipment number for these letter
                                    // types.
                                    odpowiedz.NumerListu = odpowiedzOWlasciwymGUIDzie.numerNadania;
                                    odpowiedz.IdListuOperator = przesylka.guid;
                                    // Orginalne komunikaty odpowiedzi
                                    odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(errors);
                                    return odpowiedz;
                                }
                            }
                        }

                        // Any other blank-number case, including the three letter types when
                        // errors are present, is reported as a business logic error with the
                        // server messages.
                        odpowiedz.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                        odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(errors);
                    }
                }
            }
            catch (FaultException fex)
            {
                // The inspector may still hold the XML of the failed call, so it is saved for
                // diagnosis before logging.
                odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                Loger.Instance.ZalogujBlad(fex);

                odpowiedz.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                odpowiedz.Bledy.Add(fex.Message ?? String.Empty);
            }
            catch (Exception ex)
            {
                odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                Loger.Instance.ZalogujBlad(ex);

                odpowiedz.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                odpowiedz.Bledy.Add(ex.Message);

                if(ex.InnerException != null)
                {
                    odpowiedz.Bledy.Add(ex.InnerException.Message);
                }
            }

            return odpowiedz;
        }

        /// <summary>
        /// Reads the shipments waiting in a buffer; a buffer id of zero or less is omitted from the
        /// request. Errors with no shipments throw KomunikatException, while errors that come with
        /// shipments are returned through the out list.
        /// </summary>
        public List<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType> PobierzListyZBufora(int idBufor, out List<String> bledy)
        {
            // 1. Wywolanie webmetody
            // 2. Przekazywanie rezultatu
            // 3. Obsługa błędów

            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            // The out list is assigned before any call, so callers get an empty list rather than
            // null when no errors occur.
            bledy = new List<String>();
            List <DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType> odpowiedziPrzesylek = new List<DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType>();

            try
            {
                getEnvelopeBufor parametry = new getEnvelopeBufor();
                parametry.idBufor = idBufor;
                parametry.idBuforSpecified = idBufor > 0;

                getEnvelopeBuforResponse odpowiedz = _client.getEnvelopeBufor(parametry);

                errorType[] errors = odpowiedz.error;
                przesylkaType[] przesylki = odpowiedz.przesylka;

                // A null or empty shipment array leaves the result empty without raising an error
                // on its own.
                if(przesylki != null && przesylki.Length > 0)
                {
                    foreach(przesylkaType przesylkaZBL in przesylki)
                    {
                        odpowiedziPrzesylek.Add(PrzesylkaTypeKonwerter.Konwertuj(przesylkaZBL));
                    }    
                }


                // Errors are thrown only when no shipment could be read; partial results win over
                // errors.
                if ( errors != null && 
                     errors.Length != 0 &&
                    !odpowiedziPrzesylek.Any()) // W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
                {
                    PrzekazBlad(errors, String.Format("Przy pobieraniu listów z bufora ({0}) wystąpiły błędy.", idBufor));
                }
                else
                {
                    if (errors != null && errors.Length != 0)
                    {
                        foreach (var blad in errors)
                        {
                            // Each error becomes "number - description", using a hyphen rather
                            // than the colon used in PrzygotujList.
                            bledy.Add(String.Format("{0} - {1}", blad.errorNumber, blad.errorDesc));
                        }
                    }
                    
                }
            }
            catch (WebException wex)
            {
                // PrzechwycBlad throws its own exception for recognised messages; otherwise it
                // returns and the original WebException is rethrown unchanged.
                this.PrzechwycBlad(wex);
                throw;
            }


            return odpowiedziPrzesylek;
        }

        /// <summary>
        /// Calls clearEnvelope for the given buffer and returns the server's retval flag; errors in
        /// the response are not turned into exceptions here, unlike UsunZbior.
        /// </summary>
        public Boolean WyczyscBufor(Int32 idZbioru)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                clearEnvelope parametry = new clearEnvelope();
                parametry.idBufor = idZbioru;
                parametry.idBuforSpecified = true;

                clearEnvelopeResponse odpowiedz = _client.clearEnvelope(parametry);

                errorType[] errors = odpowiedz.error;
                return odpowiedz.retval;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
        }

        /// <summary>
        /// Sends the updated buffer data in a one-element array; it returns true or throws, because
        /// PrzekazBlad always throws when errors come back.
        /// </summary>
        public Boolean AktualizujDaneBuforu(BuforType bufor)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            bool sukces = false;

            // Exceptions from the conversion or the call are not caught here, so a WebException
            // reaches the caller without PrzechwycBlad mapping.
            buforType buforZBL = BuforTypeKonwerter.Konwertuj(bufor);

            errorType[] errors = _client.updateEnvelopeBufor(new buforType[] { buforZBL });

            if(errors != null && errors.Length != 0)
            {
                this.PrzekazBlad(errors, "Wystąpił błąd podcas aktualizacji danych zbioru:");
            }
            else
            {
                sukces = true;
            }

            return sukces;
        }

        /// <summary>
        /// Removes one shipment, identified by its guid, from the given buffer; it returns true or
        /// throws, never false.
        /// </summary>
        public Boolean UsunPozycjeZBufora(String guidDoUzuniecia, int idBufora)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            String[] guid = new String[] { guidDoUzuniecia };

            try
            {
                clearEnvelopeByGuids parametry = new clearEnvelopeByGuids();
                parametry.guid = guid;
                parametry.idBufor = idBufora;
                parametry.idBuforSpecified = true;

                errorType[] errors = _client.clearEnvelopeByGuids(parametry);

                if (errors != null && errors.Length != 0) // W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
                {
                    PrzekazBlad(errors, String.Format("Wystąpił bład podczas próby usuwania GUID: {0} z bufora: {1}", guidDoUzuniecia, idBufora));
                }
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
            return true;
        }

        /// <summary>
        /// Closes a buffer as a set sent from the given office and returns the new envelope id from
        /// the response.
        /// </summary>
        public Int32 ZamknijZbior(Int32 idUrzeduNadania, Int32 idBufora)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            // Both ids must be non-zero; the check is made before any request is sent, so zero
            // values never reach the server.
            if(idUrzeduNadania == 0 || idBufora == 0)
            {
                throw new KomunikatException(String.Format("Aby zamknąć zbiór należy podać urząd nadania ({0}) i identyfikator bufora ({1})", idUrzeduNadania, idBufora));
            }

            errorType[] errors = null;
            Int32 ikdEnvelope = 0;
            String nazwaPlikuZBL = String.Empty;
            envelopeStatusType statusZbioru = new envelopeStatusType();

            try
            {
                sendEnvelope parametry = new sendEnvelope();
                parametry.idBufor = idBufora;
                parametry.idBuforSpecified = true;
                // An empty package array and a null profile are sent with every close request;
                // only the buffer and the office are filled.
                parametry.pakiet = new pakietType[0];
                parametry.profil = null;
                parametry.urzadNadania = idUrzeduNadania;
                parametry.urzadNadaniaSpecified = true;

                sendEnvelopeResponseType odpowiedz = _client.sendEnvelope(parametry);

                ikdEnvelope = odpowiedz.idEnvelope;
                nazwaPlikuZBL = odpowiedz.envelopeFilename;
                errors = odpowiedz.error;
                statusZbioru = odpowiedz.envelopeStatus;
                Boolean spec = odpowiedz.envelopeStatusSpecified;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }

            // Errors are checked after the try block, so the KomunikatException raised here is not
            // mixed with WebException handling.
            if(errors != null && errors.Length != 0)// W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
            {
                this.PrzekazBlad(errors, String.Format("Przy zamykaniu zbioru ({0}) w urzędzie ({1}) wystąpił błąd.", idBufora, idUrzeduNadania));
            }

            return ikdEnvelope;
        }

        /// <summary>
        /// Lists all buffers of the account and converts them; any error in the response throws
        /// even when buffers were returned as well.
        /// </summary>
        public List<BuforType> PobierzZbioryWbuforze()
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                getEnvelopeBuforList parametry = new getEnvelopeBuforList();

                getEnvelopeBuforListResponse odpowiedz = _client.getEnvelopeBuforList(parametry);

                errorType[] errors = odpowiedz.error;
                buforType[] odpowiedzieZbiorow = odpowiedz.bufor;

                if (errors != null && errors.Length != 0) // W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
                {
                    PrzekazBlad(errors, "Przy pobraniu zbioru wystąpiły błędy.");
                }

                // Stays empty when the server returns null or no buffers, so callers never get
                // null.
                List<BuforType> buforZwroconyPrzezUzytkownika = new List<BuforType>();

                if (odpowiedzieZbiorow != null && odpowiedzieZbiorow.Any())
                {
                    foreach (buforType zbior in odpowiedzieZbiorow)
                    {
                        buforZwroconyPrzezUzytkownika.Add(BuforTypeKonwerter.Konwertuj(zbior));
                    }
                }

                return buforZwroconyPrzezUzytkownika;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
        }

        /// <summary>
        /// Creates one buffer for an office with a sending date and description, and returns the
        /// first buffer the server reports as created.
        /// </summary>
        public BuforType DodajZbiorDoBufora(Int32 idUrzedu, DateTime dataNadania, String opis)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            List<urzadWydaniaEPrzesylkiType> wypDaneEp = new List<urzadWydaniaEPrzesylkiType>();

            buforType bufor = new buforType();
            bufor.urzadNadania = idUrzedu;
            bufor.urzadNadaniaSpecified = true;
            bufor.opis = opis;
            bufor.dataNadania = dataNadania;
            // Without the Specified flag the serializer would omit dataNadania and the given date
            // would not be sent.
            bufor.dataNadaniaSpecified = true; // zawsze wymuszamy na serverze Poczty Polksiej akceptację daty nadania
            try
            {
                createEnvelopeBuforResponse odpowiedz = _client.createEnvelopeBufor(new buforType[] { bufor });

                buforType[] odpowiedzieBufora = odpowiedz.createdBufor;
                errorType[] error = odpowiedz.error;

                if (error != null && error.Length != 0) // W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
                {
                    PrzekazBlad(error, "Przy tworzeniu zbioru w buforze wystąpiły błędy.");
                }

                // Only the first created buffer is converted; errors in the response are raised
                // above.
                return BuforTypeKonwerter.Konwertuj(odpowiedzieBufora.FirstOrDefault());
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
        }

        /// <summary>
        /// Returns the sets created between the two dates, each converted and given its description
        /// by PrzygotujOpis before it is added.
        /// </summary>
        public List<EnvelopeInfoType> GetListaZbiorow(DateTime dataOD, DateTime dataDo)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                getEnvelopeList parametry = new getEnvelopeList();
                parametry.startDate = dataOD;
                parametry.endDate = dataDo;

                // startDate and endDate are sent exactly as given; their time part and time zone
                // are not adjusted here.
                envelopeInfoType[] odpowiedz = this._client.getEnvelopeList(parametry);

                List<EnvelopeInfoType> zbiory = new List<EnvelopeInfoType>(); 

                if(odpowiedz != null && odpowiedz.Any())
                {
                    foreach(envelopeInfoType info in odpowiedz)
                    {
                        EnvelopeInfoType odpowiedzPrzegladarki = EnvelopeInfoTypeKonwerter.Konwertuj(info);
                        odpowiedzPrzegladarki.PrzygotujOpis();
                        zbiory.Add(odpowiedzPrzegladarki);
                    }
                }

                return zbiory;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
        }

        /// <summary>
        /// Reads the short content of a closed set and converts each shipment; the result is empty,
        /// not null, when the set has no shipments.
        /// </summary>
        public List<PrzesylkaType> PobierzPrzesylkiZeZbioru(Int32 idZbioru)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            getEnvelopeContentShort parametry = new getEnvelopeContentShort();
            parametry.idEnvelope = idZbioru;

            // There is no try block, so any exception from this call reaches the caller unchanged,
            // including when it is called from the label methods.
            przesylkaShortType[] przesylki = _client.getEnvelopeContentShort(parametry);

            List<PrzesylkaType> skonwertowane = new List<PrzesylkaType>();

            if (przesylki != null && przesylki.Any())
            {
                foreach (przesylkaShortType przesylka in przesylki)
                {
                    PrzesylkaType p = PrzesylkaTypeKonwerter.Konwertuj(przesylka);
                    skonwertowane.Add(p);
                }

                return skonwertowane;
            }

            return skonwertowane; 
        }

        /// <summary>
        /// Deletes a buffer through clearEnvelope, rejecting id zero before any call, and throws
        /// when the response carries errors.
        /// </summary>
        public Boolean UsunZbior(Int32 idZbioru)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            if (idZbioru == 0)
            {
                throw new KomunikatException(String.Format("Aby zamknąć zbiór należy podać identyfikator bufora ({0})", idZbioru));
            }

            errorType[] errors = null;
            Boolean wyczyszczono = false;

            try
            {
                clearEnvelope parametry = new clearEnvelope();
                parametry.idBufor = idZbioru;
                parametry.idBuforSpecified = true;

                clearEnvelopeResponse odpowiedz = _client.clearEnvelope(parametry);

                // The retval flag is read before the error check, so the method returns it only
                // when no error is reported.
                wyczyszczono = odpowiedz.retval;
                errors = odpowiedz.error;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }

            if (errors != null && errors.Length != 0)// W przypadku gdy coś się nie udało to przekaż błąd do zewnątrz
            {
                this.PrzekazBlad(errors, String.Format("Przy zamykaniu zbioru ({0}) wystąpił błąd.", idZbioru));
            }

            return wyczyszczono;
        }

        #region Komunikaty

        /// <summary>
        /// Always throws; the message is the given context line, a new line, then every converted
        /// server error joined with new lines.
        /// </summary>
        private void PrzekazBlad(errorType[] bledy, String dodatkowyKomunikat)
        {
            List<String> komunikat = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());

            throw new KomunikatException(dodatkowyKomunikat + Environment.NewLine + Laczenie.ZlaczStringi(komunikat, Environment.NewLine));
        }

        #endregion

        #region Pomoc Techniczna

        /// <summary>
        /// Checks login, password and connectivity with the hello method; an empty string means
        /// success, any other text describes an unexpected reply.
        /// </summary>
        public String Test()
        {
            // Wywołanie przy pozytywnym połączeniu zwraca: "Hello ABC"
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            String probaTekstu = "ABC";

            try
            {
                hello parametry = new hello();
                parametry.@in = probaTekstu;

                var odpowiedz = _client.hello(parametry);

                // The reply must equal "Hello " followed by the sent text exactly; any other
                // reply, including null, yields the error description.
                if (odpowiedz.@out == "Hello " + probaTekstu)
                {
                    return String.Empty;
                }
                else
                {
                    return "Błąd komunikacji (" + odpowiedz.@out + ")";
                }
            }
            catch (Exception wex)
            {
                Loger.Instance.ZalogujBlad(wex);
                throw new KomunikatZOpisemException("Przy próbie sprawdzenia połączenia do Elektronicznego Nadawcy wystąpił błąd. Upewnij się że wprowadzony jest poprawny login i hasło.", _inspector.LastRequestXml, _inspector.LastResponseXml, wex);
            }
        }

        /// <summary>
        /// Returns the sending offices of the account converted to the program's model; an empty or
        /// null answer gives an empty list.
        /// </summary>
        public List<UrzadNadaniaFullType> GetUrzedyNadania()
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                getUrzedyNadania parametry = new getUrzedyNadania();
                urzadNadaniaFullType[] urzadyNadania = _client.getUrzedyNadania(parametry);

                List<UrzadNadaniaFullType> urzedyNadania = new List<UrzadNadaniaFullType>();

                if (urzadyNadania != null && urzadyNadania.Length > 0)
                {
                    foreach (urzadNadaniaFullType urzadNadaniazBL in urzadyNadania)
                    {
                        UrzadNadaniaFullType urzadNadaniaSLN = urzadNadaniaFullTypeKonwerter.Konwertuj(urzadNadaniazBL);

                        urzedyNadania.Add(urzadNadaniaSLN);
                    }
                }
                return urzedyNadania;
            }
            catch (WebException wex)
            {
                this.PrzechwycBlad(wex);
                throw;
            }
        }

        /// <summary>
        /// Maps WebException messages by text: 401 together with Unauthorized becomes an
        /// authorisation error for the account, a password-change message becomes its own error,
        /// and connection failures become a server connection error.
        /// </summary>
        public void PrzechwycBlad(WebException wex)
        {
            // The matching depends on the wording and language of the message text, so a message
            // in another form is not recognised and the method simply returns.
            if(wex.Message.Contains("401") && wex.Message.Contains("Unauthorized"))
            {
                throw KomunikatZOpisemExceptionFactory.PocztaBladAutoryzacji(_konto.Nazwa);
            }

            if(wex.Message.Contains("Wymagana zmiana hasła"))
            {
                throw KomunikatZOpisemExceptionFactory.PocztaWymaganaZmianaHasla(wex.Message, _konto.Nazwa);
            }

            // Both the localised and the English wording of a connection failure are checked; only
            // this case passes the original exception as the inner one.
            if (wex.Message.Contains("Nie można połączyć się z serwerem zdalnym") || wex.Message.Contains("The underlying connection was closed"))
            {
                throw KomunikatZOpisemExceptionFactory.PocztaNieUdaloSiePolaczycZSerwerem(wex.Message, wex);
            }
        }

        #endregion
        
        #region Druki

        /// <summary>
        /// Fetches the shipments of a closed set first and then asks for one address label per
        /// shipment guid, returning the files and server messages in StanOdpowiedziPobraniaPlikow.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzWydrukiDlaZbioru(Int32 idZbioru)
        {
            // 1. Wywołanie webmetody
            // 2. Przekazywanie rezultatu
            // 3. Obsługa błędów

            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            StanOdpowiedziPobraniaPlikow odpowiedz = new StanOdpowiedziPobraniaPlikow();

            List<PrzesylkaType> przesylkiNaZbiorze = this.PobierzPrzesylkiZeZbioru(idZbioru);

            // Stores the XML of the content request; it is overwritten below by the XML of the
            // print request, so after success only the latter remains.
            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

            getPrintForParcel parametry = new getPrintForParcel();
            parametry.type = new PrintType();
            parametry.type.kind = PrintKindEnum.ADDRESS_LABEL;
            parametry.type.method = PrintMethodEnum.EACH_PARCEL_SEPARATELY; 
            // The print request uses the guids read from the set, so a set with no shipments sends
            // an empty guid array.
            parametry.guid = przesylkiNaZbiorze.Select(x => x.guid).ToArray();

            getPrintForParcelResponse wywPrintForParcel = _client.getPrintForParcel(parametry);

            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

            errorType[] bledy = wywPrintForParcel.error;
            PrintResultType[] daneEtykiet = wywPrintForParcel.printResult;

            // When the server sends an error array, it replaces Bledy rather than being appended.
            if (bledy != null)
            {
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());
            }

            if(daneEtykiet != null && daneEtykiet.Length > 0)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                foreach (PrintResultType reprezentacjaZwroconejEtykiety in daneEtykiet)
                {
                    ZwroconaEtykieta rep = new ZwroconaEtykieta();
                    rep.Zawartosc = reprezentacjaZwroconejEtykiety.print;
                    rep.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    // Both NumerPaczki and IdentyfikatorPaczki are filled with the guid returned
                    // for the label.
                    rep.NumerPaczki = reprezentacjaZwroconejEtykiety.guid;
                    rep.IdentyfikatorPaczki = reprezentacjaZwroconejEtykiety.guid;

                    odpowiedz.Pliki.Add(rep);
                }
            }
            else
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add("Serwer Poczty Polksiej nie zwrócił pliku z etykietami");
            }

            return odpowiedz;
        }

        /// <summary>
        /// Same two steps as PobierzWydrukiDlaZbioru, but asks for all labels in one file; only the
        /// XML of the content request is stored.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyDlaCalegoZbioruZbiorczo(Int32 idZbioru)
        {
            StanOdpowiedziPobraniaPlikow odpowiedz = new StanOdpowiedziPobraniaPlikow();

            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            List<PrzesylkaType> przesylkiNaZbiorze = this.PobierzPrzesylkiZeZbioru(idZbioru);

            odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);


            getPrintForParcel parametry = new getPrintForParcel();
            parametry.type = new PrintType();
            parametry.type.kind = PrintKindEnum.ADDRESS_LABEL;
            parametry.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;
            parametry.guid = przesylkiNaZbiorze.Select(x => x.guid).ToArray();

            // Exceptions from either call are not caught, so a failure reaches the caller instead
            // of being placed in Bledy.
            getPrintForParcelResponse wywPrintForParcel = _client.getPrintForParcel(parametry);

            errorType[] bledy = wywPrintForParcel.error;
            PrintResultType[] daneEtykiet = wywPrintForParcel.printResult;

            if (bledy != null)
            {
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());
            }

            if (daneEtykiet != null && daneEtykiet.Length > 0)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                foreach (PrintResultType reprezentacjaZwroconejEtykiety in daneEtykiet)
                {
                    ZwroconaEtykieta rep = new ZwroconaEtykieta();
                    rep.Zawartosc = reprezentacjaZwroconejEtykiety.print;
                    rep.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    rep.IdentyfikatorPaczki = reprezentacjaZwroconejEtykiety.guid;

                    odpowiedz.Pliki.Add(rep);
                }
            }
            else
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add("Serwer Poczty Polksiej nie zwrócił pliku z etykietami");
            }

            return odpowiedz;
        }

        /// <summary>
        /// Fetches the outbox book PDF for a set; every exception is caught and stored as full
        /// exception text in Bledy, so this method does not throw for call failures.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzKsiazkeAdresowa(Int32 idZbioru)
        {
            StanOdpowiedziPobraniaPliku odpowiedz = new StanOdpowiedziPobraniaPliku();


            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                getOutboxBook parametry = new getOutboxBook();
                parametry.idEnvelope = idZbioru;
                
                getOutboxBookResponse wywOutboxBook = _client.getOutboxBook(parametry);

                byte[] plik = wywOutboxBook.pdfContent;
                errorType[] bledy = wywOutboxBook.error;
                
                // Success depends only on a non-null PDF; the error array in the response is read
                // but does not change the status or Bledy.
                if (plik != null)
                {
                    odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                    ZwroconaEtykieta rep = new ZwroconaEtykieta();
                    rep.Zawartosc = plik;
                    rep.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    // The set id is used as the file identifier, for example set 123 gives "123".
                    rep.IdentyfikatorPaczki = idZbioru.ToString();

                    odpowiedz.Plik = rep;
                }
                else
                {
                    odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add("Serwer Poczty Polskiej nie zwrócił zestawienia poczty firmowej");
                }
            }
            catch (WebException wex)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(wex.ToString());
            }
            catch (Exception ex)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(ex.ToString());
            }

            return odpowiedz;
        }

        /// <summary>
        /// Same pattern as PobierzKsiazkeAdresowa, but requests the company mail book for the set;
        /// the file is identified by the set id.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzPocztaFirmowa(Int32 idZbioru)
        {
            StanOdpowiedziPobraniaPliku odpowiedz = new StanOdpowiedziPobraniaPliku();

            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            try
            {
                getFirmowaPocztaBook parametry = new getFirmowaPocztaBook();
                parametry.idEnvelope = idZbioru;

                getFirmowaPocztaBookResponse wywOutboxBook = _client.getFirmowaPocztaBook(parametry);

                byte[] plik = wywOutboxBook.pdfContent;
                errorType[] bledy = wywOutboxBook.error;

                if (plik != null)
                {
                    odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                    ZwroconaEtykieta rep = new ZwroconaEtykieta();
                    rep.Zawartosc = plik;
                    rep.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    rep.IdentyfikatorPaczki = idZbioru.ToString();

                    odpowiedz.Plik = rep;
                }
                else
                {
                    odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add("Serwer Poczty Polskiej nie zwrócił zestawienia poczty firmowej");
                }
            }
            catch (WebException wex)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(wex.ToString());
            }
            catch (Exception ex)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odpowiedz.Bledy.Add(ex.ToString());
            }

            return odpowiedz;
        }


        /// <summary>
        /// Builds a ListZwyklyEtykieta for each guid from the first record whose NumerGuid matches,
        /// or from null when no record matches; no web service call is made.
        /// </summary>
        public void PrzygotujEtykieteListuZwyklego(List<RekordListuPoczty> daneListowZwyklych, List<String> guidListowZwyklych, DateTime dataNadania, String daneNadawcy, String daneUmowy)
        {
            foreach (String numer in guidListowZwyklych)
            {
                ListZwyklyEtykieta etykieta = new ListZwyklyEtykieta(daneListowZwyklych.FirstOrDefault(x => x.NumerGuid == numer), daneNadawcy, daneUmowy, dataNadania);
            }
        }
        
        /// <summary>
        /// Requests one address label per given guid straight from the buffer, without reading a
        /// set first.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBufora(List<String> listaGuid)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            var odpowiedz = new StanOdpowiedziPobraniaPlikow();

            getPrintForParcel parametry = new getPrintForParcel();
            parametry.guid = listaGuid.ToArray();
            parametry.type = new PrintType();
            parametry.type.kind = PrintKindEnum.ADDRESS_LABEL;
            parametry.type.method = PrintMethodEnum.EACH_PARCEL_SEPARATELY;

            // Any exception is logged and its message, plus the inner message, is added to Bledy;
            // Status is not set in this catch.
            try
            {
                getPrintForParcelResponse wywPrintForParcel = _client.getPrintForParcel(parametry);
                odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                errorType[] bledy = wywPrintForParcel.error;

                if (bledy != null)
                {
                    odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());
                }

                if(wywPrintForParcel.printResult != null && wywPrintForParcel.printResult.Length > 0)
                {
                    odpowiedz.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                    foreach(PrintResultType wynikObslugi in wywPrintForParcel.printResult)
                    {
                        ZwroconaEtykieta etykietaKonwertowana = new ZwroconaEtykieta();

                        etykietaKonwertowana.Zawartosc = wynikObslugi.print;
                        etykietaKonwertowana.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                        etykietaKonwertowana.IdentyfikatorPaczki = wynikObslugi.guid;

                        odpowiedz.Pliki.Add(etykietaKonwertowana);
                    }
                }
                else
                {
                    odpowiedz.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    odpowiedz.Bledy.Add("Brak odczytanych etykiet w odpowiedzi serwera Poczty Polskiej.");
                }

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                odpowiedz.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                odpowiedz.Bledy.Add(ex.Message);
                if(ex.InnerException != null)
                {
                    odpowiedz.Bledy.Add(ex.InnerException.Message);
                }
            }

            return odpowiedz;
        }

        /// <summary>
        /// Requests collect-on-delivery forms for the given guids in one file; exceptions are not
        /// caught, and an empty result sets Blad without adding a message.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzBlankietyPobraniaZBufora(List<String> listaGuid)
        {
            StanOdpowiedziPobraniaPlikow odpowiedz = new StanOdpowiedziPobraniaPlikow();

            _inspector.WyczyscKomunikaty();
            this.WymusTls();


            getPrintForParcel parametry = new getPrintForParcel();
            parametry.guid = listaGuid.ToArray();
            parametry.type = new PrintType();
            parametry.type.kind = PrintKindEnum.COLLECT_ON_DELIVERY_FORM;
            parametry.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;

            getPrintForParcelResponse wywPrintForParcel = _client.getPrintForParcel(parametry);

            errorType[] bledy = wywPrintForParcel.error;

            // Unlike the label methods, an empty error array leaves the existing Bledy list in
            // place.
            if (bledy != null && bledy.Length != 0)
            {
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());
            }

            if (wywPrintForParcel.printResult != null && wywPrintForParcel.printResult.Length > 0)
            {
                odpowiedz.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                foreach (PrintResultType wynikObslugi in wywPrintForParcel.printResult)
                {
                    ZwroconaEtykieta etykietaKonwertowana = new ZwroconaEtykieta();

                    etykietaKonwertowana.Zawartosc = wynikObslugi.print;
                    etykietaKonwertowana.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    etykietaKonwertowana.IdentyfikatorPaczki = wynikObslugi.guid;

                    odpowiedz.Pliki.Add(etykietaKonwertowana);
                }
            }
            else
            {
                odpowiedz.Status = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
            }

            return odpowiedz;
        }

        /// <summary>
        /// Requests address labels for the given guids as one file; exceptions from the call reach
        /// the caller.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBuforaZbiorczo(List<String> listaGuid)
        {
            StanOdpowiedziPobraniaPlikow odpowiedz = new StanOdpowiedziPobraniaPlikow();

            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            getPrintForParcel parametry = new getPrintForParcel();
            parametry.guid = listaGuid.ToArray();
            parametry.type = new PrintType();
            parametry.type.kind = PrintKindEnum.ADDRESS_LABEL;
            parametry.type.method = PrintMethodEnum.ALL_PARCELS_IN_ONE_FILE;

            getPrintForParcelResponse wywPrintForParcel = _client.getPrintForParcel(parametry);

            errorType[] bledy = wywPrintForParcel.error;
            PrintResultType[] daneEtykiet = wywPrintForParcel.printResult;

            if (bledy != null)
            {
                odpowiedz.Bledy = ErrorTypeKonwerter.KonwertujNaString(bledy.ToList());
            }

            if (daneEtykiet != null && daneEtykiet.Length > 0)
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                foreach (PrintResultType reprezentacjaZwroconejEtykiety in daneEtykiet)
                {
                    ZwroconaEtykieta rep = new ZwroconaEtykieta();
                    rep.Zawartosc = reprezentacjaZwroconejEtykiety.print;
                    rep.Rodzaj = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    rep.IdentyfikatorPaczki = reprezentacjaZwroconejEtykiety.guid;

                    odpowiedz.Pliki.Add(rep);
                }
            }
            else
            {
                odpowiedz.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
            }

            return odpowiedz;
        }

        #endregion

        #region Tokeny
        /// <summary>
        /// Reads the account's cards, passing an empty id array, and converts each one; a null
        /// answer or null card list gives an empty list.
        /// </summary>
        public List<KartaType> PobierzKarty()
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            getKartyResponse karty = _client.getKarty(new int[0]);

            List<KartaType> skonwertowane = new List<KartaType>();

            if(karty != null && karty.karta != null)
            {
                foreach(kartaType kartaZPoczty in karty.karta)
                {
                    KartaType skonwertowanaKarta = KartaTypeKonwerter.Konwertuj(kartaZPoczty);
                    skonwertowane.Add(skonwertowanaKarta);
                }
            }

            return skonwertowane;
        }
        
        /// <summary>
        /// Marks the given card as active; any error returned by the server is thrown through
        /// PrzekazBlad.
        /// </summary>
        public void SetAktywnaKarte(Int32 idKarty)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            setAktywnaKarta parametry = new setAktywnaKarta();
            parametry.idKarta = idKarty;

            var bledy = _client.setAktywnaKarta(parametry);

            if(bledy != null && bledy.Any())
            {
                this.PrzekazBlad(bledy, String.Format("Przy próbie ustawienia karty {0} jako aktywnej wystąpiły błędy:", idKarty));
            }
        }

        #endregion
        #region Tls

        /// <summary>
        /// Delegates to UstawwProtokol.WszystkieTls; the service-calling methods invoke it before
        /// each request.
        /// </summary>
        private void WymusTls()
        {
            UstawwProtokol.WszystkieTls();
        }

        #endregion

        #region WysylkaIWD

        /// <summary>
        /// Uploads a ready IWD XML document for the office and returns the id of the envelope
        /// created from it; every failure is logged and rethrown as KomunikatZOpisemException.
        /// </summary>
        public int PrzeslijZbiorIwd(int idUrzeduNadania, String xml)
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();
            // The input XML is logged before encoding, so it is recorded even when the upload
            // fails.
            Loger.Instance.ZalogujKomunikat(EnApiService.Url, xml);

            // The XML is sent as UTF-8 bytes; the office id is sent only when it is greater than
            // zero.
            byte[] wyslxml = Encoding.UTF8.GetBytes(xml);
            string tekstWyslanegoXml = Encoding.UTF8.GetString(wyslxml);

            int nowyEnvelope = 0;
            String nazwaPliku = String.Empty;
            envelopeStatusType statusPliku = new envelopeStatusType();
            errorType[] bledy = null;

            uploadIWDContent parametry = new uploadIWDContent();
            parametry.IWDContent = wyslxml;
            parametry.urzadNadania = idUrzeduNadania;
            parametry.urzadNadaniaSpecified = idUrzeduNadania > 0;
            
            try
            {
                sendEnvelopeResponseType odpowiedz = _client.uploadIWDContent(parametry);
                // The raw request and response are logged on success as well, not only on error.
                Loger.Instance.ZalogujKomunikat(EnApiService.Url, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(EnApiService.Url, _inspector.LastResponseXml);

                nowyEnvelope = odpowiedz.idEnvelope;
                Boolean czySpecified = odpowiedz.idEnvelopeSpecified;
                nazwaPliku = odpowiedz.envelopeFilename;
                statusPliku = odpowiedz.envelopeStatus;
                Boolean czySpec = odpowiedz.envelopeStatusSpecified;
                bledy = odpowiedz.error;
                if (bledy != null && bledy.Length != 0)
                {
                    // PrzekazBlad throws inside the try block, so the catch below also receives
                    // that KomunikatException and wraps its message, with the server errors, into
                    // the final exception.
                    PrzekazBlad(bledy, String.Format("W trakcie przekazywania zbioru IWD wystąpiły błędy (status: {0})", statusPliku));
                }

                return nowyEnvelope;
            }
            catch(Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(EnApiService.Url, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(EnApiService.Url, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                // The description carries the input XML followed by the raw request, and the
                // response XML is passed separately, so both documents are available to the
                // caller.
                throw new KomunikatZOpisemException(
                    "Podczas przesyłania zbioru IWD wystąpiły błędy" + Environment.NewLine + ex.Message, 
                    "Xml Wewnętrzny: " + xml + Environment.NewLine + _inspector.LastRequestXml, 
                    _inspector.LastResponseXml,
                    ex);
            }

        }

        #endregion

        #region Placowki Pocztowe

        /// <summary>
        /// Collects pickup points for the whole country with one call per value of
        /// idWojewodztwoType, adding each converted point to a single list in enum order.
        /// </summary>
        public List<PlacowkaOdbioruPrzesylkiPoczty> GetPlacowkiPocztowe()
        {
            _inspector.WyczyscKomunikaty();
            this.WymusTls();

            var listaPlacowek = new List<PlacowkaOdbioruPrzesylkiPoczty>();

            foreach (idWojewodztwoType wojewodztwo in Enum.GetValues(typeof(idWojewodztwoType)))
            {
                // Cleared in every iteration, so after the loop the inspector holds only the
                // exchange for the last region.
                _inspector.WyczyscKomunikaty();
                getPlacowkiPocztowe parametry = new getPlacowkiPocztowe();
                parametry.idWojewodztwo = wojewodztwo;

                var przychodzacePlacowki = _client.getPlacowkiPocztowe(parametry);

                foreach(placowkaPocztowaType placowkaPocztowa in przychodzacePlacowki)
                {
                    // Each point is first converted to the model type and then wrapped in
                    // PlacowkaOdbioruPrzesylkiPoczty before it is added.
                    var placowka = new PlacowkaOdbioruPrzesylkiPoczty(PlacowkaPocztowaTypeKonwerter.Konwertuj(placowkaPocztowa));
                    listaPlacowek.Add(placowka);
                }
                
            };

            return listaPlacowek;
        }

        #endregion
    }
}
