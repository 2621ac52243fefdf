/*
 * Exports a shipment list to the carrier API, adds it to history, stores the returned messages and
 * label, and can print the label. The general ZapiszList turns the export object into a ListPWR,
 * picks one of two typed overloads by MetodaEksportuEnum, and on success writes the history record
 * back through SetNadanie. Each typed overload can show the edit form first, then loops: it
 * prepares the list through RuchApiService, saves the list on success, or reopens the form with
 * the API errors until the list is prepared or the user skips it. The form receives this same
 * instance as IRuchPobranieLokacji so that it can load location lists.
 */
namespace DorvaTor.View.PRZEWOZNIK.RUCH
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using DorvaTor.External.Ruch;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.HISTORIA;
    using DorvaTor.Model.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
    using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
    using DorvaTor.Model.PRZEWOZNIK.RUCH;
    using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
    using DorvaTor.Model.SLOWNIKI;
    using DorvaTor.Model.WYDRUKI;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.ModelSTD.WYJATKI;
    using DorvaTor.View.COMMON.BLEDY;
    using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;
    using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

    public class RuchEksportService : IRuchPobranieLokacji
    {
        private readonly KontoPWR _konto;
        /// <summary>
        /// Created once in the constructor from the account and the location store; every prepare,
        /// label and location call goes through it.
        /// </summary>
        private readonly RuchApiService _apiRuch;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly ILokalizacjeRuch _lokacjeZBazy;

        public RuchEksportService(KontoPWR konto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, ILokalizacjeRuch lokacjeZBazy)
        {
            _konto = konto;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarka = zapisywarka;
            _lokacjeZBazy = lokacjeZBazy;
            // A null account still gets an API client, built on a default KontoPWR, so _apiRuch is
            // set after construction whatever konto is.
            if (_konto != null)
            {
                _apiRuch = new RuchApiService(_konto, _lokacjeZBazy);
            }else
            {
                _apiRuch = new RuchApiService(new KontoPWR(), _lokacjeZBazy);
            }
            
        }

        /// <summary>
        /// The export object builds the list for the given method, account and settings store. The
        /// result is true only when the chosen overload got the list prepared.
        /// </summary>
        public bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool edycjaPrzedEksportem, UstawieniaWydrukuPWR ustWydruku, MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawien, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            var list = (ListPWR)doEksportu.GetList(metoda, _konto, bazaUstawien); //przekonwertuj typ ogólny do ListPWR
            // Done before dispatch, so both overloads receive a list that already carries the
            // source object's data and account.
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), _konto);

            bool sukces;
            // The enum value picks the overload; for PaczkaWRuchAllegro the list returned by
            // GetList must really be a ListPWRAllegro, or the cast below throws
            // InvalidCastException.
            if (metoda == MetodaEksportuEnum.PaczkaWRuch)
            {
                var listPWR = list;
                sukces = ZapiszList(listPWR, historia, edycjaPrzedEksportem, ustWydruku);
                if (sukces)
                {
                    // The history record is pushed back to the export object only after a
                    // successful save; a skipped list leaves the export object unchanged.
                    var slownikDocelowy = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                    doEksportu.SetNadanie(listPWR.GetRekordHistorii(slownikDocelowy));
                }
            }else if (metoda == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                var listPWR = (ListPWRAllegro)list;
                sukces = ZapiszList(listPWR, historia, edycjaPrzedEksportem, ustWydruku);
                if (sukces)
                {
                    var slownikDocelowy = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                    doEksportu.SetNadanie(listPWR.GetRekordHistorii(slownikDocelowy));
                }
            }else
            {
                // Any other method throws instead of returning false, so callers must catch it.
                throw new NotImplementedException($"Brak obsługi metody: {metoda} przy eksporcie do ORLEN PACZKA");
            }

            return sukces;
        }

        /// <summary>
        /// Dodaje podany list do historii i próbuje go prześlić w celu wygenerowania etykietki
        /// </summary>
        /// <param name="list">List do przesłania i dodania do historii</param>
        /// <param name="historia">Obiekt historii</param>
        /// <returns>True - udało się przesłać list, False - nie udało się</returns>
        public bool ZapiszList(ListPWR list, Historia historia, bool edycjaPrzedEksportem, UstawieniaWydrukuPWR ustWydruku)
        {
            // sukces stays false unless the API prepares the list; a skip in the form ends the
            // method with false.
            var sukces = false;

            // The account identity is stamped on the list before the form opens, so the form and
            // history both see the account used for this export.
            list.GuidKonta = this._konto.Id;
            list.NazwaKonta = this._konto.Nazwa;

            var czyPominieto = false;

            // A fresh state object is handed to the first form; inside the loop each API result
            // replaces it, and a rebuilt form gets the newest one.
            StanPrzygotowaniaListu stanPrzygotowania = new StanPrzygotowaniaListu();

           // With editing before export, the user sees the form once before any API call; skipping
           // there means the loop never runs and nothing is sent.
           if (edycjaPrzedEksportem)
            {
                var vm = new FormularzListuPWRViewModel(list,  string.Empty, this, stanPrzygotowania, _windowService, _messageService, _wyszukiwarkaKontrahentow); //przekazywanie referencji tego co jest
                var view = new FormularzListuPWRView(vm);
                view.ShowDialog();
                if (vm.CzyPominiety)
                {
                    czyPominieto = true;
                }
            }

            // Retry loop that ends on success or when the user skips; otherwise each pass sends
            // the list again, possibly edited. Example: two failed attempts followed by a skip
            // show the error form twice and return false.
            while (!czyPominieto)
            {
                stanPrzygotowania = _apiRuch.PrzygotujList(list);
                // Only PrzygotowanoList counts as success in this overload; every other status
                // reopens the form with errors.
                if (stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // czyPominieto also serves as the loop exit flag on success, not only when the
                    // user skips.
                    czyPominieto = true;
                    sukces = true;

                    //Dodawanie do Historii
                    list.ID = historia.DodajList(list);

                    //Zapis Komunikatów w historii
                    _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowania.GetStanKomunikacji());

                    //P O B I E R A N I E   E T Y K I E T Y
                    var stanPoberaniaEtykiety = _apiRuch.PobierzWydrukZOczekiwaniem(list.NumerListu);
                    // The label is fetched in a separate call after the history insert, using the
                    // list number. If that fetch fails, the saved list stays, sukces stays true,
                    // and the user only sees an error dialog.
                    if (stanPoberaniaEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(list.ID, stanPoberaniaEtykiety.Plik);

                        // D R U K O W A N I E
                        if(ustWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            // Printing takes the downloaded PDF bytes, the printer options from
                            // ustWydruku, and the copy-saving and print-program options from the
                            // AdminPrefs singleton.
                            Drukowanie.WydrukujEtykietePdf(stanPoberaniaEtykiety.Plik.Zawartosc, list.NumerListu, 
                                ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                    AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                    else
                    {
                        //B Ł Ą D   -   Pobrania etykiety
                        WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Nie udało się pobrać etykiety z API Orlen Paczka.", stanPoberaniaEtykiety));
                    }
                }
                else
                {
                    // API errors are joined with newlines and shown in the form, so the user can
                    // correct the list before the next pass.
                    var vm = new FormularzListuPWRViewModel(list, Laczenie.ZlaczStringi(stanPrzygotowania.Bledy, Environment.NewLine), this, stanPrzygotowania, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    var view = new FormularzListuPWRView(vm);
                    view.ShowDialog();

                    // Closing the form without skipping repeats the loop with the edited list.
                    if (vm.CzyPominiety)
                    {
                        czyPominieto = true;
                    }
                }
            }

            return sukces;
        }


        /// <summary>
        /// Same flow as the ListPWR overload, but the prepare call returns the label together with
        /// the list, so there is no separate label fetch.
        /// </summary>
        public bool ZapiszList(ListPWRAllegro list, Historia historia, bool edycjaPrzedEksportem, UstawieniaWydrukuPWR ustWydruku)
        {
            var sukces = false;

            list.GuidKonta = this._konto.Id;
            list.NazwaKonta = this._konto.Nazwa;

            var czyPominieto = false;

            // This state type carries a label file (Plik), which the Allegro prepare call fills.
            Model.COMON.StanPrzygotowaniaListuZEtykieta stanPrzygotowania = new Model.COMON.StanPrzygotowaniaListuZEtykieta();
            if (edycjaPrzedEksportem)
            {
                var vm = new FormularzListuPWRViewModel(list, string.Empty, this, stanPrzygotowania, _windowService, _messageService, _wyszukiwarkaKontrahentow); //przekazywanie referencji tego co jest
                var view = new FormularzListuPWRView(vm);
                view.ShowDialog();
                if (vm.CzyPominiety)
                {
                    czyPominieto = true;
                }
            }

            while (!czyPominieto)
            {
                stanPrzygotowania = _apiRuch.PrzygotujList(list);
                // PrzygotowanoListBladPobrania also counts as success: the list is stored even
                // though the label download during preparation failed.
                if (stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList || stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    czyPominieto = true;
                    sukces = true;

                    //Dodawanie do Historii
                    list.ID = historia.DodajList(list);
                    _zapisywarka.ZapiszKomunikaty(list.ID, stanPrzygotowania.GetStanKomunikacji());
                    // The label from the prepare result is saved for both success statuses.
                    _zapisywarka.ZapiszEtykiete(list.ID, stanPrzygotowania.Plik);

                    // D R U K O W A N I E
                    if (ustWydruku.DrukujEtykietePrzyEksporcie && stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                    {
                        // Direct PDF printing happens only when the label arrived with the list.
                        Drukowanie.WydrukujEtykietePdf(stanPrzygotowania.Plik.Zawartosc, list.NumerListu,
                            ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                AdminPrefs.Instance.ProgramDoWydruku);
                    }
                    // If the label download failed during preparation, printing is handed to
                    // WydrukPwrService. It receives the list wrapped in a one-item list, plus the
                    // account and print settings instead of a file.
                    if (ustWydruku.DrukujEtykietePrzyEksporcie && stanPrzygotowania.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                    {
                        WydrukPwrService.DrukujEtykiety(new List<ListPWR> { list }, _konto, ustWydruku);
                    }
                }
                else
                {
                    // Same error form and retry as in the ListPWR overload.
                    var vm = new FormularzListuPWRViewModel(list, Laczenie.ZlaczStringi(stanPrzygotowania.Bledy, Environment.NewLine), this, stanPrzygotowania, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    var view = new FormularzListuPWRView(vm);
                    view.ShowDialog();

                    if (vm.CzyPominiety)
                    {
                        czyPominieto = true;
                    }
                }
            }

            return sukces;
        }

        /// <summary>
        /// Both location getters call GetListaPOPeROrlen on the API client, so they return the same
        /// data.
        /// </summary>
        public List<LokacjaRuch> GetListaPOPeR()
        {
            return this._apiRuch.GetListaPOPeROrlen();
        }

        public List<LokacjaRuch> GetListaPOPeROrlen()
        {
            return this._apiRuch.GetListaPOPeROrlen();
        }
    }
}
