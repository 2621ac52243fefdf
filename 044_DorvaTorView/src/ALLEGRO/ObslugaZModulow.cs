/*
 * Collects the shipments linked to one source record's history states and lets the user pick which
 * ones to pass on in a selection window. For each chosen shipment, it adds the letter number to an
 * Allegro transaction through ModulAllegro. WstawNumeryListowDlaRekorduZrodla filters the states
 * and hands the shipments to WstawNumeryListowDoNadan, which shows the window and calls the
 * user-id overload once per selected record. The login overload first resolves the login to
 * exactly one account id and then delegates to that same overload. Each transfer builds its own
 * HistoriaAllegro over the given IHistoriaOgolna, which serves as account source, token store and
 * log of passed letters; failures are shown to the user and timing is logged afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.External.Allegro;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.HISTORIA.VIEWMODEL;


namespace DorvaTor.View.ALLEGRO
{
    /// <summary>
    /// Wstawienie do transakcji Allegro numeru listu
    /// </summary>
    public class ObslugaZModulow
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
                                                             long idTransakcji, 
                                                             long idSprzedajacego)
        {
            // GetStanyZrodla takes a list of ids, so the single object id is wrapped in a
            // one-element list.
            var stany = stanyHistoryczne.GetStanyZrodla(new List<string>() { idObiektu }, zrodlo, nazwaBazyDanych);

            // Only states with IdListu above zero and a non-null Nadanie are kept, so a state with
            // IdListu 0 is dropped even if it carries a shipment. An empty result ends in the "no
            // shipments" message below.
            WstawNumeryListowDoNadan(stany.Where(x => x.IdListu > 0 && x.Nadanie != null).Select(x => x.Nadanie).ToList(), windowService, messageService, idTransakcji, idSprzedajacego, historiaOgolna);
        }

        /// <summary>
        /// Wstawienie numerow listow do NDN
        /// </summary>
        /// <param name="nadania"></param>
        /// <param name="windowService"></param>
        /// <param name="idTransakcji"></param>
        /// <param name="idSprzedawcy"></param>
        public static void WstawNumeryListowDoNadan(List<RekordHistoriiSkrocony> nadania, IWindowService windowService, IMessageBoxService messageService, long idTransakcji, long idSprzedawcy, IHistoriaOgolna historiaOgolna)
        {


            // A null or empty list skips the selection window and goes straight to the "no
            // shipments" message.
            if (nadania != null && nadania.Any())
            {
                // CzyZapisany and WybraneRekordy are read right after ShowWindow, so the user's
                // choice must be final by the time that call returns.
                var vm = new RekordyHistoryczneSkroconeViewModel(nadania, true);
                windowService.ShowWindow(vm, "Wybór listów do przekazania");
               
                // Cancelling the window nulls the list, so a cancel and a saved but empty
                // selection both end in the same "no letters" message.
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
                    // Each record goes through its own call, which catches its own exceptions, so
                    // one failed transfer is reported and the loop continues with the next record.
                    foreach (var itm in nadania)
                    {
                        ObslugaZModulow.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedawcy, itm, messageService, historiaOgolna);
                    }
                }
                else
                {
                    messageService.Show("Brak listów w historii dla danego rekordu", "Nr LP do Allegro", System.Windows.MessageBoxButton.OK,
                                               System.Windows.MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                messageService.Show("Brak nadań dla wybranego rekordu.", "Nr LP do Allegro", System.Windows.MessageBoxButton.OK,
                                       System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Wstawienie numeru listu do transakcji
        /// </summary>
        /// <param name="idTransakcji"></param>
        /// <param name="loginSprzedajacego">login sprzedającego. Aplikacja na podstawie loginu potrafii załadować dostęp do Allego PI REST itp.</param>
        /// <param name="nadanie"></param>

        public static void WstawNumerListuDoTransakcjiAllegro(long idTransakcji, string loginSprzedajacego, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, IHistoriaOgolna historia)
        {
            // Logins are compared after ToUpper on both sides, so "Sklep" and "SKLEP" match the
            // same account.
            var konta = ((IHIstoriaAllegroZarzadzanieKontami)new HistoriaAllegro(historia)).PobierzKonta().Where(x => x.Login.ToUpper() == loginSprzedajacego.ToUpper()).ToList();
            // Nothing is sent unless exactly one account matches. Zero matches and several matches
            // each stop here with an information message.
            if (konta.Count == 0)
            {
                messageService.Show("Nie wstawiono nmeru listu do transakcji allegro." + "\r\n" + "Brak konta o loginie: " + loginSprzedajacego, "Subiekt GT - nr Lp do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            if (konta.Count > 1)
            {
                messageService.Show(string.Format("Nie wstawiono nmeru listu do transakcji allegro." + "\r\n" + "Znaleziono kilka ({0}) kont o loginie: {1} ", konta.Count, loginSprzedajacego), "Subiekt GT - nr Lp do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }

            // With exactly one match, that account's IdUzytkownika is the seller id used for the
            // transfer.
            long idUzytkownika = konta[0].IdUzytkownika;

            WstawNumerListuDoTransakcjiAllegro(idTransakcji, idUzytkownika, nadanie, messageService, historia);
        }


        /// <summary>
        /// Wstawienie numeru listu do transakcji
        /// </summary>
        /// <param name="idTransakcji"></param>
        /// <param name="idUzytkonwika">id użytkownika (konta) sprzedającego</param>
        /// <param name="nadanie"></param>

        public static void WstawNumerListuDoTransakcjiAllegro(long idTransakcji, long idUzytkonwika, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, IHistoriaOgolna histoira)
        {
            // The benchmark starts before the try block, so the timing entry at the end is written
            // both on success and after a caught exception.
            Benchmark bench = new Benchmark();
            try
            {
                // One HistoriaAllegro object is used through three interfaces: account management,
                // token saving (handed to the API client) and the log of passed letters.
                var h = new HistoriaAllegro(histoira);
                IHIstoriaAllegroZarzadzanieKontami zarzadzanieKontami = h;
                IHisotoriaAllegroZapiszToken zapisTokenu = h;
                IHistoriaAllegroZapiszLogPrzekazanaListu logPrzekazanychListow = h;

                IApiDodajPrzesylkiDoTransakcji api = new ApiDodajPrzesylkiDoTransakcji(zapisTokenu);

                // The module takes a list of records, so the single shipment is wrapped in a
                // one-element list.
                var wynik = ModulAllegro.DodajNrLpDoTransakcjiAllegroSprzedawcy(idTransakcji, idUzytkonwika, new List<RekordHistoriiSkrocony>() { nadanie }, zarzadzanieKontami, api, logPrzekazanychListow);

                // When the result reports errors, the message lists the records that were not
                // added, as returned by GetListaNiedodanych.
                if (wynik.CzySaBledy())
                {
                    messageService.Show("Przy dodawaniu numeru listu do transakcji w serwisie Allegro.pl wystąpiły błędy" + Environment.NewLine + wynik.GetListaNiedodanych(), "Numer LP do Allegro", System.Windows.MessageBoxButton.OK,
                                               System.Windows.MessageBoxImage.Hand);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged and then displayed but not rethrown, so callers such as
                // the loop in WstawNumeryListowDoNadan carry on.
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }


            Loger.Instance.ZalogujWydajnoscMetody(bench.Stop());
        }
    }
}
