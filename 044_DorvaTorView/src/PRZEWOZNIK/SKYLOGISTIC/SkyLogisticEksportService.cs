/*
 * Creates a Sky Logistic consignment through SkyLogisticApiService and lets the user correct the
 * data in a form until the API accepts it or the user skips. The first overload builds the
 * consignment from an exportable source object and, on success, writes the resulting shipment
 * record back to that object. The second overload runs the form and API loop, records the
 * consignment in history and stores the API messages. It then downloads every configured print
 * type, saves each file and optionally prints it as PDF. Both overloads return whether the
 * consignment was recorded.
 */
using DorvaTor.External.SkyLogistic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;
using System;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC
{
    public class SkyLogisticEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, KontoSkyLogistic wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The cast expects GetList to return a ListSkyLogistic for this method and account;
            // any other type throws InvalidCastException.
            ListSkyLogistic list = (ListSkyLogistic)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            bool czyZapisano = ZapiszList(list, historia, czyEdycja, wybraneKonto, windowService, messageService, slownikPaczek, bazaUstawienPlikowych, wyszukiwarkaKontrahentow, zapisywarka);

            if (czyZapisano)
            {
                // This runs only after a successful save, so the source object gets a shipment
                // record only when the consignment exists in history.
                var historiaNadaniaSlownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia); 
                doEksportu.SetNadanie(list.GetRekordHistorii(historiaNadaniaSlownik));
            }

            return czyZapisano;
        }

        public static bool ZapiszList(ListSkyLogistic list, IHistoriaList historia, bool czyEdycja, KontoSkyLogistic wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool czyZapisano = false;
            bool czyPominieto = false;
            // Account id and name are set before the form opens, so the window title and the API
            // call both use the chosen account.
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;

            var stanPrzygotowania = new StanPrzygotowaniaListu();
            // In edit mode the form appears before the first API attempt. If the user skips it
            // here, the loop below never calls the API.
            if (czyEdycja)
            {
                var formularz = new FormularzListuSkyLogisticViewModel(list, string.Empty, true, stanPrzygotowania, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                windowService.ShowWindow(formularz, "Sky Logistic - Konto: " + list.NazwaKonta);

                czyPominieto = formularz.CzyPominiety;
                list = formularz.WyswietlonyList;
            }
            
            SkyLogisticApiService skyLogisticApiService = new SkyLogisticApiService(wybraneKonto);
            // Repeats until the API reports PrzygotowanoList or the user skips a correction form.
            // Each failure joins the API errors with new lines, shows them in the form and retries
            // with the list the form returns.
            while (!czyPominieto)
            {
                stanPrzygotowania = skyLogisticApiService.ZapiszList(list);
                if (stanPrzygotowania.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = Laczenie.ZlaczStringi(stanPrzygotowania.Bledy, Environment.NewLine);
                    var formularz = new FormularzListuSkyLogisticViewModel(list, bledy, true, stanPrzygotowania, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                    windowService.ShowWindow(formularz, "Sky Logistic - Konto: " + list.NazwaKonta);

                    list = formularz.WyswietlonyList;
                    czyPominieto = formularz.CzyPominiety;
                }
                else
                {
                    // Success ends the loop by reusing the skip flag. The status test below is
                    // what tells a success apart from a real skip.
                    czyPominieto = true;
                }
            }

            // Records the shipping number and the current time, then stores the list in history to
            // get its ID. Messages and labels are saved only after that, because both are keyed by
            // that ID.
            if (stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stanPrzygotowania.NumerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.SkyLogistic;
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowania.GetStanKomunikacji());
                czyZapisano = true;

                // Print settings are read from the XML file on each successful save. Each default
                // print type leads to its own API request, saved file and optional PDF print.
                var ustawienia = bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");

                foreach (var rodzajEtykiety in ustawienia.DomyslnyTypWydruku)
                {
                    var pobierzEtykiete = skyLogisticApiService.PobierzEtykiete(rodzajEtykiety, stanPrzygotowania.NumerListu);
                    
                    zapisywarka.ZapiszEtykiete(list.ID, pobierzEtykiete.Plik);

                    if (ustawienia.DrukujEtykietePrzyEksporcie)
                    {
                        Drukowanie.WydrukujEtykietePdf(pobierzEtykiete.Plik.Zawartosc, pobierzEtykiete.Plik.NumerPaczki, ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return czyZapisano;
        }
        
    }
}
