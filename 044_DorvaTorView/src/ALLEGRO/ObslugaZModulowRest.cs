/*
 * Gives the same select-and-transfer flow for the Allegro REST path, together with an order status
 * change. Here the transaction id is a string, the seller id is passed to ModulAllegroRest as
 * text, and each shipment is wrapped in a ListDoWstawienia. WstawNumeryListowDlaRekorduZrodla
 * filters the history states and passes them to WstawNumeryListowDoNadan, which shows the
 * selection window and calls the user-id overload once per chosen record. Login lookup is split
 * into GetIdUzytkownikaPoLoginie, which returns 0 after showing a message when the login does not
 * match exactly one account. Every call builds a fresh HistoriaAllegro over the history object and
 * uses it as account source, token store and transfer log.
 */
using DorvaTor.External.Allegro;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.HISTORIA.VIEWMODEL;
using System;
using System.Linq;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;


namespace DorvaTor.View.ALLEGRO
{
    /// <summary>
    /// Wstawienie do transakcji Allegro numeru listu
    /// </summary>
    public class ObslugaZModulowRest
    {
        /// <summary>
        /// Wstawienie numerów LP w elementach historii
        /// </summary>
        /// <param name="windowService"></param>
        /// <param name="idTransakcji"></param>
        /// <param name="idSprzedajacego"></param>
        public static void WstawNumeryListowDlaRekorduZrodla(IWindowService windowService,
                                                             IMessageBoxService messageService,
                                                             IHistoriaStanyHistoryczne stanyHistoryczne,
                                                             IHistoriaOgolna historiaOgolna,
                                                             string idObiektu, Zrodlo zrodlo,
                                                             string nazwaBazyDanych,
                                                             string idTransakcji,
                                                             long idSprzedajacego)
        {
            // The single object id is wrapped in a list because GetStanyZrodla works on a list of
            // ids.
            var stany = stanyHistoryczne.GetStanyZrodla(new List<string>() { idObiektu }, zrodlo, nazwaBazyDanych);

            // Only states with IdListu above zero and a non-null Nadanie are kept. If none remain,
            // the user sees the "no shipments" message instead of the selection window.
            WstawNumeryListowDoNadan(stany.Where(x => x.IdListu > 0 && x.Nadanie != null).Select(x => x.Nadanie).ToList(), windowService, messageService,
                                     idTransakcji, idSprzedajacego, historiaOgolna);
        }

        /// <summary>
        /// Wstawienie numerow listow do NDN
        /// </summary>
        /// <param name="nadania"></param>
        /// <param name="windowService"></param>
        /// <param name="idTransakcji"></param>
        /// <param name="idSprzedawcy"></param>
        public static void WstawNumeryListowDoNadan(List<RekordHistoriiSkrocony> nadania,
                                                    IWindowService windowService,
                                                    IMessageBoxService messageService,
                                                    string idTransakcji,
                                                    long idSprzedawcy, IHistoriaOgolna historiaOgolna)
        {

            // A null or empty list never opens the window and only shows the "no shipments"
            // message.
            if (nadania != null && nadania.Any())
            {
                var vm = new RekordyHistoryczneSkroconeViewModel(nadania, true);
                windowService.ShowWindow(vm, "Wybór listów do przekazania");

                // The view model is read right after ShowWindow returns. A window that was not
                // saved nulls the list, which leads to the same "no letters" message as an empty
                // saved selection.
                if (vm.CzyZapisany)
                {
                    nadania = vm.WybraneRekordy.ToList();
                }
                else
                {
                    nadania = null;
                }

                if (nadania != null && nadania.Any())
                {
                    // Each selected record gets its own transfer call, and that call catches its
                    // own exceptions, so the loop is not interrupted by one failure.
                    foreach (var itm in nadania)
                    {
                        ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedawcy, itm, messageService, historiaOgolna);
                    }
                }
                else
                {
                    messageService.Show("Brak listów w historii dla danego rekordu", "Nr LP do Allegro",
                                               System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    return;
                }


            }
            else
            {
                messageService.Show("Brak nadań dla wybranego rekordu.", "Nr LP do Allegro",
                                       System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Wstawienie numeru listu do transakcji
        /// </summary>
        /// <param name="idTransakcji"></param>
        /// <param name="loginSprzedajacego">login sprzedającego. Aplikacja na podstawie loginu potrafii załadować dostęp do Allego PI REST itp.</param>
        /// <param name="nadanie"></param>
        public static void WstawNumerListuDoTransakcjiAllegro(string idTransakcji, string loginSprzedajacego, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, IHistoriaOgolna historia)
        {
            // GetIdUzytkownikaPoLoginie shows its own message and returns 0 when the login matches
            // no account or several accounts.
            long idUzytkownika = GetIdUzytkownikaPoLoginie(loginSprzedajacego, messageService, historia);

            WstawNumerListuDoTransakcjiAllegro(idTransakcji, idUzytkownika, nadanie, messageService, historia);
        }

        /// <summary>
        /// Pobiera id użytkownika po wartości loginu
        /// </summary>
        /// <param name="loginSprzedajacego"></param>
        /// <param name="messageService"></param>
        /// <param name="historia"></param>
        /// <returns></returns>
        public static long GetIdUzytkownikaPoLoginie(string loginSprzedajacego, IMessageBoxService messageService, IHistoriaOgolna historia)
        {
            // Logins are matched after ToUpper on both sides, so the comparison ignores letter
            // case; for example, "Sklep" finds an account stored as "SKLEP".
            var konta = ((IHIstoriaAllegroZarzadzanieKontami)new HistoriaAllegro(historia)).PobierzKonta().Where(x => x.Login.ToUpper() == loginSprzedajacego.ToUpper()).ToList();
            if (konta.Count == 0)
            {
                messageService.Show("Nie wstawiono nmeru listu do transakcji allegro." + "\r\n" + "Brak konta o loginie: " + loginSprzedajacego, "Subiekt GT - nr Lp do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                // 0 is returned as the result for "no account found", after the user has been told
                // why.
                return 0;
            }
            if (konta.Count > 1)
            {
                messageService.Show(string.Format("Nie wstawiono nmeru listu do transakcji allegro." + "\r\n" + "Znaleziono kilka ({0}) kont o loginie: {1} ", konta.Count, loginSprzedajacego), "Subiekt GT - nr Lp do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                // Several accounts with the same login also yield 0 rather than picking one. For
                // example, three matches give the message with count 3 and a result of 0.
                return 0;
            }

            return konta[0].IdUzytkownika;
        }


        /// <summary>
        /// Wstawienie numeru listu do transakcji
        /// </summary>
        /// <param name="idTransakcji"></param>
        /// <param name="idUzytkonwika">id użytkownika (konta) sprzedającego</param>
        /// <param name="nadanie"></param>

        public static void WstawNumerListuDoTransakcjiAllegro(string idTransakcji, long idUzytkonwika, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, IHistoriaOgolna histoira)
        {
            // Timing starts outside the try block, so the final performance entry is written
            // whether or not an exception was caught.
            var bench = new Benchmark();
            try
            {
                // One HistoriaAllegro instance is seen as account manager, token store for the
                // REST client, and log of passed letters.
                var h = new HistoriaAllegro(histoira);
                IHIstoriaAllegroZarzadzanieKontami zarzadzanieKontami = h;
                IHisotoriaAllegroZapiszToken zapisTokenu = h;
                IHistoriaAllegroZapiszLogPrzekazanaListu logPrzekazanychListow = h;
                IApiDodajPrzesylkiDoTransakcjiRest api = new ApiDodajPrzesylkiDoTransakcjiRest(zapisTokenu);

                // The user id is turned into text with ToString, and the single shipment is
                // wrapped in ListDoWstawienia. Here the log argument comes before the API client,
                // the reverse of the order ModulAllegro takes.
                var wynik = ModulAllegroRest.DodajNrLpDoTransakcjiAllegroSprzedawcy(idTransakcji, idUzytkonwika.ToString(), new ListDoWstawienia(nadanie), zarzadzanieKontami, logPrzekazanychListow, api);

                // Success is judged only by a non-empty Id on the result. A null or empty Id shows
                // a generic error with no list of failed records.
                if (string.IsNullOrEmpty(wynik.Id))
                {
                    messageService.Show("Przy dodawaniu numeru listu do transakcji w serwisie Allegro.pl wystąpiły błędy", "Numer LP do Allegro", System.Windows.MessageBoxButton.OK,
                                               System.Windows.MessageBoxImage.Hand);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and displayed but not rethrown, so the caller's loop goes
                // on with the next record.
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }

            Loger.Instance.ZalogujWydajnoscMetody(bench.Stop());
        }



        /// <summary>
        /// Zmienia status zamówienia
        /// </summary>
        /// <param name="idTransakcji"></param>
        /// <param name="idSprzedajacego"></param>
        /// <param name="statusDocelowy"></param>
        /// <param name="statusWysylki"></param>
        public static void ZmienStatusZamowienia(string idTransakcji, long idSprzedajacego, StatusZamowieniaEnum statusDocelowy, StatusWysylkiEnum statusWysylki,IMessageBoxService messageService, Historia historia)
        {
            var bench = new Benchmark();
            try
            {
                // Historia is cast explicitly to IHistoriaOgolna. If the cast fails, the exception
                // is thrown inside the try block and is displayed like any other error.
                HistoriaAllegro historiaAllegro = new HistoriaAllegro((IHistoriaOgolna)historia);


                IHIstoriaAllegroZarzadzanieKontami zarzadzanieKontami = historiaAllegro;
                // The API client gets the same HistoriaAllegro through its token-saving interface,
                // so tokens it saves go to the same history as the account data.
                IApiZmienStatusZamowienia api = new ApiZmienStatusZamowienia((IHisotoriaAllegroZapiszToken)historiaAllegro);

                // The seller id is passed as text, together with both the target order status and
                // the shipping status.
                ModulAllegroRest.ZmienStatusZamowienia(idTransakcji, idSprzedajacego.ToString(), zarzadzanieKontami, api, statusDocelowy, statusWysylki);
            }
            catch (Exception ex)
            {
                // Unlike the letter transfer, an exception here is only displayed, not written to
                // the error log.
                WyswietlenieBleduService.Wyswietl(ex);
            }
            // Performance is logged only when the logger's CzyWydajnoscMetody flag is set, whereas
            // the transfer methods log timing unconditionally.
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(bench.Stop(),1);
            }
        }
    }
}
