/*
 * Wraps a SOAP client for the SUUS service that creates a shipment order, fetches its package
 * numbers, downloads its label and reads its tracking events. Each operation first clears the
 * shared inspector, so the request and response XML it holds afterwards belong to that operation.
 * ZapiszList and PobierzWydruk report failures inside the returned state object, while
 * PobierzStatusy throws instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using DorvaTor.External.Suus.API;
using DorvaTor.External.Suus.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.External.Suus
{
    public class SuusApiService
    {
        public const string Endpoint = "https://wb.suus.com/webservice.php/project/Service";

        private KontoSuus _konto;
        private InspectorBehavior _inspector;
        private ServicePortClient _client;

        public SuusApiService(KontoSuus konto)
        {
            _konto = konto;

            // Transport mode means HTTPS. The receive limit is raised from the WCF default of
            // 65536 bytes so that large replies, such as base64 label documents, are not rejected.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            var endpoint = new EndpointAddress(Endpoint);
            _inspector = new InspectorBehavior();

            _client = new ServicePortClient(binding, endpoint);
            // The inspector must be in the endpoint behaviors before the client is first opened,
            // which happens on the first service call.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        /// <summary>
        /// Returns a state object instead of throwing for service or transport errors; only the
        /// auth and converter steps before the try can throw to the caller. On success a second,
        /// best-effort call fetches the package numbers.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListSuus list)
        {
            _inspector.WyczyscKomunikaty();

            var stan = new StanPrzygotowaniaListu();
            // This setting is process-wide, so forcing TLS 1.2 here affects every HTTP connection
            // in the process, not only this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var auth = GetDaneAutoryzacyjne();
            var zlecenie = OrderKonwerter.UtworzZLecenie(list);

            try
            {
                var errorCodesResult =  new ErrorCodesResult[] {};
                var response = _client.addOrder(auth, zlecenie, out errorCodesResult, 
                    out var documentContent);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (response.success)
                {
                    stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                    // The addOrder out value documentContent is stored as the shipment number and
                    // is also passed on as the key for getColliNo.
                    stan.NumerListu = documentContent;
                    SprobujPobracNumeryPaczek(list, stan, documentContent);
                }
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    // For example, returnDesc "Bad data" with returnCode "12" gives "Bad data
                    // (12)". One "code: message" line follows for each reported error code.
                    stan.Bledy.Add(response.returnDesc + " (" + response.returnCode + ")");
                    
                    if(errorCodesResult != null && errorCodesResult.Length > 0)
                        foreach (var error in errorCodesResult)
                            stan.Bledy.Add(error.code + ": " + error.message);
                }
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                // Code may be null, and concatenating null leaves empty brackets, as in "Server
                // error ()".
                stan.Bledy.Add(ex.Message + " (" + ex.Code?.Name + ")");
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }

            return stan;
        }

        /// <summary>
        /// Builds a fresh Auth from the account on each call; session is left unset.
        /// </summary>
        private Auth GetDaneAutoryzacyjne()
        {
            return new Auth
            {
                login = _konto.Login,
                password = _konto.Haslo
            };
        }

        /// <summary>
        /// Best-effort: any exception is logged and swallowed, so the order keeps its
        /// PrzygotowanoList status even if this lookup fails.
        /// </summary>
        private void SprobujPobracNumeryPaczek(ListSuus list, StanPrzygotowaniaListu stan, string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            // Reset first so the caller sees an empty list, not null, whenever the lookup returns
            // early or fails.
            stan.Podpaczki = new List<PrzygotowaniaPodpaczka>();
            
            var auth = GetDaneAutoryzacyjne();
            var shipments = new[]
            {
                new Shipment 
                { 
                    shipmentNo = numerListu 
                }
            };
            try
            {
                _client.getColliNo(auth, shipments, out var response);

                // The inspector was cleared at the start of this method, so this passes the
                // getColliNo exchange to stan after the addOrder one.
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (response == null)
                    return;

                // Only the result whose shipmentNo equals the number sent is used; a missing match
                // leaves Podpaczki empty.
                var szukana = response.FirstOrDefault(x => x.shipmentNo == numerListu);
                if(szukana == null)
                    return;

                if(szukana.colliNo == null || szukana.colliNo.Length == 0)
                    return;

                // Colli are paired with the list's packages by position. If more colli come back
                // than the list has packages, the indexing throws and the catch logs it, keeping
                // the numbers already assigned.
                for (int i = 0; i < szukana.colliNo.Length; i++)
                {
                    var numerPaczki = szukana.colliNo[i].colliNo;

                    list.Podpaczki[i].Numer = numerPaczki;

                    stan.Podpaczki.Add(new PrzygotowaniaPodpaczka
                    {
                        NumerPodpaczki = numerPaczki
                    });
                }

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
            }
        }

        /// <summary>
        /// Downloads the label for a shipment and returns it inside a state object; errors are
        /// recorded there rather than thrown.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, FormatEtykietySuus format)
        {
            _inspector.WyczyscKomunikaty();
            
            var stan = new StanOdpowiedziPobraniaPliku();
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var auth = new Auth { login = _konto.Login, password = _konto.Haslo };
            try
            {
                string reference = null;
                string masterNo = numerListu;
                string shipmentNo = numerListu;
                // The enum member's name is sent as the requested document type.
                string document = format.ToString();
                Colli[] colli = null;

                // getDocument takes these by ref. document goes in as the format and comes back
                // holding the base64 document.
                var response = _client.getDocument(auth, ref document, ref shipmentNo, ref reference, ref masterNo, colli);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (response.success)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    // The file kind is Pdf regardless of format. An invalid base64 string throws
                    // FormatException, and the general catch turns it into a Blad state.
                    stan.Plik = new ZwroconaEtykieta
                    {
                        Zawartosc = Convert.FromBase64String(document),
                        Rodzaj = RodzajPlikuEtykiety.Pdf,
                        NumerPaczki = numerListu
                    };
                }
                else
                {
                    stan.Status = StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add(response.returnDesc + " (" + response.returnCode + ")");
                }
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message + " (" + ex.Code?.Name + ")");
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                    stan.Bledy.Add(ex.InnerException.Message);
            }

            return stan;
        }

        /// <summary>
        /// Returns one shipment's events or throws. Every failure, including the two exceptions
        /// thrown inside the try, is caught below and rethrown as KomunikatZOpisemException with
        /// the request and response XML attached.
        /// </summary>
        public List<Event> PobierzStatusy(string numerListu)
        {
            _inspector.WyczyscKomunikaty();

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var auth = GetDaneAutoryzacyjne();

            try
            {
                var request = new Shipment
                {
                    shipmentNo = numerListu
                };

                var response = _client.getEvents(auth, new[] { request }, out var result);
                if (!response.success)
                    throw new Exception("API SUUS zwrociło błąd przy próbie pobrania statusów przesyłki: $" + numerListu + 
                                        ": $" + response.returnCode + " $" + response.returnDesc);

                // The ?.Any() != true form treats both null and empty as no data. Only the first
                // shipment result is read, and its number is not matched.
                if (result?.Any() != true || result[0].events?.Any() != true)
                    throw new Exception("API SUUS nie zwrociło żadnych statusów dla przesylki: %" + numerListu);


                return result[0].events.ToList();
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException(ex.GetWszysktieMessage())
                    .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                    .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException(ex.GetWszysktieMessage())
                    .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                    .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
            }
        }
    }
}
