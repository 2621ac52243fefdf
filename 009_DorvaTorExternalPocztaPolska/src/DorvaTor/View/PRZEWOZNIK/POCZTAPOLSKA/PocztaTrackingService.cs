/*
 * Looks up one shipment number in a SOAP tracking service and turns the reply into a RekordStatusu
 * describing its newest event. The constructor builds one client with a custom binding and
 * attaches an inspector that records the raw request and response XML. Each SprawdzOstatni call
 * clears the inspector, sets the TLS protocols, calls the service and logs both XML bodies. On any
 * exception it also logs the error and rethrows it as KomunikatZOpisemException. PobierzWszystkie
 * is not supported.
 */
using DorvaTor.External.PocztaPolska.Sledzenie;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PocztaTrackingService : ISerwisStatusow
    {
        public const string Endpoint = "https://tt.poczta-polska.pl/Sledzenie/services/Sledzenie.SledzenieHttpSoap11Endpoint/";
        /// <summary>
        /// Built once in the constructor and reused by every SprawdzOstatni call on this instance.
        /// </summary>
        SledzeniePortTypeClient _client;
        /// <summary>
        /// Shared across calls; it is reset at the start of each check, so the logged XML belongs
        /// to the current request only.
        /// </summary>
        InspectorBehavior _inspector;
        public PocztaTrackingService()
        {

            CustomBinding sslBinding = new CustomBinding();
            // Sends the username and password in a WS-Security header, while HTTPS protects the
            // message in transit.
            SecurityBindingElement Security = SecurityBindingElement
                .CreateUserNameOverTransportBindingElement();
            Security.MessageSecurityVersion = MessageSecurityVersion.WSSecurity11WSTrustFebruary2005WSSecureConversationFebruary2005WSSecurityPolicy11;
            Security.SecurityHeaderLayout = SecurityHeaderLayout.Strict;
            Security.IncludeTimestamp = false;
            Security.SetKeyDerivation(true);
            Security.KeyEntropyMode = System.ServiceModel.Security.SecurityKeyEntropyMode.ServerEntropy;
            // Elements are added in the order security, encoding, transport; WCF needs the
            // transport element last in a custom binding.
            sslBinding.Elements.Add(Security);

            sslBinding.Elements.Add(new TextMessageEncodingBindingElement(
                MessageVersion.Soap11, Encoding.UTF8));

            sslBinding.Elements.Add(new HttpsTransportBindingElement());

            EndpointAddress sslEndpoint = new EndpointAddress(Endpoint);

            _client = new SledzeniePortTypeClient(sslBinding, sslEndpoint);
            _client.ClientCredentials.UserName.UserName = "TRACKING_USER_PLACEHOLDER";
            _client.ClientCredentials.UserName.Password = "TRACKING_PASSWORD_PLACEHOLDER";
            _inspector = new InspectorBehavior();
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        public RekordStatusu SprawdzOstatni(string numerNadawczy)
        {
            _inspector.WyczyscKomunikaty();
            // Runs before each request so the protocol setting is in place when the HTTPS channel
            // opens.
            UstawwProtokol.WszystkieTls();
            Przesylka Przesylka = null;
            try
            {
                
                    Przesylka = _client.sprawdzPrzesylke(numerNadawczy);
                // Both XML bodies are logged on success too, not only on failure.
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);


            }
            catch (System.ServiceModel.Security.MessageSecurityException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                // The wrapper carries the shipment number in its message, both XML bodies and the
                // original exception as the inner exception.
                throw new KomunikatZOpisemException("Błąd przy sprawdzaniu statusu przesyłki: " + numerNadawczy + " w serwisie Poczty Polskiej" + Environment.NewLine + ex.Message, _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
            catch (FaultException ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Błąd przy sprawdzaniu statusu przesyłki: " + numerNadawczy + " w serwisie Poczty Polskiej" + Environment.NewLine + ex.Message, _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastRequestXml);
                Loger.Instance.ZalogujKomunikat(Endpoint, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Błąd przy sprawdzaniu statusu przesyłki: " + numerNadawczy + " w serwisie Poczty Polskiej" + Environment.NewLine + ex.Message, _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }

            // A null reply from the service makes the method return null rather than a record.
            if (Przesylka != null)
            {
                var Rekord = new RekordStatusu();
                // Counts as final only when the flag is both marked as specified and true; an
                // unspecified flag means not finished.
                Rekord.CzyKonczacy = Przesylka?.danePrzesylki != null && Przesylka.danePrzesylki.zakonczonoObslugeSpecified && Przesylka.danePrzesylki.zakonczonoObsluge;
                // The local time of this check, not a time reported by the service.
                Rekord.DataAktualizacji = DateTime.Now;
                Rekord.NumerPaczki = Przesylka.numer;

                var OpisBledu = string.Empty;
                // Any status other than these five leaves the description empty.
                if (Przesylka.status == 0) { OpisBledu = "OK"; }
                else if (Przesylka.status == 1) { OpisBledu = "Są inne przesyłki o podanym numerze"; }
                else if (Przesylka.status == -1) { OpisBledu = "Brak przesyłki o podanym numerze"; }
                else if (Przesylka.status == -2) { OpisBledu = "Niepoprawny numer przesyłki"; }
                else if (Przesylka.status == -99) { OpisBledu = "Inny, nieokreślony błąd"; }

                if (Przesylka.danePrzesylki != null && Przesylka.danePrzesylki.zdarzenia != null)
                {
                    // The zero-padded "yyyy-MM-dd HH:mm" text sorts in time order, so the first
                    // item is the newest event; an empty list gives null.
                    Zdarzenie Ostatnie = Przesylka.danePrzesylki.zdarzenia
                        .Select(z => z)
                        .OrderByDescending(x => x.czas)
                        .FirstOrDefault();
                    if (Ostatnie != null)
                    {
                        // A time in any other format throws FormatException here; it is outside
                        // the try, so it reaches the caller unwrapped.
                        Rekord.DataStatusu = DateTime.ParseExact(Ostatnie.czas, "yyyy-MM-dd HH:mm", System.Globalization.CultureInfo.CurrentCulture);
                        Rekord.OpisStatusu = Ostatnie.nazwa;
                        Rekord.SymbolStatusu = Ostatnie.kod;
                    }
                    else
                    {
                        // With no events, the record falls back to the status code. For example,
                        // status -1 gives symbol "-1" and the "no shipment" description.
                        Rekord.DataStatusu = DateTime.MinValue;
                        Rekord.OpisStatusu = OpisBledu;
                        Rekord.SymbolStatusu = Przesylka.status.ToString();
                    }
                }
                else
                {
                    Rekord.DataStatusu = DateTime.MinValue;
                    Rekord.OpisStatusu = OpisBledu;
                    Rekord.SymbolStatusu = Przesylka.status.ToString();
                }

                return Rekord;
            }
            return null;
        }

        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            // Every call throws; only the single latest status is available.
            throw new NotSupportedException();
        }
    }
}
