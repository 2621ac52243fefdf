/*
 * Saves a JAS shipment list by sending it to the carrier API, reopening the edit form with the
 * returned errors until a send succeeds or the user skips. After a successful send it records the
 * list in history and can fetch and print labels. The first ZapiszList builds the list from an
 * exportable source and hands it to the second. The second owns the API session, the retry loop
 * and every history and label write. The source gets a shipment record only after a successful
 * send.
 */
using DorvaTor.External.Jas;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.JAS
{
    public static class JasService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia,
            bool czyEdycja,
            KontaJas ustawienia, KontoJas wybraneKonto,
            MetodaEksportuEnum metoda, UstawieniaWydrukuJas ustWydruku, 
            IWindowService windowService, IMessageBoxService messageService,
            IBazaUstawienPlikowych bazaUstawien, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {
            // The cast needs GetList to return a ListJas for this account; any other type throws
            // InvalidCastException.
            ListJas list = (ListJas)doEksportu.GetList(metoda, wybraneKonto, bazaUstawien);
            // Source data, import date and account are attached before saving, so they are already
            // on the list when it is added to history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);

            // The same Historia object serves both as the history the list is added to and as the
            // package dictionary for the form.
            StanPrzygotowaniaListu stan = ZapiszList(list, historia, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku,
                windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);

            // Null means the user skipped the form before any send, and a non-success status means
            // they skipped after errors. In both cases the source gets no shipment record.
            if (stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                var slownikKraju = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(slownikKraju));
            }

            return stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
        }

        /// <summary>
        /// Returns null when the form is skipped in edit mode before any API call; otherwise it
        /// returns the last API state. History ID, messages and labels are written only on success.
        /// </summary>
        public static StanPrzygotowaniaListu ZapiszList(ListJas list,
            IHistoriaDodajList historiaDodajList,
            IHistoriaSlownikPaczek slownikpaczek, bool czyEdycja,
            KontaJas ustawienia, KontoJas wybraneKonto, UstawieniaWydrukuJas ustWydruku,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {   
            bool zapisano = false;
            
            StanPrzygotowaniaListu stan = null;

            // One API service for the chosen account is reused for package types, every send
            // attempt and label downloads.
            ApiJasService api = new ApiJasService(wybraneKonto);

            // Package types are fetched once and passed to every form opened below.
            List<TypPaczkiJas> typyPaczek = api.GetOpakowania();


            ZasilenieFomularzaListu zasilenie = new ZasilenieFomularzaListu()
            {
                Stan = stan,
                SlownikPaczek = slownikpaczek,
                WyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow,
            };

            string problem = string.Empty;

            // In edit mode the form is shown before the first send, with no state and empty error
            // text. Skipping there sets zapisano to true, so the loop never runs and null is
            // returned.
            if (czyEdycja)
            {
                FormularzListuJasViewModel vm = new FormularzListuJasViewModel(list, problem, false, slownikpaczek, null, windowService, messageService, wyszukiwarkaKontrahentow, typyPaczek);
                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                windowService.ShowWindow(vm, nazwa);
                if (vm.CzyPominiety)
                {
                    zapisano = true;
                }
                else
                {
                    zapisano = false;
                }
            }

            // Each pass sends the current list. For example, a rejected send opens the form with
            // the errors, the user corrects them, and the next pass sends again, until a send
            // succeeds or the user skips.
            while (!zapisano)
            {
                stan = api.ZapiszList(list);

                if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // API errors are joined one per line for display in the form.
                    string probStr = stan.Bledy.ZlaczStringi(Environment.NewLine);
                    FormularzListuJasViewModel vm = new FormularzListuJasViewModel(list, probStr, false, slownikpaczek, stan, windowService, messageService, wyszukiwarkaKontrahentow, typyPaczek);
                    string nazwa = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    windowService.ShowWindow(vm, nazwa);
                    if (vm.CzyPominiety)
                    {
                        zapisano = true;
                    }
                    else
                    {
                        zapisano = false;
                    }
                }
                else
                {
                    zapisano = true;
                }

            }

            // Nothing below runs for a skipped or failed list, so history, messages and labels
            // stay untouched.
            if (stan != null)
            {
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.SetNadanie(stan.NumerListu, DateTime.Now);

                    // The ID returned by history is written back to the list and to the state, and
                    // it keys the saved messages and labels.
                    list.ID = historiaDodajList.DodajList(list);

                    stan.IdListuHistoria = list.ID;

                    zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());


                    // The second label is checked only inside this branch, so DrukujEtykiete2 has
                    // no effect when DrukujEtykietePrzyEksporcie is off. A failed download of
                    // either label is passed over without any message, and the second label is
                    // tried whether or not the first downloaded.
                    if (ustWydruku.DrukujEtykietePrzyEksporcie)
                    {
                        var resp = api.PobierzEtykiete(list.IdOperatora, ustWydruku.FormatEtykiety);
                        if (resp.Status == StatusPobraniaEtykiety.Pobrano)
                        {
                            zapisywarka.ZapiszEtykiete(list.ID, resp.Plik);
                            Drukowanie.WydrukujEtykietePdf(resp.Plik.Zawartosc,
                                list.NumerListu,
                                ustWydruku.WysylajEtykieteDoDrukarki,
                                ustWydruku.NazwaDrukarkiEtykiet,
                                Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                        }
                        if (ustWydruku.DrukujEtykiete2)
                        {
                            var resp2 = api.PobierzEtykiete(list.IdOperatora, ustWydruku.FormatEtykiety2);
                            if (resp2.Status == StatusPobraniaEtykiety.Pobrano)
                            {
                                zapisywarka.ZapiszEtykiete(list.ID, resp2.Plik);
                                Drukowanie.WydrukujEtykietePdf(resp2.Plik.Zawartosc,
                                    list.NumerListu,
                                    ustWydruku.WysylajEtykiete2DoDrukarki,
                                    ustWydruku.NazwaDrukarkiEtykiety2,
                                    Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                    Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                    Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                            }
                        }
                    }
                }
            }

            return stan;
        }
    }
}
