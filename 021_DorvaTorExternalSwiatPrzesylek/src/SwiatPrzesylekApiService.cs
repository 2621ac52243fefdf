/*
 * Implements IOperatorzySwiataPrzesylek over the remote API: it saves a shipment with its labels,
 * fetches labels again, cancels a shipment and lists operators for a receiver country. Each public
 * method builds one request, calls UstawProtokolKomunikacji, then runs a per-call service over the
 * shared IGetPost and the fixed Endpoint. A reply is judged by comparing result with
 * StatusOdpowiedzi member names, or else by whether error is set. ZapiszList, PobierzWydruk and
 * AnulujPrzesylke turn failures inside their try blocks into status objects with messages in
 * Bledy. PobierzOperatorow logs its failures and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.SwiatPrzesylek.API;
using DorvaTor.External.SwiatPrzesylek.API.Create;
using DorvaTor.External.SwiatPrzesylek.API.GetOperators;
using DorvaTor.External.SwiatPrzesylek.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.External.SwiatPrzesylek
{
    public class SwiatPrzesylekApiService : IOperatorzySwiataPrzesylek
    {
        /// <summary>
        /// Base URL handed to each per-call service, which appends its own method path, for example
        /// courier/retrieve-label.
        /// </summary>
        public const string Endpoint = "https://api.swiatprzesylek.pl/V1/";

        private KontoSwiatPrzesylek _konto;
        private IGetPost _komunikacja;

        public SwiatPrzesylekApiService(KontoSwiatPrzesylek konto,IGetPost komunikacja)
        {
            _konto = konto;
            _komunikacja = komunikacja;
        }


        private void UstawProtokolKomunikacji()
        {
            UstawwProtokol.WszystkieTls();
        }
        /// <summary>
        /// Returns a StanPrzygotowaniaListuZEtykietami whose Status, ids, label files and Bledy
        /// describe the outcome; failures inside the try end as Status Blad, not as exceptions.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListSwiatPrzesylek list)
        {
            var rsList=new StanPrzygotowaniaListuZEtykietami();
            // ListSwiatPrzesylekKonwerter uses the same CzyWyznaczanyOperator flag to pick the
            // options type, so the policy and the options sent agree.
            TypOblsugiPrzesylki tryPolicy =  list.CzyWyznaczanyOperator ? TypOblsugiPrzesylki.NonRouting : TypOblsugiPrzesylki.PreRouting;
            CreateService serwis=new API.Create.CreateService(_komunikacja,Endpoint,tryPolicy);


            // Conversion runs outside the try, so an exception here, such as one caused by a null
            // Paczka, reaches the caller instead of being recorded in rsList.
            var request = ListSwiatPrzesylekKonwerter.Konwertuj(list);
            this.UstawProtokolKomunikacji();
            try
            {
                API.Create.CreateResponse wynik = serwis.Create(request);
                // Saves the exchanged text right after the call and before the reply is inspected,
                // so it is kept even if reading the reply throws.
                rsList.ZapiszRequestResponse(serwis.LastRequest,serwis.LastResponse);

                // The comparison is ordinal and case-sensitive, and StatusOdpowiedzi.OK.ToString()
                // yields the member name "OK", so result must match that exactly.
                if (wynik.result == StatusOdpowiedzi.OK.ToString())
                {
                    rsList.Status=StatusPrzygotowaniaListu.PrzygotowanoList;
                    // The shipment-level ids come from the first package; an empty packages list
                    // throws here and ends in the catch with Status Blad.
                    var paczka = wynik.response.packages[0];
                    rsList.IdListuOperator = paczka.package_id;

                    rsList.NumerListu = paczka.external_id;

                    // Each OK package adds one label file and one PrzygotowaniaPodpaczka per
                    // base64 label, both carrying that package's external_id and package_id. A
                    // package with two labels therefore adds two of each.
                    foreach (API.Create.PackageRespObj paczkaResponse in wynik.response.packages)
                    {
                        if (paczkaResponse.result == StatusOdpowiedzi.OK.ToString())
                        {
                            foreach (string etykietaBase64 in paczkaResponse.labels)
                            {
                                // Convert.FromBase64String throws FormatException on text that is
                                // not valid base64; that lands in the catch, and the labels
                                // already added stay in rsList.
                                var zawartoscEtykiety = Convert.FromBase64String(etykietaBase64);
                                var etykieta = new ZwroconaEtykieta()
                                {
                                    Rodzaj = RodzajPlikuEtykiety.Pdf,
                                    Zawartosc = zawartoscEtykiety,
                                    NumerPaczki = paczkaResponse.external_id,
                                    IdentyfikatorPaczki = paczkaResponse.package_id
                                };
                                rsList.Pliki.Add(etykieta);

                                rsList.Podpaczki.Add(new PrzygotowaniaPodpaczka()
                                {
                                    NumerPodpaczki = paczkaResponse.external_id,
                                    IdentyfikatorOperatora = paczkaResponse.package_id
                                });
                            }
                        }
                        else
                        {
                            rsList.Bledy.Add(paczkaResponse.log);
                        }
                    }

                    // Compares the number of label files with the number of packages. With three
                    // packages, where one fails and two return one label each, 2 differs from 3
                    // and the message is added.
                    if (rsList.Pliki.Count != wynik.response.packages.Count)
                    {
                        rsList.Bledy.Add("Niektóre zamówienia nie zostały przetworzone");
                        
                    }
                    // With no label at all, the status drops from PrzygotowanoList to Blad even
                    // though result was OK.
                    if (!rsList.Pliki.Any())
                    {
                        rsList.Status=StatusPrzygotowaniaListu.Blad;
                    }
                }
                else if (wynik.result == StatusOdpowiedzi.FAIL.ToString())
                {
                    rsList.Status=StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    // The assignment replaces Bledy instead of appending to it. A FAIL reply whose
                    // error is null throws NullReferenceException in OdczytajBledy and ends in the
                    // catch.
                    rsList.Bledy = OdczytajBledy(wynik.error);

                }
                else
                {
                    Loger.Instance.ZalogujBlad(Serializacja.SerializeObjectToJsonString(wynik));
                    rsList.Status = StatusPrzygotowaniaListu.Blad;
                    rsList.Bledy.Add("Nieznany błąd");
                    
                }
               
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad( ex);
                // Records whatever LastRequest and LastResponse hold when the failure happened,
                // which also covers exceptions thrown by Create itself.
                rsList.ZapiszRequestResponse(serwis.LastRequest,serwis.LastResponse);
                rsList.Status=StatusPrzygotowaniaListu.Blad;
                rsList.Bledy.Add(ex.Message);
                // Only the first InnerException's message is added; deeper nested causes are not.
                if (ex.InnerException!=null)
                {
                    rsList.Bledy.Add(ex.InnerException.Message);
                }

            }

            return rsList;
        }

        /// <summary>
        /// Puts "error_code: desc" first and then the strings from GetErrors. For example,
        /// error_code 12 with desc "x" gives "12: x" as the first entry. error must be non-null.
        /// </summary>
        private List<string> OdczytajBledy(API.Common.ErrorObj  error)
        {
            List<string> bledy = new List<string>();
            bledy.Add($"{error.error_code}: {error.desc}");
            var err = error.GetErrors();
            if (err.Any())
            {
               bledy.AddRange(err);
            }

            return bledy;
        }

        /// <summary>
        /// Fetches the labels for one identifier into a StanOdpowiedziPobraniaPlikow; failures
        /// inside the try become Status Blad with messages.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzWydruk(string identyfikator)
        {
            StanOdpowiedziPobraniaPlikow odp = new StanOdpowiedziPobraniaPlikow();
            this.UstawProtokolKomunikacji();
            try
            {
                var serwis = new API.RetrieveLabel.RetrieveLabelService(_komunikacja, Endpoint);
                var request = new API.RetrieveLabel.RetrieveLabelRequest()
                {
                    id = new [] {identyfikator}
                };
                // The request text is stored before the call, so it survives a failed Retrieve;
                // the response text is stored only when Retrieve returns.
                odp.Request = Serializacja.SerializeObjectToJsonString(request);
                API.RetrieveLabel.RetrieveLabelResponse response = serwis.Retrieve(request);
                odp.Response = Serializacja.SerializeObjectToJsonString(response);
                // All three conditions are needed for success; an OK reply with number 0 and no
                // error falls through to the unknown-error branch.
                if (response.result == StatusOdpowiedzi.OK.ToString() && response.response != null && response.response.number > 0)
                {
                    odp.Status = StatusPobraniaEtykiety.Pobrano;
                    odp.Pliki = new List<ZwroconaEtykieta>();
                    foreach (var label in response.response.labels)
                    {
                        // Every base64 string of every LabelObj becomes one PDF file. Only Rodzaj
                        // and Zawartosc are set, unlike the labels built in ZapiszList.
                        foreach (string etykietaBase64 in label.labels)
                        {
                            var etykieta = new ZwroconaEtykieta()
                            {
                                Rodzaj = RodzajPlikuEtykiety.Pdf,
                                Zawartosc = Convert.FromBase64String(etykietaBase64)
                            };
                            
                            odp.Pliki.Add(etykieta);
                        }
                        
                    }
                }
                else if (response.error != null)
                {
                    odp.Status = StatusPobraniaEtykiety.Blad;
                    odp.Bledy = OdczytajBledy(response.error);
                   
                }
                else
                {
                    Loger.Instance.ZalogujBlad(Serializacja.SerializeObjectToJsonString(response));
                    odp.Status = StatusPobraniaEtykiety.Blad;
                    odp.Bledy.Add("Nieznany błąd");
                   
                }

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                odp.Status = StatusPobraniaEtykiety.Blad;
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }

            return odp;
        }

        /// <summary>
        /// Cancels one shipment by identifier. CzyUsunieto is true only for an OK result, and
        /// neither the request text nor the reply text is stored in odp.
        /// </summary>
        public StanUsunieciaPrzesylki AnulujPrzesylke(string identyfikator)
        {

            var odp = new StanUsunieciaPrzesylki();

            this.UstawProtokolKomunikacji();
            try
            {
                var service=new API.Cancel.CancelService(_komunikacja,Endpoint);
                var request = new API.Cancel.CancelRequest()
                {
                    id = new List<string>() {identyfikator}
                };

                var response = service.Cancel(request);

                if (response.result == StatusOdpowiedzi.OK.ToString())
                {
                    odp.CzyUsunieto = true;
                }
                else if (response.error != null)
                {
                    odp.CzyUsunieto = false;
                    odp.Bledy = OdczytajBledy(response.error);

                }
                else
                {
                    Loger.Instance.ZalogujBlad(Serializacja.SerializeObjectToJsonString(response));
                    odp.CzyUsunieto = false;
                    odp.Bledy.Add("Nieznany błąd");

                }

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                odp.CzyUsunieto = false;
                odp.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    odp.Bledy.Add(ex.InnerException.Message);
                }
            }

            return odp;
        }

        /// <summary>
        /// Returns the operators for kodKrajuOdbiorcy or throws; unlike the other public methods,
        /// it reports errors by exception, not by status.
        /// </summary>
        public List<OperatorZKrajamiSp> PobierzOperatorow(string kodKrajuOdbiorcy)
        {
            var rsListaOperatorow = new List<OperatorZKrajamiSp>();
            this.UstawProtokolKomunikacji();

            try
            {
                var serwis = new GetOperatorsService(_komunikacja, Endpoint);
                var request = new GetOperatorsRequest()
                {
                    receiver_country = kodKrajuOdbiorcy
                };

                GetOperatorsResponse response = serwis.GetOperators(request);

                if (response.result == StatusOdpowiedzi.OK.ToString())
                {
                    // Each entry goes through OperatorObjKonwerter, which maps a null entry to
                    // null, so the list can hold nulls. A null response or a null operators list
                    // throws NullReferenceException.
                    foreach (OperatorObj operatorObj in response.response.operators)
                    {
                        var oper = OperatorObjKonwerter.Konwertuj(operatorObj);
                        rsListaOperatorow.Add(oper);
                    }

                }
                else if (response.error != null)
                {

                    // The messages from OdczytajBledy are joined with Environment.NewLine into one
                    // KomunikatException message.
                    throw new KomunikatException(OdczytajBledy(response.error).ZlaczStringi(Environment.NewLine));
                }
                else
                {
                    Loger.Instance.ZalogujBlad(Serializacja.SerializeObjectToJsonString(response));
                    throw new KomunikatException("Wystąpił niespodziewany błąd - brak ");
                }

            }
            catch (Exception ex)
            {
                // Every exception is logged here and rethrown with its original stack trace,
                // including the KomunikatException thrown above.
                Loger.Instance.ZalogujBlad(ex);
                throw;
            }

            return rsListaOperatorow;
        }
    }
}
