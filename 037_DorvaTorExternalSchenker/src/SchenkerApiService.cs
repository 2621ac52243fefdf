/*
 * Wraps the carrier's TransportOrders SOAP client to create waybills, cancel them, build
 * manifests, fetch label, waybill and manifest PDFs, check order status and read the package
 * dictionary. The constructor builds one client with HTTP basic credentials from the account and
 * attaches an inspector. Every public operation clears the inspector, prepares TLS, calls the
 * service and then stores the inspector's last request and response XML in the state object it
 * returns. Most operations turn exceptions into error lists on that state object. SprawdzStatus
 * and GetOpakowania instead rethrow them as KomunikatZOpisemException carrying the same XML.
 * ZapiszList also runs local validation and writes the returned SSCC numbers back onto the
 * caller's packages.
 */
using DorvaTor.External.Schenker.KONWERTERY;
using DorvaTor.External.Schenker.TransportOrders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.External.Schenker
{
    public class SchenkerApiService
    {
        #region FIELDS

        /// <summary>
        /// Supplies the login, password, client number and the WalidacjaWlasna flag read by the
        /// operations below.
        /// </summary>
        private KontoSchenker _konto;
        /// <summary>
        /// Read only when the constructor builds the endpoint address, so changing it affects only
        /// instances created afterwards.
        /// </summary>
        public static string Endpoint = "https://api2.schenker.pl/services/TransportOrders";
        private TransportOrdersClient _client;
        /// <summary>
        /// Shared by every call on this instance, so its captured request and response always
        /// belong to the most recent call.
        /// </summary>
        private InspectorBehavior _inspector;
        /// <summary>
        /// Read only by the validation step in ZapiszList; StatusySchenkerService passes null here.
        /// </summary>
        private List<OpakowanieSchenker> _slownikOpakowan;
        private bool _ustawTrustAllCertificate;

        #endregion FIELDS
        #region CONSTRUCTORS

        public SchenkerApiService(KontoSchenker konto, List<OpakowanieSchenker> slownikOpakowan)
        {
            _konto = konto;
            _ustawTrustAllCertificate = konto.WymuszajUfanieCertyfikatom;
            _slownikOpakowan = slownikOpakowan;

            // Transport security with Basic client credentials sends the account's user name and
            // password over HTTPS.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            // Lifts the default 65,536-byte receive limit so large responses, such as document
            // bytes from getDocuments, are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;

            EndpointAddress address = new EndpointAddress(Endpoint);

            _client = new TransportOrdersClient(binding, address);
            _client.ClientCredentials.UserName.UserName = _konto.Login;
            _client.ClientCredentials.UserName.Password = _konto.Haslo;
            if (_ustawTrustAllCertificate)
            {
                _client.ClientCredentials.ServiceCertificate.SslCertificateAuthentication = new X509ServiceCertificateAuthentication
                {
                    CertificateValidationMode = X509CertificateValidationMode.None,
                    RevocationMode = X509RevocationMode.NoCheck
                };
            }

            // Added as an endpoint behavior; after each call the methods read LastRequestXml and
            // LastResponseXml from it.
            _inspector = new InspectorBehavior();
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        #endregion CONSTRUCTORS
        #region METHODS

        /// <summary>
        /// Sends a shipment as a createOrder request and returns its state. On status 0 the state
        /// holds the order id as waybill number, the list and the SSCC subpackages. Any other
        /// status, or any exception, yields an error state instead.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListSchenker list)
        {
            // Clears the previous call's messages, so a failure before the request is sent does
            // not report old XML.
            _inspector.WyczyscKomunikaty();

            // Nothing in this class resets this, so the flag stays set for every later call on
            // this instance.
            _inspector.UsuwajTagiNilTrue = true;
            UstawwProtokol.WszystkieTls();
            // Parcel-service products are refused before validation and before any request is
            // sent.
            if (list.CzyUslugaPaczkowa())
            {
                return StanPrzygotowaniaListu.DlaBledowWeryfikacji("Usługa paczkowa " + list.TypProduktu + " nie jest już obsługiwana.");
            }

            StanPrzygotowaniaListu StanZapisaniaLZ = new StanPrzygotowaniaListu();
            try
            {
                // Validation always runs, but its errors stop the order only when the account
                // enables WalidacjaWlasna; otherwise the service's own checks decide.
                List<string> bledyWalidacji = WalidacjaSchenkerService.SprawdzDaneListu(list, _slownikOpakowan);
                if (_konto.WalidacjaWlasna && bledyWalidacji != null && bledyWalidacji.Any())
                {
                    return StanPrzygotowaniaListu.DlaBledowWeryfikacji(bledyWalidacji);
                }

                // Runs before NaZlecenie2, which builds the request from the list as it stands at
                // that point.
                list.NadajNumeryPaczkom();
                createOrderRequest zleceniePrzewozowe = ListSchenkerKonwerter.NaZlecenie2(list, _konto);

                createOrderResponse odpowiedzApi = _client.createOrder(zleceniePrzewozowe);
                // Stored before the status check, so both the success branch and the non-zero
                // status branch carry the exchanged XML.
                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (odpowiedzApi.statusCode == 0)
                {
                    StanZapisaniaLZ.NumerListu = odpowiedzApi.orderId;
                    StanZapisaniaLZ.NadanyList = list;
                    StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    StanZapisaniaLZ.Podpaczki = GetIdentyfikatoryPaczek(odpowiedzApi.sscc);
                    DopiszNumeryPaczek(list.Paczki, odpowiedzApi.sscc);
                    return StanZapisaniaLZ;
                }
                else
                {
                    // A non-zero status leaves NumerListu unset and marks the state as
                    // PrzygotowanoListBladPobrania.
                    StanZapisaniaLZ.Bledy.Add("Serwer DB Schenkernie zwrócił numeru listu przewozowego.");
                    StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
                    return StanZapisaniaLZ;
                }
            }
            catch (FaultException<SchemaValidationError> ex)
            {
                // The typed FaultException<T> catches must stay ahead of the plain FaultException
                // and Exception catches; the compiler rejects the reverse order because the
                // general catch would hide them.
                Loger.Instance.ZalogujBlad(ex);

                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                StanZapisaniaLZ.Bledy.Add(ex.Message);
                // A null details text is replaced with an empty string.
                StanZapisaniaLZ.Bledy.Add(ex.Detail.details ?? "");
                return StanZapisaniaLZ;
            }
            catch (FaultException<TransportOrderFaultList> ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                StanZapisaniaLZ.Bledy.Add(ex.Message);
                // Each fault row adds one line, for example errorCode 12 with errorMessage
                // "Invalid" gives "12 - Invalid".
                foreach (var fault in ex.Detail.TransportOrderFaultRows)
                {
                    StanZapisaniaLZ.Bledy.Add(string.Format("{0} - {1}", fault.errorCode, fault.errorMessage));
                }
                ex.CreateMessageFault();
                return StanZapisaniaLZ;
            }
            catch (FaultException<TransportOrderFaultRow[]> ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                StanZapisaniaLZ.Bledy.Add(ex.Message);

                // For this fault type the rows are read by parsing the raw response XML captured
                // by the inspector, not from ex.Detail.
                OdczytanieBleduSchenkerService odczytanieBledow = new OdczytanieBleduSchenkerService();
                List<string> bledy = odczytanieBledow.GetTransportOrderFaultRow(_inspector.LastResponseXml);
                if (bledy != null && bledy.Any())
                {
                    StanZapisaniaLZ.Bledy.AddRange(bledy);
                }
                return StanZapisaniaLZ;
            }
            catch (FaultException ex)
            {
                // Any other SOAP fault contributes only its message.
                Loger.Instance.ZalogujBlad(ex);

                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                StanZapisaniaLZ.Bledy.Add(ex.Message);

                ex.CreateMessageFault();

                return StanZapisaniaLZ;
            }
            catch (Exception ex)
            {
                // Non-fault failures, such as conversion or transport errors, add their message
                // and, when present, the inner exception's message.
                Loger.Instance.ZalogujBlad(ex);

                StanZapisaniaLZ.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                StanZapisaniaLZ.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                StanZapisaniaLZ.Bledy.Add(ex.Message);

                if (ex.InnerException != null)
                {
                    StanZapisaniaLZ.Bledy.Add(ex.InnerException.Message ?? "");
                }
                return StanZapisaniaLZ;
            }
        }

        /// <summary>
        /// Writes the returned SSCC numbers onto the caller's package objects by matching colliId
        /// against IdOpakowania. One match sets that number. Several matches are joined, for
        /// example "A" and "B" give "A, B". No match leaves Numer unchanged, and a null or empty
        /// array changes nothing.
        /// </summary>
        private void DopiszNumeryPaczek(List<PaczkaSchenker> paczki, Sscc[] identyfikatory)
        {
            if (identyfikatory == null || !identyfikatory.Any())
            {
                return;
            }

            foreach (PaczkaSchenker paczka in paczki)
            {
                List<Sscc> odpowiednieNumery = identyfikatory.Where(x => x.colliId == paczka.IdOpakowania).ToList();
                if (odpowiednieNumery.Count == 1)
                {
                    paczka.Numer = odpowiednieNumery.First().ssccNo;
                }
                else if (odpowiednieNumery.Count > 1)
                {
                    List<string> numery = odpowiednieNumery.Select(x => x.ssccNo).ToList();
                    paczka.Numer = Laczenie.ZlaczStringi(numery, ", ");
                }
            }
        }

        /// <summary>
        /// Converts the SSCC array into subpackages, using colliId as the identifier text and
        /// ssccNo as the number. A null or empty array yields an empty list, and null entries are
        /// skipped.
        /// </summary>
        private List<PrzygotowaniaPodpaczka> GetIdentyfikatoryPaczek(Sscc[] identyfikatory)
        {
            if (identyfikatory == null || !identyfikatory.Any())
            {
                return new List<PrzygotowaniaPodpaczka>();
            }

            List<PrzygotowaniaPodpaczka> podpaczki = new List<PrzygotowaniaPodpaczka>();
            for (int index = 0; index < identyfikatory.Length; index++)
            {
                Sscc identyfikatorPaczki = identyfikatory[index];
                if (identyfikatorPaczki == null)
                {
                    continue;
                }

                podpaczki.Add(new PrzygotowaniaPodpaczka
                {
                    Identyfikator = identyfikatorPaczki.colliId.ToString(),
                    NumerPodpaczki = identyfikatorPaczki.ssccNo
                });
            }

            return podpaczki;
        }

        /// <summary>
        /// Cancels an order by its id under the account's client number.
        /// </summary>
        public StanAnulowaniaSchenker AnulujList(string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            try
            {
                cancelOrderRequest anulowanieListu = new cancelOrderRequest();
                anulowanieListu.clientId = _konto.NumerKlienta;
                anulowanieListu.orderId = numerListu;

                cancelOrderResponse response = _client.cancelOrder(anulowanieListu);
                StanAnulowaniaSchenker stanAnulowania = new StanAnulowaniaSchenker();
                stanAnulowania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // iError 0 counts as success; any other value adds "code - text", for example "5 -
                // Not found".
                stanAnulowania.CzySukces = (response.iError == 0);
                stanAnulowania.Komentarz = response.result;
                if (response.iError != 0)
                {
                    stanAnulowania.Bledy.Add(String.Format("{0} - {1}", response.iError, response.cError));
                }
                return stanAnulowania;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var stanAnulowania = new StanAnulowaniaSchenker();

                stanAnulowania.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // Builds the error text with GetWszysktieMessage, unlike the other operations,
                // which add Message and InnerException.Message separately.
                stanAnulowania.Bledy.Add(ex.GetWszysktieMessage());
                return stanAnulowania;
            }
        }

        /// <summary>
        /// Requests a manifest covering the given waybill numbers. Its returned NumerZdn is the
        /// number PobierzManifest expects. A null list makes ToArray throw inside the try, which
        /// ends in the catch below.
        /// </summary>
        public StanManifestuSchenker PrzygotujManifest(List<string> numeryListow)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            try
            {
                createManifestRequest zapytanieOManifest = new createManifestRequest();
                zapytanieOManifest.clientId = _konto.NumerKlienta;

                ZdnWaybNosType zdnWaybNosType = new ZdnWaybNosType();
                zdnWaybNosType.waybNo = numeryListow.ToArray();

                zapytanieOManifest.waybNos = zdnWaybNosType;
                // Both fields are sent as empty strings, not omitted.
                zapytanieOManifest.zrDanych = String.Empty;
                zapytanieOManifest.zdnNo = String.Empty;

                createManifestResponse odpowiedz = _client.createManifest(zapytanieOManifest);
                var response = new StanManifestuSchenker();
                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // Success requires the status text to equal "OK" exactly, with ordinal
                // case-sensitive comparison.
                response.CzySukces = (odpowiedz.statusCode == "OK");
                response.Komentarz = odpowiedz.message;
                response.NumerZdn = odpowiedz.zdnNo;


                return response;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var response = new StanManifestuSchenker();

                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                response.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    response.Bledy.Add(ex.InnerException.Message);
                }
                return response;
            }
        }

        /// <summary>
        /// Each of the three wrappers picks the reference type (DWB for waybill numbers, ZDNNO for
        /// manifest numbers) and the document format.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu)
        {
            return PobierzDokument(numerListu, ReferenceType.DWB, FormatDokumentu.LABEL);
        }

        public StanOdpowiedziPobraniaPliku PobierzListPrzewozowy(string numerListu)
        {
            return PobierzDokument(numerListu, ReferenceType.DWB, FormatDokumentu.LP);
        }

        public StanOdpowiedziPobraniaPliku PobierzManifest(string numerManifestu)
        {
            return PobierzDokument(numerManifestu, ReferenceType.ZDNNO, FormatDokumentu.ZDN);
        }

        /// <summary>
        /// Fetches one document and wraps its bytes. A null response or an empty document throws
        /// inside the try, so the caller gets a Blad status carrying that message rather than an
        /// exception.
        /// </summary>
        private StanOdpowiedziPobraniaPliku PobierzDokument(string numer, ReferenceType typReferencji, FormatDokumentu format)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            try
            {
                var zapytanie = new getDocumentsRequest();
                // The enum member name is sent as the type text, for example FormatDokumentu.LABEL
                // becomes "LABEL".
                zapytanie.type = format.ToString();
                zapytanie.clientId = _konto.NumerKlienta;
                zapytanie.referenceType = typReferencji;
                zapytanie.referenceNumber = numer;
                getDocumentsResponse response = _client.getDocuments(zapytanie);

                if (response == null || response.document == null || response.document.Length == 0)
                {
                    throw new InvalidOperationException("API DB Schenker nie zwróciło dokumentu do pobrania.");
                }

                StanOdpowiedziPobraniaPliku stanPobraniaPliku = new StanOdpowiedziPobraniaPliku();
                stanPobraniaPliku.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // Every document is labelled Pdf whatever format was requested. NumerPaczki holds
                // the requested number, which is a manifest number when called from
                // PobierzManifest.
                stanPobraniaPliku.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta
                {
                    Rodzaj = RodzajPlikuEtykiety.Pdf,
                    Zawartosc = response.document,
                    NumerPaczki = numer
                };
                stanPobraniaPliku.Status = StatusPobraniaEtykiety.Pobrano;
                return stanPobraniaPliku;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                var stanPobraniaPliku = new StanOdpowiedziPobraniaPliku();

                stanPobraniaPliku.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stanPobraniaPliku.Status = StatusPobraniaEtykiety.Blad;
                stanPobraniaPliku.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stanPobraniaPliku.Bledy.Add(ex.InnerException.Message);
                }
                return stanPobraniaPliku;
            }
        }

        /// <summary>
        /// Unlike the other operations, this one throws on failure: a non-zero piError and any call
        /// exception both surface as KomunikatZOpisemException with the captured XML attached.
        /// </summary>
        public StatusSchenker SprawdzStatus(string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            try
            {
                getOrderStatusRequest zapytanieOStatus = new getOrderStatusRequest();
                zapytanieOStatus.clientId = _konto.NumerKlienta;
                // The reference type is fixed to waybill number here.
                zapytanieOStatus.pcReference_type = "DWB";
                zapytanieOStatus.pcReference_number = numerListu;

                getOrderStatusResponse response = _client.getOrderStatus(zapytanieOStatus);
                if (response.piError != 0)
                {
                    throw new KomunikatZOpisemException(string.Format("Podczas sprawdzania statusu zlecenia '{0}' wystąpił błąd: {1} - {2}",
                                                                        numerListu, response.piError, response.pcError),
                                                        _inspector.LastRequestXml, _inspector.LastResponseXml, null);
                }
                return new StatusSchenker
                {
                    Status = response.pcStatus,
                    Opis = response.pcOpis,
                    komentarz = response.result
                };
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                throw new KomunikatZOpisemException("Podczas sprawdzania statusu zlecenia '" + numerListu + "' wystąpił błąd: " + ex.Message,
                                                     _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        /// <summary>
        /// Loads the carrier's package dictionary. The raw response is logged under the endpoint
        /// address and then converted into OpakowanieSchenker items; errors are rethrown with the
        /// captured XML.
        /// </summary>
        public List<OpakowanieSchenker> GetOpakowania()
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            try
            {
                getPackageDictionaryRequest request = new getPackageDictionaryRequest();

                getPackageDictionaryResponse response = _client.getPackageDictionary(request);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                return OpakowanieKonwerter.Get(response.packageDictionary);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                throw new KomunikatZOpisemException("Przy pobieraniu słownika opakowań wystąpiły błędy: " + ex.Message,
                                                    _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        #endregion METHODS

    }
}
