/*
 * Saves a Patron Service shipping list through PatronApiService, letting the user correct it in a
 * dialog until the call succeeds or the user skips. The first ZapiszList overload builds a
 * ListPatron from an exportable source, records the source data on it and delegates to the second;
 * on success it writes the resulting history record back to the source. The second overload runs
 * the edit-and-retry loop. On success it records the shipment number, numbers the sub-packages,
 * adds the list to history, stores messages and label files under the new ID, and prints labels
 * when the print settings ask for it.
 */
using System.Linq;
using System.Windows;
using DorvaTor.External.PatronService;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEW;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE.VIEWMODEL;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE
{
    public static class PatronService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, KontaPatron ustawienia, KontoPatron wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            var list = doEksportu.GetListPatronService(wybraneKonto.DaneNadawcy);
            // Source data, import date and account are put on the list before saving, so they are
            // part of the list the second overload adds to history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(),doEksportu.GetDataImportu(),wybraneKonto);
            var zapisany = ZapiszList(list, historia, czyEdycja,  ustawienia,  wybraneKonto,  windowService,  messageService,  slownikPaczek,  wyszukiwarkaKontrahentow,  zapisywarka);
            if (zapisany)
            {
                // Only a saved list is written back to the source, and the country dictionary used
                // to build that record comes from the same history.
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(slownikKrajow));
            }
            return zapisany;
        }

        public static bool ZapiszList(ListPatron list, Historia historia, bool czyEdycja, KontaPatron ustawienia, KontoPatron wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            var zapisano = false;
            var pominieto = false;
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;
            // Starts as a fresh state object; if the user skips in the first dialog, the loop
            // below never runs and the final status check reads this object.
            var stanListu = new StanPrzygotowaniaListuZEtykietami();
            if (czyEdycja)
            {
                var formularz = new FormularzListuPatronView(new FormularzListuPatronViewModel(list,string.Empty,false,stanListu,windowService,messageService,slownikPaczek,wyszukiwarkaKontrahentow));
                formularz.ShowDialog();
                pominieto = formularz.VM.CzyPominiety;
                list = formularz.VM.List;
            }


            var patronService = new PatronApiService(wybraneKonto);
            // Each pass sends the list to the API. On failure the errors, one per line, are shown
            // in the form, and the edited list is resent unless the user chose to skip. On success
            // pominieto is set only to leave the loop.
            while (!pominieto)
            {
                stanListu = patronService.ZapiszList(list);
                if (stanListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = stanListu.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var viewModel = new FormularzListuPatronViewModel(list, bledy, false, stanListu, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                    var form = new FormularzListuPatronView(viewModel);
                    form.ShowDialog();
                    // The form may hand back a different list instance, so the reference is
                    // refreshed before the next attempt.
                    list = viewModel.List;
                    pominieto = viewModel.CzyPominiety;
                }
                else
                {
                    pominieto = true;
                }
            }

            if (stanListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stanListu.NumerListu, System.DateTime.Now);
                if (stanListu.Podpaczki.Any())
                {
                    // Sub-package numbers are copied by position, e.g. Podpaczki[1].NumerPodpaczki
                    // becomes Paczki[1].Numer.
                    for (int i = 0; i < stanListu.Podpaczki.Count; i++)
                    {
                        list.Paczki[i].Numer = stanListu.Podpaczki[i].NumerPodpaczki;
                    }
                }
                list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PatronService;
                // The ID returned by history must be set first because the messages and labels
                // below are stored under it.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stanListu.GetStanKomunikacji());
                zapisywarka.ZapiszEtykiete(list.ID, stanListu.Pliki);
                zapisano = true;
                var ustawieniaWydruku = UstawieniaWydrukuPatronService.Odczytaj();
                if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                {
                    foreach (var etykieta in stanListu.Pliki)
                    {
                        Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc,etykieta.NumerPaczki,ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet, Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety,Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }
            return zapisano;
        }


    }
}
