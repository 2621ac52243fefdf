/*
 * Wraps a SOAP client for the carrier's parcel web service: it registers shipments, fetches single
 * and batch label PDFs, downloads pickup-point lists and generates a dispatch protocol. Each
 * public method clears the message inspector, calls UstawTls, builds a request carrying the
 * account's partner ID and key, and calls one client operation. The inspector keeps the raw XML of
 * the last exchange, and most methods copy it into a result object for diagnostics, so every call
 * on one instance shares that last-message state. Shipment and label methods report failures
 * through a status and an error list, while the location and protocol methods throw instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Data;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.External.Ruch.ApiRuch;
using DorvaTor.External.Ruch.KONWERTERY;
using DorvaTor.External.Ruch.KONWETERY;

namespace DorvaTor.External.Ruch
{
    /// <summary>
    /// Implementacja serwisu Ruchu
    /// </summary>
    public class RuchApiService : IRuchPobranieLokacji
    {
        #region KONSTRUKTORY

        /// <summary>
        /// Read only in the constructor, so changing this static value affects only instances
        /// created afterwards.
        /// </summary>
        public static string Endpoint = "https://api.orlenpaczka.pl/WebServicePwRProd/WebServicePwR.asmx";

        private readonly KontoPWR _konto;
        private WebServicePwRSoapClient _client;
        /// <summary>
        /// Attached to the client's endpoint. It holds LastRequestXml and LastResponseXml of the
        /// most recent exchange and is cleared at the start of each public method.
        /// </summary>
        private readonly InspectorBehavior _inspector;
        private readonly ILokalizacjeRuch _lokalizacjeZBazy;

        public RuchApiService(KontoPWR konto,
                              ILokalizacjeRuch lokalizacjeZBazy)
        {
            this._konto = konto;
            this._lokalizacjeZBazy = lokalizacjeZBazy;
            // Transport security mode means the binding uses HTTPS. MaxReceivedMessageSize is
            // raised to Int32.MaxValue so that large replies, such as the full location list or
            // multi-label PDFs, are not rejected by the WCF default limit of 65,536 bytes.
            this._client = new WebServicePwRSoapClient(new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = Int32.MaxValue }, new EndpointAddress(Endpoint));
            this._inspector = new InspectorBehavior();
            // The behavior is added before any call is made, so every exchange through this client
            // passes through the inspector.
            this._client.Endpoint.Behaviors.Add(this._inspector);
        }

        #endregion KONSTRUKTORY


        #region PUBLICZNE

        #region PRZYGOTUJ LIST

        /// <summary>
        /// Przygotowuje list
        /// </summary>
        public StanPrzygotowaniaListu PrzygotujList(ListPWR list)
        {
            var stan = new StanPrzygotowaniaListu();
            // Clearing first means that if this call fails before anything is sent, stan gets
            // empty XML rather than XML left over from an earlier call.
            this._inspector.WyczyscKomunikaty();

            this.UstawTls();

            // The request is built outside the try, so an exception from the converter reaches the
            // caller instead of being turned into a Blad status.
            GenerateBusinessPackRequest request =
                BusinessPackKonwerter.CreateBusinessPackRequest(list, this._konto);

            try
            {
                // Size-type verification can stop the call before anything is sent to the carrier.
                // It then leaves WeryfikacjaWewnetrzna in stan.
                if (!WeryfikacjaTypuPaczki(list, stan))
                    return stan;

                GenerateBusinessPackResponse response = this._client.GenerateBusinessPack(request);
                // The XML is saved right after the call and before any result check, so every
                // outcome that follows a response carries both messages.
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);

                // A missing result is reported as BladKomunikacyjny, which keeps it apart from
                // Blad, the status used for errors the carrier reports.
                if (response.GenerateBusinessPackResult == null)
                {
                    stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                    stan.Bledy.Add("Serwer RUCH nie zwrócił żadnych danych w odpowiedzi");
                    return stan;
                }

                // Success is decided only by a non-blank PackCode_RUCH. Err is read only when no
                // pack code came back.
                GenerateBusinessPackResponseWlasne sparsowana = new GenerateBusinessPackResponseWlasne(response.GenerateBusinessPackResult);
                if (!String.IsNullOrWhiteSpace(sparsowana.PackCode_RUCH))
                {
                    // "saved" is the success text. Any other description that comes with a pack
                    // code is kept only as a message, and the shipment is still marked
                    // PrzygotowanoList.
                    if (sparsowana.ErrDes != "saved")
                        stan.Bledy.Add("Status odpowiedzi: " + sparsowana.ErrDes);
                    // stan.NumerListu is copied from the list afterwards, so it holds whatever
                    // SetNadanie stored for this pack code.
                    list.SetNadanie(sparsowana.PackCode_RUCH, DateTime.Now);
                    list.KodPoperZwrocony = sparsowana.DestinationCode;
                    list.KodPSD = sparsowana.DestinationId;
                    // PackPrice is treated as hundredths: 1299 becomes 12.99. The double cast
                    // keeps the fraction if PackPrice is an integer type.
                    list.Cena = (float)(((double)sparsowana.PackPrice) / 100);
                    list.CzyOplacona = sparsowana.PackPaid;
                    list.MetodaEksportu = MetodaEksportuEnum.PaczkaWRuch;

                    stan.NumerListu = list.NumerListu;
                    stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                }
                else
                {
                    // With no pack code, the shipment is not registered and the carrier's Err and
                    // ErrDes are reported as one message.
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add(sparsowana.Err + ": " + sparsowana.ErrDes);
                }
            }
            catch (FaultException fault)
            {
                // If the exception occurred before the request was sent, these values are whatever
                // the cleared inspector holds.
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(fault);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(fault.Code.Name ?? "");
                stan.Bledy.Add(fault.Message);
                if (fault.InnerException != null)
                    stan.Bledy.Add(fault.InnerException.Message);
            }
            catch (Exception ex)
            {
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }

            return stan;
        }

        private void UstawTls()
        {
            // Called at the start of every public method, before the client is used.
            UstawwProtokol.WszystkieTls();
        }

        /// <summary>
        /// Returns true at once when the account has verification turned off, or when the validator
        /// accepts the pickup-point code and parcel type. Otherwise it writes WeryfikacjaWewnetrzna
        /// and two messages into stan, the second being the validator's explanation, and returns
        /// false. Both PrzygotujList overloads pass their list here.
        /// </summary>
        private Boolean WeryfikacjaTypuPaczki(ListPWR list, StanPrzygotowaniaListu stan)
        {
            if (!this._konto.WeryfikujTypPaczki)
                return true;
            String wynik;
            if (new WeryfikacjaTypuPaczkiRuch(this._lokalizacjeZBazy).CzyPoprawny(list.KodPOPeR, list.TypPaczki, out wynik))
                return true;

            stan.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
            stan.Bledy.Add("PP2: weryfikacja typu paczki nie powiodła się.");
            stan.Bledy.Add(wynik);
            return false;
        }

        /// <summary>
        /// Retries PobierzWydruk until a label is returned or the account's attempt limit is
        /// reached, blocking the calling thread between tries. The do-while makes at least one
        /// attempt even if LiczbaProbWydrukuEtykiety is zero or negative. With 3 attempts and a
        /// 2-second gap, a label that never arrives costs three calls and 6 seconds of sleep. The
        /// state after the last attempt is returned.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZOczekiwaniem(String numerListu)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            int proba = 0;
            do
            {
                var pobrana = this.PobierzWydruk(numerListu);
                proba++;

                // Each attempt's result is merged into the one stan object that is returned, so
                // the caller receives the outcome of the latest attempt.
                stan.AktualizujProbaPobrania(pobrana);
                if (stan.Status == StatusPobraniaEtykiety.Pobrano)
                    return stan;

                // The setting is in seconds. The sleep also runs after the final failed attempt,
                // just before the loop ends.
                System.Threading.Thread.Sleep(this._konto.OdstepMiedzyProbamiWydrukuEtykiety * 1000);

            } while (proba < this._konto.LiczbaProbWydrukuEtykiety);
            return stan;
        }

        /// <summary>
        /// Overload for ListPWRAllegro. After its checks, a single call both registers the shipment
        /// and returns the label PDF, so no separate PobierzWydruk is needed.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta PrzygotujList(ListPWRAllegro list)
        {
            var stan = new StanPrzygotowaniaListuZEtykieta();
            this._inspector.WyczyscKomunikaty();

            this.UstawTls();

            // The e-mail check runs only when the account enables it and the export method is
            // PaczkaWRuchAllegro. A rejected address is reported with the same status code as a
            // size-type failure.
            if (this._konto.WeryfikujCzyEmailZAllegro && list.MetodaEksportu == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                //sprawdzenie adresu email
                var weryfikacjaMaila = new MailAllegroService();
                if (!weryfikacjaMaila.Weryfikuj(list.Odbiorca.Email))
                {
                    stan.Bledy.AddRange(weryfikacjaMaila.Bledy);
                    stan.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
                    return stan;
                }
            }

            // Runs only after the e-mail check has passed, so at most one kind of verification
            // failure ends up in stan.
            if (!WeryfikacjaTypuPaczki(list, stan))
                return stan;

            // As in the other overload, a converter exception here is not caught by the try below.
            GenerateLabelBusinessPackAllegroRequest request =
                BusinessPackKonwerter.CreateBusinessPackRequestAllegro(list, this._konto);

            try
            {
                GenerateLabelBusinessPackAllegroResponse response = this._client.GenerateLabelBusinessPackAllegro(request);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                // Only the response object is checked here. Its result is passed straight to the
                // parser below.
                if (response == null)
                {
                    stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                    stan.Bledy.Add("Serwer RUCHu nie zwrócił właściwej odpowiedzi.");
                    return stan;
                }

                GenerateBusinessPackResponseWlasne sparsowana = new GenerateBusinessPackResponseWlasne(response.GenerateLabelBusinessPackAllegroResult);
                if (!String.IsNullOrWhiteSpace(sparsowana.PackCode_RUCH))
                {
                    if (sparsowana.ErrDes != "saved")
                        stan.Bledy.Add("Status odpowiedzi: " + sparsowana.ErrDes);
                    list.SetNadanie(sparsowana.PackCode_RUCH, DateTime.Now);
                    list.KodPoperZwrocony = sparsowana.DestinationCode;
                    list.KodPSD = sparsowana.DestinationId;
                    list.Cena = (float)(((double)sparsowana.PackPrice) / 100);
                    list.CzyOplacona = sparsowana.PackPaid;
                    // This overload marks the list with the PaczkaWRuchAllegro export method,
                    // where the other overload uses PaczkaWRuch.
                    list.MetodaEksportu = MetodaEksportuEnum.PaczkaWRuchAllegro;

                    stan.NumerListu = list.NumerListu;
                    stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;

                    // By this point the shipment is already registered, and NumerListu and Status
                    // PrzygotowanoList are set. A missing label only downgrades the status, so the
                    // pack number stays in stan and on the list.
                    if (response.LabelData != null && response.LabelData.Length > 0)
                    {
                        // The label is stored as a PDF tagged with the pack number assigned just
                        // above.
                        stan.Plik = new ZwroconaEtykieta();
                        stan.Plik.Zawartosc = response.LabelData;
                        stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                        stan.Plik.NumerPaczki = stan.NumerListu;
                    }
                    else
                    {
                        stan.Bledy.Add("Nie zwrócone zostały dane etykiety");
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                    }
                }
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add(sparsowana.Err + ": " + sparsowana.ErrDes);
                }
            }
            catch (FaultException fault)
            {
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(fault);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(fault.Code.Name ?? "");
                stan.Bledy.Add(fault.Message);
                if (fault.InnerException != null)
                    stan.Bledy.Add(fault.InnerException.Message);
            }
            catch (Exception ex)
            {
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }

            return stan;
        }
        #endregion

        #region POBIERZ WYDRUK
        /// <summary>
        /// Requests a duplicate label for one pack code. Pobrano is set only when non-empty label
        /// bytes come back; an empty label is reported with the carrier's Err and ErrDes. One catch
        /// handles every exception, fault exceptions included.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(String numerListu)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            this._inspector.WyczyscKomunikaty();

            this.UstawTls();

            try
            {
                LabelPrintDuplicateRequest request =
                    new LabelPrintDuplicateRequest
                                {
                                    PartnerID = this._konto.IDPartnera,
                                    PartnerKey = this._konto.KluczPartnera,
                                    PackCode = numerListu
                                };

                LabelPrintDuplicateResponse response = this._client.LabelPrintDuplicate(request);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);

                // Either a missing response or a missing result gives Blad. This status type has
                // no separate communication-error value.
                if (response == null || response.LabelPrintDuplicateResult == null)
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("Serwer RUCHu nie zwrócił właściwej odpowiedzi");
                    return stan;
                }

                var zwrot = response.LabelPrintDuplicateResult;

                // A result without label bytes means the carrier refused, and its error fields
                // explain why.
                if (zwrot.Label == null || zwrot.Label.Length == 0)
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add(zwrot.Err + ": " + zwrot.ErrDes);
                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Pobrano;
                stan.Plik = new ZwroconaEtykieta();
                stan.Plik.Zawartosc = zwrot.Label;
                stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                stan.Plik.NumerPaczki = numerListu;
                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Logging comes first and the XML is saved afterwards. Both follow the same
                // pattern as the shipment methods.
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
                return stan;
            }
        }
        #endregion

        #region POBIERZ WYDRUK ZBIORCZY
        /// <summary>
        /// Sends all pack codes in one request and receives one combined PDF. A null list makes
        /// ToArray throw inside the try, which turns into Blad with that exception's message. An
        /// empty list is sent as an empty array.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydrukZbiorczy(List<String> numeryListow)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            this._inspector.WyczyscKomunikaty();

            this.UstawTls();

            try
            {

                LabelPrintDuplicateListRequest request = new LabelPrintDuplicateListRequest
                {
                    PartnerID = this._konto.IDPartnera,
                    PartnerKey = this._konto.KluczPartnera,
                    Format = FormatPliku.PDF,
                    PackCodeList = numeryListow.ToArray()
                };

                LabelPrintDuplicateListResponse response = this._client.LabelPrintDuplicateList(request);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);

                if (response == null)
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("Serwer RUCHu nie zwrócił właściwej odpowiedzi.");
                    return stan;
                }

                if (response.LabelData == null || response.LabelData.Length == 0)
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("Serwer RUCHu nie zwrócił danych z etykietami. ");
                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Pobrano;
                stan.Plik = new ZwroconaEtykieta();
                stan.Plik.Zawartosc = response.LabelData;
                // NumerPaczki is left unset because the file covers several packs.
                stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;

                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
                return stan;
            }
        }
        #endregion POBIERZ WYDRUK ZBIORCZY

        /// <summary>
        /// Loads pickup points from the first table of a DataSet result. There is no try block, so
        /// transport and SOAP errors reach the caller unwrapped. Carrier errors become
        /// KomunikatZOpisemException with the XML attached. An empty table gives an empty list
        /// rather than an error.
        /// </summary>
        public List<LokacjaRuch> GetListaPOPeR()
        {
            this.UstawTls();

            this._inspector.WyczyscKomunikaty();

            GiveMeAllRUCHLocationRequest request = new GiveMeAllRUCHLocationRequest();

            request.PartnerID = this._konto.IDPartnera;
            request.PartnerKey = this._konto.KluczPartnera;
            GiveMeAllRUCHLocationResponse locations = this._client.GiveMeAllRUCHLocation(request);

            List<LokacjaRuch> lokacje = new List<LokacjaRuch>();

            DataTable locationsTable = locations.GiveMeAllRUCHLocationResult.Tables[0];
            if (locationsTable != null && locationsTable.Rows.Count > 0)
            {

                //sprawdzenie czy nie zwrócono błędów
                if (locationsTable.Columns.Contains("Err"))
                {
                    var bledy = locationsTable.AsEnumerable().Select(x => string.Format("{0} - {1}", x["Err"], x["ErrDes"])).ToList();
                    throw new KomunikatZOpisemException("Przy pobieraniu placówek serwer RUCH zwrócił błędy:" +
                                                        Environment.NewLine + Laczenie.ZlaczStringi(bledy, Environment.NewLine),
                                                        this._inspector.LastRequestXml, this._inspector.LastResponseXml, null
                        );
                }

                // Rows enumerates as object, so each item is cast to DataRow for the converter.
                foreach (var paczkomat in locationsTable.Rows)
                {
                    var paczkomatKonwertowany = LokacjaRuchKonwerter.Konwertuj((DataRow)paczkomat);
                    lokacje.Add(paczkomatKonwertowany);
                }
            }

            return lokacje;
        }

        /// <summary>
        /// Loads pickup points through a typed operation instead of a DataSet. Every failure,
        /// including the two checks below, is logged and rethrown as KomunikatZOpisemException with
        /// the XML and the original exception attached. Unlike GetListaPOPeR, an empty result
        /// counts as an error here.
        /// </summary>
        public List<LokacjaRuch> GetListaPOPeROrlen()
        {

            this.UstawTls();
            this._inspector.WyczyscKomunikaty();
            try
            {
                GiveMeAllRUCHWithFilledRequest request = new GiveMeAllRUCHWithFilledRequest();
                request.PartnerID = this._konto.IDPartnera;
                request.PartnerKey = this._konto.KluczPartnera;

                GiveMeAllRUCHWithFilledResponse locations = this._client.GiveMeAllRUCHWithFilled(request);

                // Only a positive Err counts as a failure; zero or a negative value is treated as
                // success.
                if (locations.GiveMeAllRUCHWithFilledResult.Err > 0)
                {
                    throw new InvalidOperationException($"Błąd zwrócony przez serwer: {locations.GiveMeAllRUCHWithFilledResult.Err}: {locations.GiveMeAllRUCHWithFilledResult.ErrDes}");
                }

                if (locations.GiveMeAllRUCHWithFilledResult.Data == null ||
                    locations.GiveMeAllRUCHWithFilledResult.Data.Length == 0)
                {
                    throw new InvalidOperationException("Serwer Paczki w RUCHu nie zwrócił żadnych placówek.");
                }

                return LokacjaRuchKonwerter.KonwertujListe(locations.GiveMeAllRUCHWithFilledResult.Data);

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Podczas pobierania placówek wystąpiły  błędy: " + ex.Message, this._inspector.LastRequestXml, this._inspector.LastResponseXml, ex);
            }

        }

        /// <summary>
        /// Generates the dispatch protocol for the given parcel numbers. It returns the parsed
        /// result and passes the PDF out through dpp. The local stan is used only to carry messages
        /// and XML into the exception on failure; on success its contents are discarded.
        /// </summary>
        public GenerateProtocolParsed DrukujDwp(List<UInt64> numeryLp, out Byte[] dpp)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            dpp = null;
            this._inspector.WyczyscKomunikaty();

            this.UstawTls();
            try
            {
                GenerateProtocolRequest request = new GenerateProtocolRequest();
                request.PartnerID = this._konto.IDPartnera;
                request.PartnerKey = this._konto.KluczPartnera;
                request.parcels = numeryLp.ToArray();
                GenerateProtocolResponse response = this._client.GenerateProtocol(request);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                // Parsing happens before the PDF check, so a parse failure is also caught and
                // wrapped below.
                GenerateProtocolParsed sparsowane = new GenerateProtocolParsed(response.GenerateProtocolResult);

                if (response.LabelData == null || response.LabelData.Length == 0)
                    throw new InvalidOperationException("Serwer RUCHu nie zwrócił pliku z protokołem");

                dpp = response.LabelData;
                stan.Status = StatusPobraniaEtykiety.Pobrano;
                stan.Plik = new ZwroconaEtykieta();
                stan.Plik.Zawartosc = response.LabelData;
                stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                // NumerPaczki is set to an empty string because the protocol covers many parcels.
                stan.Plik.NumerPaczki = string.Empty;

                return sparsowane;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(this._inspector.LastRequestXml, this._inspector.LastResponseXml);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);

                // The exception carries stan, which holds the messages and the XML, and it keeps
                // the original exception as its inner exception.
                throw new KomunikatZOpisemException("podczas pobierania protokołu wystąpiły błędy: " + ex.Message, stan, ex);
            }

        }
        #endregion
    }
}
