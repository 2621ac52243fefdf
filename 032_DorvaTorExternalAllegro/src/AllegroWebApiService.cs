/*
 * Talks to the Allegro REST API on behalf of one account: the constructor keeps the account and a
 * token-history sink and builds a REST client that carries the account's access token. Each REST
 * method first sets TLS and calls SprawdzWaznoscTokenu, which may renew the token through
 * PrzedluzToken. A renewal saves the new token to history, writes it onto the account and rebuilds
 * the shared client, so the request that follows sends it. Each request logs its URL and the
 * response, turns a success body into a model object through a converter, and turns an error body
 * into KomunikatZOpisemException with the URL and raw response.
 */
using Newtonsoft.Json;
using DorvaTor.External.Allegro.REST.KONWERTERY;
using DorvaTor.External.Allegro.REST.MODEL;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro
{
    /// <summary>
    /// Serwis Allegrowej web apii
    /// </summary>
    public class AllegroWebApiService
        : IApiAllegroPobierzniaZdarzen
    {
        /// <summary>
        /// Sent as redirect_uri in both the authorization-code request and the refresh-token
        /// request; it is static, so one value serves every instance.
        /// </summary>
        public static String RedirectUrl = "https://dorvator.example/";
        /// <summary>
        /// Base for the token requests; AutoryzujAplikacje and PrzedluzToken append the token path
        /// and its query to it.
        /// </summary>
        public static String EndpointAuth = "https://allegro.pl/auth/oauth/";
        /// <summary>
        /// Base that StringUtils.CombineUrl joins with each REST path below.
        /// </summary>
        public static String EndPointRest = "https://api.allegro.pl/";
        /// <summary>
        /// Returned by GetKluczWebApi as the key for Token-type accounts.
        /// </summary>
        public static String ClientId = "YOUR_CLIENT_ID";


        #region dane
        /// <summary>
        /// Account whose type, token and ID drive the token checks; PrzedluzToken replaces its
        /// Token in place, so a KontoAllegro object passed in by the caller also holds the renewed
        /// token.
        /// </summary>
        private KontoAllegro _konto = null;
        /// <summary>
        /// Receives each renewed token when SprawdzWaznoscTokenu calls PrzedluzToken.
        /// </summary>
        IHisotoriaAllegroZapiszToken _historiaZapisTokenu = null;
        /// <summary>
        /// Client used by most REST calls; it is rebuilt whenever PrzedluzToken succeeds, so it
        /// stops sending the old access token.
        /// </summary>
        private KomunikacjaAllegro _klientRest = null;
        /// <summary>
        /// Passed to every KomunikacjaAllegro built here, including the token requests that start
        /// with an empty access token.
        /// </summary>
        public static string ClientIdClientSecret = "YOUR_BASE64_CLIENT_ID_AND_CLIENT_SECRET";
        #endregion

        public AllegroWebApiService( KontoAllegro konto, IHisotoriaAllegroZapiszToken historiaZapisTokenu)
        {
            // A null account is replaced by a default KontoAllegro, so _konto is not null once
            // construction finishes.
            _konto = konto ?? new KontoAllegro();
            _historiaZapisTokenu = historiaZapisTokenu;
            // The client takes the token held at construction; if that token is close to expiry,
            // the first REST call renews it and replaces this client.
            _klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
        }
        /// <summary>
        /// Called at the start of each REST method so the TLS protocols are set before the request
        /// goes out.
        /// </summary>
        private void UstawTls()
        {
            Model.COMON.UstawwProtokol.WszystkieTls();
        }

        #region metody



        /// <summary>
        /// LoginKlucz accounts use their own key, Token accounts share the application ClientId; any
        /// other authorization type throws.
        /// </summary>
        private string GetKluczWebApi()
        {
            if (_konto.TypAutoryzacji == TypAutoryzacjiAllegro.LoginKlucz)
            {
                return _konto.KluczApi;
            }
            else if (_konto.TypAutoryzacji == TypAutoryzacjiAllegro.Token)
            {
                return ClientId;
            }
            else
            {
                throw new NotImplementedException(string.Format("Brak sposobu wybierania klucza WebAPI dla typu autoryzacji: {0}", _konto.TypAutoryzacji));
            }
        }
        public long IdUzytkownika { get; private set; }

        /// <summary>
        /// Metoda do pobierania tokenu pierwszy raz
        /// </summary>
        /// <param name="autoryzer"></param>
        /// <returns></returns>
        public TokenAllegro AutoryzujAplikacje(IAutoryzacjaAplikacjiWAlegro autoryzer)
        {
            // The authorization code comes from the supplied autoryzer and is sent as the code
            // parameter in the query.
            string kod = autoryzer.PobierzKod();

            // No access token exists yet, so this separate client starts with an empty one; the
            // shared _klientRest is left as it is.
            KomunikacjaAllegro km = new KomunikacjaAllegro(string.Empty, ClientIdClientSecret);

            bool czyBlad;

            // For example, code abc gives EndpointAuth +
            // token?grant_type=authorization_code&code=abc&redirect_uri= followed by RedirectUrl.
            string autoryzacja = EndpointAuth + $"token?grant_type=authorization_code&code={kod}&redirect_uri={RedirectUrl}";

            // An error response is thrown as an exception; otherwise it is deserialized as a Token.
            string odp = km.AutoryzujKod(autoryzacja, out czyBlad);
            if (czyBlad)
            {
                var informacjaBlad = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                string komunikat = "Przy autoryzacji aplikacji wystąpiły błędy: " + informacjaBlad.error + System.Environment.NewLine + informacjaBlad.error_description;
                throw new KomunikatZOpisemException(komunikat, autoryzacja, odp);
            }
            // The converted token is only returned; it is not written to _konto, to history or
            // into _klientRest, so the caller has to store it.
            return REST.KONWERTERY.TokenAllegroKonwerter.Konwertuj(Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Token>(odp));
        }




        /// <summary>
        /// Only Token accounts have tokens renewed. Renewal starts when the token expires within 55
        /// minutes, e.g. expiry at 12:50 is renewed by any call from 11:55 on.
        /// </summary>
        void SprawdzWaznoscTokenu()
        {
            if (_konto.TypAutoryzacji == TypAutoryzacjiAllegro.Token)
            {
                if (_konto.Token.DataWaznosci <= DateTime.Now.AddMinutes(55))
                {
                    // Passes the history given to the constructor, so the renewed token is saved
                    // there.
                    PrzedluzToken(_historiaZapisTokenu);
                }
            }
        }

        /// <summary>
        /// Przedłuzenie tokenu - odświeżenie
        /// </summary>
        /// <returns></returns>
        public TokenAllegro PrzedluzToken(IHisotoriaAllegroZapiszToken historia)
        {
            // A fresh client with an empty access token; the refresh token travels in the query
            // instead.
            KomunikacjaAllegro km = new KomunikacjaAllegro(string.Empty, ClientIdClientSecret);

            bool czyBlad;

            // Uses the account's current refresh token; the refresh token from the response takes
            // its place once _konto.Token is overwritten below.
            string autoryzacja = EndpointAuth + $"token?grant_type=refresh_token&refresh_token={_konto.Token.TokenOdswiezenia}&redirect_uri={RedirectUrl}";

            string odp = km.AutoryzujKod(autoryzacja, out czyBlad);

            if (!czyBlad)
            {
                TokenAllegro token = REST.KONWERTERY.TokenAllegroKonwerter.Konwertuj(Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Token>(odp));
                // The token is saved before it is put on the account, so if ZapiszToken throws,
                // _konto and _klientRest keep the old token.
                historia.ZapiszToken(_konto.ID, token);
                _konto.Token = token;
                // Rebuilding the client makes every later call through _klientRest send the new
                // access token.
                _klientRest = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);
                return token;
            }
            else
            {
                var informacjaBlad = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                string komunikat = "Przy przedłużaniu tokenu wystąpiły błędy: " + informacjaBlad.error + System.Environment.NewLine + informacjaBlad.error_description;
                throw new KomunikatZOpisemException(komunikat, autoryzacja, odp);
            }
        }

        #region REST
        /// <summary>
        /// Metoda pobierajaca dziennik dzarzen za pomocą web api Rest. Za pomocą tej metody nie jestesmy w stanie zablokowac paczki na potrzeby Allegro
        /// </summary>
        /// <param name="ostatni"></param>
        /// <returns></returns>
        public List<ZdarzenieAllegroRest> PobierzDziennikRest(string ostatni)
        {
            // TLS setup and the token check run before the try, so a failure in either reaches the
            // caller without being logged by the catch below.
            UstawTls();
            SprawdzWaznoscTokenu();

            List<ZdarzenieAllegroRest> zamowienia = new List<ZdarzenieAllegroRest>();

            try
            {
                string url = StringUtils.CombineUrl(EndPointRest, "order/events");

                // A null or empty ostatni fetches events without a from filter; otherwise the
                // value is appended as it is, e.g. ostatni 123 gives order/events?from=123.
                if (!string.IsNullOrEmpty(ostatni))
                {
                    url += "?from=" + ostatni;
                }

                // The request is logged under its URL with an empty body, and the response is
                // logged under the same URL after the call.
                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                bool czyBlad = false;

                string odp = _klientRest.GET(url, "vnd.allegro.public.v1+json", out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, odp);

                if (!czyBlad)
                {
                    var rest = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.OrderEventsResponse>(odp);

                    // Events are converted one by one in response order; an empty events array
                    // gives an empty list.
                    foreach (REST.MODEL.OrderEvent dataSheetEntry in rest.events)
                    {
                        ZdarzenieAllegroRest zamowienie = REST.KONWERTERY.OrderEventKonwerter.Konwertuj(dataSheetEntry);
                        zamowienia.Add(zamowienie);
                    }
                }
                else
                {
                    REST.MODEL.Error error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Przy pobieraniu dziennika zdarzeń wystąpiły błędy: " +
                                        error.error + System.Environment.NewLine +
                                        error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url, odp);
                }
            }
            catch (Exception e)
            {
                // Logs every exception from the try, including the KomunikatZOpisemException
                // thrown above, and rethrows it unchanged with its original stack.
                Loger.Instance.ZalogujBlad(e);
                throw;
            }
            return zamowienia;
        }

        /// <summary>
        /// Metoda pobierajaca z allegro szczegóły zamówienia
        /// </summary>
        /// <param name="idFormularza"></param>
        ///
        /// <returns></returns>
        public FormularzPozakupowyAllegroRest pobierzZamowienieRest(string idFormularza)
        {
            UstawTls();
            SprawdzWaznoscTokenu();
            FormularzPozakupowyAllegroRest wynik = null;
            try
            {
                // idFormularza is inserted into the checkout-forms path without encoding.
                string url = StringUtils.CombineUrl(EndPointRest, string.Format("/order/checkout-forms/{0}", idFormularza));

                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                bool czyBlad = false;

                string odp = _klientRest.GET(url, "vnd.allegro.public.v1+json", out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, odp);

                if (!czyBlad)
                {
                    // The success body is deserialized with JsonConvert directly, while the error
                    // body below goes through the Serializacja helper.
                    REST.MODEL.CheckoutForm zamowiene = JsonConvert.DeserializeObject<REST.MODEL.CheckoutForm>(odp);
                    wynik =  REST.KONWERTERY.CheckoutFormKonwerter.Konwertuj(zamowiene);
                }
                else
                {
                    REST.MODEL.Error error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Przy pobieraniu danych zamówienia wystąpiły błędy: " +
                                        error.error + System.Environment.NewLine +
                                        error.error + ": " + error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url, odp);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }

            return wynik;
        }
        #endregion
        #region nieuzywane

        /// <summary>
        /// Metoda pobierajaca listę dostaw w Allegro
        /// </summary>
        /// <returns>Lista danuch na temat sposobu dostaw w allegro</returns>
        public List<SposobDostawyAllegroRest> PobierzSposobyDostawyRest()
        {
            List<SposobDostawyAllegroRest> sposDStaw = new List<SposobDostawyAllegroRest>();

            // This client is rebuilt after SprawdzWaznoscTokenu runs, so after a renewal it
            // sends the new token.
            KomunikacjaAllegro km = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);

            // Unlike PobierzDziennikRest, TLS setup and the token check run inside the try, so
            // their failures are logged before being rethrown.
            try
            {
                UstawTls();
                SprawdzWaznoscTokenu();
                km = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);

                string url = StringUtils.CombineUrl(EndPointRest, "sale/delivery-methods");

                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                bool czyBlad = false;

                string odp = km.GET(url, "vnd.allegro.public.v1+json", out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, odp);

                if (!czyBlad)
                {
                    var rest = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.deliveryMethodsResponse>(odp);

                    // Each delivery method goes through DeliveryMethodKonwerter in response order.
                    foreach (REST.MODEL.DeliveryMethod dataSheetEntry in rest.deliveryMethods)
                    {
                        SposobDostawyAllegroRest sao = REST.KONWERTERY.DeliveryMethodKonwerter.Konwertuj(dataSheetEntry);

                        sposDStaw.Add(sao);
                    }
                }
                else
                {
                    REST.MODEL.Error error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Podczas pobierania listy sposobów dostawy wystąpił błąd: " +
                                        error.error + System.Environment.NewLine +
                                        error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url, odp);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }

            return sposDStaw;
        }

        /// <summary>
        /// Metoda pobierajaca listę przewoźników w Allegro
        /// </summary>
        /// <returns>Lista danych na temat przewoźników w allegro</returns>
        public List<PrzewoznikAllegroRest> PobierzPrzewoznikow()
        {
            List<PrzewoznikAllegroRest> przewozicielAllegro = new List<PrzewoznikAllegroRest>();

            // Same as above: rebuilt after the token check, so a renewal reaches this
            // client.
            KomunikacjaAllegro km = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);

            try
            {
                UstawTls();
                SprawdzWaznoscTokenu();
                km = new KomunikacjaAllegro(_konto.Token.Token, ClientIdClientSecret);

                string url = StringUtils.CombineUrl(EndPointRest, "order/carriers");

                Loger.Instance.ZalogujKomunikat(url, string.Empty);

                bool czyBlad = false;

                string odp = km.GET(url, "vnd.allegro.public.v1+json", out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, odp);

                if (!czyBlad)
                {
                    var rest = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.OrderCarriersResponse>(odp);

                    // Carriers are mapped by hand, with only id and name copied into
                    // PrzewoznikAllegroRest.
                    foreach (REST.MODEL.AllegroCarrier dataSheetEntry in rest.carriers)
                    {
                        PrzewoznikAllegroRest sao = new PrzewoznikAllegroRest();
                        sao.Id = dataSheetEntry.id;
                        sao.Nazwa = dataSheetEntry.name;
                        przewozicielAllegro.Add(sao);
                    }
                }
                else
                {
                    REST.MODEL.Error error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Podczas pobierania listy sposobów dostawy wystąpił błąd: " +
                                        error.error + System.Environment.NewLine +
                                        error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url, odp);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }

            return przewozicielAllegro;
        }
        #endregion




        /// <summary>
        /// Metoda  dodajaca PrzesyłkiZbiorowe do webapi
        /// </summary>
        /// <param name="idFormularza">Id formularza zamówienia</param>
        /// <param name="infoOprzesylce">informacje o przesyłce</param>
        /// <returns></returns>
        public InfoODodanejPrzesylceAllegroRest DodajPrzesylkiDoTransakcjiRest(string idFormularza, InfoOPrzesylceAllegroRest infoOprzesylce)
        {
            Benchmark api = new Benchmark();

            UstawTls();
            SprawdzWaznoscTokenu();


            InfoODodanejPrzesylceAllegroRest wynik = null;
            try
            {
                string url = StringUtils.CombineUrl(EndPointRest, string.Format("/order/checkout-forms/{0}/shipments", idFormularza));

                // AddShipmentRequestKonwerter builds the request model from infoOprzesylce; the
                // JSON made from it is logged before it is POSTed.
                string jsonObject = Model.COMON.Serializacja.SerializeObjectToJsonString(KONWERTERY.AddShipmentRequestKonwerter.Konwertuj(infoOprzesylce));

                Loger.Instance.ZalogujKomunikat(url, jsonObject);
                bool czyBlad = false;

                string odp = _klientRest.POST(url, jsonObject, "vnd.allegro.public.v1+json", out czyBlad);
                Loger.Instance.ZalogujKomunikat(url, odp);
                if (!czyBlad)
                {
                    var rest = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.AddShipmentResponse>(odp);
                    wynik = KONWERTERY.AddShipmentResponseKonwerter.Konwertuj(rest);
                }
                else
                {
                    var error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Przy dodawaniu numeru przesyłki do Allegro.pl wystąpiły błędy:: " + error.error + System.Environment.NewLine +
                                      error.error_description;
                    // The exception context holds the URL and the JSON that was sent on separate
                    // lines, so the request body is kept next to the response.
                    throw new KomunikatZOpisemException(komunikat, url + System.Environment.NewLine + jsonObject, odp);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }

            return wynik;
        }


        public bool ZmienStatusZamowienia(string idFod, StatusZamowieniaEnum statusDoNadania, StatusWysylkiEnum statusWysylki)
        {
            Benchmark api = new Benchmark();

            UstawTls();
            SprawdzWaznoscTokenu();


            // The method either returns true or throws; no path returns false.
            bool wynik = false;
            try
            {
                string url = StringUtils.CombineUrl(EndPointRest, string.Format("/order/checkout-forms/{0}/fulfillment", idFod));

                // Both statuses go through SetOrderStatusRequestKonwerter, and the body is
                // serialized with JsonConvert rather than the Serializacja helper.
                string jsonObject = JsonConvert.SerializeObject(KONWERTERY.SetOrderStatusRequestKonwerter.Konwertuj(statusDoNadania, statusWysylki));

                Loger.Instance.ZalogujKomunikat(url, jsonObject);
                bool czyBlad = false;

                // Sent as PUT; the response body is logged but not parsed.
                string odp = _klientRest.PUT(url, jsonObject, "vnd.allegro.public.v1+json", out czyBlad);
                Loger.Instance.ZalogujKomunikat(url, odp);
                if (!czyBlad)
                {
                    wynik = true;
                }
                else
                {
                    var error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Przy zmianie statusu zamówienia w Allegro: " + error.error + System.Environment.NewLine +
                                      error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url + System.Environment.NewLine + jsonObject, odp);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                throw;
            }

            return wynik;
        }

        /// <summary>
        /// Metoda pobierajaca dane o użytkownika Allegro za pomocą web Api
        /// </summary>
        /// <returns></returns>
        public DaneUzytkownikaAllegro GetMe()
        {
            // The stopwatch is read only on success, and only when method-performance logging is
            // switched on.
            Benchmark sw = new Benchmark();
            UstawTls();
            // Token renewal runs before the try, so its errors reach the caller without the
            // wrapping done in the catch.
            SprawdzWaznoscTokenu();

            // The URL is built before the try so the catch can include it in the wrapped
            // exception.
            string url = StringUtils.CombineUrl(EndPointRest, "/me");

            Loger.Instance.ZalogujKomunikat(url, string.Empty);

            string odp = string.Empty;
            try
            {
                bool czyBlad = false;

                odp = _klientRest.GET(url, "vnd.allegro.public.v1+json", out czyBlad);

                Loger.Instance.ZalogujKomunikat(url, odp);

                if (!czyBlad)
                {
                    var rest = JsonConvert.DeserializeObject<REST.MODEL.User>(odp);

                    DaneUzytkownikaAllegro user = new DaneUzytkownikaAllegro()
                    {
                        Id = Convert.ToInt64(rest.id),
                        Login = rest.login
                    };
                    if (Loger.Instance.CzyWydajnoscMetody)
                    {
                        Loger.Instance.ZalogujWydajnoscMetody(sw.Stop(), 1);
                    }
                    return user;
                }
                else
                {
                    var error = Model.COMON.Serializacja.DeSerializeObjectFromJsonString<REST.MODEL.Error>(odp);
                    string komunikat = "Przy pobieraniu danych o użytkowniku wystąpiły błędy: " + error.error + System.Environment.NewLine +
                                      error.error_description;
                    throw new KomunikatZOpisemException(komunikat, url, odp);
                }

            }
            catch (Exception ex)
            {
                // Every exception, including the KomunikatZOpisemException thrown just above, is
                // logged and wrapped in a new KomunikatZOpisemException with the original as inner
                // exception, so the message prefix can appear twice.
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Przy pobieraniu danych o użytkowniku wystąpiły błędy: " + ex.Message, url, odp, ex);
            }
        }


        #endregion




    }
}
