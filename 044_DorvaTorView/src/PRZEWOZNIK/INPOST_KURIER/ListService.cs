/*
 * Sends an InPost courier consignment through the web service, reopening the edit form with the
 * service's errors until the send succeeds or the user skips it. The first ZapiszList builds the
 * consignment from an exportable source, attaches its source data and passes it to the second;
 * after a success it hands a history record back to the source. The second holds the send loop. On
 * success it stamps the dispatch number, adds the consignment to history, saves messages and label
 * files under the new id, and prints labels when the print settings ask for it.
 */
using System;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_KURIER
{
    public static class ListService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja,
            UstawieniaInPost ustawienia,
            KontoInPsot wybraneKonto,  MetodaEksportuEnum metoda, UstawieniaWydrukuInPost ustWydruku,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            ListInPost list = doEksportu.GetListInPostTrucker(metoda, wybraneKonto.DaneNadawcy);

            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(),doEksportu.GetDataImportu(), wybraneKonto);
            bool zapisany = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku, windowService, messageService,wyszukiwarkaKontrahentow, zapisywarka);
            if (zapisany)
            {
                // Runs only after a success, so a skipped or failed export gets no dispatch
                // record.
                var slownikHistrii = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(slownikHistrii));
            }
            return zapisany;
        }

        public static bool ZapiszList(ListInPost list, Historia historia, bool czyEdycja, UstawieniaInPost ustawienia,
            KontoInPsot wybraneKonto,  UstawieniaWydrukuInPost ustWydruku,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool zapisano = false;
            bool czyPomiunac = false;
            // The account id is set before the consignment is sent or added to history.
            list.GuidKonta = wybraneKonto.Id;
            var webTruckerService = new WebTruckerService(wybraneKonto);
            // Stays null when the user skips in the first form, so the success check below is
            // false and nothing is stored.
            StanPrzygotowaniaListuZEtykietami zwrocony = null;
            // In edit mode the form is shown once before any send, with no error text; skipping
            // there means the service is never called.
            if (czyEdycja)
            {
                FormularzListuInPostViewModel vm = new FormularzListuInPostViewModel(list, string.Empty, false, historia,
                    zwrocony, windowService, messageService, wyszukiwarkaKontrahentow);

                new FormularzListuInPostView(vm) {Title = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto)}.ShowDialog();
                czyPomiunac = vm.CzyPominiety;
            }

            // Example: the first send fails with two errors, and the form shows them one per line.
            // The user closes it without skipping, so the same list object is sent again, and a
            // prepared status then ends the loop.
            while (!czyPomiunac)
            {
                zwrocony = webTruckerService.ZapiszList(list);
                
                if (zwrocony.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = zwrocony.Bledy.ZlaczStringi(Environment.NewLine);
                    FormularzListuInPostViewModel vm = new FormularzListuInPostViewModel(list, bledy, false, historia,
                        zwrocony, windowService, messageService, wyszukiwarkaKontrahentow);

                    new FormularzListuInPostView(vm){Title = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto)}.ShowDialog();
                    czyPomiunac = vm.CzyPominiety;
                }
                else
                {
                    czyPomiunac = true;
                }
            }
            
            if (zwrocony != null && zwrocony.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(zwrocony.NumerListu, DateTime.Now);
                // The id returned by history is the key under which the messages and label files
                // are saved.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, zwrocony.GetStanKomunikacji());
                zapisywarka.ZapiszEtykiete(list.ID, zwrocony.Pliki);
                zapisano = true;
                if (ustWydruku.DrukujEtykietyPrzyEksporcie)
                {
                    // One print call per returned file, using the print settings and the global
                    // admin preferences for copy path, save mode and print program.
                    foreach (var z in zwrocony.Pliki)
                    {
                        Drukowanie.WydrukujEtykietePdf(z.Zawartosc, z.NumerPaczki, ustWydruku.WysylajEtykieteNaDrukarke,
                            ustWydruku.DrukarkaEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            

            return zapisano;
        }

      
    }
}
