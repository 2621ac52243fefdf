/*
 * Sends a GLS DE shipment through GlsDeApiService. If the API rejects it, the user can correct the
 * data in a form and retry, or skip. Once the API accepts a shipment, it is recorded in history,
 * its messages and labels are saved, and the labels are printed if that is enabled. The bool
 * overload builds the ListGlsDe from an exportable source and passes it to the state-returning
 * overload. On success it writes the dispatch record back to the source. The state-returning
 * overload returns null when editing was requested and the user skipped the first form, because
 * the API is then never called.
 */
using DorvaTor.External.GlsDe;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System.Windows;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GLSDE
{
    public class GlsDeExportService
    {
        #region pola

        private readonly IHistoriaDodajList _historiaDodajList;
        private readonly IHistoriaSlownikPaczek _slownikpaczek;
        private readonly IHistoriaSlownikKrajow _slownikKrajow;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawienPlikowych _bazaUstawien;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarka;

        #endregion

        public GlsDeExportService(IHistoriaDodajList historiaDodajList, IHistoriaSlownikPaczek slownikpaczek,
                     IHistoriaSlownikKrajow slownikKrajow, IWindowService windowService,
                     IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych,
                     IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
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
        /// Returns true only when the inner call reports PrzygotowanoList. A null result (user
        /// skipped the initial edit form) counts as failure and leaves the source unchanged. The
        /// cast expects GetList to produce a ListGlsDe for this method and account.
        /// </summary>
        public bool ZapiszList(IEksportowalny doEksportu, bool czyEdycja, KontoGlsDe konto, MetodaEksportuEnum metoda, UstawieniaWydrukuGlsDe ustawieniaWydruku)
        {
            var list = (ListGlsDe)doEksportu.GetList(metoda, konto, _bazaUstawien);
            // Source data and import date are attached before sending, so the same list object
            // carries them into history when it is saved.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), konto);
            StanPrzygotowaniaListu response = ZapiszList(list, czyEdycja, konto, metoda, ustawieniaWydruku);
            if (response?.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The history record is built with the country dictionary and handed back to the
                // source only after a successful send.
                doEksportu.SetNadanie(list.GetRekordHistorii(_slownikKrajow));
            }
            return response?.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
        }

        /// <summary>
        /// The same list instance is given to every form and every API call, so changes made in the
        /// form are what the next attempt sends. There is no retry limit: the loop ends only on
        /// acceptance or when the user skips.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListGlsDe list, bool czyEdycja, KontoGlsDe konto, MetodaEksportuEnum metoda, UstawieniaWydrukuGlsDe ustawieniaWydruku)
        {
            bool czyAnulowane = false;
            StanPrzygotowaniaListuZEtykietami response = null;
            var api = new GlsDeApiService(konto);
#pragma warning disable IDE0017 // Uprość tworzenie obiektu
            var zf = new ZasilenieFomularzaListu();
#pragma warning restore IDE0017 // Uprość tworzenie obiektu
            zf.Stan = response;
            zf.SlownikPaczek = _slownikpaczek;
            zf.WyszukiwarkaKontrahentow = _wyszukiwarkaKontrahentow;
            string error = String.Empty;
            // With editing requested, the form is shown before the first send. Skipping there sets
            // czyAnulowane, so the loop never runs and response stays null.
            if (czyEdycja)
            {
                FormularzListuGlsDeViewModel EdytowanieVM = new FormularzListuGlsDeViewModel(list, error, false, _slownikpaczek, response, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                string nazwapopup = NazwaFormularza.Get(list.MetodaEksportu, konto);
                _windowService.ShowWindow(EdytowanieVM, nazwapopup);
                if (EdytowanieVM.CzyPominiety)
                {
                    czyAnulowane = true;
                }
                else
                {
                    czyAnulowane = false;
                }
            }
            while (czyAnulowane == false)
            {
                error = string.Empty;

                response = api.ZapiszList(list);

                if (response.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // All API errors are joined one per line so the form can show them together
                    // with the rejected response.
                    string errors = Laczenie.ZlaczStringi(response.Bledy, Environment.NewLine);
                    FormularzListuGlsDeViewModel EdytowanieVM = new FormularzListuGlsDeViewModel(list, errors, false, _slownikpaczek, response, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    string nazwapopup = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    _windowService.ShowWindow(EdytowanieVM, nazwapopup);
                    // CzyPominiety is set by the form. Skipping leaves the failed response in
                    // place, and that failed response is what gets returned.
                    if (EdytowanieVM.CzyPominiety) { czyAnulowane = true; }
                    else
                    {
                        czyAnulowane = false;
                    }
                }
                else
                {
                    czyAnulowane = true;
                }
            }
            // The null check covers the case where the user skipped before any send.
            if (response != null && response.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The dispatch number and current time are set before DodajList so the history
                // entry includes them. The ID it returns then keys the saved messages and labels.
                list.SetNadanie(response.NumerListu, DateTime.Now);
                list.ID = _historiaDodajList.DodajList(list);
                response.IdListuHistoria = list.ID;
                response.NadanyList = list;
                _zapisywarka.ZapiszKomunikaty(list.ID, response.GetStanKomunikacji());
                // Labels are stored whenever at least one file came back, and printed only when
                // printing on export is enabled.
                if (response.Pliki.Any())
                {
                    _zapisywarka.ZapiszEtykiete(list.ID, response.Pliki);
                }
                if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie && response.Pliki.Any())
                {
                    // Each returned file is printed under the list number plus its index. For
                    // example, list number 123 with two files gives 123_0 and 123_1.
                    for (int x = 0; x < response.Pliki.Count; x++)
                    {
                        Drukowanie.WydrukujEtykietePdf(response.Pliki[x].Zawartosc, list.NumerListu + "_" + x.ToString(), ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }
            return response;
        }
    }
}
