/*
 * Wraps the GLS Poland ADE SOAP service for one carrier account. Consignments go into the
 * preparing box, labels and receipts come back as base64 and are decoded, pickups (manifests) are
 * created, and prepared consignments can be deleted. Each public call first clears the shared
 * message inspector and logs in only when no session id is passed. It then copies the request and
 * response XML the inspector captured into its result or the log. The save and label methods
 * report failures as a status plus error texts in their result. Login, read-back, manifest and
 * delete calls throw exceptions carrying a GLS error description.
 */
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.External.Gls.Ade2;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.External.Gls.KONWERTERY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;

namespace DorvaTor.External.Gls
{
    /// <summary>
    /// One instance is bound to a single account and keeps a single inspector. The captured XML
    /// therefore belongs to whichever call ran last on this instance, and each method reads it
    /// right after its own service call.
    /// </summary>
    public class GlsPlApiService
    {
        /// <summary>
        /// Used twice: as the client address when an instance is built, and as the source key for
        /// every logged message. Changing it later affects logging but not clients that already
        /// exist.
        /// </summary>
        public static String Endpoint = "https://adeplus.gls-poland.com/adeplus/pm1/ade_webapi2.php";

        /// <summary>
        /// Supplies the login and password for on-demand sessions, and the COD conversion flag
        /// passed to ListGlsDoConsign.
        /// </summary>
        KontoGls _konto;
        Ade2PortTypeClient _client = null;
        /// <summary>
        /// Captures the raw XML of the last exchange. Methods clear it at entry so that stale XML
        /// from an earlier call is not attached to a new result.
        /// </summary>
        InspectorBehavior _inspector;
        public GlsPlApiService(KontoGls konto)
        {
            _konto = konto;
            // Transport mode means HTTPS with no message-level security, so the endpoint must use
            // an https address.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Label PDFs and receipts arrive base64-encoded inside the SOAP body. WCF's default
            // 65536-byte limit would reject large ones, so the cap is lifted to the largest int.
            binding.MaxReceivedMessageSize = System.Int32.MaxValue; 


            EndpointAddress address = new EndpointAddress(Endpoint);
            _inspector = new InspectorBehavior();
            _client = new Ade2PortTypeClient(binding, address);
            // The behavior is attached before the first call so that every exchange made through
            // this client is captured.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        /// <summary>
        /// Returns the session string from adeLoginIntegrator. A service fault becomes a plain
        /// Exception whose message holds a header, the BledyGls description, the fault code and the
        /// original message. Because the inspector is cleared in finally, callers that log in just
        /// before their real call still capture only that call's XML.
        /// </summary>
        private string Zaloguj(string login, string haslo)
        {
            try
            {
                cSession sesja = _client.adeLoginIntegrator(login, haslo, "YOUR_INTEGRATOR_KEY");
                return sesja.session;
            }
            catch (FaultException ex)
            {
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Przy próbie zalogownia do ADEPlus GLS wystąpił błąd");
                if (ex.Code != null)
                {
                    // Fault code may be absent. In that case only the header and the raw message
                    // are reported.
                    komunikat.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                komunikat.AppendLine(ex.Message);
                throw new Exception(komunikat.ToString(), ex);
            }
            finally
            {
                // The login exchange carries credentials and is never kept for logs or results.
                _inspector.WyczyscKomunikaty();
            }
        }

        /// <summary>
        /// Runs the whole save flow. Local validation comes first, then login and insert into the
        /// preparing box, then the label download, then a read-back of the consignment to learn
        /// parcel numbers. The result's Status tells how far the flow got;
        /// PrzygotowanoListBladPobrania means the consignment exists but has no label.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGls list, FormatEtykietyGls formatEtykiety)
        {
            StanPrzygotowaniaListuZEtykieta odp = new StanPrzygotowaniaListuZEtykieta();
            _inspector.WyczyscKomunikaty();
            cID resultId;
            // Domestic shipments may only carry a PLN COD, and this is checked before any network
            // call. Example: country "PL" with currency "EUR" returns BladLogikiBiznesowej; "PL"
            // with a blank currency or "PLN" continues.
            if (list.AdresOdbiorcy.KodKraju == "PL" && !String.IsNullOrWhiteSpace(list.Uslugi.WalutaPobrania) && (list.Uslugi.WalutaPobrania != "PLN"))
            {
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                odp.Bledy.Add("Dla nadań w kraju nie można używać waluty innej niż PLN");
                return odp;
            }

            // Shop Delivery needs a pickup point code, and an empty one stops the flow with a
            // validation error before login.
            if (list.MetodaEksportu == ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GlsPlShopDelivery && string.IsNullOrEmpty(list.Uslugi.ShopDeliveryKodPunktu))
            {
                odp.UstawBledyWalidacjiWlasnej("DLa przesyłek z doręczeniem do punktu (Shop Delivery) musi być podany punkt odbioru.");
                return odp;
            }


            // Conversion runs outside the try. Any exception from building the consignment
            // therefore reaches the caller instead of being recorded in the result.
            cConsign cList = ListGlsDoConsign.UtworzList(list, _konto.KonwertujCodNaCdx);
            try
            {
                // Zaloguj throws a plain Exception, not a FaultException. A failed login therefore
                // ends in the general catch with status Blad.
                string sessionId = Zaloguj(_konto.Login, _konto.Haslo);
                resultId = _client.adePreparingBox_Insert(sessionId, cList);
                odp.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // An id below 1 means the service neither faulted nor returned a preparing-box
                // entry.
                if (resultId.id<1)
                {
                    odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                    odp.Bledy.Add("Serwer GLS nie zwrócił błędów ani identyfikatora poczekalni");
                }
                else
                {
                    odp.IdListuOperator = resultId.id.ToString();
                    StanOdpowiedziPobraniaPliku stanPobrania = new StanOdpowiedziPobraniaPliku();
                    // For PickAndShip or PickAndReturn no label is fetched. The download is
                    // treated as successful so that parcel numbers are still read back.
                    if (!list.Uslugi.PickAndShip && !list.Uslugi.PickAndReturn)
                    {
                        // Reuses the current session, so the label download needs no second login.
                        stanPobrania = PobierzWydrukZPrzygotowalni(sessionId, resultId.id, formatEtykiety);
                        odp.ZapiszRequestResponse(stanPobrania.Request, stanPobrania.Response);
                    }
                    else
                    {
                        stanPobrania.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    }
                    if (stanPobrania.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
                    {
                        odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                        odp.Plik = stanPobrania.Plik;
                        //Najpierw pobierz dane z poczekalni, żeby pozyskać nr paczek do każdej z podpaczek
                        int idManifestu = Convert.ToInt32(odp.IdListuOperator);
                        // GetList clears the inspector and throws on a fault. The XML recorded
                        // next is the read-back exchange, and a read-back fault lands in the
                        // general catch.
                        cConsign cManifest = GetList(sessionId, idManifestu);
                        odp.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                        // The first parcel's number becomes the consignment number.
                        odp.NumerListu = cManifest.parcels[0].number;
                        // Parcels are matched to sub-parcels by position, and each number is
                        // written into the caller's list as well as into the result. Example:
                        // three sub-parcels take parcels[0], parcels[1] and parcels[2].
                        for (int i = 0;i<list.Podpaczki.Count; i++) //Dodaj numery paczek do podapczek
                        {
                            list.Podpaczki[i].Numer = cManifest.parcels[i].number;
                            odp.Podpaczki.Add(new PrzygotowaniaPodpaczka() { NumerPodpaczki = cManifest.parcels[i].number });
                        }
                    }
                    else
                    {
                        // The consignment is already in the preparing box here. Its id stays in
                        // IdListuOperator, so the label can be fetched later with
                        // PobierzWydrukZPrzygotowalni or the entry removed with UsunList.
                        odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                        odp.Bledy.Add("Nie udało się pobrać etykiety do przygotowanego listu: " + odp.IdListuOperator);
                        odp.Bledy.AddRange(stanPobrania.Bledy);
                    }
                }
            }
            catch (FaultException ex)
            {
                // Service faults are classed as BladKomunikacyjny and any other exception as Blad.
                // Both record whatever XML was captured up to the failure.
                Loger.Instance.ZalogujBlad(ex);
                odp.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                odp.Bledy.Add(ex.Code.Name);
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                odp.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            return odp;
        }

        /// <summary>
        /// Fetches the label of a consignment still in the preparing box, identified by its
        /// preparing-box id. When no session is given it logs in first, outside the try, so a login
        /// failure propagates to the caller.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZPrzygotowalni(string numerSesji, int idWPrzygotowalni, FormatEtykietyGls format)
        {
            StanOdpowiedziPobraniaPliku odp = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(numerSesji))
            {
                numerSesji = Zaloguj(_konto.Login, _konto.Haslo);
            }
            try
            {
                // The format is sent as the enum member's name.
                cLabels labels = _client.adePreparingBox_GetConsignLabels(numerSesji, idWPrzygotowalni, format.ToString());
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);

                // Only a non-empty base64 payload counts as a label. A null or empty one yields
                // status Blad with an explanatory message.
                if (labels.labels != null && labels.labels.Length > 0)
                {
                    odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    odp.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                    // Malformed base64 throws FormatException, which the general catch turns into
                    // status Blad.
                    odp.Plik.Zawartosc = Convert.FromBase64String(labels.labels);
                    odp.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                    // Holds the preparing-box id, unlike PobierzWydruk, which fills NumerPaczki
                    // with a parcel number.
                    odp.Plik.IdentyfikatorPaczki = idWPrzygotowalni.ToString();
                }
                else
                {
                    odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    odp.Bledy.Add("Serwer GLS nie zwrócił danych etykiety");
                }
            }
            catch (FaultException ex)
            {
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                // Errors are reported as the fault code's namespace and the message.
                odp.Bledy.Add(ex.Code.Namespace+": "+ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            return odp;
        }

        /// <summary>
        /// Fetches the label of a single confirmed parcel by its number through the pickup API.
        /// Status is set only when a non-empty payload arrives or an exception is caught.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string sesja, string numerListu, FormatEtykietyGls format)
        {
            StanOdpowiedziPobraniaPliku odp = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            try
            {
                cLabels labels = _client.adePickup_GetParcelLabel(sesja, numerListu, format.ToString());
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);

                if (labels.labels != null && labels.labels.Length > 0)
                {
                    odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    odp.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                    odp.Plik.Zawartosc = Convert.FromBase64String(labels.labels);
                    odp.Plik.NumerPaczki = numerListu;
                    odp.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;

                }
            }
            catch (FaultException ex)
            {
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                odp.Bledy.Add(ex.Code.Namespace + ": " + ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                // Guards against a null message so that no null entry goes into Bledy.
                odp.Bledy.Add(ex.Message??"");
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            return odp;

        }

        /// <summary>
        /// Requests one combined label file for several confirmed parcels in a single call. The
        /// collective format enum names the layout sent to the service.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZbiorczyPotwierdzonychListow(string sesja, List<string> numerListow, FormatEtykietyZbiorczejGls format)
        {
            StanOdpowiedziPobraniaPliku odp = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            try
            {
                // A null number list makes ToArray throw ArgumentNullException inside the try,
                // which ends as status Blad.
                cLabels labels = _client.adePickup_GetParcelsLabels(sesja, numerListow.ToArray(), format.ToString());
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);

                if (labels.labels != null && labels.labels.Length > 0)
                {
                    odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    odp.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta();
                    odp.Plik.Zawartosc = Convert.FromBase64String(labels.labels);
                    odp.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
            }
            catch (FaultException ex)
            {
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                odp.Bledy.Add(ex.Code.Namespace + ": " + ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                odp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                odp.Request = _inspector.LastRequestXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Request);
                odp.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujKomunikat(Endpoint, odp.Response);
                Loger.Instance.ZalogujBlad(ex);
                odp.Bledy.Add(ex.Message ?? "");
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }
            return odp;

        }


        /// <summary>
        /// Reads a consignment back from the preparing box by id. Service faults are rethrown as a
        /// plain Exception with the GLS description; other exceptions propagate unchanged.
        /// </summary>
        private cConsign GetList(string sesja, int idPrzygotowalni)
        {
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            cConsign result = null;
            try
            {
                result = _client.adePreparingBox_GetConsign(sesja, idPrzygotowalni);
            }
            catch (FaultException ex)
            {
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    komunikat.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                komunikat.AppendLine(ex.Message);
                throw new Exception(komunikat.ToString(), ex);
            }
            return result;
        }
        
        /// <summary>
        /// Creates a pickup from the given preparing-box ids in one call and returns the pickup id
        /// the service assigns. Every failure is rethrown as KomunikatZOpisemException carrying the
        /// captured request and response XML.
        /// </summary>
        public int PrzygotujManifest(string sesja, List<int> idPrzygotowalni, string opis)
        {
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            int result = 0;
            try
            {
                cID id = _client.adePickup_Create(sesja, idPrzygotowalni.ToArray(), opis);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                result = id.id;
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    komunikat.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                komunikat.AppendLine(ex.Message);
                // Passing the XML inside the exception lets the caller store the failed exchange,
                // since this method has no result object.
                throw new KomunikatZOpisemException(komunikat.ToString(), _inspector.LastRequestXml, _inspector.LastResponseXml, ex);

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Przy próbie przygotowania manifestu występił błąd:");
                komunikat.AppendLine(ex.Message);
                throw new KomunikatZOpisemException(komunikat.ToString(), _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
            return result;
        }

        /// <summary>
        /// Deletes a consignment from the preparing box and returns true only when the service
        /// answers with an id above 0. Failures are logged and rethrown as
        /// KomunikatZOpisemException, with the id in the message.
        /// </summary>
        public Boolean UsunList(string sesja, int idPrzygotowalni)
        {
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            try
            {
                cID id = _client.adePreparingBox_DeleteConsign(sesja, idPrzygotowalni);
                // A successful deletion is not logged. Only the failure paths write the exchange
                // to the log.
                return (id.id > 0);
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine(String.Format("Przy próbie usunięcia listu o id {0} wystąpiły błędy",idPrzygotowalni));
                if (ex.Code != null)
                {
                    komunikat.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                komunikat.AppendLine(ex.Message);
                throw new KomunikatZOpisemException(komunikat.ToString(), _inspector.LastRequestXml, _inspector.LastResponseXml, ex);

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine(String.Format("Przy próbie usunięcia listu o id {0} wystąpiły błędy", idPrzygotowalni));
                komunikat.AppendLine(ex.Message);
                throw new KomunikatZOpisemException(komunikat.ToString(), _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        /// <summary>
        /// Downloads a pickup receipt (manifest) in the given format and returns its decoded bytes.
        /// Only service faults are wrapped; other exceptions propagate unchanged.
        /// </summary>
        public byte[] PobierzManifest(string sesja, int idManifestu, FormatManifestuGls format)
        {
            _inspector.WyczyscKomunikaty();
            if (string.IsNullOrWhiteSpace(sesja))
            {
                sesja = Zaloguj(_konto.Login, _konto.Haslo);
            }
            byte[] result = null;
            try
            {
                cReceipt file = _client.adePickup_GetReceipt(sesja, idManifestu, format.ToString());
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                // A null receipt throws ArgumentNullException, and malformed base64 throws
                // FormatException. Neither is caught here.
                result = Convert.FromBase64String(file.receipt);
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Przy próbie pobrania manifestu występił błąd:");
                if (ex.Code != null)
                {
                    komunikat.AppendLine(BledyGls.GetOpis(ex.Code.Name) + " (" + ex.Code.Name + ")");
                }
                komunikat.AppendLine(ex.Message);
                throw new Exception(komunikat.ToString(), ex);
            }
            return result;
        }
    }
}
