/*
 * Wraps Allegro's OAuth and REST calls for one KontoAllegro: it exchanges an authorization code
 * for a token, refreshes an expiring token, reads delivery methods, carriers and the current user,
 * adds shipments to an order and sets an order's fulfillment status. Each request method first
 * calls UstawTls and then SprawdzWaznoscTokenu, which refreshes the token through PrzedluzToken
 * when it is close to expiry. A refresh writes the new token to the history store and the account
 * and rebuilds _klientRest, so the request that follows uses the new token. Responses that
 * KomunikacjaAllegro flags as errors are parsed as ErrorResponse and thrown as
 * KomunikatZOpisemException, and request methods log the URL before each call and the response
 * after it.
 */
using Newtonsoft.Json;

using DorvaTor.External.Allegro.KONWERTERY;

using DorvaTor.External.Allegro.REST.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;


using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// One instance serves one account and sets that account object's Token on refresh, so other
    /// holders of the same KontoAllegro see the new token.
    /// </summary>
    public class AllegroApiService
    {
        /// <summary>
        /// These public static fields are shared by every instance, so changing EndpointAuth or
        /// EndPointRest changes where all later requests of all instances go; only RedirectUrl is
        /// readonly.
        /// </summary>
        public static readonly string RedirectUrl = "https://dorvator.pl/";
        public static string EndpointAuth = "https://allegro.pl/auth/oauth/";
        public static string EndPointRest = "https://api.allegro.pl/";
        public static string ClientId = "<ALLEGRO_CLIENT_ID>";
        /// <summary>
        /// Passed as the second argument to every KomunikacjaAllegro built in this class, for both
        /// token and REST requests.
        /// </summary>
        public static string ClientIdClientSecret = "<ALLEGRO_CLIENT_ID_AND_SECRET_BASE64>";


        private readonly KontoAllegro _konto;
        private readonly IHisotoriaAllegroZapiszToken _historiaZapisTokenu;
        /// <summary>
        /// Built in the constructor and replaced by PrzedluzToken. DodajPrzesylkiDoTransakcjiRest,
        /// ZmienStatusZamowienia and GetMe send through it, while the two list methods build their
        /// own client.
        /// </summary>
        protected KomunikacjaAllegro _klientRest;

        public AllegroApiService(KontoAllegro konto, IHisotoriaAllegroZapiszToken historiaZapisTokenu)
        {
            // A null account becomes a new KontoAllegro, so the field is never null. The next line
            // dereferences Token, so the account's Token must not be null.
            _konto = konto ?? new KontoAllegro();
            _historiaZapisTokenu = historiaZapisTokenu;
            _klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
        }

        protected void UstawTls()
        {
            UstawwProtokol.WszystkieTls();
        }


        /// <summary>
        /// Exchanges the authorizer's code for a token through the authorization_code grant. The
        /// client gets an empty access token because none exists yet. The token is only returned:
        /// neither _konto nor the history store is updated here.
        /// </summary>
        public TokenAllegro AutoryzujAplikacje(IAutoryzacjaAplikacjiWAlegro autoryzer)
        {
            string kod = autoryzer.PobierzKod();

            KomunikacjaAllegro klient = new KomunikacjaAllegro(String.Empty, ClientIdClientSecret);
            string url = $"{EndpointAuth}token?grant_type=authorization_code&code={kod}&redirect_uri={RedirectUrl}";
            bool bladAuth;
            // An error body is reported as an exception instead of being read as a token.
            string odpowiedz = klient.AutoryzujKod(url, out bladAuth);
            if (bladAuth)
            {
                // The null-conditional reads keep the message buildable even if the body
                // deserializes to null.
                ErrorResponse bladOpis = JsonConvert.DeserializeObject<ErrorResponse>(odpowiedz);
                throw new KomunikatZOpisemException($"Przy autoryzacji aplikacji wystąpiły błędy: {bladOpis?.error}{Environment.NewLine}{bladOpis?.error_description}", url, odpowiedz);
            }
            var tokenrest = JsonConvert.DeserializeObject<Token>(odpowiedz);
            return TokenAllegroKonwerter.Konwertuj(tokenrest);
        }

        /// <summary>
        /// Refreshes only for accounts authorized by token, and only when the token expires within
        /// 55 minutes. For example, with expiry at 14:50 and the time now 14:00, 14:50 &lt;= 14:55,
        /// so PrzedluzToken runs with the history store given to the constructor.
        /// </summary>
        protected void SprawdzWaznoscTokenu()
        {
            if (_konto.TypAutoryzacji == TypAutoryzacjiAllegro.Token)
            {
                if (_konto.Token.DataWaznosci <= DateTime.Now.AddMinutes(55))
                {
                    PrzedluzToken(_historiaZapisTokenu);
                }
            }
        }

        /// <summary>
        /// Uses the refresh_token grant with the stored TokenOdswiezenia. On success the token is
        /// saved under the account ID, then set on _konto, then _klientRest is rebuilt; without the
        /// rebuild, later requests would still use the old token.
        /// </summary>
        public TokenAllegro PrzedluzToken(IHisotoriaAllegroZapiszToken historia)
        {
            var klient = new KomunikacjaAllegro(String.Empty, ClientIdClientSecret);
            bool bladAuth;
            var url = $"{EndpointAuth}token?grant_type=refresh_token&refresh_token="
    + _konto.Token.TokenOdswiezenia + "&redirect_uri=" + RedirectUrl;
            // Only this masked URL is logged, so the refresh token stays out of the log. The
            // response is logged only on failure, which keeps a successful token body out as well.
            var urlDoLogu = $"{EndpointAuth}token?grant_type=refresh_token&refresh_token=***&redirect_uri=" + RedirectUrl;
            Loger.Instance.ZalogujKomunikat(urlDoLogu, String.Empty);
            string token = klient.AutoryzujKod(url, out bladAuth);
            Loger.Instance.ZalogujKomunikat(urlDoLogu, bladAuth ? token : String.Empty);

            if (!bladAuth)
            {
                Token tokenrest = JsonConvert.DeserializeObject<Token>(token);

                TokenAllegro tok = TokenAllegroKonwerter.Konwertuj(tokenrest);
                historia.ZapiszToken(_konto.ID, tok);
                _konto.Token = tok;
                _klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);




                return tok;
            }
            else
            {
                ErrorResponse bladOpis = JsonConvert.DeserializeObject<ErrorResponse>(token);
                throw new KomunikatZOpisemException($"Przy przedłużaniu tokenu wystąpiły błędy: {bladOpis.error}{Environment.NewLine}{bladOpis.error_description}", urlDoLogu, token);
            }
        }

        /// <summary>
        /// Writes one line per non-empty field: error, then description, then each nested error's
        /// userMessage, path, code and message. Example: error "invalid" plus one nested error with
        /// code "X" and message "m" gives the lines "error: invalid", "code: X" and "message: m". A
        /// null argument gives a fixed message, and an error with no filled fields gives an empty
        /// string.
        /// </summary>
        private string OdczytajBledy(ErrorResponse blad)
        {
            if (blad == null)
            {
                return "Brak obiektu z błędem";
            }
            StringBuilder bledy = new StringBuilder();
            if (!String.IsNullOrWhiteSpace(blad.error))
            {
                bledy.AppendLine($"error: {blad.error}");
            }
            if (!String.IsNullOrWhiteSpace(blad.error_description))
            {
                bledy.AppendLine($"description: {blad.error_description}");
            }
            if (blad.errors != null && blad.errors.Any())
            {
                foreach (var bladPodrzedny in blad.errors)
                {
                    if (!String.IsNullOrWhiteSpace(bladPodrzedny.userMessage))
                    {
                        bledy.AppendLine($"{bladPodrzedny.userMessage}");
                    }
                    if (!String.IsNullOrWhiteSpace(bladPodrzedny.path))
                    {
                        bledy.AppendLine($"path: {bladPodrzedny.path}");
                    }
                    if (!String.IsNullOrWhiteSpace(bladPodrzedny.code))
                    {
                        bledy.AppendLine($"code: {bladPodrzedny.code}");
                    }
                    if (!String.IsNullOrWhiteSpace(bladPodrzedny.message))
                    {
                        bledy.AppendLine($"message: {bladPodrzedny.message}");
                    }
                }
            }
            return bledy.ToString();
        }

        /// <summary>
        /// Converts each delivery method with DeliveryMethodKonwerter, keeping the response order.
        /// Any exception, including the one built for an error response, is logged and rethrown
        /// with throw;, which keeps its stack trace.
        /// </summary>
        public List<SposobDostawyAllegroRest> PobierzSposobyDostawyRest()
        {
            List<SposobDostawyAllegroRest> sposobyDostawy = new List<SposobDostawyAllegroRest>();
            // This client is rebuilt after the expiry check runs, so a token refreshed by that
            // check is used for this request.
            KomunikacjaAllegro klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
            try
            {
                // TLS setup and the expiry check run inside the try here, so their failures are
                // logged too.
                this.UstawTls();
                this.SprawdzWaznoscTokenu();
                klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
                string url = StringUtils.CombineUrl(EndPointRest, "sale/delivery-methods");
                Loger.Instance.ZalogujKomunikat(url, String.Empty);
                bool bladAuth;
                var json = klientRest.GET(url, "vnd.allegro.public.v1+json", out bladAuth);
                Loger.Instance.ZalogujKomunikat(url, json);
                if (!bladAuth)
                {
                    var deliveryMethods = JsonConvert.DeserializeObject<deliveryMethodsResponse>(json);
                    foreach (var item in deliveryMethods.deliveryMethods)
                    {
                        var sposob = DeliveryMethodKonwerter.Konwertuj(item);
                        sposobyDostawy.Add(sposob);
                    }
                }
                else
                {
                    var blad = JsonConvert.DeserializeObject<ErrorResponse>(json);
                    throw new KomunikatZOpisemException($"Podczas pobierania listy sposobów dostawy wystąpił błąd: {blad.error}{Environment.NewLine}{blad.error_description}", url, json);
                }

            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
            return sposobyDostawy;
        }


        /// <summary>
        /// Copies only the id and name of each carrier. Error handling and the client rebuild work
        /// as in PobierzSposobyDostawyRest.
        /// </summary>
        public List<PrzewoznikAllegroRest> PobierzPrzewoznikow()
        {
            List<PrzewoznikAllegroRest> sposobyDostawy = new List<PrzewoznikAllegroRest>();
            // As with delivery methods, this client is rebuilt with the token read after any refresh.
            KomunikacjaAllegro klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
            try
            {
                this.UstawTls();
                this.SprawdzWaznoscTokenu();
                klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
                string url = StringUtils.CombineUrl(EndPointRest, "order/carriers");
                Loger.Instance.ZalogujKomunikat(url, String.Empty);
                bool bladAuth;
                var json = klientRest.GET(url, "vnd.allegro.public.v1+json", out bladAuth);
                Loger.Instance.ZalogujKomunikat(url, json);
                if (!bladAuth)
                {
                    var deliveryMethods = JsonConvert.DeserializeObject<OrderCarriersResponse>(json);
                    foreach (var item in deliveryMethods.carriers)
                    {
                        PrzewoznikAllegroRest sposob = new PrzewoznikAllegroRest();
                        sposob.Id = item.id;
                        sposob.Nazwa = item.name;
                        sposobyDostawy.Add(sposob);
                    }
                }
                else
                {
                    var blad = JsonConvert.DeserializeObject<ErrorResponse>(json);
                    throw new KomunikatZOpisemException($"Podczas pobierania listy sposobów dostawy wystąpił błąd: {blad.error}{Environment.NewLine}{blad.error_description}", url, json);
                }

            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
            return sposobyDostawy;
        }


        /// <summary>
        /// Posts the converted shipment to the given checkout form and returns the converted
        /// response. TLS setup and the token check run before the try, so their failures skip this
        /// method's logging. The POST uses _klientRest, which a refresh has just rebuilt.
        /// </summary>
        public InfoODodanejPrzesylceAllegroRest DodajPrzesylkiDoTransakcjiRest(string idFormularza, InfoOPrzesylceAllegroRest infoOprzesylce)
        {
            UstawTls();
            SprawdzWaznoscTokenu();
            try
            {
                string url = StringUtils.CombineUrl(EndPointRest, "/order/checkout-forms/" + idFormularza + "/shipments");
                var danePost = JsonConvert.SerializeObject(AddShipmentRequestKonwerter.Konwertuj(infoOprzesylce));
                Loger.Instance.ZalogujKomunikat(url, danePost);
                bool bladAuth;
                var json = _klientRest.POST(url, danePost, "vnd.allegro.public.v1+json", out bladAuth);
                Loger.Instance.ZalogujKomunikat(url, json);
                if (!bladAuth)
                {
                    var przesylki = JsonConvert.DeserializeObject<AddShipmentResponse>(json);

                    return AddShipmentResponseKonwerter.Konwertuj(przesylki);
                }
                else
                {
                    var blad = JsonConvert.DeserializeObject<ErrorResponse>(json);
                    var opis = OdczytajBledy(blad);
                    // The exception carries the URL and the posted JSON, separated by a newline,
                    // plus the raw response. Its message uses OdczytajBledy so that nested errors
                    // are included.
                    throw new KomunikatZOpisemException($"Przy dodawaniu numeru przesyłki do Allegro.pl wystąpiły błędy:: {blad.error}{Environment.NewLine}{opis}", url + Environment.NewLine + danePost, json);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
        }
        /// <summary>
        /// PUTs the order status and shipping status to the form's fulfillment endpoint. It returns
        /// true on success and throws otherwise, so it never returns false.
        /// </summary>
        public bool ZmienStatusZamowienia(string idFod, StatusZamowieniaEnum statusDoNadania, StatusWysylkiEnum statusWysylki)
        {

            UstawTls();
            SprawdzWaznoscTokenu();
            try
            {
                string url = StringUtils.CombineUrl(EndPointRest, "/order/checkout-forms/" + idFod + "/fulfillment");
                var danePost = JsonConvert.SerializeObject(SetOrderStatusRequestKonwerter.Konwertuj(statusDoNadania, statusWysylki));
                Loger.Instance.ZalogujKomunikat(url, danePost);
                bool bladAuth;
                var json = _klientRest.PUT(url, danePost, "vnd.allegro.public.v1+json", out bladAuth);
                Loger.Instance.ZalogujKomunikat(url, json);
                if (!bladAuth)
                {
                    return true;
                }
                else
                {
                    var blad = JsonConvert.DeserializeObject<ErrorResponse>(json);
                    var opis = OdczytajBledy(blad);
                    throw new KomunikatZOpisemException($"Przy zmianie statusu zamówienia w Allegro: {blad.error}{Environment.NewLine}{opis}", url + Environment.NewLine + danePost, json);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
        }

        /// <summary>
        /// Returns the current user's id and login. The URL is built before the try so that the
        /// catch can attach it.
        /// </summary>
        public DaneUzytkownikaAllegro GetMe()
        {
            var b = new Benchmark();
            UstawTls();
            SprawdzWaznoscTokenu();

            string url = StringUtils.CombineUrl(EndPointRest, "/me");
            Loger.Instance.ZalogujKomunikat(url, String.Empty);
            var json = String.Empty;
            try
            {
                bool bladAuth;
                json = _klientRest.GET(url, "vnd.allegro.public.v1+json", out bladAuth);
                Loger.Instance.ZalogujKomunikat(url, json);
                if (!bladAuth)
                {
                    var response = JsonConvert.DeserializeObject<User>(json);
                    var zwrot = new DaneUzytkownikaAllegro();
                    // The id must parse as a 64-bit integer; otherwise Convert.ToInt64 throws and
                    // the catch wraps the error.
                    zwrot.Id = Convert.ToInt64(response.id);
                    zwrot.Login = response.login;
                    // Timing is logged only on success and only when method performance logging is
                    // enabled.
                    if (Loger.Instance.CzyWydajnoscMetody)
                    {
                        Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), 1);
                    }

                    return zwrot;
                }
                else
                {
                    var blad = JsonConvert.DeserializeObject<ErrorResponse>(json);
                    throw new KomunikatZOpisemException($"Przy pobieraniu danych o użytkowniku wystąpiły błędy:{Environment.NewLine}{blad.GetBLedyPolaczone()}", url, json);
                }
            }
            catch (Exception e)
            {
                // Every exception, including the one just thrown for an error response, is
                // rethrown as a new KomunikatZOpisemException. It holds the original as inner
                // exception and the response read so far, which is empty if the GET itself failed.
                Loger.Instance.ZalogujBlad(e);
                throw new KomunikatZOpisemException($"Przy pobieraniu danych o użytkowniku wystąpiły błędy: {e.Message}", url, json, e);
            }
        }
    }
}
