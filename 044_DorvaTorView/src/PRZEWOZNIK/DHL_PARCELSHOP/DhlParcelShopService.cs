/*
 * Saves a DHL ParcelShop shipment through the carrier API and records it locally. The first
 * overload builds the shipment from an exportable source, stores the source data on it and
 * delegates to the second overload. On success it writes the history record back to the source.
 * The second overload retries the API call until preparation succeeds or the user skips it in the
 * correction form. After a successful preparation it stamps the tracking number, adds the shipment
 * to history, stores the messages and label, and can print the label.
 */
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEW;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;
using System;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP
{
    /// <summary>
    /// Stateless helpers: every dependency, including the UI services, is passed in by the caller.
    /// </summary>
    public static class DhlParcelShopService
    {
        #region LISTY
        public static bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja,
            UstawieniaWydrukuDhlParcelShop ustawienia, KontoDhlParcelShop wybraneKonto,
            IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje, MetodaEksportuEnum metoda,
            IBazaUstawienPlikowych bazaUstawien, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The shipment is built from the source using the chosen export method, account and
            // settings store.
            var list = doEksportu.GetListDhlParcelShop(metoda, wybraneKonto, bazaUstawien);
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);

            var result = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki, metoda,
                windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);

            // The source is marked as shipped only when the inner save reports success, so a
            // skipped shipment leaves it untouched.
            if (result)
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            return result;
        }

        public static bool ZapiszList(ListDhlParcelShop list, IHistoriaList historia, bool czyEdycja,
            UstawieniaWydrukuDhlParcelShop ustawienia, KontoDhlParcelShop wybraneKonto,
            IHistoriaSlownikPaczek paczki, MetodaEksportuEnum metoda, IWindowService windowService,
            IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool ok = false;
            bool czyPominieto = false;
            // The account id is stamped on the shipment before any API call, so history and later
            // reprints can find the account.
            list.GuidKonta = wybraneKonto.Id;
            DhlParcelShopApiService service = new DhlParcelShopApiService(wybraneKonto);

            StanPrzygotowaniaListuZEtykieta stanPrzygotowania = new StanPrzygotowaniaListuZEtykieta();

            do
            {
                // In edit mode the first pass skips the API call and checks the newly constructed
                // state object, so the correction form can open before anything is sent.
                if (!czyEdycja)
                {
                    stanPrzygotowania = service.ZapiszList(list);
                }
                else
                {
                    // Clearing the flag makes every later pass, after the user closes the form
                    // without skipping, call the API again with the corrected shipment.
                    czyEdycja = false;
                }

                if (stanPrzygotowania.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var serviceForm = WindowServiceFactory.DlaFormularzaListu();
                    // Server errors are joined one per line, so the form shows each message on its
                    // own line.
                    string odpowiedzSerwera = stanPrzygotowania.Bledy.ZlaczStringi(Environment.NewLine);
                    FormularzListuDhlParcelShopViewModel formularz = new FormularzListuDhlParcelShopViewModel(list,
                        czyPodglad: false, komunikaty: odpowiedzSerwera, paczki: paczki, szukanieLokacji: service,
                        stan: stanPrzygotowania,
                        windowService: windowService, messageService: messageService,
                        wyszukiwarkaKontrahentow: wyszukiwarkaKontrahentow);
                    serviceForm.ShowWindow(formularz, "DHL ParcelShop - formularz listu");

                    // If the form was not skipped, the loop repeats and the API call is retried
                    // with the edited data.
                    czyPominieto = formularz.CzyPominiety;
                }
                else
                {
                    czyPominieto = true;
                }
            } while (czyPominieto == false);


            // The status is checked again because the loop also ends when the user skips, and then
            // nothing is saved and false is returned.
            if (stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stanPrzygotowania.NumerListu, DateTime.Now);
                list.MetodaEksportu = metoda;
                // The history id must be assigned first, because the messages and the label are
                // stored under it.
                list.ID = historia.DodajList(list);

                zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowania.GetStanKomunikacji());
                zapisywarka.ZapiszEtykiete(list.ID, stanPrzygotowania.Plik);

                ok = true;
                // Printing happens only after the shipment, messages and label are saved, and only
                // when the print settings ask for it.
                if(ustawienia.DrukujEtykietePrzyEksporcie)
                    Drukowanie.WydrukujEtykietePdf(stanPrzygotowania.Plik.Zawartosc, stanPrzygotowania.Plik.NumerPaczki, ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
            return ok;
        }


        #endregion
    }
}
