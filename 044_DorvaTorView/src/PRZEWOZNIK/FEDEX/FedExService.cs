/*
 * Exports a FedEx shipment. A record is built from an exportable source or passed in directly,
 * then sent to the FedEx API through FedexApiService. On success it is stored in history together
 * with its API messages and its label. When the API rejects the record, the user gets the edit
 * form with the errors and may retry or skip. The first overload wraps the second and, after
 * success, writes the resulting shipment back to the source.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.External.Fedex;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;
using DorvaTor.ModelSTD.UTILS;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX
{
    class FedExService
    {
        /// <summary>
        /// Builds the FedEx record from the source using the account and file settings, and
        /// attaches the source data and import date. It then delegates to the record overload and
        /// returns that result unchanged.
        /// </summary>
        public static bool EksportujList(IEksportowalny doEksportu, UstawieniaWydruku ustawieniaWydruku, bool czyEdycjaPrzedEksportem, Historia historia, KontoFedEx konto, IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            RekordListuFedEx list = doEksportu.GetListFedEx(MetodaEksportuEnum.FedEx, konto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), konto);
            var eksport = EksportujList(list, ustawieniaWydruku, czyEdycjaPrzedEksportem, historia, konto, sloPaczek,
                windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);
            // The shipment is written back to the source only after a successful export.
            if(eksport)
            {
                // The history record is built with a country dictionary for inserting a shipment,
                // taken from the same history store.
                IHistoriaSlownikKrajow sloKraj = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraj));
            }
            return eksport;
        }
        public static bool EksportujList(RekordListuFedEx list, UstawieniaWydruku ustawieniaWydruku, bool czyEdycjaPrzedEksportem, Historia historia, KontoFedEx konto, IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka)
        {
            // The account identity is set on the record before any edit or API call, so the form
            // and the saved history entry both carry it.
            list.GuidKonta = konto.Id;
            list.NazwaKonta = konto.Nazwa;
            bool eksportuniety = false;
            bool dalej = false;
            StanPrzygotowaniaListu wynik = new StanPrzygotowaniaListu();
            // With editing on, the form is shown once before the first API call. Choosing skip
            // there sets dalej, and the API is not called at all.
            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuViewModel viewModel = new FormularzListuViewModel(list, string.Empty, false, wynik, windowService, messageService, sloPaczek, wyszukiwarkaKontrahentow);
                new FormularzListuView(viewModel).ShowDialog();
                dalej = viewModel.CzyPominiety;
                list = viewModel.List;

            }
            FedexApiService service = new FedexApiService(konto);
            // Each pass sends the current record. On failure the form reopens with the errors
            // joined one per line, and the record returned by the form is sent on the next pass.
            // The loop ends only when the API reports a prepared shipment or the user skips.
            while (!dalej)
            {
                wynik = service.ZapiszList(list);
                if (wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    string komunikaty = wynik.Bledy.ZlaczStringi(System.Environment.NewLine);
                    FormularzListuViewModel viewModel = new FormularzListuViewModel(list, komunikaty, false, wynik, windowService, messageService, sloPaczek, wyszukiwarkaKontrahentow);
                    new FormularzListuView(viewModel).ShowDialog();
                    dalej = viewModel.CzyPominiety;
                    list = viewModel.List;
                }
                else
                    dalej = true;
            }

            if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(wynik.NumerListu, System.DateTime.Now);
                // Sub-package numbers are matched to packages by position, so list.Paczki must
                // hold at least as many entries as wynik.Podpaczki.
                if (wynik.Podpaczki.Any())
                {
                    for(int i = 0;i<wynik.Podpaczki.Count;i++)
                    {
                        list.Paczki[i].NumerPodpaczki = wynik.Podpaczki[i].NumerPodpaczki;
                    }
                }
                list.MetodaEksportu = MetodaEksportuEnum.FedEx;
                // The ID returned by history keys the saved messages and the label below, so this
                // call must come first.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());
                eksportuniety = true;
                StanOdpowiedziPobraniaPliku pobrano = service.PobierzWydruk(wynik.NumerListu, ustawieniaWydruku.Format);
                // If the label is not downloaded, nothing is stored or printed, yet the method
                // still returns true because the record is already in history.
                if (pobrano.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, pobrano.Plik);
                    if (ustawieniaWydruku.DrukujEtykietePoEksporcie)
                    {
                        Drukowanie.WydrukujEtykietePdf(pobrano.Plik.Zawartosc, wynik.NumerListu, ustawieniaWydruku.WysylajEtykieteNaDrukarke, 
                            ustawieniaWydruku.DrukarkaLp, 
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }

            }
            return eksportuniety;
        }
    }
}
