/*
 * Wraps the carrier's WCF SOAP client for four operations: creating a waybill, downloading its
 * label, cancelling it and reading its latest tracking status. Each call first clears the
 * inspector's messages and sets TLS 1.2. It then calls the service with the account login and
 * password and interprets the raw string reply, which can be XML, a short numeric code or a Base64
 * PDF. The request and response XML captured by the inspector are attached to results and
 * exceptions so failures can be diagnosed. Creating and downloading report problems through
 * returned state objects, while cancelling and status lookup throw KomunikatZOpisemException.
 */
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using Newtonsoft.Json;
using DorvaTor.External.PharmaLink.KONWERTERY;
using DorvaTor.External.PharmaLink.MODEL;
using DorvaTor.External.PharmaLink.PharmalinkSsp;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.COMON;

namespace DorvaTor.External.PharmaLink
{
    /// <summary>
    /// Calls on one instance share the same client and inspector. Each operation clears the
    /// inspector at its start and reads LastRequestXml/LastResponseXml afterwards, so calls on one
    /// instance should not overlap.
    /// </summary>
    public class PharmaLinkApiService
    {
        private readonly KontoPharmalink _konto;
        private readonly InspectorBehavior _inspector;
        public readonly string Endpoint = "https://ws-api.pharmalink.pl:8443/ssp/webservices/sspService";

        private readonly SSPClient _client;

        public PharmaLinkApiService(KontoPharmalink konto)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            // Transport mode means HTTPS without message-level security. The receive limit is
            // raised to int.MaxValue because Base64 label PDFs can exceed WCF's default limit of
            // 65,536 bytes.
            BasicHttpBinding bh = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            bh.MaxReceivedMessageSize = int.MaxValue;

            EndpointAddress ea = new EndpointAddress(Endpoint);
            _inspector = new InspectorBehavior();

            _client = new SSPClient(bh, ea);
            // Added as an endpoint behavior so that it sees the XML of each exchange made through
            // this client.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        /// <summary>
        /// Converts the waybill to JSON, sends it, parses the XML reply and returns a state object;
        /// it does not rethrow exceptions. On success it also writes the assigned route back into
        /// the list passed in.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPharmalink list)
        {
            _inspector.WyczyscKomunikaty();

            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();

            // ServicePointManager.SecurityProtocol applies to the whole process, not just this
            // client, so every later connection in the process is affected.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                var listApi = ListPharmalinkApiKonwerter.Utworz(list);

                // Null and default values such as 0 or false are left out of the JSON. A property
                // deliberately set to 0 is therefore not sent at all.
                string json = JsonConvert.SerializeObject(listApi, Formatting.None, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    DefaultValueHandling = DefaultValueHandling.Ignore
                });

                // The JSON travels as a plain string parameter of the SOAP call, and the reply is
                // XML carried as a string.
                string response = _client.pCreateCL(_konto.Login, _konto.Haslo, json);
                // The exchange is recorded before the reply is checked, so even an empty or
                // unparsable reply keeps the request and response XML.
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (string.IsNullOrEmpty(response))
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Serwer Pharmalink nie zwrócił żadnej odpowiedzi.");
                    return stan;
                }

                system_sledzienia wynik;

                try
                {
                    // If parsing fails, the raw reply is put into the error text so the caller can
                    // see what the server sent.
                    wynik = SerializacjaXml.DeSerializeObjectFromString<system_sledzienia>(response);
                }
                catch (Exception exc)
                {
                    Loger.Instance.ZalogujBlad(exc);
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Nie udało się sparsować odpowiedzi serwera Pharmalink jako XML: " + response);
                    return stan;
                }

                // Covers both a missing p_list_wstaw element and a negative result code, for
                // example -8 for a waybill number that already exists.
                if (wynik.CzyBlad())
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    stan.Bledy.Add("Serwer Pharmalink zwrócił błąd: " + wynik.GetBlad());
                    return stan;
                }

                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                // Values are trimmed before use. Assigning WyznaczonaTrasa changes the caller's
                // ListPharmalink object.
                stan.NumerListu = wynik.p_list_wstaw.numer.PustaAlboWartoscTrim();
                list.WyznaczonaTrasa = wynik.p_list_wstaw.trasa.PustaAlboWartoscTrim();
                return stan;
            }
            catch (FaultException exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
                stan.Bledy.Add($"{exc.Code?.SubCode} ({exc.Code?.Name})");
                stan.Bledy.Add(exc.GetWszysktieMessage());
                return stan;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(exc.GetWszysktieMessage());
                return stan;
            }
        }

        /// <summary>
        /// Sends the integer value of the format enum as text. The reply is either a short error
        /// code or the label as Base64 PDF.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, FormatEtykietyPharmalink format)
        {
            _inspector.WyczyscKomunikaty();

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                var response = _client.pListDajWydruk(numerListu, _konto.Login, _konto.Haslo, ((int)format).ToString());

                if (string.IsNullOrEmpty(response))
                {
                    return StanOdpowiedziPobraniaPliku.DlaBledu("Serwer Pharmalink nie zwrocił odpoweidzi", _inspector.LastRequestXml,
                        _inspector.LastResponseXml);
                }

                // Any reply shorter than 100 characters is treated as an error. If it parses as an
                // integer it is explained with GetDlaWydruku; otherwise the raw text is returned.
                // Longer replies are taken as Base64 content.
                if (response.Length < 100)
                {
                    if (int.TryParse(response, out int kodBledu))
                    {
                        return StanOdpowiedziPobraniaPliku.DlaBledu(
                            $"Serwer Pharmalink zwrócił błąd przy pobieraniu wydruku listu: {numerListu}: {kodBledu} {KodyWykonania.GetDlaWydruku(kodBledu)}",
                            _inspector.LastRequestXml, _inspector.LastResponseXml);
                    }

                    return StanOdpowiedziPobraniaPliku.DlaBledu("Serwer Pharmalink zwrócił błąd przy pobieraniu wydruku listu: " + numerListu + ": " +response, _inspector.LastRequestXml,
                        _inspector.LastResponseXml);
                }

                StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();
                wynik.Status = StatusPobraniaEtykiety.Pobrano;
                wynik.Plik = new ZwroconaEtykieta();
                wynik.Plik.NumerPaczki = numerListu;
                // Convert.FromBase64String throws FormatException on invalid Base64. The catch
                // below turns that into an error state.
                wynik.Plik.Zawartosc = Convert.FromBase64String(response);
                wynik.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                return wynik;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                return StanOdpowiedziPobraniaPliku.DlaBledu("Podczas pobierania pliku napotkano na błędy: " + exc.GetWszysktieMessage(),
                    _inspector.LastRequestXml,
                    _inspector.LastResponseXml);
            }
        }

        /// <summary>
        /// Returns nothing on success and throws KomunikatZOpisemException on failure. A short
        /// reply that is not an integer, or that is a negative integer, is an error. A short reply
        /// of zero or above, or any reply of 100 characters or more, counts as success.
        /// </summary>
        public void AnulujPrzesylke(string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                var response = _client.pListAnuluj(numerListu, _konto.Login, _konto.Haslo);

                if (string.IsNullOrEmpty(response))
                {
                    throw new KomunikatZOpisemException("Serwer Pharmalink nie zwrocił odpoweidzi")
                        .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                        .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                }

                if (response.Length < 100)
                {
                    if (!int.TryParse(response, out int kodBledu))
                    {
                        throw new KomunikatZOpisemException("Serwer Pharmalink zwrócił błąd przy anulowaniu listu: " + numerListu + ": " +
                                                            response)
                            .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                            .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                    }

                    if (kodBledu < 0)
                    {
                        // The text is looked up in the cancellation table, so -2 reads as "already
                        // delivered" here.
                        throw new KomunikatZOpisemException(
                                $"Serwer Pharmalink zwrócił błąd przy anulowaniu listu: {numerListu}: {kodBledu} {KodyWykonania.GetDlaAnulowania(kodBledu)}")
                            .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                            .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                    }
                }
            }
            catch (KomunikatZOpisemException exo)
            {
                Loger.Instance.ZalogujBlad(exo);
                throw;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                throw new KomunikatZOpisemException("Podczas anulowania listu napotkano na błędy: " + exc.GetWszysktieMessage())
                    .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                    .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
            }
        }

        /// <summary>
        /// Returns the first tracking entry, or null when the reply holds no entries, and throws
        /// KomunikatZOpisemException on errors.
        /// </summary>
        public p_status GetStatus(string numerListu)
        {
            _inspector.WyczyscKomunikaty();
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            try
            {
                var response = _client.pListStatus2(_konto.Login, _konto.Haslo, numerListu);

                if (string.IsNullOrEmpty(response))
                {
                    throw new KomunikatZOpisemException("Serwer Pharmalink nie zwrocił odpoweidzi")
                        .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                        .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                }

                // The threshold here is 10 characters. Any short integer reply is thrown as an
                // error, including 0 to 3, which DlaSledzenia describes as shipment stages, so a
                // short reply never returns normally.
                if (response.Length < 10)
                {
                    if (!int.TryParse(response, out int kodBledu))
                    {
                        throw new KomunikatZOpisemException($"Serwer Pharmalink zwrócił nierozpoznaną odpowiedź przy sprawdzaniu statusu : {numerListu}: " + response)
                            .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                            .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                    }

                    throw new KomunikatZOpisemException($"Serwer Pharmalink zwrócił błąd przy pobieraniu statusu do listu: {numerListu}: {KodyWykonania.DlaSledzenia(kodBledu)}")
                        .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                        .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                }

                StatusyResponse statusy = null;
                try
                {
                    // The reply is a series of system_sledzenia elements with no single root.
                    // Wrapping it in a StatusyResponse element makes it one document that matches
                    // the StatusyResponse class.
                    statusy = SerializacjaXml.DeSerializeObjectFromString<StatusyResponse>("<StatusyResponse>" + response + "</StatusyResponse>");
                }
                catch (Exception exc)
                {
                    Loger.Instance.ZalogujBlad(exc);
                    throw new KomunikatZOpisemException("Błąd deserializacji odpowiedzi serwera Pharmalink: " + exc.GetWszysktieMessage(), exc)
                        .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                        .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
                }

                // Only the first entry is used. An empty array gives null.
                return statusy.system_sledzenia.FirstOrDefault();
            }
            catch (KomunikatZOpisemException exo)
            {
                Loger.Instance.ZalogujBlad(exo);
                throw;
            }
            catch (Exception exc)
            {
                Loger.Instance.ZalogujBlad(exc);
                throw new KomunikatZOpisemException("Podczas anulowania listu napotkano na błędy: " + exc.GetWszysktieMessage())
                    .DodajDodatkoweInformacje(_inspector.LastRequestXml, "REQUEST")
                    .DodajDodatkoweInformacje(_inspector.LastResponseXml, "RESPONSE");
            }
        }
    }
}
