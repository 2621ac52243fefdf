/*
 * Wraps a WCF SOAP client for the carrier's shipment service. It prepares consignments, prints
 * labels and pickup manifests, deletes shipments, orders courier pickups and reads a shipment's
 * latest status. The constructor builds one HTTPS client with a message inspector attached, plus
 * one credential header that most operations reuse. Every method that calls the service first
 * clears the inspector's captured messages and runs the protocol setup, so any captured request
 * and response XML belongs to that call. Failures are reported differently per operation: result
 * objects carrying a status and error list, a boolean with an out message, a thrown exception, or
 * a logged null. Password text is masked before serialized requests go into error messages.
 */
using DorvaTor.External.Geis.API;
using DorvaTor.External.Geis.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;

namespace DorvaTor.External.Geis
{
    public class GeisApiService : ISerwisStatusow
    {
        public const string ENDPOINT = "https://gservice.geis.pl/GService.svc";

        /// <summary>
        /// Supplies the password and customer key for the header, is passed to the consignment
        /// converter, and provides the password that UkryjHaslo masks.
        /// </summary>
        private KontoGeis _konto;

        private GServiceClient _client;

        /// <summary>
        /// Holds only the last captured request and response XML for this client, which is why each
        /// operation clears it before sending.
        /// </summary>
        private InspectorBehavior _inspector;

        /// <summary>
        /// Built once from the account's values at construction. Setting a new password on the
        /// account later changes what UkryjHaslo masks, but not what this header sends.
        /// </summary>
        private RequestHeader _header;

        public GeisApiService(KontoGeis konto)
        {
            _konto = konto;
            // Transport mode means plain HTTPS with no message-level security. The credentials
            // travel inside the SOAP header rather than as HTTP authentication.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Int32.MaxValue lifts WCF's default 65536-byte limit, so large replies such as label
            // PDFs or manifest bytes are not rejected for their size.
            binding.MaxReceivedMessageSize = 2147483647;
            EndpointAddress endpoint = new EndpointAddress(ENDPOINT);
            _client = new GServiceClient(binding, endpoint);
            _inspector = new InspectorBehavior();
            // The inspector is added before any call opens the channel, which is required for it
            // to see the messages.
            _client.Endpoint.Behaviors.Add(_inspector);
            _header = new RequestHeader()
            {
                Password = _konto.Haslo,
                CustomerCode = _konto.KluczLienta,
                Language = Language.PL
            };
        }

        /// <summary>
        /// Called at the start of every service operation, before the request is sent.
        /// </summary>
        private void WymusKomunikacje()
        {
            UstawwProtokol.WszystkieTls();
        }

        /// <summary>
        /// Replaces every occurrence of the account password with "***". For example, with password
        /// "abc", "&lt;Password&gt;abc&lt;/Password&gt;" becomes
        /// "&lt;Password&gt;***&lt;/Password&gt;". Null or empty text is returned as is, and an
        /// empty password also returns the text unchanged, which avoids string.Replace throwing on
        /// an empty search value.
        /// </summary>
        private string UkryjHaslo(string tekst)
        {
            if (string.IsNullOrEmpty(tekst) || string.IsNullOrEmpty(_konto?.Haslo))
            {
                return tekst;
            }
            return tekst.Replace(_konto.Haslo, "***");
        }

        /// <summary>
        /// Converts the consignment into an export request, sends it and reports the outcome in a
        /// result object instead of throwing. Because the conversion runs before the try block,
        /// exceptions from it reach the caller.
        /// </summary>
        public StanPrzygotowaniaListu PrzygotujList(ListGeis list)
        {
            _inspector.WyczyscKomunikaty();
            StanPrzygotowaniaListu stanPrzygotowania = new StanPrzygotowaniaListu();
            WymusKomunikacje();
            RequestOfExportRequestHUsxwOXq request = ListGeisDoRequest.Konwetuj(list, _konto);
            try
            {
                ResponseOfExportRequestExportpMtQ0fwN response = _client.InsertExport(request);
                // The captured XML is stored right after the call, so it is kept whether the
                // carrier accepts or rejects the data.
                stanPrzygotowania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (response.Status == ResponseStatus.Processed)
                {
                    stanPrzygotowania.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    // The returned pack number becomes the consignment number. Each merged pack
                    // number becomes one sub-parcel entry.
                    stanPrzygotowania.NumerListu = response.ResponseObject.PackNumber;
                    // A null or empty merged list leaves the sub-parcel list empty.
                    if (response.ResponseObject.MergedPackNumbers != null && response.ResponseObject.MergedPackNumbers.Count > 0)
                    {
                        foreach (string podpaczka in response.ResponseObject.MergedPackNumbers)
                        {
                            stanPrzygotowania.Podpaczki.Add(new PrzygotowaniaPodpaczka()
                            {
                                NumerPodpaczki = podpaczka
                            });
                        }
                    }
                }
                else
                {
                    // Status rules: a carrier rejection or a SOAP fault gives BladLogikiBiznesowej (data
                    // needs correcting), while any other exception gives Blad. Callers can tell
                    // the two apart.
                    stanPrzygotowania.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stanPrzygotowania.Bledy.Add(response.ErrorCode + ": " + response.ErrorMessage);
                }
            }
            catch (FaultException ex)
            {
                {
                    stanPrzygotowania.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stanPrzygotowania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                    ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                    // The fault code name may be null, which leaves empty parentheses. A fault
                    // "Invalid data" with code "Client" gives "Invalid data (Client)".
                    stanPrzygotowania.Bledy.Add(ex.Message + " (" + ex.Code?.Name + ")");
                    if (ex.InnerException != null)
                    {
                        stanPrzygotowania.Bledy.Add(ex.InnerException.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                stanPrzygotowania.Status = StatusPrzygotowaniaListu.Blad;
                stanPrzygotowania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                // Guards against a null message so the error list never gets a null entry.
                stanPrzygotowania.Bledy.Add(ex.Message ?? "");
                if (ex.InnerException != null)
                {
                    stanPrzygotowania.Bledy.Add(ex.InnerException.Message);
                }
            }
            return stanPrzygotowania;
        }

        /// <summary>
        /// Returns true only when the reported status equals "Healthy" exactly, with case
        /// mattering. The call has no try block, so connection or fault exceptions reach the
        /// caller.
        /// </summary>
        public bool WalidujDaneLogowania()
        {
            _inspector.WyczyscKomunikaty();
            WymusKomunikacje();
            string status = _client.IsHealthy("").Status;
            return status == "Healthy";
        }

        public StanOdpowiedziPobraniaPlikow DrukujEtykiete(KanalDystrybucjiGeis kanal, string numerListu, FormatEtykietyGeis format, RozdzielczoscEtykietyGeis rozdzielczosc, PozycjaEtykietyGeis pozycjaEtykiety)
        {
            // Wraps the single number in a one-item list and delegates to the list overload.
            return DrukujEtykiete(kanal, new List<string>()
            {
                numerListu
            }, format, rozdzielczosc, pozycjaEtykiety);
        }

        public StanOdpowiedziPobraniaPlikow DrukujEtykiete(KanalDystrybucjiGeis kanal, List<string> numeryListow, FormatEtykietyGeis format, RozdzielczoscEtykietyGeis rozdzielczosc, PozycjaEtykietyGeis pozycjaEtykiety)
        {
            _inspector.WyczyscKomunikaty();
            StanOdpowiedziPobraniaPlikow stanPobrania = new StanOdpowiedziPobraniaPlikow();
            WymusKomunikacje();
            List<LabelItem> listyDoWydrukowania = new List<LabelItem>();
            // Null, empty and whitespace-only numbers are skipped. For example, ["123", " ", null]
            // sends a single label item.
            foreach (string numerListu in numeryListow)
            {
                if (!string.IsNullOrWhiteSpace(numerListu))
                {
                    listyDoWydrukowania.Add(new LabelItem
                    {
                        ShipmentNumber = numerListu
                    });
                }
            }
            // The enum values are sent as their numeric codes, so each enum member's number must
            // match the code the service expects.
            RequestOfLabelRequestHUsxwOXq request = new RequestOfLabelRequestHUsxwOXq()
            {
                Header = _header,
                RequestObject = new LabelRequest()
                {
                    Format = (int)format,
                    Position = (int)pozycjaEtykiety,
                    Resolution = (int)rozdzielczosc,
                    DistributionChannel = (int)kanal,
                    ShipmentNumbers = listyDoWydrukowania
                }
            };
            try
            {
                ResponseOfLabelRequestLabelResponsepMtQ0fwN response = _client.GetLabel(request);
                stanPobrania.Request = _inspector.LastRequestXml;
                stanPobrania.Response = _inspector.LastResponseXml;
                if (response.Status == ResponseStatus.Processed)
                {
                    stanPobrania.Status = StatusPobraniaEtykiety.Pobrano;
                    // Each returned label data item becomes one file, and all files are typed from
                    // the requested format rather than from the response.
                    foreach (LabelItemData item in response.ResponseObject.LabelData)
                    {
                        ZwroconaEtykieta etykieta = new ZwroconaEtykieta()
                        {
                            Zawartosc = item.Data,
                            Rodzaj = KonwertujRodzajPliku(format)
                        };
                        stanPobrania.Pliki.Add(etykieta);
                    }
                }
                else
                {
                    stanPobrania.Status = StatusPobraniaEtykiety.Blad;
                    stanPobrania.Bledy.Add(response.ErrorCode + ": " + response.ErrorMessage);
                }
            }
            catch (FaultException ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                stanPobrania.Request = _inspector.LastRequestXml;
                stanPobrania.Response = _inspector.LastResponseXml;
                stanPobrania.Status = StatusPobraniaEtykiety.Blad;
                stanPobrania.Bledy.Add(ex.Message + " (" + ex.Code?.Name + ")");
                if (ex.InnerException != null)
                {
                    stanPobrania.Bledy.Add(ex.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                stanPobrania.Request = _inspector.LastRequestXml;
                stanPobrania.Response = _inspector.LastResponseXml;
                stanPobrania.Status = StatusPobraniaEtykiety.Blad;
                stanPobrania.Bledy.Add(ex.Message ?? "");
                if (ex.InnerException != null)
                {
                    stanPobrania.Bledy.Add(ex.InnerException.Message);
                }
            }
            return stanPobrania;
        }

        /// <summary>
        /// The file a label request returns for its Format: both formats (Pdf, Pdf10x15) are PDF.
        /// </summary>
        private static RodzajPlikuEtykiety KonwertujRodzajPliku(FormatEtykietyGeis format)
        {
            switch (format)
            {
                case FormatEtykietyGeis.Pdf:
                case FormatEtykietyGeis.Pdf10x15:
                    return RodzajPlikuEtykiety.Pdf;
            }
            // Any format other than the two cases above reaches this throw. Inside DrukujEtykiete
            // it is caught and reported as an error.
            throw new InvalidOperationException($"Nieobsługiwany format etykiety Geis: {format}");
        }

        /// <summary>
        /// Returns the manifest bytes, or throws on any failure. It has no general catch, so
        /// network and other non-fault exceptions reach the caller unchanged.
        /// </summary>
        public byte[] DrukujManifest(KanalDystrybucjiGeis kanal, List<string> numeryListow, DateTime dataOdbioru)
        {
            _inspector.WyczyscKomunikaty();
            WymusKomunikacje();
            byte[] resp = null;
            List<LabelItem> listyDoWydrukowania = new List<LabelItem>();
            foreach (string numerListu in numeryListow)
            {
                listyDoWydrukowania.Add(new LabelItem
                {
                    ShipmentNumber = numerListu
                });
            }
            RequestOfPickupListRequestHUsxwOXq request = new RequestOfPickupListRequestHUsxwOXq()
            {
                Header = _header,
                RequestObject = new PickupListRequest()
                {
                    DistributionChannel = (int)kanal,
                    ExpeditionCreateDate = dataOdbioru,
                    ShipmentsNumbers = numeryListow.Select(x => new PickupListShipmItem()
                    {
                        ShipmentNumber = x
                    }).ToList()
                }
            };
            try
            {
                ResponseOfPickupListRequestPickupListResponsepMtQ0fwN response = _client.GetPickupList(request);
                if (response.Status == ResponseStatus.Processed)
                {
                    resp = response.ResponseObject.PickupListData;
                }
                else
                {
                    StringBuilder opisBledu = new StringBuilder();
                    opisBledu.AppendLine("Przy wydruku manifestu GEIS nie zrwóricła danych dokumentu.");
                    opisBledu.AppendLine(response.ErrorCode + ": " + response.ErrorMessage);
                    // This plain Exception is not a FaultException, so the catch below does not
                    // intercept it and it goes straight to the caller.
                    throw new Exception(opisBledu.ToString());
                }
            }
            catch (FaultException ex)
            {
                StringBuilder opisBledu = new StringBuilder();
                opisBledu.AppendLine("Action: " + ex.Action);
                opisBledu.AppendLine("Code: " + ex.Code?.ToString());
                opisBledu.AppendLine("Data: " + ex.Data?.ToString());
                if (ex.InnerException != null)
                {
                    opisBledu.AppendLine("InnerException: " + ex.InnerException.Message);
                }
                opisBledu.AppendLine("Message: " + ex.Message);
                opisBledu.AppendLine("-----------WYWOŁNIE------------");
                // The serialized request includes the header with the password, so it is masked
                // before going into the message.
                opisBledu.AppendLine(UkryjHaslo(Model.COMON.Serializacja.SerializeObjectToString(request)));
                // The original fault is kept as the inner exception so its details survive being
                // rethrown.
                throw new Exception(opisBledu.ToString(), ex);
            }
            return resp;
        }

        /// <summary>
        /// Returns true only when the service reports Processed. Otherwise it returns false, with
        /// the reason in the out message. Exceptions other than faults are not caught.
        /// </summary>
        public bool UsunList(string numerListu, KanalDystrybucjiGeis kanal, out string komunikaty)
        {
            _inspector.WyczyscKomunikaty();
            WymusKomunikacje();
            bool wynik = false;
            komunikaty = string.Empty;
            RequestOfDeleteShipmentRequestHUsxwOXq request = new RequestOfDeleteShipmentRequestHUsxwOXq()
            {
                Header = _header,
                RequestObject = new DeleteShipmentRequest()
                {
                    ShipmentsNumbers = new List<DeleteShipmentItem>()
                    {
                        new DeleteShipmentItem
                        {
                            // The distribution channel is sent per shipment here, not at request
                            // level as in the label and manifest requests.
                            ShipmentNumber = numerListu,
                            DistributionChannel = (int)kanal
                        }
                    }
                }
            };
            try
            {
                ResponseOfDeleteShipmentRequestDeleteShipmentResponsepMtQ0fwN response = _client.DeleteShipment(request);
                if (response.Status == ResponseStatus.Processed)
                {
                    wynik = true;
                }
                else
                {
                    StringBuilder opisBledu = new StringBuilder();
                    opisBledu.AppendLine("Przy wydruku manifestu GEIS nie zrwóricła danych dokumentu.");
                    opisBledu.AppendLine(response.ErrorCode + ": " + response.ErrorMessage);
                    komunikaty = opisBledu.ToString();
                }
            }
            catch (FaultException ex)
            {
                StringBuilder opisBledu = new StringBuilder();
                opisBledu.AppendLine("Action: " + ex.Action);
                opisBledu.AppendLine("Code: " + ex.Code?.ToString());
                opisBledu.AppendLine("Data: " + ex.Data?.ToString());
                if (ex.InnerException != null)
                {
                    opisBledu.AppendLine("InnerException: " + ex.InnerException.Message);
                }
                opisBledu.AppendLine("Message: " + ex.Message);
                opisBledu.AppendLine("-----------WYWOŁNIE------------");
                opisBledu.AppendLine(UkryjHaslo(Model.COMON.Serializacja.SerializeObjectToString(request)));
                komunikaty = opisBledu.ToString();
            }
            return wynik;
        }

        /// <summary>
        /// The request is built by a converter from the order data and the shared header. A success
        /// is reported only for status Processed, and any other status text goes into the out
        /// message.
        /// </summary>
        public bool ZamowKuriera(ZamowienieKurieraGeis daneZamowienia, out string komunikaty)
        {
            _inspector.WyczyscKomunikaty();
            WymusKomunikacje();
            bool wynik = false;
            komunikaty = string.Empty;
            RequestOfPickUpRequestHUsxwOXq request = ZamowienieKurieraGeisDoRequest.Go(daneZamowienia, _header);
            try
            {
                ResponseOfPickUpRequestPickUppMtQ0fwN response = _client.CreatePickUp(request);
                if (response.Status == ResponseStatus.Processed)
                {
                    wynik = true;
                }
                else
                {
                    StringBuilder komunikat = new StringBuilder();
                    // Records the actual status value, so a non-Processed reply is distinguishable
                    // in the message.
                    komunikat.AppendLine(string.Format("Status odpowiedzi: {0}", response.Status));
                    komunikat.AppendLine(response.ErrorCode + ": " + response.ErrorMessage);
                    komunikaty = komunikat.ToString();
                }
            }
            catch (FaultException ex)
            {
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Action: " + ex.Action);
                komunikat.AppendLine("Code: " + ex.Code?.ToString());
                komunikat.AppendLine("Data: " + ex.Data?.ToString());
                if (ex.InnerException != null)
                {
                    komunikat.AppendLine("InnerException: " + ex.InnerException.Message);
                }
                komunikat.AppendLine("Message: " + ex.Message);
                komunikat.AppendLine("-----------WYWOŁNIE------------");
                komunikat.AppendLine(UkryjHaslo(Model.COMON.Serializacja.SerializeObjectToString(request)));
                komunikaty = komunikat.ToString();
            }
            return wynik;
        }

        /// <summary>
        /// Returns a status record for the shipment, or null after logging when the service rejects
        /// the request or any exception occurs. Only the first entry of the response is read.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            WymusKomunikacje();
            RekordStatusu wynik = new RekordStatusu();
            RequestOfShipmentStatusRequestHUsxwOXq request = new RequestOfShipmentStatusRequestHUsxwOXq()
            {
                Header = _header,
                RequestObject = new ShipmentStatusRequest()
                {
                    ShipmentsNumbers = new List<ShipmentStatusItem>()
                    {
                        new ShipmentStatusItem()
                        {
                            ShipmentNumber = numerListu
                        }
                    }
                }
            };
            try
            {
                ResponseOfShipmentStatusRequestArrayOfShipmentStatusResponsepMtQ0fwN response = _client.ShipmentStatus(request);
                if (response.Status == ResponseStatus.Processed)
                {
                    // If the response array is empty, indexing at 0 throws, and the general catch
                    // logs it and returns null.
                    wynik.SymbolStatusu = response.ResponseObject[0].StatusCode;
                    wynik.OpisStatusu = response.ResponseObject[0].StatusName;
                    // Records the local time of the query, not a time supplied by the service.
                    wynik.DataAktualizacji = DateTime.Now;
                    wynik.NumerPaczki = response.ResponseObject[0].ShipmentNumber;
                }
                else
                {
                    StringBuilder komunikat = new StringBuilder();
                    komunikat.AppendLine("Przy próbie pobrania statusu przesyłki " + numerListu + " wystąpił błąd.");
                    komunikat.AppendLine(response.ErrorCode + ": " + response.ErrorMessage);
                    ModelSTD.LOGER.Loger.Instance.ZalogujBlad(komunikat.ToString());
                    return null;
                }
            }
            catch (FaultException ex)
            {
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Action: " + ex.Action);
                komunikat.AppendLine("Code: " + ex.Code?.ToString());
                komunikat.AppendLine("Data: " + ex.Data?.ToString());
                if (ex.InnerException != null)
                {
                    komunikat.AppendLine("InnerException: " + ex.InnerException.Message);
                }
                komunikat.AppendLine("Message: " + ex.Message);
                komunikat.AppendLine("-----------WYWOŁNIE------------");
                // Uses the inspector's captured request XML rather than serializing the request
                // object, and masks the password in it.
                komunikat.AppendLine(UkryjHaslo(_inspector.LastRequestXml));
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(komunikat.ToString());
                return null;
            }
            catch (Exception ex)
            {
                StringBuilder komunikat = new StringBuilder();
                komunikat.AppendLine("Data: " + ex.Data?.ToString());
                if (ex.InnerException != null)
                {
                    komunikat.AppendLine("InnerException: " + ex.InnerException.Message);
                }
                komunikat.AppendLine("Message: " + ex.Message);
                komunikat.AppendLine("-----------WYWOŁNIE------------");
                komunikat.AppendLine(UkryjHaslo(_inspector.LastRequestXml));
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad(komunikat.ToString());
                return null;
            }

            return wynik;
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // Every call throws, so the latest status is available only through SprawdzOstatni.
            throw new NotSupportedException();
        }
    }
}
