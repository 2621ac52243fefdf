/*
 * Wraps a SOAP shipping service client to create shipments, fetch labels singly or in bulk, cancel
 * shipments and build a manifest. The constructor builds one client over HTTPS with a message
 * inspector attached and keeps the account credentials in a token passed with every call. Most
 * operations clear the inspector, re-apply the TLS setup, call the service and treat responseCode
 * 0 as success; any other code becomes an error entry. Exceptions are logged and turned into an
 * error status rather than rethrown, except in UsunList. The raw XML captured by the inspector is
 * copied into results for diagnostics.
 */
using DorvaTor.External.PatronService.API;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using ENUMS = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;

namespace DorvaTor.External.PatronService
{
    public class PatronApiService
    {

        #region W³asnoœci

        /// <summary>
        /// Read only inside UtworzKlienta, so changing it after an instance is constructed affects
        /// only instances created later.
        /// </summary>
        public static string Endpoint = @"https://apiopennet.patronservice.pl/api.asmx";

        private KontoPatron _konto;
        private AuthToken _auth;
        private ServiceObjectSoapClient _client;
        /// <summary>
        /// Assigned when the client is created and shared by every call on this instance, so each
        /// method clears it before calling and reads the last request and response XML afterwards.
        /// </summary>
        private InspectorBehavior _inspector;

        #endregion

        #region Metody

        /// <summary>
        /// Called before every service call rather than once, so the protocol setting is re-applied
        /// even if other code changed it in between.
        /// </summary>
        public void UstawProtokolPolaczenia()
        {
            UstawwProtokol.WszystkieTls();
        }

        /// <summary>
        /// UtworzKlienta must run here because it also sets _inspector, which every operation
        /// except UsunList dereferences. The token copies Login and Haslo once, so later changes to
        /// the account object are not sent.
        /// </summary>
        public PatronApiService(KontoPatron konto)
        {
            _konto = konto;
            _client = UtworzKlienta();
            _auth = new AuthToken() { UserName = _konto.Login, Password = _konto.Haslo };
        }

        internal ServiceObjectSoapClient UtworzKlienta()
        {
            // Transport security mode requires the endpoint address to use https.
            var binding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
            // Raised from the 65536-byte default so responses carrying embedded label data are not
            // rejected for size.
            binding.MaxReceivedMessageSize = int.MaxValue;
            var address = new System.ServiceModel.EndpointAddress(Endpoint);
            var client = new API.ServiceObjectSoapClient(binding, address);
            _inspector = new InspectorBehavior();
            client.Endpoint.Behaviors.Add(_inspector);           
            return client;
        }

        /// <returns>List z przygotowanych paczek</returns>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListPatron przygotowanyList)
        {
            StanPrzygotowaniaListuZEtykietami wynik = new StanPrzygotowaniaListuZEtykietami();
            // Clearing first means a failure before any message is sent reports empty XML instead
            // of the previous call's messages.
            _inspector.WyczyscKomunikaty();
            // Conversion runs outside the try block, so a conversion error propagates to the
            // caller instead of becoming an error status.
            var request = ListPatronKonwerter.Konwertuj(przygotowanyList);
            UstawProtokolPolaczenia();
            try
            {
                var response = _client.CreateShipment(_auth, request);
                wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                if (response.responseCode == 0)
                {
                    wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                    // When the service returns a blank package number, the first parcel's ID
                    // becomes the shipment number; for example, an empty PackageNo with parcels A1
                    // and A2 yields A1.
                    wynik.NumerListu = string.IsNullOrWhiteSpace(response.PackageNo) ? response.ParcelData[0].ParcelID : response.PackageNo;

                    // Parcels are matched to the caller's list by index, so the response must
                    // return them in the same order, and no more of them than
                    // przygotowanyList.Paczki holds.
                    for (int i = 0; i < response.ParcelData.Length; i++)
                    {
                        var etykieta = response.ParcelData[i];
                        wynik.Pliki.Add(new ZwroconaEtykieta() { Rodzaj = ENUMS.RodzajPlikuEtykiety.Html, Zawartosc = etykieta.MimeData, NumerPaczki = etykieta.ParcelID });

                        var przygotowania = new PrzygotowaniaPodpaczka();
                        przygotowania.NumerPodpaczki = etykieta.ParcelID;
                        wynik.Podpaczki.Add(przygotowania);

                        // Writes the assigned parcel number back into the caller's object, so the
                        // input list is changed by this call.
                        przygotowanyList.Paczki[i].Numer = etykieta.ParcelID;
                    }
                }
                else
                {
                    wynik.Status = ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    wynik.Bledy.Add($"{response.responseCode}: {response.responseDescription}");
                }
            }
            catch (FaultException fex)
            {
                Loger.Instance.ZalogujBlad(fex);
                wynik.Status = ENUMS.StatusPrzygotowaniaListu.Blad;
                wynik.Bledy.Add($"{fex.Code}: {fex.Message}");
                wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                wynik.Status = ENUMS.StatusPrzygotowaniaListu.Blad;
                // The inner exception's message is appended when present, otherwise the line ends
                // with an empty suffix.
                wynik.Bledy.Add($"{ex.GetType()}: {ex.Message} - {ex.InnerException?.Message ?? string.Empty}");
                wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
            }
            return wynik;
        }

        public StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu)
        {
            StanOdpowiedziPobraniaPlikow wynik = new StanOdpowiedziPobraniaPlikow();
            _inspector.WyczyscKomunikaty();
            // A single number is wrapped in a one-element array because the request type accepts
            // several package numbers.
            var request = new GetLabelRequest() { PackageNo = new string[] { numerListu } };
            UstawProtokolPolaczenia();

            try
            {
                var response = _client.GetLabel(_auth, request);
                wynik.Request = _inspector.LastRequestXml;
                wynik.Response = _inspector.LastResponseXml;
                if (response.responseCode == 0)
                {
                    wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    // Every returned label is stored as an HTML file keyed by its parcel ID, so
                    // one package number can yield several files.
                    foreach (var etykieta in response.LabelData)
                    {
                        wynik.Pliki.Add(new ZwroconaEtykieta()
                        {
                            Rodzaj = ENUMS.RodzajPlikuEtykiety.Html,
                            NumerPaczki = etykieta.ParcelID,
                            Zawartosc = etykieta.MimeData
                        });
                    }
                }
                else
                {
                    wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                    wynik.Bledy.Add($"{response.responseCode}: {response.responseDescription}");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                wynik.Request = _inspector.LastRequestXml;
                wynik.Response = _inspector.LastResponseXml;
                wynik.Bledy.Add($"{ex.GetType()}: {ex.Message} - {ex.InnerException?.Message ?? string.Empty}");
            }
            return wynik;
        }

        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZbiorczo(List<string> numeryListow)
        {
            StanOdpowiedziPobraniaPlikow wynik = new StanOdpowiedziPobraniaPlikow();
            _inspector.WyczyscKomunikaty();
            // A null list throws at ToArray before any request is sent, since this line is outside
            // the try block.
            var request = new GetLabelRequest() { PackageNo = numeryListow.ToArray() };
            UstawProtokolPolaczenia();
            try
            {
                // Uses the consolidated label operation; the response is mapped exactly as in
                // PobierzEtykiete.
                var response = _client.GetLabel_Consolidated(_auth, request);
                wynik.Request = _inspector.LastRequestXml;
                wynik.Response = _inspector.LastResponseXml;
                if (response.responseCode == 0)
                {
                    wynik.Status = ENUMS.StatusPobraniaEtykiety.Pobrano;
                    foreach (var etykieta in response.LabelData)
                    {
                        wynik.Pliki.Add(new ZwroconaEtykieta()
                        {
                            Rodzaj = ENUMS.RodzajPlikuEtykiety.Html,
                            NumerPaczki = etykieta.ParcelID,
                            Zawartosc = etykieta.MimeData
                        });
                    }
                }
                else
                {
                    wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                    wynik.Bledy.Add($"{response.responseCode}: {response.responseDescription}");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                wynik.Request = _inspector.LastRequestXml;
                wynik.Response = _inspector.LastResponseXml;
                wynik.Bledy.Add($"{ex.GetType()}: {ex.Message} - {ex.InnerException?.Message ?? string.Empty}");
            }
            return wynik;
        }//PobierzEtykietyZbiorczo

        /// <summary>
        /// Unlike the other operations this has no try block and does not clear the inspector, so
        /// transport and fault exceptions reach the caller directly.
        /// </summary>
        public bool UsunList(string numerListu, out string wiadomosc)
        {
            bool wynik = false;
            wiadomosc = string.Empty;
            CancelShipmentRequest request = new CancelShipmentRequest() { PackageNo = new string[] { numerListu } };
            UstawProtokolPolaczenia();
            var response = _client.CancelShipment(_auth, request);
            if (response.responseCode == 0)
            {
                wynik = true;
            }
            else
            {
                wynik = false;
                // This short form is replaced below by the full report, so on failure the caller
                // receives the report text.
                wiadomosc = $"KOD: {response.responseCode}, OPIS: {response.responseDescription}";

                StringBuilder bledy = new StringBuilder();
                bledy.AppendLine($"Przy próbie pobrania etykiety otrzymano wyjątek {response.responseCode} z opisem: {KodyBledowPatron.GetOpis(response.responseCode, response.responseDescription)}");
                bledy.AppendLine($"Komunikat: {response.responseDescription}");
                bledy.AppendLine(string.Empty);
                bledy.AppendLine("-------REQUEST---------");
                // The report serialises the request and response objects themselves rather than
                // the inspector's captured XML.
                bledy.AppendLine(Serializacja.SerializeObjectToString(request));
                bledy.AppendLine("-------RESPONSE--------");
                bledy.AppendLine(Serializacja.SerializeObjectToString(response));
                wiadomosc = bledy.ToString();
                Loger.Instance.ZalogujWaznaInformacje(bledy.ToString());
            }
            return wynik;
        }

        public StanOdpowiedziPobraniaPliku PrzygotujManifest(List<string> numeryListow)
        {
            // An empty list also throws ArgumentNullException, not only a null one.
            if (numeryListow == null || !numeryListow.Any()) throw new ArgumentNullException("numeryListow");
            StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            var request = new GetManifestRequest() { PackageNo = numeryListow.ToArray() };
            UstawProtokolPolaczenia();

            try
            {
                var response = _client.GetManifest(_auth, request);
                wynik.Request = _inspector.LastRequestXml;
                wynik.Response = _inspector.LastResponseXml;
                if (response.responseCode == 0)
                {
                    wynik.Status = ENUMS.StatusPobraniaEtykiety.Pobrano;
                    // The manifest comes back as one file; only its content is set, so Rodzaj
                    // keeps its default value.
                    wynik.Plik = new ZwroconaEtykieta()
                    {
                        Zawartosc = response.MimeData,
                    };
                }
                else
                {
                    wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                    wynik.Bledy.Add($"Przy próbie utworzenia manifestu powstał wyjątek {response.responseCode} z opisem {KodyBledowPatron.GetOpis(response.responseCode, response.responseDescription)}.");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                wynik.Status = ENUMS.StatusPobraniaEtykiety.Blad;
                // Only the request XML is copied in this handler; Response stays unset when an
                // exception occurs.
                wynik.Request = _inspector.LastRequestXml;
                wynik.Bledy.Add($"{ex.GetType()}: {ex.Message} - {ex.InnerException?.Message ?? string.Empty}");
            }
            return wynik;
        }//PrzygotujManifest

        #endregion

    }
}
