/*
 * Exports a shipment to the Świat Przesyłek service, records it in history and can print its
 * labels. The public ZapiszList turns an exportable source object into a ListSwiatPrzesylek and
 * hands it to the internal ZapiszList. On success it writes the resulting history record back to
 * the source. The internal overload repeats the API save, and after each failure it opens
 * FormularzListuSwiatPrzesylekView so the user can correct the list or skip it. Once the API
 * reports a prepared list, each returned label file is added to history with its messages and
 * label, and printing follows if the settings ask for it.
 */
using DorvaTor.Model.COMON;
using System;
using System.Drawing.Imaging;

using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.External.SwiatPrzesylek.API;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    ///     Serwis zajmujący się eksportem obiektów do systemu Świat Przesyłek
    /// </summary>
    public class SwiatPrzesylekEksportService
    {
        /// <summary>
        /// Metoda eksportuje dany list do systemu Świat Przesyłek i zapisuje
        /// wszystkie wymagane informacje
        /// </summary>
        /// <param name="doEksportu">List do wyświetlenia</param>
        /// <param name="historia">Historia listów do której dodać informacje</param>
        /// <param name="czyEdycja">Czy edycja danych</param>
        /// <param name="ustawienia">Ustawienia wydruków</param>
        /// <param name="wybraneKonto">Przekazane konto</param>
        /// <param name="paczki">Historia paczek</param>
        /// <param name="metoda">Metoda eksportu</param>
        /// <param name="windowService">Inferjfejs do obsługi okien podglądowych</param>
        /// <param name="messageService">Interfejsy do wyśietlania komunikatów</param>
        /// <param name="wyszukiwarkaKontrahentow"></param>
        /// <param name="bazaUstawienPlikowych"></param>
        /// <returns></returns>
        public static bool ZapiszList(IEksportowalny doEksportu,
            IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuSwiatPrzesylek ustawienia,
            KontoSwiatPrzesylek wybraneKonto, IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje,
            MetodaEksportuEnum metoda,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka,
            IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // The cast needs GetList to return a ListSwiatPrzesylek; any other type throws
            // InvalidCastException here, before anything is sent.
            var list = (ListSwiatPrzesylek)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            // Source data, import date and account are attached before export, so they go with the
            // list into history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);
            
            var zglosilo = ZapiszList(list, historia, czyEdycja, ustawienia,
                wybraneKonto, paczki, metoda, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);
            
            // Only a successful export updates the source object; a skipped list leaves it
            // untouched.
            if (zglosilo)
            {
                // The history record is built with the country dictionary, which the internal
                // overload does not receive.
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return zglosilo;
        }
        
        /// <summary>
        ///     Tworzy nadanie w systemie Świat Przesyłek, oraz zapisuje informacje do plików
        /// </summary>
        /// <param name="list">Parametry przesyłki danego konta</param>
        /// <param name="historia">Historia</param>
        /// <param name="czyEdycja"></param>
        /// <param name="ustawienia"></param>
        /// <param name="wybraneKonto"></param>
        /// <param name="paczki"></param>
        /// <param name="metoda"></param>
        /// <param name="windowService"></param>
        /// <param name="messageService"></param>
        /// <param name="wyszukiwarkaKontrahentow"></param>
        /// <param name="zapisywarka"></param>
        /// <returns></returns>
        internal static bool ZapiszList(ListSwiatPrzesylek list,
            IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuSwiatPrzesylek ustawienia,
            KontoSwiatPrzesylek wybraneKonto, IHistoriaSlownikPaczek paczki,
            MetodaEksportuEnum metoda,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {
            var zglosilo = false;
            var shouldExit = false;
            // The account id is set on the list before any API call, so every history entry
            // written below carries it.
            list.GuidKonta = wybraneKonto.Id;

            // A session is built from the account login and API key. The API service both saves
            // lists and is passed to the form as its operator source.
            var ses = new Komunikacja(wybraneKonto.Login, wybraneKonto.KluczApi);
            var ws = new SwiatPrzesylekApiService(wybraneKonto, ses);

            // This fresh state is used when czyEdycja skips the first API call; the status check
            // below then decides from it alone whether the form opens first.
            var aktualnyStan = new StanPrzygotowaniaListuZEtykietami();
            do
            {
                // In edit mode the first pass skips the API and clears the flag, so every later
                // pass saves the edited list.
                if (!czyEdycja) aktualnyStan = ws.ZapiszList(list);
                else czyEdycja = false;

                // Any status other than PrzygotowanoList counts as failure, and all error messages
                // are joined one per line for the form.
                if (aktualnyStan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var kom = (aktualnyStan.Bledy).ZlaczStringi(Environment.NewLine);
                    var vm = new FormularzListuSwiatPrzesylekViewModel(list, false, kom, paczki, ws, aktualnyStan,
                        windowService, messageService, wyszukiwarkaKontrahentow);
                    var wd = new FormularzListuSwiatPrzesylekView(vm);
                    wd.Title = NazwaFormularza.Get(metoda, wybraneKonto);
                    wd.ShowDialog();
                    // The list shown in the form replaces the local one, so the next pass sends
                    // the user's edits; CzyPominiety ends the loop when the user skips.
                    list = vm.WyswietlonyList;
                    shouldExit = vm.CzyPominiety;
                }
                else
                {
                    shouldExit = true;
                }
            } while (!shouldExit);

            // This point is reached both after success and after a skip; only success writes
            // history and prints.
            if (aktualnyStan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // One timestamp is taken, so every package of this shipment gets the same dispatch
                // time.
                var dn = DateTime.Now;
                foreach (var plik in aktualnyStan.Pliki)
                {
                    // The same list object is reused for each file, and its number, identifier and
                    // method are overwritten. Each pass adds a separate history entry, and the id
                    // it returns keys that file's messages and label.
                    list.SetNadanie(plik.NumerPaczki, dn);
                    list.Identyfikator = plik.IdentyfikatorPaczki;
                    list.MetodaEksportu = metoda;
                    list.ID = historia.DodajList(list);
                    
                    zapisywarka.ZapiszKomunikaty(list.ID, aktualnyStan.GetStanKomunikacji());
                    zapisywarka.ZapiszEtykiete(list.ID, plik);
                }

                zglosilo = true;

                // Printing runs only after every file has been written to history, so a printing
                // error cannot stop a package from being recorded.
                if (ustawienia.DrukujEtykietePrzyEksporcie)
                {
                    foreach (var plik in aktualnyStan.Pliki)
                    {
                        // Label content is treated as a GIF image, and scaling to the configured
                        // width and height applies only when SkalujEtykiete is set.
                        var et = new PlikObrazka(plik.Zawartosc, ImageFormat.Gif);
                        if (ustawienia.SkalujEtykiete)
                            et.UstawSkalowanie(ustawienia.SkalujDoSzerokosci, ustawienia.SkalujDoWysokosci);
                        Drukowanie.WydrukujEtykieteZObrazka(et, plik.NumerPaczki, ustawienia.WysylajEtykieteDoDrukarki,
                            ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety);
                    }
                }
            }

            return zglosilo;
        }

    }
}
