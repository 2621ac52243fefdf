/*
 * Sends a DSV shipment list to the carrier's API and lets the user correct it in a form until it
 * is accepted or skipped. The result is recorded in history, and a label is optionally printed.
 * The IEksportowalny overload builds a ListDsv from an export source, passes it to the ListDsv
 * overload, and writes the history record back to the source only on success. The ListDsv overload
 * runs the form and API retry loop. After acceptance it stamps the dispatch number and time,
 * stores the list and its communication messages, then fetches, saves and prints the label if the
 * print settings ask for it.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.View.PRZEWOZNIK.DSV
{
    public class DsvExportService
    {
        private IHistoriaDodajList _historiaDodajList;

        private IHistoriaSlownikPaczek _slownikpaczek;

        private IHistoriaSlownikKrajow _slownikKrajow;

        private IWindowService _windowService;

        private IMessageBoxService _messageService;

        private IBazaUstawienPlikowych _bazaUstawien;

        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;

        private IZapisywanieDanychListu _zapisywarka;

        public DsvExportService(IHistoriaDodajList historiaDodajList, IHistoriaSlownikPaczek slownikpaczek, IHistoriaSlownikKrajow slownikKrajow, IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            _historiaDodajList = historiaDodajList;
            _slownikpaczek = slownikpaczek;
            _slownikKrajow = slownikKrajow;
            _windowService = windowService;
            _messageService = messageService;
            _bazaUstawien = bazaUstawienPlikowych;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarka = zapisywarka;
        }

        /// <summary>
        /// Returns true only when the shipment was accepted. A null result, from a form skipped in
        /// edit mode, and any other status both give false and leave the source untouched.
        /// </summary>
        public bool ZapiszList(IEksportowalny doEksportu, bool czyEdycja, KontoDsv konto, MetodaEksportuEnum metoda, UstawieniaWydrukuDsv ustawieniaWydruku)
        {
            // The direct cast throws InvalidCastException if GetList returns anything other than a
            // ListDsv for this method and account.
            ListDsv listDsv = (ListDsv)doEksportu.GetList(metoda, konto, _bazaUstawien);
            listDsv.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), konto);
            StanPrzygotowaniaListu stanPrzygotowaniaListu = ZapiszList(listDsv, czyEdycja, konto, metoda, ustawieniaWydruku);
            if (stanPrzygotowaniaListu != null && stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                doEksportu.SetNadanie(listDsv.GetRekordHistorii(_slownikKrajow));
            }
            return stanPrzygotowaniaListu != null && stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
        }

        /// <summary>
        /// Returns null when the user skips the form in edit mode before any API call. Otherwise it
        /// returns the state of the last API attempt, which is the skipped failure or the accepted
        /// list.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListDsv list, bool czyEdycja, KontoDsv konto, MetodaEksportuEnum metoda, UstawieniaWydrukuDsv ustawieniaWydruku)
        {
            bool koniec = false;
            StanPrzygotowaniaListu stanPrzygotowaniaListu = null;
            // One API client is made per call from the account and is reused for both the save
            // attempts and the label download below.
            var dsvService = new External.Dsv.DsvApiService(konto);
            ZasilenieFomularzaListu zasilenieFomularzaListu = new ZasilenieFomularzaListu();
            zasilenieFomularzaListu.Stan = stanPrzygotowaniaListu;
            zasilenieFomularzaListu.SlownikPaczek = _slownikpaczek;
            zasilenieFomularzaListu.WyszukiwarkaKontrahentow = _wyszukiwarkaKontrahentow;
            string bledy = String.Empty;
            // In edit mode the user sees the form before the first submission. Skipping it sets
            // koniec, so the loop never runs.
            if (czyEdycja)
            {
                FormularzListuDsvViewModel viewModel = new FormularzListuDsvViewModel(list, bledy, false, _slownikpaczek, null, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                string nazwaFromularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                _windowService.ShowWindow(viewModel, nazwaFromularza);
                if (viewModel.CzyPominiety)
                {
                    koniec = true;
                }
                else
                {
                    koniec = false;
                }
            }
            // Each pass submits the current list. A rejection reopens the form with the API's
            // errors, and the user can edit and resubmit or skip. There is no retry limit, so it
            // repeats until the list is accepted or skipped.
            while (!koniec)
            {
                bledy = String.Empty;
                stanPrzygotowaniaListu = dsvService.ZapiszList(list);
                if (stanPrzygotowaniaListu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // The error messages are joined one per line into a single text for the form.
                    string bledyText = stanPrzygotowaniaListu.Bledy.ZlaczStringi(Environment.NewLine);
                    FormularzListuDsvViewModel viewModel = new FormularzListuDsvViewModel(list, bledyText, false, _slownikpaczek, stanPrzygotowaniaListu, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    string nazwaFromularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    _windowService.ShowWindow(viewModel, nazwaFromularza);
                    if (viewModel.CzyPominiety)
                    {
                        koniec = true;
                    }
                    else
                    {
                        koniec = false;
                    }
                }
                else
                {
                    koniec = true;
                }
            }
            // The null check covers the skip-before-submit case, where no state was ever produced.
            if (stanPrzygotowaniaListu != null && stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stanPrzygotowaniaListu.NumerListu, DateTime.Now);
                list.IdOperatora = stanPrzygotowaniaListu.IdListuOperator;
                // The history ID returned here keys both the stored messages and the stored label,
                // so the list must be added before either is saved.
                list.ID = _historiaDodajList.DodajList(list);
                stanPrzygotowaniaListu.IdListuHistoria = list.ID;
                stanPrzygotowaniaListu.NadanyList = list;
                _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowaniaListu.GetStanKomunikacji());
                if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                {
                    var etykieta = dsvService.PobierzEtykiete(list.NumerListu, ustawieniaWydruku.CzyDrukarkaTermiczna, ustawieniaWydruku.FormatEtykiety);
                    // If the label is not downloaded, nothing is saved or printed and no message
                    // is shown. The list stays recorded, and the method still returns the accepted
                    // state.
                    if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(list.ID, etykieta.Plik);
                        Drukowanie.WydrukujEtykietePdf(etykieta.Plik.Zawartosc, list.NumerListu, ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }
            return stanPrzygotowaniaListu;
        }
    }
}
