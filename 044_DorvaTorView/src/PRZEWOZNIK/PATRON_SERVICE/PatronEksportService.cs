/*
 * Exports a shipment to the Patron service, letting the user edit it in a form first and again
 * after each rejected attempt. The document-based overload builds a ListPatron from the exportable
 * document, passes it to the list-based overload, and on success writes the sending record back to
 * the document. The list-based overload repeats the API save until it succeeds or the user skips
 * in the form. It then records the list in history, stores the service messages and labels under
 * the new history ID, and can print the labels.
 */
using DorvaTor.External.PatronService;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE
{
    public static class PatronEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Model.HISTORIA.Historia historia, bool czyEdycja, KontaPatron ustawienia, KontoPatron wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The list is built with the chosen account's sender data, and the document's source
            // data is stored on it before the save.
            ListPatron list = doEksportu.GetListPatronService(wybraneKonto.DaneNadawcy);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            bool czyNadano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarka);
            // Only a completed sending is written back to the document; a skipped or failed export
            // makes no SetNadanie call.
            if (czyNadano)
            {
                var vsk = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(vsk));
            }
            return czyNadano;
        }

        public static bool ZapiszList(ListPatron list, Model.HISTORIA.Historia historia, bool czyEdycja, KontaPatron ustawienia, KontoPatron wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool czyNadano = false;
            bool pominieto = false;
            // Account ID and name are set on the list before any form or API call, so both are
            // present in what is later added to history.
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;
            StanPrzygotowaniaListuZEtykietami stanPrzyg = new StanPrzygotowaniaListuZEtykietami();
            // With editing on, the form opens before the first API attempt; a skip there leaves
            // pominieto true, so the loop below never runs and no API call is made.
            if (czyEdycja)
            {
                FormularzListuPatronView window = new FormularzListuPatronView(new FormularzListuPatronViewModel(list, string.Empty, false, stanPrzyg, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow));
                window.ShowDialog();
                pominieto = window.VM.CzyPominiety;
                list = window.VM.List;
            }
            PatronApiService pAPI = new PatronApiService(wybraneKonto);
            // pominieto ends the loop both on success and on a user skip; the two are told apart
            // afterwards only by the status of the last preparation result.
            while (!pominieto)
            {
                stanPrzyg = pAPI.ZapiszList(list);
                if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    pominieto = true;
                }
                else
                {
                    // A rejected attempt opens a new form with the service errors joined one per
                    // line; the user corrects the list, which is resent on the next pass, or
                    // skips, which leaves the failed status in stanPrzyg.
                    string bledyString = Laczenie.ZlaczStringi(stanPrzyg.Bledy, Environment.NewLine);
                    FormularzListuPatronView window = new FormularzListuPatronView(new FormularzListuPatronViewModel(list, bledyString, false, stanPrzyg, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow));
                    window.ShowDialog();
                    list = window.VM.List;
                    pominieto = window.VM.CzyPominiety;
                }
            }
            if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The returned list number is stored with the current local time as the sending
                // time.
                list.SetNadanie(stanPrzyg.NumerListu, DateTime.Now);
                if (stanPrzyg.Podpaczki.Any())
                {
                    // Returned sub-parcel numbers are matched to the list's parcels by position:
                    // the i-th result numbers the i-th parcel.
                    for (int i = 0; i < stanPrzyg.Podpaczki.Count; i++)
                    {
                        list.Paczki[i].Numer = stanPrzyg.Podpaczki[i].NumerPodpaczki;
                    }
                }
                list.MetodaEksportu = MetodaEksportuEnum.PatronService;
                // DodajList returns the new history ID, which keys the messages and label files
                // saved next, so it must run before them.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stanPrzyg.GetStanKomunikacji());
                // Labels arrive with the preparation result itself, so no separate download is
                // made.
                zapisywarka.ZapiszEtykiete(list.ID, stanPrzyg.Pliki);
                czyNadano = true;
                var ust = Model.PRZEWOZNIK.PATRON_SERVICE.UstawieniaWydrukuPatronService.Odczytaj();
                // The Patron print settings are read here; each file is printed under its own
                // parcel number, with copy path, copy mode and print program taken from the admin
                // preferences.
                if (ust.DrukujEtykietePrzyEksporcie)
                {                    
                    foreach (var plik in stanPrzyg.Pliki)
                    {
                        Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, plik.NumerPaczki, ust.WysylajEtykieteDoDrukarki, ust.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }
            return czyNadano;
        }
    }
}
