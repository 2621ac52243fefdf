/*
 * Saves a Sky Logistic shipment and fetches its labels. A caller holding an exportable source uses
 * the first ZapiszList, which builds the list and then calls the second. The second opens an edit
 * form, sends the list through SkyLogisticApiService and reopens the form with the errors until
 * the send works or the user skips it. On success it stores the list in history, saves the send
 * messages, and downloads, saves and optionally prints one label for each configured print type.
 * The history record is passed back to the source only after this succeeds.
 */
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;
using System;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC
{
    public class SkyLogisticService
    {
        /// <summary>
        /// Entry point for a source that can be exported. It returns the same success flag as the
        /// overload below, and the source receives a dispatch record only when that flag is true.
        /// </summary>
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, KontoSkyLogistic wybraneKonto,
            IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek,
            MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The cast throws InvalidCastException if GetList returns anything other than a
            // ListSkyLogistic for this method and account.
            ListSkyLogistic listSkyLogistic = (ListSkyLogistic)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            // Keeps the source data and import date on the list before it is edited or sent.
            listSkyLogistic.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);

            bool sukces = SkyLogisticService.ZapiszList(listSkyLogistic, historia, czyEdycja, wybraneKonto,
                windowService, messageService, slownikPaczek, bazaUstawienPlikowych, wyszukiwarkaKontrahentow, zapisywarka);

            if (sukces)
            {
                // The country dictionary comes from the history and is used to build the history
                // record handed back to the source.
                IHistoriaSlownikKrajow slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(listSkyLogistic.GetRekordHistorii(slownikKrajow));
            }

            return sukces;
        }

        /// <summary>
        /// Sends the list under the chosen account, with an optional first edit and a retry form
        /// after each failed send. It returns true only when the send succeeded and the list was
        /// added to history.
        /// </summary>
        public static bool ZapiszList(ListSkyLogistic list, IHistoriaList historia, bool czyEdycja, KontoSkyLogistic wybraneKonto,
            IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IBazaUstawienPlikowych bazaUstawienPlikowych,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool sukces = false;
            bool pominiety = false;

            // The account id and name are stamped first because the window titles below read
            // NazwaKonta.
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;

            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();

            // Editing first lets the user change the list before the first send, or skip it, in
            // which case the send loop never runs.
            if (czyEdycja == true)
            {
                FormularzListuSkyLogisticViewModel vm =
                    new FormularzListuSkyLogisticViewModel(list, string.Empty, true, stan, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                windowService.ShowWindow(vm, "Sky Logistic - Konto: " + list.NazwaKonta);

                pominiety = vm.CzyPominiety;
                // Later steps use the list object the form exposes, not necessarily the one that
                // was passed in.
                list = vm.WyswietlonyList;
            }

            SkyLogisticApiService service = new SkyLogisticApiService(wybraneKonto);

            // Each failed send shows the form again with the joined error messages. The loop ends
            // when a send succeeds or the user marks the list as skipped.
            while (pominiety == false)
            {
                stan = service.ZapiszList(list);

                if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    string komunikat = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);


                    FormularzListuSkyLogisticViewModel vmk =
                        new FormularzListuSkyLogisticViewModel(list, komunikat, true, stan, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);

                    windowService.ShowWindow(vmk, "Sky Logistic - Konto: " + list.NazwaKonta);

                    list = vmk.WyswietlonyList;
                    pominiety = vmk.CzyPominiety;
                }
                else
                {
                    pominiety = true;
                }
            }

            // udało się wyslac list
            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.SkyLogistic;

                list.ID = historia.DodajList(list);

                zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                sukces = true;

                // zapytanie o etykiete

                UstawieniaWydrukuSkyLogistic globalneUstawieniaWydruku = bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSkyLogistic>("sky_logistic_ustawienia_wydruku.xml");
                // One label is fetched for each default print type, so an empty DomyslnyTypWydruku
                // saves and prints none. The label is saved whether or not it is printed.
                foreach (TypListuSkyLogistic domyslnyTypWydruku in globalneUstawieniaWydruku.DomyslnyTypWydruku)
                {
                    StanOdpowiedziPobraniaPliku etykietaPobrana = service.PobierzEtykiete(domyslnyTypWydruku, stan.NumerListu);

                    zapisywarka.ZapiszEtykiete(list.ID, etykietaPobrana.Plik);

                    if (globalneUstawieniaWydruku.DrukujEtykietePrzyEksporcie == true)
                    {
                        // The printer choice comes from the Sky Logistic print settings file,
                        // while the copy path, copy mode and print program come from the shared
                        // AdminPrefs instance.
                        Drukowanie.WydrukujEtykietePdf(etykietaPobrana.Plik.Zawartosc, etykietaPobrana.Plik.NumerPaczki,
                            globalneUstawieniaWydruku.WysylajEtykieteDoDrukarki, globalneUstawieniaWydruku.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return sukces;
        }
    }
}
