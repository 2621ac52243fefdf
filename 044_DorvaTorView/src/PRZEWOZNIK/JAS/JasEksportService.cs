/*
 * Exports a shipment to the JAS carrier: an optional edit form first, then a submit loop that
 * reopens the form with error messages until the service reports success or the user skips. A
 * successful shipment is numbered, added to history and gets its communication log saved, and then
 * one or two labels may be downloaded, saved and printed. The public entry builds the list from an
 * exportable object and passes a posting record back to it only on success.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.Jas;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.JAS
{
    public static class JasEksportService
    {

        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, KontaJas ustawienia,
            KontoJas wybraneKonto, MetodaEksportuEnum metoda, UstawieniaWydrukuJas ustWydruku,
            IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawien,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, List<TypPaczkiJas> typyPaczek)
        {
            // The generic list factory is cast to ListJas; a source that returns another list type
            // makes this cast throw.
            ListJas list = (ListJas)doEksportu.GetList(metoda, wybraneKonto, bazaUstawien);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            // The same history object serves both as the store that adds lists and as the parcel
            // dictionary for the form.
            var stan = ZapiszList(list, historia, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku,
                windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka, typyPaczek);
            if (stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
              var slownikRegionow = DorvaTor.Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
              doEksportu.SetNadanie(list.GetRekordHistorii(slownikRegionow));
            }

            // The result is true only when the shipment was prepared; a skipped form leaves stan
            // null and gives false.
            return stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
        }

        /// <summary>
        /// Returns null when the user skips the opening form, otherwise the state of the last
        /// submission.
        /// </summary>
        public static StanPrzygotowaniaListu ZapiszList(ListJas list, IHistoriaDodajList historiaDodajList,
            IHistoriaSlownikPaczek slownikpaczek, bool czyEdycja, KontaJas ustawienia, KontoJas wybraneKonto,
            UstawieniaWydrukuJas ustWydruku, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka,
            List<TypPaczkiJas> typyPaczek)
        {
            bool zakoncz = false;
            StanPrzygotowaniaListu stan = null;
            ApiJasService jasService = new ApiJasService(wybraneKonto);
            ZasilenieFomularzaListu model = new ZasilenieFomularzaListu() {Stan = stan, SlownikPaczek = slownikpaczek, WyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow};
            string szablon = String.Empty;
            // Skipping the opening form sets zakoncz, so the loop never runs and nothing is sent.
            if (czyEdycja)
            {
                FormularzListuJasViewModel vm = new FormularzListuJasViewModel(list, szablon, false, slownikpaczek, null, windowService, messageService, wyszukiwarkaKontrahentow, typyPaczek);
                string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                windowService.ShowWindow(vm, nazwaFormularza);
                if (vm.CzyPominiety)
                {
                    zakoncz = true;
                }
            }

            while (!zakoncz)
            {
                // The form gets this list object itself, and each round sends the same object
                // again, so the user's edits reach the next submission.
                stan = jasService.ZapiszList(list);

                // Every status other than PrzygotowanoList reopens the form with the joined
                // errors; only skipping the form or a successful submission ends the loop.
                if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    string bledy = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                    FormularzListuJasViewModel vm = new FormularzListuJasViewModel(list, bledy, false, slownikpaczek, stan, windowService, messageService, wyszukiwarkaKontrahentow, typyPaczek);
                    string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    windowService.ShowWindow(vm, nazwaFormularza);
                    if (vm.CzyPominiety)
                    {
                        zakoncz = true;
                    }
                }
                else
                {
                   
                  zakoncz = true;
                }
            }

            if (stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                // The history ID is stored on both the list and stan before it is used to file the
                // communication log and the labels.
                list.ID = historiaDodajList.DodajList(list);
                stan.IdListuHistoria = list.ID;
                zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                
                // The second label is handled only inside this block, so it is downloaded only
                // when printing at export is on.
                if (ustWydruku.DrukujEtykietePrzyEksporcie)
                {
                    StanOdpowiedziPobraniaPliku stanPobrania = jasService.PobierzEtykiete(list.IdOperatora, ustWydruku.FormatEtykiety);
                    // A label is saved and printed only when its download succeeded.
                    if (stanPobrania.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        zapisywarka.ZapiszEtykiete(list.ID, stanPobrania.Plik);
                        Drukowanie.WydrukujEtykietePdf(stanPobrania.Plik.Zawartosc, list.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    // The second label uses its own format, printer and send-to-printer setting
                    // but is filed under the same history ID.
                    if (ustWydruku.DrukujEtykiete2)
                    {
                        StanOdpowiedziPobraniaPliku stanPobrania2 = jasService.PobierzEtykiete(list.IdOperatora, ustWydruku.FormatEtykiety2);
                        if (stanPobrania2.Status == StatusPobraniaEtykiety.Pobrano)
                        {
                            zapisywarka.ZapiszEtykiete(list.ID, stanPobrania2.Plik);
                            Drukowanie.WydrukujEtykietePdf(stanPobrania2.Plik.Zawartosc, list.NumerListu, ustWydruku.WysylajEtykiete2DoDrukarki, ustWydruku.NazwaDrukarkiEtykiety2, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
            }

            return stan;
        }
    }
}
