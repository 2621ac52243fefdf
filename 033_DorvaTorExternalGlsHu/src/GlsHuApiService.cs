/*
 * Calls the GLS parcel SOAP service for one account and one country: the constructor picks the
 * country's HTTPS endpoint and builds a WCF client with an inspector attached, and each public
 * method builds a request, adds the credentials, calls the service and turns the reply into a
 * result. Calls on one instance share the client and inspector, so each public method clears the
 * inspector first and later reads its last request and response XML. Label creation, download and
 * deletion report failures in their result's error list, while status lookup throws a wrapped
 * exception.
 */
using DorvaTor.External.GlsHu.KONWERTERY;
using DorvaTor.External.GlsHu.MyGlsApi;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DorvaTor.External.GlsHu
{
    public class GlsHuApiService
    {
        /// <summary>
        /// Read by UzupelnijDaneDostepowe for every request; when it is null, requests are sent
        /// without credentials.
        /// </summary>
        private readonly KontoGlsHu _konto;

        /// <summary>
        /// Created once in the constructor and reused by every call on this instance, which is why
        /// each public method clears the inspector before its request.
        /// </summary>
        private ParcelServiceClient _api;
        private InspectorBehavior _inspector;
        /// <summary>
        /// Public writable statics read only in the constructor, so changing one affects services
        /// created afterwards, not existing ones.
        /// </summary>
        public static string EndpointHu = "https://api.mygls.hu/ParcelService.svc/soap";
        public static string EndpointRo = "https://api.mygls.ro/ParcelService.svc/soap";
        public static string EndpointSk = "https://api.mygls.sk/ParcelService.svc/soap";
        public GlsHuApiService(KontoGlsHu konto, KrajGlsHu kraj)
        {
            _konto = konto;
            var endpoint = WybierzEndpoint(kraj);
            // Transport security means HTTPS; raising MaxReceivedMessageSize above the WCF default
            // of 65536 bytes lets large replies carrying label files be received.
            System.ServiceModel.BasicHttpBinding wiazanie = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            System.ServiceModel.EndpointAddress punktDostepu = new System.ServiceModel.EndpointAddress(endpoint);
            _inspector = new InspectorBehavior();
            _api = new ParcelServiceClient(wiazanie, punktDostepu);
            _api.Endpoint.Behaviors.Add(_inspector);
        }
        /// <summary>
        /// Called from the constructor; only Wegry, Rumunia and Slowacja have endpoints, and any
        /// other value throws, so no instance is created for it.
        /// </summary>
        private string WybierzEndpoint(KrajGlsHu kraj)
        {
            switch (kraj)
            {
                case KrajGlsHu.Wegry:
                    return EndpointHu;
                case KrajGlsHu.Rumunia:
                    return EndpointRo;
                case KrajGlsHu.Slowacja:
                    return EndpointSk;
                default:
                    throw new InvalidOperationException($"Brak możliwości wyboru endpointa API GLS MyGLS dla kraju: {kraj}");
            }
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the input with SHA-512, giving 64 bytes; the hasher is
        /// disposed after use.
        /// </summary>
        private static byte[] Sha512(string input)
        {
            using (var sha = new SHA512Managed())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(input));
            }
        }

        /// <summary>
        /// Creates a shipment and its label in one PrintLabels call. Status is BladLogikiBiznesowej
        /// for a null reply or no label bytes, PrzygotowanoList otherwise, BladKomunikacyjny on a
        /// SOAP fault and Blad on any other exception. On success the GLS parcel id is also written
        /// into listGls.IdGls, changing the caller's object.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGlsHu listGls, FormatEtykietyGlsHu formatEtykiety)
        {

            StanPrzygotowaniaListuZEtykieta stan = new StanPrzygotowaniaListuZEtykieta();
            _inspector.WyczyscKomunikaty();
            // Set only here and never reset, so it stays on for later calls on this instance.
            _inspector.UsuwajTagiNilTrue = true;
            UstawwProtokol.WszystkieTls();

            var glsRequest = ListGlsHuKonwerter.UtworzList(listGls, formatEtykiety, _konto.NumerKlienta);
            UzupelnijDaneDostepowe(glsRequest);
            try
            {
                var response = _api.PrintLabels(glsRequest);
                // Saved before any check so the exchange is kept even for a null or error reply.
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (response == null)
                {
                    stan.Bledy.Add("Serwer GLS nie zwrócił danych w odpowiedzi.");
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    return stan;
                }
                //sprawdzenie błędów twardych z listy
                if (response.PrintLabelsErrorList != null)
                foreach (var err in response.PrintLabelsErrorList)
                {
                    stan.Bledy.Add($"{err.ErrorCode}: {err.ErrorDescription}");
                }

                if (response.Labels == null || response.Labels.Length == 0)
                {
                    if (!stan.Bledy.Any())
                    {
                        stan.Bledy.Add("Serwer GLS nie zwrócił etykiet.");
                    }
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    return stan;
                }

                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;

                // Only the first info entry is read: its ParcelId becomes the operator id and
                // IdGls, and its ParcelNumber the shipment number, reused as the label's package
                // identifier and number.
                var labelInfo = response.PrintLabelsInfoList[0];
                stan.IdListuOperator = labelInfo.ParcelId.ToString();
                listGls.IdGls = labelInfo.ParcelId;
                stan.NumerListu = labelInfo.ParcelNumber.ToString();

                stan.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta
                {
                    Rodzaj = ListGlsHuKonwerter.KonwertujRodzajPliku(formatEtykiety),
                    Zawartosc = response.Labels,
                    IdentyfikatorPaczki = stan.NumerListu,
                    NumerPaczki = stan.NumerListu
                };

            }
            catch (System.ServiceModel.FaultException soapFault)
            {
                // Must stay before the general catch: SOAP faults become BladKomunikacyjny with
                // the fault code name, message and any inner message, while other exceptions fall
                // through to Blad.
                Loger.Instance.ZalogujBlad(soapFault);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add(soapFault.Code.Name);
                stan.Bledy.Add(soapFault.Message);
                if (soapFault.InnerException != null)
                {
                    stan.Bledy.Add(soapFault.InnerException.Message);
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }
            return stan;
        }
        /// <summary>
        /// Downloads already printed labels for the given GLS parcel ids. Unlike ZapiszList, any
        /// listed error returns Blad before labels are looked at; a null reply or missing label
        /// bytes also give Blad, and only label bytes give Pobrano. A null id list throws inside
        /// the try and ends in the catch as Blad.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(List<int> idPaczek, FormatEtykietyGlsHu formatEtykiety)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();

            StanOdpowiedziPobraniaPliku stan = new StanOdpowiedziPobraniaPliku();
            try
            {
                var glsRequest = new GetPrintedLabelsRequest1();
                glsRequest.PrintPosition = 0;
                glsRequest.ParcelIdList = idPaczek.ToArray();
                glsRequest.TypeOfPrinter = ListGlsHuKonwerter.KonwertujTyp(formatEtykiety);

                UzupelnijDaneDostepowe(glsRequest);
                var response = _api.GetPrintedLabels(glsRequest);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);


                if (response == null)
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("Brak odpowiedzi z serwera GLS");
                    return stan;
                }
                // A null error list counts as empty, so only a non-empty list stops the call.
                if (response.GetPrintedLabelsErrorList?.Any() == true)
                {
                    foreach (var error in response.GetPrintedLabelsErrorList)
                    {
                        stan.Bledy.Add($"{error.ErrorCode} - {error.ErrorDescription}");
                    }
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    return stan;
                }

                if (response.Labels == null || response.Labels.Length == 0)
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;

                    stan.Bledy.Add($"API GLS nie zwrociło etykiety");
                    return stan;
                }
                stan.Plik = new ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta{ Rodzaj = ListGlsHuKonwerter.KonwertujRodzajPliku(formatEtykiety), Zawartosc = response.Labels };
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                return stan;


            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Saved here too because an exception skips the save after the call.
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }
        }
        /// <summary>
        /// Deletes one parcel by GLS id. CzyUsunieto is set only when the id appears in
        /// SuccessfullyDeletedList, and listed errors are kept in Bledy even then. A null reply
        /// returns with a message without setting CzyUsunieto.
        /// </summary>
        public StanUsunieciaPrzesylki UsunList(int idOperatora)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            StanUsunieciaPrzesylki stan = new StanUsunieciaPrzesylki();

            try
            {
                var glsRequest = new DeleteLabelsRequest1();
                glsRequest.ParcelIdList = new int[] { idOperatora };
                UzupelnijDaneDostepowe(glsRequest);

                var response = _api.DeleteLabels(glsRequest);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (response == null)
                {
                    stan.Bledy.Add($"Api GLS nie zwrociło informacji o statusie usunięcia paczki");
                    return stan;
                }
                if (response.DeleteLabelsErrorList != null)
                foreach (var error in response.DeleteLabelsErrorList)
                {
                    stan.Bledy.Add($"{error.ErrorCode} - {error.ErrorDescription}");
                }
                // Example: deleting 123 with a success list holding ParcelId 123 sets CzyUsunieto;
                // a list holding only 456 falls through to the generic failure message.
                if (response.SuccessfullyDeletedList.Select(x => x.ParcelId).ToList().Contains(idOperatora))
                {
                    stan.CzyUsunieto = true;
                    return stan;
                }

                stan.Bledy.Add("Nie udało się usunąć przesyłki");
                return stan;

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }

        }
        /// <summary>
        /// Reads a parcel's status history and maps each entry to StatusGlsHu. A null reply or any
        /// listed error throws; every exception, including those thrown here, is logged and
        /// rethrown as KomunikatZOpisemException with the last request and response XML and the
        /// original as inner. A reply without statuses gives an empty list.
        /// </summary>
        public List<StatusGlsHu> PobierzStatusy(int idPrzesylkiGls)
        {
            _inspector.WyczyscKomunikaty();
            UstawwProtokol.WszystkieTls();
            try
            {
                var request = new GetParcelStatusesRequest1();
                request.ParcelNumber = idPrzesylkiGls;
                UzupelnijDaneDostepowe(request);
                var response = _api.GetParcelStatuses(request);
                if (response == null)
                {
                    throw new Exception($"Brak odpowiedzi API ze statusami przesyłki: {idPrzesylkiGls}");
                }
                if (response.GetParcelStatusErrors?.Length > 0)
                {
                    // Each error becomes "code - description", joined with newlines; the text is
                    // logged as information and thrown, so the catch logs it again as an error
                    // before wrapping it.
                    var errors = Laczenie.ZlaczStringi(response.GetParcelStatusErrors.Select(x => $"{x.ErrorCode} - {x.ErrorDescription}").ToList(), Environment.NewLine);
                    Loger.Instance.ZalogujInformacje($"Błędy dla pobrania statusów przesyłki: {idPrzesylkiGls}", errors);

                    throw new Exception(errors);
                }
                if (response.ParcelStatusList == null || response.ParcelStatusList.Length == 0)
                {
                    return new List<StatusGlsHu>();
                }
                var listaStatusow = new List<StatusGlsHu>();
                foreach (var status in response.ParcelStatusList)
                {
                    var nowyRekord = new StatusGlsHu();
                    nowyRekord.SymbolStatusu = status.StatusCode;
                    nowyRekord.OpisStatusu = status.StatusDescription;
                    nowyRekord.Informacja = status.StatusInfo;
                    nowyRekord.DataStatusu = status.StatusDate;
                    nowyRekord.NumerOddzialu = status.DepotNumber;
                    nowyRekord.MIastoOddzialu = status.DepotCity;
                    listaStatusow.Add(nowyRekord);
                }
                return listaStatusow;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException($"Podczas sprawdzania statusu przesyłki: {idPrzesylkiGls} wystąpił błąd: {ex.Message}", _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        /// <summary>
        /// Must run on each request before sending: it sets the username, a one-element client
        /// number list and the SHA-512 hash of the password, or null without a password. With no
        /// account the request is left unchanged.
        /// </summary>
        private void UzupelnijDaneDostepowe(APIRequestBase req)
        {
            if (_konto == null)
                return;
            req.Username = _konto.Login;
            req.ClientNumberList = new[] { _konto.NumerKlienta };
            req.Password = _konto?.Haslo != null ? Sha512(_konto.Haslo) : null;
        }




    }
}
