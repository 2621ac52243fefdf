/*
 * Sends an InPost courier consignment through WebTruckerService, records it in history, stores the
 * service messages and label files, and can print the labels. The first overload builds the list
 * from the exportable document and the account's sender data. It hands the list to the second
 * overload and, on success, writes the history record back to the document. The second overload
 * can show an edit form before the first send. It then sends again after each correction form
 * until the service reports PrzygotowanoList or the user skips. Only a successful final state
 * leads to the history entry, the saved messages and labels, and printing.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;
using System;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER
{
    public static class InpostKurierEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja,
            UstawieniaInPost ustawienia,
            KontoInPsot wybraneKonto,
            MetodaEksportuEnum metoda,
            UstawieniaWydrukuInPost ustWydruku,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {
            // The list is filled with the sender data of the chosen account.
            ListInPost list = doEksportu.GetListInPostTrucker(metoda, wybraneKonto.DaneNadawcy);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);

            bool czyZapisHistorii = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);

            if (czyZapisHistorii)
            {
                IHistoriaSlownikKrajow sp = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(sp));
            }

            return czyZapisHistorii;
        }
        public static bool ZapiszList(ListInPost list, Historia historia, bool czyEdycja,
            UstawieniaInPost ustawienia, KontoInPsot wybraneKonto,
            UstawieniaWydrukuInPost ustWydruku,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {
            bool czyZapisHistorii = false;
            bool czyWyjscZPetliWalidacji = false;

            // The account Id and a service built from the same account tie the list and the send
            // to that account.
            list.GuidKonta = wybraneKonto.Id;
            WebTruckerService webTruckerService = new WebTruckerService(wybraneKonto);

            // stan stays null when the user skips the first form, which is why the check after the
            // loop uses the null-conditional operator.
            StanPrzygotowaniaListuZEtykietami stan = null;

            if (czyEdycja)
            {
                var vmPrzedWyslaniem = new FormularzListuInPostViewModel(list, String.Empty, false, historia, stan, windowService, messageService, wyszukiwarkaKontrahentow);
                FormularzListuInPostView okienkoPrzedWyslaniem = new FormularzListuInPostView(vmPrzedWyslaniem)
                {
                    Title = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto)
                };
                okienkoPrzedWyslaniem.ShowDialog();
                // Skipping the first form sets the exit flag, so the loop never runs and nothing
                // is sent.
                czyWyjscZPetliWalidacji = vmPrzedWyslaniem.CzyPominiety;
            }

            while (!czyWyjscZPetliWalidacji)
            {
                // Each pass sends the same list instance; this overload never swaps it for another
                // object taken from the form.
                stan = webTruckerService.ZapiszList(list);
                if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // The service errors are joined with new lines for display in the correction
                    // form.
                    string bledySformatowane = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                    var vm = new FormularzListuInPostViewModel(list, bledySformatowane, false, historia, stan, windowService, messageService, wyszukiwarkaKontrahentow);

                    FormularzListuInPostView okienko = new FormularzListuInPostView(vm)
                    {
                        Title = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto)
                    };
                    okienko.ShowDialog();
                    // A skip ends the loop while stan still holds the failed status, so nothing is
                    // saved and the method returns false.
                    czyWyjscZPetliWalidacji = vm.CzyPominiety;
                }
                else
                    czyWyjscZPetliWalidacji = true;

            }

            // This covers both ways out of the loop: a null or failed state saves nothing.
            if (stan?.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {

                // The tracking number comes from the service response and the dispatch date is the
                // current local time.
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                // The list must be added to history first, because the ID it returns is the key
                // under which the messages and labels are stored below.
                list.ID = historia.DodajList(list);
                
                zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                zapisywarka.ZapiszEtykiete(list.ID, stan.Pliki);

                czyZapisHistorii = true;

                // When label printing on export is turned on, each label file returned by the
                // service is printed using the printer settings and the label-copy path and
                // options from AdminPrefs, after the history entry and files are already saved.
                if (ustWydruku.DrukujEtykietyPrzyEksporcie)
                    foreach (var etykieta in stan.Pliki)
                        Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, etykieta.NumerPaczki,
                                ustWydruku.WysylajEtykieteNaDrukarke, ustWydruku.DrukarkaEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            return czyZapisHistorii;
        }
    }
}
