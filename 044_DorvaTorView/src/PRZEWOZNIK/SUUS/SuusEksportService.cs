/*
 * Creates a Suus consignment through SuusApiService with a user correction loop, then records it
 * and fetches its printouts. The first overload builds the consignment from an exportable source
 * object and, on success, gives that object its shipment record. The second overload shows the
 * optional edit form and retries the API, reopening the form after each error. It then stores the
 * list in history, saves the API messages and downloads the main printout plus each additional
 * one, saving and optionally printing every file that downloads. The form height returned by each
 * window is carried over to the next one.
 */
using DorvaTor.External.Suus;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.PRZEWOZNIK.SUUS.VIEWMODEL;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.SUUS
{
    public static class SuusEksportService
    {
        internal static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, UstawieniaWydrukuSuus ustawienia, KontoSuus wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // The source object's data are attached to the list before any form or API step.
            ListSuus list = doEksportu.GetListSuus(wybraneKonto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            bool czyZapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien);

            // The source object receives its shipment record only when the consignment was
            // recorded.
            if (czyZapisano)
            {
                var historiaNadaniaSlownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia); 
                doEksportu.SetNadanie(list.GetRekordHistorii(historiaNadaniaSlownik));
            }

            return czyZapisano;
        }
        
        internal static bool ZapiszList(ListSuus list, Historia historia, bool czyEdycja, UstawieniaWydrukuSuus ustawienia, KontoSuus wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            // Starting height for the form window. Each ShowWindowResize call returns the height
            // that the next form reuses.
            double wysokoscFormularza = 800;
            bool czyZapisano = false;
            bool czyPominieto = false;

            // In edit mode the form appears before any API attempt. Skipping it means the loop
            // below makes no API call.
            if (czyEdycja)
            {
                var formularz = new FormularzListuSuusViewModel(list, string.Empty, historia, new StanPrzygotowaniaListu(), windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                var tytulOkna = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                if (wysokoscFormularza == 0)
                {
                    wysokoscFormularza = 880;
                }
                wysokoscFormularza = windowService.ShowWindowResize(formularz, tytulOkna, wysokoscFormularza);

                czyPominieto = formularz.CzyPominiety;
                list = formularz.List;
            }

            var stanPrzygotowania = new StanPrzygotowaniaListu();
            SuusApiService suusApiService = new SuusApiService(wybraneKonto);
            // Repeats until the API returns PrzygotowanoList or the user skips the correction
            // form. Each failure shows the joined error lines and retries with the list the form
            // returns.
            while (!czyPominieto)
            {
                stanPrzygotowania = suusApiService.ZapiszList(list);
                if (stanPrzygotowania.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = Laczenie.ZlaczStringi(stanPrzygotowania.Bledy, Environment.NewLine);
                    var formularz = new FormularzListuSuusViewModel(list, bledy, historia, stanPrzygotowania, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                    var tytulOkna = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    // Because the height starts at 800, the fallback to 880 applies only when a
                    // previous window returned a height of 0.
                    if (wysokoscFormularza == 0)
                    {
                        wysokoscFormularza = 880;
                    }
                    wysokoscFormularza = windowService.ShowWindowResize(formularz, tytulOkna, wysokoscFormularza);

                    czyPominieto = formularz.CzyPominiety;
                    list = formularz.List;
                }
                else
                {
                    // Success leaves the loop through the skip flag. The status test below tells a
                    // success apart from a real skip.
                    czyPominieto = true;
                }
            }

            // The list must get its ID from history before messages and printouts are saved, since
            // both are stored under that ID.
            if (stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stanPrzygotowania.NumerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.Suus;
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowania.GetStanKomunikacji());
                czyZapisano = true;

                var wydrukiService = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
                // Both print switches are read once and apply to the main printout and to every
                // additional one.
                bool drukuj = ustawienia.DrukujEtykietePrzyEksporcie;
                bool naDrukarke = ustawienia.WysylajEtykieteDoDrukarki;

                var pobierzEtykiete = suusApiService.PobierzWydruk(list.NumerListu, ustawienia.FormatWydruku);
                // A failed download is skipped without a message. Only a Pobrano result is saved
                // and possibly printed.
                if (pobierzEtykiete.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, pobierzEtykiete.Plik);

                    if (drukuj)
                    {
                        wydrukiService.Wydrukuj(pobierzEtykiete.Plik, naDrukarke, ustawienia.NazwaDrukarkiEtykiet);
                    }
                }

                // Each additional printout has its own format and printer. It shares the list
                // number, the print switch and the direct-to-printer switch with the main
                // printout.
                foreach (var daneWydruku in ustawienia.DodatkoweWydruki)
                {
                    var dodatkowySkan = suusApiService.PobierzWydruk(list.NumerListu, daneWydruku.FormatWydruku);
                    if (dodatkowySkan.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        zapisywarka.ZapiszEtykiete(list.ID, dodatkowySkan.Plik);

                        if (drukuj)
                        {
                            wydrukiService.Wydrukuj(dodatkowySkan.Plik, naDrukarke, daneWydruku.NazwaDrukarki);
                        }
                    }
                }

            }


            return czyZapisano;
        }
    }
}
