/*
 * Wraps the carrier's SOAP operations for creating a shipment, printing its waybill or label, and
 * preparing and fetching a handover document. The constructor sets up one HTTPS client with an
 * InspectorBehavior shared by every method. ZapiszList and the two print methods clear the
 * inspector before their call and copy its last request and response XML into their result
 * afterwards. Those three turn failures into status objects with error lists, whereas the
 * handover-document methods let exceptions reach the caller. PobierzWydruk only picks between the
 * two print methods.
 */
using DorvaTor.External.Fedex.API;
using DorvaTor.External.Fedex.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ENUMS = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;

namespace DorvaTor.External.Fedex
{
    public class FedexApiService
    {
        private KontoFedEx _konto;
        private IklServiceClient _client;
        private InspectorBehavior _inspector;
        public const string Endpoint = "https://poland.fedex.com:443/fdsWs/IklServicePort";
        public FedexApiService(KontoFedEx konto)
        {
            _konto = konto;
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Lifts BasicHttpBinding's default 65,536-byte reply limit, since print replies carry
            // whole files as byte arrays.
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            var endpoint = new EndpointAddress(Endpoint);
            _client = new IklServiceClient(binding, endpoint);

            _inspector = new InspectorBehavior();
            this._client.Endpoint.Behaviors.Add(_inspector);
        }

        public StanPrzygotowaniaListu ZapiszList(RekordListuFedEx list)
        {
            _inspector.WyczyscKomunikaty();

            UstawwProtokol.WszystkieTls();

            var stan = new StanPrzygotowaniaListu();
            var fedExList = ListFedExKonwerterV2.Konwertuj(list);

            // The request object only groups the key and the converted shipment; its two fields
            // are passed separately to zapiszListV2.
            var request = new zapiszListV2Request()
            {
                accessCode = _konto.KluczApi,
                shipmentV2 = fedExList
            };

            try
            {
                var informacjeOZapisie = _client.zapiszListV2(request.accessCode, request.shipmentV2);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // A reply without a waybill counts as a failure even though no exception was
                // thrown.
                if (!string.IsNullOrWhiteSpace(informacjeOZapisie.waybill))
                {
                    stan.Status = ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                    stan.NumerListu = informacjeOZapisie.waybill;
                    stan.Podpaczki = GetNumeryPaczek(informacjeOZapisie.parcels);
                    // Writes each returned parcel number back into the caller's list.Paczki, so
                    // the input object changes as well as stan.
                    PrzypiszNumeryPaczek(list.Paczki, informacjeOZapisie.parcels);
                }
                else
                {
                    stan.Status = ENUMS.StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Serwer FedEx nie zwrócił numeru listu przewozowego");
                }
            }
            catch (FaultException<Fault> fedexEx)
            {
                // Fault replies with the service's own error details land here. This handler has
                // to stay before catch (Exception), which would otherwise take them. Bledy gets
                // the fault message first, then one "error (kod)" line per detail entry.
                stan.Status = ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(fedexEx);
                stan.Bledy.Add(fedexEx.Message);
                var bledyFedex = KomunikatyBledow.Konwertuj(fedexEx.Detail).ToList();
                if (bledyFedex.Any())
                {
                    stan.Bledy.AddRange(bledyFedex);
                }

            }
            catch (Exception ex)
            {
                // Transport, parsing and other failures end here. The message is recorded, plus
                // the inner exception's message one level down.
                stan.Status = ENUMS.StatusPrzygotowaniaListu.Blad;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                stan.Bledy.Add(ex.Message);

                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
            }

            return stan;
        }

        /// <summary>
        /// Pairs parcels by position, so tworzone[i] gets zapisane[i].waybill. The reply must
        /// therefore list at least as many parcels, in the same order. A shorter or null array
        /// throws, and ZapiszList's general catch then reports Blad.
        /// </summary>
        private void PrzypiszNumeryPaczek(List<RekordPaczkiFedEx> tworzone, paczkaV2[] zapisane)
        {
            for (int i = 0; i < tworzone.Count; i++)
            {
                tworzone[i].NumerPodpaczki = zapisane[i].waybill;
            }
        }

        private List<PrzygotowaniaPodpaczka> GetNumeryPaczek(paczkaV2[] zapisanePaczki)
        {

            // A null or empty parcel array gives an empty list, never null.
            if (zapisanePaczki == null || zapisanePaczki.Length == 0)
                return new List<PrzygotowaniaPodpaczka>();

            List<PrzygotowaniaPodpaczka> rekordy = new List<PrzygotowaniaPodpaczka>();
            foreach (var zapisanaPodpaczka in zapisanePaczki)
            {
                rekordy.Add(new PrzygotowaniaPodpaczka()
                {
                    NumerPodpaczki = zapisanaPodpaczka.waybill
                });
            }

            return rekordy;
        }

        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numer, FormatWydruku format)
        {
            UstawwProtokol.WszystkieTls();

            // Etykieta goes to PobierzEtykiete and List to PobierzList. Any other format throws
            // NotImplementedException instead of returning a status.
            if (format == FormatWydruku.Etykieta)
                return PobierzEtykiete(numer);
            else if (format == FormatWydruku.List)
                return PobierzList(numer);
            else
                throw new NotImplementedException("Brak sposobu wydruku dla metody: " + format);
        }

        public StanOdpowiedziPobraniaPliku PobierzList(string numerListu)
        {
            _inspector.WyczyscKomunikaty();

            UstawwProtokol.WszystkieTls();

            var status = new StanOdpowiedziPobraniaPliku();

            try
            {
                // The waybill print takes no format argument, but the result below is still
                // labelled Pdf.
                byte[] bajty = _client.wydrukjList(_konto.KluczApi, numerListu);
                status.Request = _inspector.LastRequestXml;
                status.Response = _inspector.LastResponseXml;

                // An empty array becomes Blad with a message. A null array throws on Length, and
                // the catch records it as Blad too.
                if (bajty.Length > 0)
                {
                    status.Status = ENUMS.StatusPobraniaEtykiety.Pobrano;
                    status.Plik = new ZwroconaEtykieta();
                    status.Plik.Zawartosc = bajty;
                    status.Plik.Rodzaj = ENUMS.RodzajPlikuEtykiety.Pdf;
                    status.Plik.NumerPaczki = numerListu;
                }
                else
                {
                    status.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                    status.Bledy.Add("Serwer FedEx nie zwrócił etykiety");
                }
            }
            catch (Exception ex)
            {
                status.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                status.Request = _inspector.LastRequestXml;
                status.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujBlad(ex);
                status.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    status.Bledy.Add(ex.InnerException.Message);
                }
            }

            return status;
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu)
        {
            _inspector.WyczyscKomunikaty();

            UstawwProtokol.WszystkieTls();

            var status = new StanOdpowiedziPobraniaPliku();

            try
            {
                // Requests PDF explicitly, matching the Pdf type set on the result.
                byte[] bajty = _client.wydrukujEtykiete(_konto.KluczApi, numerListu, "pdf");
                status.Request = _inspector.LastRequestXml;
                status.Response = _inspector.LastResponseXml;

                if (bajty.Length > 0)
                {
                    status.Status = ENUMS.StatusPobraniaEtykiety.Pobrano;
                    status.Plik = new ZwroconaEtykieta();
                    status.Plik.Zawartosc = bajty;
                    status.Plik.Rodzaj = ENUMS.RodzajPlikuEtykiety.Pdf;
                    status.Plik.NumerPaczki = numerListu;
                }
                else
                {
                    status.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                    status.Bledy.Add("Serwer FedEx nie zwrócił etykiety");
                }
            }
            catch (Exception ex)
            {
                status.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                status.Request = _inspector.LastRequestXml;
                status.Response = _inspector.LastResponseXml;
                Loger.Instance.ZalogujBlad(ex);
                status.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    status.Bledy.Add(ex.InnerException.Message);
                }
            }


            return status;
        }

        public byte[] PrzygotujDPP(List<string> numeryListow)
        {
            // Both checks run before any network work: a null or empty list, and a courier number
            // that does not parse as long, each throw.
            if (numeryListow == null || !numeryListow.Any())
                throw new ArgumentException("Brak numerów przesyłek.", nameof(numeryListow));

            long numerKuriera;
            if (!long.TryParse(_konto.NumerKuriera, out numerKuriera))
                throw new Exception($"Nieprawidłowy numer kuriera '{_konto.NumerKuriera}' w ustawieniach konta dostępowego: {_konto.Nazwa}");

            UstawwProtokol.WszystkieTls();

            // The same ";" goes to ZlaczStringi and to the separator argument, so the two must
            // change together.
            string paczki = Laczenie.ZlaczStringi(numeryListow, ";");

            // No error handling here: service faults reach the caller, and the returned bytes are
            // passed on unchanged.
            return _client.zapiszDokumentWydania(_konto.KluczApi, paczki, ";", numerKuriera);
        }

        public string PobierzNumerDokumentu(string numerListu)
        {
            var dokument = string.Empty;

            UstawwProtokol.WszystkieTls();

            try
            {
                dokument = _client.pobierzNumerDokumentuList(_konto.KluczApi, numerListu);
            }
            catch (FaultException<Fault> fedexEx)
            {
                // The blad[] overload joins every entry and a header into one text, so Contains
                // below is a substring match against that whole report.
                var bledyFedex = KomunikatyBledow.Konwertuj(fedexEx.Detail.bledy);

                // A missing document is an expected answer and yields the empty string. Every
                // other fault is rethrown by the bare throw with its stack intact.
                if (bledyFedex.Contains("Nie znaleziono dokumentu wydania"))
                {
                    dokument = string.Empty;
                }
                else
                    throw;
            }

            return dokument;
        }

        public byte[] PobierzDPP(string numerDpp)
        {
            UstawwProtokol.WszystkieTls();

            // Service exceptions are not caught here, unlike in the print methods.
            return _client.pobierzDokumentWydania(_konto.KluczApi, numerDpp);
        }
    }
}
