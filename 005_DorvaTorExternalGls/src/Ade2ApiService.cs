/*
 * Wraps the GLS ADE Plus SOAP service for one GLS account: it registers shipments in the preparing
 * box, fetches their PDF labels, builds and downloads pickup manifests and deletes prepared
 * shipments. Each public call takes an optional session string and logs in with the account's
 * credentials when it is null or whitespace, so callers can reuse one session across several
 * calls. A message inspector attached to the client records the raw XML of the last request and
 * response, and methods clear it first and then copy it into their result or the log. Label
 * methods report failures through status objects, while the manifest, delete and lookup methods
 * throw.
 */
namespace DorvaTor.External.Gls
{
    using DorvaTor.External.Gls.Ade2;
    using DorvaTor.External.Gls.KONWERTERY;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.Model.COMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using DorvaTor.Model.PRZEWOZNIK.GLS;
    using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.WYJATKI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;

    public class Ade2ApiService
    {
        /// <summary>
        /// Public and mutable: the constructor reads it once to build the client address, but every
        /// log call reads its current value, so a change after construction affects logging only.
        /// </summary>
        public static string Endpoint = "https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php";

        /// <summary>
        /// Supplies the login, password and the COD conversion flag used when building a consign.
        /// </summary>
        private KontoGls _konto;
        private Ade2PortTypeClient _client;
        /// <summary>
        /// The single inspector is shared by every call on this instance, so each method clears it
        /// before its own exchange to avoid reporting XML from an earlier call.
        /// </summary>
        private InspectorBehavior _inspector;
        public Ade2ApiService(KontoGls konto)
        {
            _konto = konto;
            // Transport mode means HTTPS with no message-level security, and the received size
            // limit is int.MaxValue so large base64-encoded PDF labels and receipts are not
            // rejected by the default quota.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = 2147483647 };
            EndpointAddress address = new EndpointAddress(Endpoint);
            _inspector = new InspectorBehavior();
            _client = new Ade2PortTypeClient(binding, address);
            // Attaching the inspector as an endpoint behavior is what fills LastRequestXml and
            // LastResponseXml after each service call.
            _client.Endpoint.Behaviors.Add(_inspector);
        }


        /// <summary>
        /// ZApisuje i przyjmuje do gls w przygotowani ale juz tworzy list i pobiera etykiety i wszystko w jednym!!
        /// </summary>
        /// <param name="listGls"></param>
        /// <param name="formatEtykiety"></param>
        /// <returns></returns>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGls listGls, FormatEtykietyGls formatEtykiety)
        {
            // The state object is returned in every outcome, and callers read Status and Bledy
            // rather than catching exceptions.
            StanPrzygotowaniaListuZEtykieta stan = new StanPrzygotowaniaListuZEtykieta();
            _inspector.WyczyscKomunikaty();

            // The consign is built before the try block, so a conversion exception propagates to
            // the caller instead of becoming an error status.
            Ade2.cConsign consign = ListGlsDoConsign.UtworzList(listGls, _konto.KonwertujCodNaCdx);
            try
            {
                // A fresh session is always opened here, and the caller cannot pass one. Zaloguj
                // clears the inspector in its finally block, so the XML saved after the insert is
                // the insert exchange only.
                string sesja = Zaloguj(_konto.Login, _konto.Haslo);
                // Inserting into the preparing box only stages the shipment. It is not on a pickup
                // until PrzygotujManifest includes its id.
                Ade2.cID wynik = _client.adePreparingBox_Insert(sesja, consign);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // A positive id is the only sign of success. Zero or a negative id gives Blad
                // without any server message, and a null result throws and lands in the general
                // catch.
                if (wynik.id > 0)
                {
                    stan.IdListuOperator = wynik.id.ToString();

                    StanOdpowiedziPobraniaPliku etykieta = new StanOdpowiedziPobraniaPliku();
                    // The label for the preparing-box id is requested in the format given by the
                    // caller, reusing the same session.
                    if (!listGls.Uslugi.PickAndShip && !listGls.Uslugi.PickAndReturn)
                    {
                        etykieta = PobierzWydrukZPrzygotowalni(sesja, wynik.id, formatEtykiety);

                        stan.ZapiszRequestResponse(etykieta.Request, etykieta.Response);
                    }
                    else
                    {
                        // Pick-and-ship and pick-and-return skip the label download but are marked
                        // as fetched so the tracking numbers are still read. Plik then keeps
                        // whatever the new StanOdpowiedziPobraniaPliku holds.
                        etykieta.Status = StatusPobraniaEtykiety.Pobrano;
                        //tych usług nie da sie pobrac gdy sie podaje adres inny niz na koncie
                    }


                    if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                        stan.Plik = etykieta.Plik;

                        // trzeba pobrać  numer sledzenia !!
                        int idPrzesylki = System.Convert.ToInt32(stan.IdListuOperator);
                        // The label does not carry the parcel numbers, so the stored consign is
                        // read back by its preparing-box id. GetList clears the inspector, but the
                        // request and response were already saved above.
                        cConsign przesylkaGls = this.GetList(sesja, idPrzesylki);
                        // The first parcel's number serves as the shipment number.
                        stan.NumerListu = przesylkaGls.parcels[0].number;

                        // This assumes the server lists parcels in the same order as Podpaczki and
                        // has at least as many. With 3 sub-parcels and 2 returned parcels, i = 2
                        // throws, and the general catch turns the result into BladLogikiBiznesowej
                        // even though the shipment was created. The numbers are written back into
                        // the caller's listGls as well as into the result.
                        for (int i = 0; i < listGls.Podpaczki.Count; i++)
                        {
                            listGls.Podpaczki[i].Numer = przesylkaGls.parcels[i].number;
                            stan.Podpaczki.Add(new PrzygotowaniaPodpaczka() { NumerPodpaczki = przesylkaGls.parcels[i].number });
                        }
                    }
                    else
                    {
                        // The shipment exists on the GLS side with IdListuOperator set, so the
                        // caller can retry the label later with PobierzWydrukZPrzygotowalni
                        // instead of inserting again.
                        stan.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                        stan.Bledy.Add("Nie udało się pobrać etykiety do przygotowanego listu: " + stan.IdListuOperator);
                        stan.Bledy.AddRange(etykieta.Bledy);
                    }
                }
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Serwer GLS nie zwrócił błędów ani identyfikatora poczekalni");
                }

            }
            catch (FaultException ex)
            {

                // SOAP faults are server-side rejections and are reported as BladKomunikacyjny
                // with the fault code name and message.
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add(ex.Code.Name);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                // Any other exception reaches here, including login failures from Zaloguj, which
                // arrive as a plain Exception with the GLS description, and index or parsing
                // errors after the insert.
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }

            return stan;
        }

        /// <summary>
        /// Fetches the label of a shipment still in the preparing box, identified by its numeric
        /// id. An empty numerSesji triggers a login.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZPrzygotowalni(string numerSesji, int idWPrzygotowalni, FormatEtykietyGls format)
        {
            StanOdpowiedziPobraniaPliku stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            
            if(string.IsNullOrWhiteSpace(numerSesji))
            {
                // The login sits outside the try, so a login failure throws out of this method
                // instead of producing a Blad status.
                numerSesji = Zaloguj(_konto.Login, _konto.Haslo);
            }

            try
            {
                // format.ToString() sends the enum member name as the label mode string expected
                // by the service.
                Ade2.cLabels labels = _client.adePreparingBox_GetConsignLabels(numerSesji, idWPrzygotowalni, format.ToString());
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                // An empty or null label string is treated as a failure with an explicit message,
                // so Pobrano always comes with file content.
                if(labels.labels != null && labels.labels. Length>0 )
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    // The service returns the PDF as base64. Malformed data throws
                    // FormatException, which the general catch turns into Blad.
                    stan.Plik.Zawartosc = System.Convert.FromBase64String(labels.labels);
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                    // With no tracking number known at this point, the preparing-box id is
                    // recorded as the package identifier.
                    stan.Plik.IdentyfikatorPaczki = idWPrzygotowalni.ToString();
                }
                else
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("Serwer GLS nie zwrócił danych etykiety");
                }
            }
            catch (FaultException ex)
            {
                // The exchange is logged even on a fault so the rejected request and the fault
                // body can be inspected.
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                stan.Status = StatusPobraniaEtykiety.Blad;
                // Uses the fault code namespace, unlike ZapiszList which reports the code name.
                stan.Bledy.Add(ex.Code.Namespace + ": " + ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }

            return stan;
        }

        /// <summary>
        /// Nie działa dla przygotowywania bo etykiety sa niekompletne. czeka jeszcze 2 godziny na kneitane adresów.
        /// </summary>
        /// <param name="sesja"></param>
        /// <param name="numerListu"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string sesja, string numerListu, FormatEtykietyGls format)
        {
            StanOdpowiedziPobraniaPliku stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();

            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            try
            {
                // Any failure from the session login above escapes this method, because that call
                // is outside the try.
                Ade2.cLabels labels = _client.adePickup_GetParcelLabel(sesja, numerListu, format.ToString());
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                // There is no else here: an empty label leaves Status and Bledy as the new state
                // object set them, and no error text is added.
                if(labels.labels != null && labels.labels.Length > 0)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = System.Convert.FromBase64String(labels.labels);
                    // Unlike the preparing-box variant, the parcel number is stored rather than a
                    // package identifier.
                    stan.Plik.NumerPaczki = numerListu;
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
            }
            catch (FaultException ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                stan.Bledy.Add(ex.Code.Namespace + ": " + ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                // Guards the list against a null message.
                stan.Bledy.Add(ex.Message ?? "");
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }

            return stan;
        }


        /// <summary>
        /// Nie działa dla przygotowywania bo etykiety sa niekompletne. czeka jeszcze 2 godziny na kneitane adresów.
        /// </summary>
        /// <param name="sesja"></param>
        /// <param name="numerListow"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZbiorczyPotwierdzonychListow(string sesja, List<string> numerListow, FormatEtykietyZbiorczejGls format)
        {
            StanOdpowiedziPobraniaPliku stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();

            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            try
            {
                // numerListow must not be null, because ToArray would throw inside the try and
                // come back as a Blad status.
                Ade2.cLabels labels = _client.adePickup_GetParcelsLabels(sesja, numerListow.ToArray(), format.ToString());
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                if (labels.labels != null && labels.labels.Length > 0)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = System.Convert.FromBase64String(labels.labels);
                    // The combined file is not tied to any single parcel, so neither NumerPaczki
                    // nor IdentyfikatorPaczki is set.
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                }
            }
            catch (FaultException ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                stan.Bledy.Add(ex.Code.Namespace + ": " + ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Request);
                stan.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, stan.Response);

                Loger.Instance.ZalogujBlad(ex);

                stan.Bledy.Add(ex.Message ?? "");
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }

            return stan;
        }



        /// <summary>
        /// Returns only the session token. A fault is rethrown as a plain Exception whose message
        /// has a heading, the GLS description with the code, and the server message, with the fault
        /// kept as the inner exception.
        /// </summary>
        private string Zaloguj(string login, string haslo)
        {
            try
            {
                // Each call opens a new session, and nothing here caches or reuses the token
                // between calls.
                return _client.adeLogin(login, haslo).session;
            }
            catch (FaultException ex)
            {

                StringBuilder b = new StringBuilder();
                b.AppendLine("Przy próbie zalogownia do ADEPlus GLS wystąpił błąd");
                // Code may be null, in which case only the heading and message are included.
                if (ex.Code != null)
                {
                    b.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                b.AppendLine(ex.Message);
                throw new Exception(b.ToString(), ex);
            }
            finally
            {
                // The login exchange carries credentials and is never kept for logs or results.
                _inspector.WyczyscKomunikaty();
            }
        }

        /// <summary>
        /// Reads a stored consign back from the preparing box, mainly to get the parcel numbers
        /// after an insert. Only faults are wrapped, and any other exception propagates unchanged.
        /// </summary>
        private Ade2.cConsign GetList(string sesja, int idPrzygotowalni)
        {

            _inspector.WyczyscKomunikaty();

            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            Ade2.cConsign consign = null;
            try
            {
                consign = _client.adePreparingBox_GetConsign(sesja, idPrzygotowalni);
            }
            catch (FaultException ex)
            {
                StringBuilder b = new StringBuilder();
                b.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    b.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                b.AppendLine(ex.Message);
                throw new Exception(b.ToString(), ex);
            }
            // Returns whatever the service produced, and callers index its parcels directly.
            return consign;
        }

        /// <summary>
        /// Creates a pickup (manifest) from preparing-box ids and returns the new pickup id, which
        /// PobierzManifest accepts. The shipments must already be in the preparing box, for example
        /// from ZapiszList.
        /// </summary>
        public int PrzygotujManifest(string sesja, List<int> idPrzygotowalni, string opis)
        {

            _inspector.WyczyscKomunikaty();

            if(string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            int idManifestu = 0;

            try
            {
                // The list must not be null, because ToArray would throw and be wrapped as a
                // manifest error.
                Ade2.cID id = _client.adePickup_Create(sesja, idPrzygotowalni.ToArray(), opis);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                // The id is returned as received, and a zero here is not treated as an error.
                idManifestu = id.id;
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);

                StringBuilder b = new StringBuilder();
                b.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    b.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                b.AppendLine(ex.Message);
                // Faults are logged with both XML messages and rethrown as
                // KomunikatZOpisemException, keeping the original fault as the inner exception.
                throw new KomunikatZOpisemException(b.ToString(), _inspector.LastResponseXml, _inspector.LastResponseXml, ex);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);

                StringBuilder b = new StringBuilder();
                b.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                b.AppendLine(ex.Message);
                // Non-fault exceptions get the same exception type but no GLS code description.
                throw new KomunikatZOpisemException(b.ToString(), _inspector.LastResponseXml, _inspector.LastResponseXml, ex);
            }
            return idManifestu;
        }


        /// <summary>
        /// Deletes a shipment from the preparing box by its id. It returns true only when the
        /// service echoes a positive id, and every exception is rethrown as
        /// KomunikatZOpisemException.
        /// </summary>
        public bool UsunList(string sesja, int idPrzygotowalni)
        {
            _inspector.WyczyscKomunikaty();

            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            try
            {
                Ade2.cID id = _client.adePreparingBox_DeleteConsign(sesja, idPrzygotowalni);
                // A null result throws inside the try and is reported by the general catch as a
                // delete error.
                return id.id > 0;
            }
            catch (FaultException ex)
            {

                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                
                Loger.Instance.ZalogujBlad(ex);

                StringBuilder b = new StringBuilder();
                // The preparing-box id is included in the message so the failed shipment can be
                // identified from the log.
                b.AppendLine($"Przy próbie usunięcia listu o id {idPrzygotowalni} wystąpiły błędy");
                if (ex.Code != null)
                {
                    b.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                b.AppendLine(ex.Message);
                throw new KomunikatZOpisemException(b.ToString(), _inspector.LastResponseXml, _inspector.LastResponseXml, ex);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);

                StringBuilder b = new StringBuilder();
                b.AppendLine($"Przy próbie usunięcia listu o id {idPrzygotowalni} wystąpiły błędy");
                b.AppendLine(ex.Message);
                throw new KomunikatZOpisemException(b.ToString(), _inspector.LastResponseXml, _inspector.LastResponseXml, ex);
            }
        }

        /// <summary>
        /// Downloads the pickup receipt for a manifest id as raw bytes in the requested format.
        /// Unlike the label methods, it returns no status object: a fault throws a plain Exception,
        /// and other exceptions propagate unchanged.
        /// </summary>
        public byte[] PobierzManifest(string sesja,  int idManifestu, FormatManifestuGls format)
        {
            _inspector.WyczyscKomunikaty();

            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }

            byte[] wynik = null;

            try
            {
                // The request and response are logged only after the call returns, so a transport
                // exception other than a fault leaves no XML in the log.
                Ade2.cReceipt receipt = _client.adePickup_GetReceipt(sesja, idManifestu, format.ToString());
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);

                // A null receipt makes FromBase64String throw ArgumentNullException, and malformed
                // data throws FormatException. Neither is caught here.
                wynik = System.Convert.FromBase64String(receipt.receipt);
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);

                StringBuilder b = new StringBuilder();
                b.AppendLine("Przy próbie pobrania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    b.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                b.AppendLine(ex.Message);
                // Only faults are wrapped here, with the GLS description and code added, and the
                // fault is kept as the inner exception.
                throw new Exception(b.ToString(), ex);
            }
            return wynik;
        }
    }
}
