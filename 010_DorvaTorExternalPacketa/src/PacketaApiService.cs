/*
 * Wraps the Packeta SOAP API for one account. It registers parcels, waits for an external
 * courier's consignment number when the carrier prints its own label, cancels parcels, downloads
 * labels and reads the current status. One WCF client and one message inspector are built in the
 * constructor and shared by all methods. Each method clears the inspector before its call and
 * copies the last request and response XML onto the state object it returns. The account password
 * goes with every call, and the account's retry count and interval drive the polling in
 * ZapiszList. Most failures come back as statuses and messages rather than exceptions.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using DorvaTor.External.Packeta.ApiSoap;
using DorvaTor.Model.COMON;
using System.Threading;

namespace DorvaTor.External.Packeta
{
    public class PacketaApiService
    {
        /// <summary>
        /// Read once per constructor call to build the client address, and read again whenever an
        /// exchange is recorded; changing it later alters only the logged value for existing
        /// instances, not where their client sends.
        /// </summary>
        public static string Endpoint = "https://www.zasilkovna.cz/api/soap";
        private readonly KontoPacketa _konto;
        private readonly PacketeryClient _client;
        /// <summary>
        /// Every method clears this shared inspector and reads it afterwards, so it holds only the
        /// most recent exchange; overlapping calls on one instance would mix the recorded messages.
        /// </summary>
        private InspectorBehavior _inspector;
        /// <summary>
        /// Maps an export method to a carrier entry giving its Packeta address id, its country code
        /// and whether the carrier issues its own label.
        /// </summary>
        private readonly MapowanieIdPacketa _mapowaniaId;

        public PacketaApiService(KontoPacketa konto)
        {
            _konto = konto ?? throw new ArgumentNullException("konto");

            // Transport security restricts the binding to HTTPS, and the receive limit is raised
            // to int.MaxValue so the default 65536-byte WCF limit does not reject large responses
            // such as PDF labels.
            _mapowaniaId = new MapowanieIdPacketa();
            // Konfiguracja WCF
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue
            };

            var endpoint = new EndpointAddress(Endpoint);
            _client = new PacketeryClient(binding, endpoint);

            _inspector = new InspectorBehavior();
            // The inspector must be attached as an endpoint behavior for LastRequestXml and
            // LastResponseXml to be filled after each call.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        /// <summary>
        /// Registers the parcel and, for carriers with their own label, polls until the courier
        /// number and details arrive. The returned state's status tells the caller whether the
        /// parcel is complete, registered without a number, cancelled or failed.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPacketa list)
        {
            // Cleared first so that a failure before any call does not copy another method's
            // exchange onto this state.
            _inspector.WyczyscKomunikaty();

            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();


            try
            {
                var kurier = _mapowaniaId.GetId(list.MetodaEksportu);

                // Checked locally before any API call: a recipient whose country differs from the
                // carrier's gets a business-logic error, and nothing is sent to Packeta.
                if (kurier.KodKraju != list.Odbiorca.KodKraju)
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    stan.Bledy.Add("Kod kraju odbiorcy (" + list.Odbiorca.KodKraju + ") nie jest zgodny z kodem kraju wybranego przewoźnika: " + kurier.KodKraju);

                    return stan;
                }

                var atrybutyPaczki = KONWERTERY.ListPacketaKonwerter.Get(list);
                // The carrier's address id from the mapping chooses which Packeta carrier handles
                // the parcel.
                atrybutyPaczki.addressId = kurier.Id;

                var result = _client.createPacket(_konto.Haslo, atrybutyPaczki);

                //uwaga - komunikacja już przebiegła pomyślnie, zapisujemy więc raport komunikacji
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // A zero id falls through to the general error at the end of the try block.
                if (result.id > 0)
                {
                    list.IdPaczki = result.id;
                    stan.IdListuOperator = result.id.ToString();

                    //jeżeli etykieta kuriera została zwrócona odrazu to zapiszmy dane, a jeżeli nie to próbujemy pobrać etykietę kuriera
                    //w kolejnych próbach
                    if (!kurier.CzyEtykietaKuriera)
                    {
                        //zwrócona od razu etykieta
                        stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                        // The barcode text returned by createPacket serves directly as the
                        // consignment number for carriers without their own label.
                        stan.NumerListu = result.barcodeText;
                        return stan;
                    }
                    else
                    {
                        //tu w pętli pobieramy dane o kurierze
                        for (int i = 0; i < _konto.LiczbaProb; i++)
                        {
                            // Waits before every attempt, including the first. With LiczbaProb 3
                            // and Interwal 5 the thread sleeps 5000 ms before each attempt, at
                            // least 15 s in the worst case. A LiczbaProb of 0 skips the loop and
                            // reports the parcel as registered without a number.
                            Thread.Sleep(_konto.Interwal * 1000);

                            _inspector.WyczyscKomunikaty();
                            List<string> bledy;
                            string idKuriera;
                            // False with an empty error list means the call worked but no courier
                            // number exists yet, so the loop retries. False with errors means the
                            // call itself threw, which leads to cancelling the parcel.
                            var czyPobranoIdKuriera = PobierzIdKuriera(list.IdPaczki, out bledy, out idKuriera);
                            stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                            if (!czyPobranoIdKuriera)
                            {
                                //tu mamy fatalne error, tylko dla kuriera - w takim przypadku kasujemy dane
                                if (bledy == null || !bledy.Any())
                                {
                                    //próbujemy ponownie
                                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    // This status is overwritten on each retry and is kept only if
                                    // no later attempt succeeds.
                                    continue;
                                }

                                stan.Bledy.AddRange(bledy);
                                //lub usuwamy bo nam się nie udało uzyskać danych kuriera
                                var statusUsunieciaDanych = UsunList(list.IdPaczki);

                                // The cancel exchange is recorded as well, so the state holds both
                                // the failed lookup and the cancellation.
                                stan.ZapiszRequestResponse(statusUsunieciaDanych.Request, statusUsunieciaDanych.Response);

                                if (statusUsunieciaDanych.CzyUsunieto)
                                {
                                    stan.Bledy.Add($"Usunięto list o id: {list.IdPaczki} z systemu Packety");
                                    stan.IdListuOperator = string.Empty;
                                    // Clearing the Packeta id here and on the state marks the
                                    // parcel as no longer existing after a successful cancel.
                                    list.IdPaczki = 0;
                                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                                    return stan;
                                }
                                else
                                {
                                    stan.Bledy.Add($"Nie udało się usunąć listu o id {list.IdPaczki} z systemu Packety");
                                    // The cancel failed, so the parcel still exists in Packeta
                                    // under IdPaczki, and the caller gets the errors with a
                                    // registered-without-number status.
                                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    return stan;
                                }
                            }

                            //else operacja sie poprawnie wykonała zapiszmy id kuriera
                            list.IdZewnetrznegoKuriera = idKuriera;

                            //pobieramy szczegóły listu, lecz z tymi danymi jest taki problem
                            //dla listów gdzie etykieta kuriera jest zwracana w ciągu kilku sekund to dostajemy gotowe dane
                            //ale dla tych w których czas jest dłuższy dostajemy tylko ze względni na to, że nie można 
                            //bez tej wiedzy pobrać etykiety
                            //dane zewnetrzego kuriera - nr listu, id kuriera
                            _inspector.WyczyscKomunikaty();
                            // Here result.id equals list.IdPaczki. A null item or a zero courier
                            // id starts the next attempt, which sleeps again and asks for the
                            // courier number again.
                            var infoKuriera = PobierzDaneKuriera(result.id);
                            stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                            if (CzySaDaneZewnetrznegoKuriera(infoKuriera))
                            {
                                // Only reached once courierId is nonzero, so the converter always
                                // gets a non-null item.
                                var daneKuriera = KONWERTERY.DaneZewnetrznegoKurieraKonwerter.Konwertuj(infoKuriera);
                                //uzupełniamy dane o zewnętrznym kurierze
                                list.ZapiszDaneZewnetrznegoKuriera(daneKuriera);
                                //tu juz było wszystko ok zwrócono nr listu
                                stan.NumerListu = list.NumerListu;
                                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;

                                return stan;
                            }
                        }
                        //tu nie otrzymano danych, ale założenie przecież, że list był złożony w systemie packety wiec zapisujemy id listu i wychodzimy
                        stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                        // Reached when every attempt ended without courier details. The Packeta id
                        // stays on list and stan, and SprawdzCzyJestJuzList can later use it to
                        // look the details up.
                        stan.Bledy.Add($"List został zarejestrowany  w systemie Packeta pod id: {result.id}, ale nie jest jeszcze dostępny numer listu zewnętrznego przewoźnika.");
                        return stan;
                    }
                }
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add("API Packeta nie zwróciło numeru listu");
                return stan;
            }
            catch (FaultException<PacketAttributesFault> ex)
            {
                // This catch must come before FaultException because FaultException<T> derives
                // from it; it adds the fault text of each rejected attribute from the fault
                // detail.
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add(ex.Message ?? "");

                if (ex.Detail?.attributes != null)
                {
                    foreach (var item in ex.Detail.attributes)
                    {
                        stan.Bledy.Add(item.fault);
                    }
                }

                return stan;
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladKomunikacyjny;
                // A null code name is concatenated as empty text, which yields ": message".
                stan.Bledy.Add(ex.Code?.Name + ": " + ex.Message);

                return stan;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a timeout or a failure in the mapping or converter,
                // counts as a general error rather than a communication error.
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message ?? "");

                return stan;
            }
        }

        /// <summary>
        /// Courier details count as present only when the item exists and its courierId is nonzero.
        /// </summary>
        private bool CzySaDaneZewnetrznegoKuriera(CourierInfoItem daneKuriera)
        {
            if (daneKuriera == null)
            {
                return false;
            }

            return daneKuriera.courierId != 0;
        }

        /// <summary>
        /// Metoda niezawodna - jeżeli etykieta kuriera jest zwracana to dostajemy dane o zewnętrznym liście
        /// Metoda pobierająca id przes. u kuriera dla konkretnego listu, należy używać gdy 
        /// etykieta kuriera musi zostać pobrana z systemu zewnętrznego. 
        /// </summary>
        private bool PobierzIdKuriera(ulong idPaczki, out List<string> bledy, out string idListuKuriera)
        {
            // Because the id is a ulong, this rejects only zero, and the exception is thrown
            // rather than turned into an error entry.
            if (idPaczki <= 0)
            {
                throw new ArgumentNullException(nameof(idPaczki));
            }

            bledy = new List<string>();
            idListuKuriera = string.Empty;

            _inspector.WyczyscKomunikaty();

            try
            {
                var results = _client.packetCourierNumberV2(_konto.Haslo, idPaczki);

                // A null result or a blank number means no courier number yet and returns false
                // with an empty error list, which ZapiszList treats as a reason to retry.
                if (results != null && !string.IsNullOrWhiteSpace(results.courierNumber))
                {
                    idListuKuriera = results.courierNumber;

                    //id listu kuriera
                    return true;
                }
                else
                {
                    //nie ma jeszcze konkretnego kuriera
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes one error message, which ZapiszList treats as fatal and
                // answers by cancelling the parcel.
                Loger.Instance.ZalogujBlad(ex);
                bledy.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Metoda niezawodna - jeżeli etykieta kuriera jest zwracana to dostajemy dane o zewnętrznym liście
        /// Metoda pobranania szczegółów listu
        /// </summary>
        private CourierInfoItem PobierzDaneKuriera(ulong idPaczki)
        {
            _inspector.WyczyscKomunikaty();
            try
            {
                // Only the first courier info entry is used. A missing list gives null, and an
                // exception is logged and also turned into null, so callers cannot tell a failed
                // call from absent data.
                return _client.packetInfo(_konto.Haslo, idPaczki).courierInfo?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                return null;
            }
        }

        private StanOdpowiedziPobraniaPliku GetEtykietaPacketaPdf(ulong idPaczki, FormatEtykietyPacketa format)
        {
            _inspector.WyczyscKomunikaty();
            var stan = new StanOdpowiedziPobraniaPliku();

            try
            {
                // The format's description text is sent as the label format.
                var resultLabelPdf = _client.packetLabelPdf(_konto.Haslo, idPaczki, format.GetOpis(), 0u);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                // A null or empty byte array is treated as a missing label.
                if (resultLabelPdf != null && resultLabelPdf.Length > 0)
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = resultLabelPdf;
                    stan.Plik.NumerPaczki = Convert.ToString(idPaczki);
                    stan.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("API Packeta nie zwróciło etykiet");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);
            }

            return stan;
        }

        private StanOdpowiedziPobraniaPliku GetEtykietaZewnetrznaPdf(ulong idPaczki, string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            var stan = new StanOdpowiedziPobraniaPliku();

            try
            {
                // The external courier's consignment number selects the label, so no format is
                // sent on this path.
                var resultLabelPdf = _client.packetCourierLabelPdf(_konto.Haslo, idPaczki, numerListu);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                if (resultLabelPdf != null && resultLabelPdf.Length > 0)
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;

                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = resultLabelPdf;
                    stan.Plik.NumerPaczki = Convert.ToString(idPaczki);
                    stan.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;

                    return stan;
                }
                else
                {
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    stan.Bledy.Add("API Packeta nie zwróciło etykiet");

                    return stan;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add(ex.Message);

                return stan;
            }
        }

        /// <summary>
        /// Completes a parcel that was registered earlier. It returns true and sets
        /// PrzygotowanoList when courier details exist; otherwise it returns false and leaves the
        /// status unchanged.
        /// </summary>
        public bool SprawdzCzyJestJuzList(ListPacketa list, ref StanPrzygotowaniaListu stan)
        {
            _inspector.WyczyscKomunikaty();

            try
            {
                // PobierzDaneKuriera handles its own errors, so the catch below sees failures from
                // the recording, conversion or saving steps.
                var infoKuriera = PobierzDaneKuriera(list.IdPaczki);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                if (CzySaDaneZewnetrznegoKuriera(infoKuriera))
                {
                    var daneKuriera = KONWERTERY.DaneZewnetrznegoKurieraKonwerter.Konwertuj(infoKuriera);
                    //uzupełniamy dane o zewnętrznym kurierze
                    list.ZapiszDaneZewnetrznegoKuriera(daneKuriera);
                    //tu juz było wszystko ok zwrócono nr listu
                    stan.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;

                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                stan.Bledy.Add(ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Returns courier data only when both the courier number and the courier details are
        /// available, otherwise null. Failures are rethrown with the exchange XML attached.
        /// </summary>
        public DaneZewnetrznegoKurieraPacketa PobierzDaneListuKuriera(ulong idPaczki)
        {
            _inspector.WyczyscKomunikaty();
            try
            {
                var nrListu = _client.packetCourierNumberV2(_konto.Haslo, idPaczki);

                if (nrListu == null || string.IsNullOrWhiteSpace(nrListu.courierNumber))
                {
                    return null;
                }

                // PobierzDaneKuriera clears the inspector, so XML attached to a later exception
                // belongs to the packetInfo exchange.
                var kurier = PobierzDaneKuriera(idPaczki);
                if (CzySaDaneZewnetrznegoKuriera(kurier))
                {
                    var daneKuriera = KONWERTERY.DaneZewnetrznegoKurieraKonwerter.Konwertuj(kurier);

                    // The number from packetCourierNumberV2 replaces whatever the converter set.
                    daneKuriera.IdListuKuriera = nrListu.courierNumber;

                    return daneKuriera;
                }

                return null;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new ModelSTD.WYJATKI.KomunikatZOpisemException("Podczas pobierania danych zewnetrznego kuriera wystąpiły błędy: " + ex.Message, _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        public StanUsunieciaPrzesylki UsunList(ulong listIdPaczki)
        {
            _inspector.WyczyscKomunikaty();
            try
            {
                // Success is inferred from the call returning without an exception; no return
                // value is inspected.
                _client.cancelPacket(_konto.Haslo, listIdPaczki);

                var stan = new StanUsunieciaPrzesylki();

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                stan.CzyUsunieto = true;

                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                // CzyUsunieto is left unset on this path, which ZapiszList reads as a failed
                // cancel.
                var stan = new StanUsunieciaPrzesylki();
                stan.Bledy.Add(ex.Message);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);

                return stan;
            }
        }

        /// <summary>
        /// Carriers with their own label need the external courier number and get that carrier's
        /// PDF, and the format argument is ignored for them. Other carriers get the Packeta label
        /// in the requested format.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(ulong idPaczki, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, string idZewnetrznegoKuriera, FormatEtykietyPacketa formatEtykietyPackety)
        {
            var kurier = _mapowaniaId.GetId(metoda);
            if (kurier.CzyEtykietaKuriera && string.IsNullOrEmpty(idZewnetrznegoKuriera))
            {
                throw new ArgumentException($"Dla kuriera {metoda} wymagane jest podanie id zewnętrznego systemu kuriera, aby można było pobrać jego etykietę.");
            }

            if (!kurier.CzyEtykietaKuriera)
            {
                return GetEtykietaPacketaPdf(idPaczki, formatEtykietyPackety);
            }

            return GetEtykietaZewnetrznaPdf(idPaczki, idZewnetrznegoKuriera);
        }

        public CurrentStatusRecord PobierzAktualnyStatus(ulong idPaczki)
        {
            // A ulong can't be negative, so this rejects only zero.
            if (idPaczki <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(idPaczki));
            }

            _inspector.WyczyscKomunikaty();

            try
            {
                return _client.packetStatus(_konto.Haslo, idPaczki);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // The exception carries the last request and response XML, so the caller can
                // inspect the failed exchange.
                throw new ModelSTD.WYJATKI.KomunikatZOpisemException($"Błąd poczas pobierania statusu przesyłki: {idPaczki}", _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }
    }
}
