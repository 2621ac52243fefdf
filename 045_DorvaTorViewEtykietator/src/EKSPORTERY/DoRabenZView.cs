/*
 * Sends a Raben shipment through RabenApiService, with a dialog window for correction and retries,
 * and fetches its printout via Drukuj. ZapiszList checks its arguments, then asks the conversion
 * error handler whether to go on. Blocking errors return immediately. Tolerable ones force the
 * form open with their message. After that optional first edit, the list is posted in a loop, and
 * each rejection reopens the form with the carrier's errors until the list is accepted or skipped.
 * Each window is built here as FormularzListuRabenView and shown with ShowDialog. Its Width is
 * read back after it closes and used for the next dialog. The packaging dictionary, Incoterms
 * codes and goods types from the constructor go to every form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Raben.Raben;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEW;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    /// <summary>
    /// Eksporter rozszerzający klase bazową
    /// o widok graficzny oparty o wzorzec MVVM
    /// </summary>
    public class DoRabenZView : IRabenZEtykietatora
    {
        /// <summary>
        /// Starts from the constructor value; ZapiszList turns it on when tolerable processing
        /// errors exist, and it then stays on for later calls on this instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;
        /// <summary>
        /// Raben packaging dictionary passed into each form; it is not read by this class itself.
        /// </summary>
        private readonly SlownikOpakowanRaben _rodzajeOpakowan;
        /// <summary>
        /// The Incoterms and goods-type lists are stored as given, without copying, and handed to
        /// every form.
        /// </summary>
        private readonly List<WartoscSlownikaNazwaOpis> _kodyIncoterms;
        private readonly List<WartoscSlownikaNazwaOpis> _typyTowaru;

        /// <summary>
        /// All reference dependencies are required and rejected with ArgumentNullException when
        /// null.
        /// </summary>
        public DoRabenZView
        (
            bool czyEdycja,
            IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService,
            IMessageBoxService messageService,
            IObslugaBledowKonwersji obslugaBledowPrzetwarzania,
            IBazaUstawien bazaUstawien,
            IWyborOpakowan wyborOpakowan,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek,
            SlownikOpakowanRaben rodzajeOpakowan,
            List<WartoscSlownikaNazwaOpis> kodyIncoterms,
            List<WartoscSlownikaNazwaOpis> typyTowaru)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
            _rodzajeOpakowan = rodzajeOpakowan ?? throw new ArgumentNullException(nameof(rodzajeOpakowan));
            _kodyIncoterms = kodyIncoterms ?? throw new ArgumentNullException(nameof(kodyIncoterms));
            _typyTowaru = typyTowaru ?? throw new ArgumentNullException(nameof(typyTowaru));
        }

        /// <summary>
        /// Zapisz list
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(ListRaben list, KontoRaben konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Arguments are checked first, so a null list, account or error container fails before
            // the error handler or any window is touched.
            if (list == null)
            {
                throw new ArgumentNullException(nameof(list));
            }

            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            if (bledyPrzetwarzania == null)
            {
                throw new ArgumentNullException(nameof(bledyPrzetwarzania));
            }

            // Used as the window Width: it starts at 800 and is replaced by the width each dialog
            // has when it closes. For example, a dialog left 1100 wide makes the next retry dialog
            // open 1100 wide.
            double wysokoscOkna = 800;
            string komunikatBledowPrzetwarzania = string.Empty;

            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                // Blocking conversion errors return a state built from the error list without
                // creating the API service or a window.
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else if (bledyPrzetwarzania.Any())
            {
                // Tolerable errors still force the form open, carrying their joined message.
                _czyEdycja = true;
                komunikatBledowPrzetwarzania = bledyPrzetwarzania.GetKomunikat();
            }
            // The service is built once per call and reused for every send attempt in the loop.
            RabenApiService api = new RabenApiService(konto);
            // Fresh state handed to the first form and marked as cancelled if that form is
            // skipped.
            var stanFormularza = new ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu();

            //Pokazanie formularza z ew. poprawkami lub komunikatem o braku danych
            if (_czyEdycja)
            {
                // The first form gets the processing-error message, empty when editing was
                // requested without errors, plus the three Raben dictionaries.
                FormularzListuRabenViewModel formularz = new FormularzListuRabenViewModel(
                    list,
                    komunikatBledowPrzetwarzania,
                    false,
                    _sloPaczek,
                    stanFormularza,
                    this._windowService,
                    this._messageService,
                    null,
                    _wyborOpakowan,
                    ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach,
                    _bazaUstawien,
                    _rodzajeOpakowan,
                    _kodyIncoterms,
                    _typyTowaru,
                    _mapowanieRodzajuPaczek);
                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);
                // The window is created and sized here directly rather than through the window
                // service.
                var okno = new FormularzListuRabenView(formularz) { Title = nazwa, Width = wysokoscOkna };
                okno.ShowDialog();
                // Width is read after ShowDialog returns, so a user's resize carries over to the
                // next dialog in this call.
                wysokoscOkna = okno.Width;

                if (formularz.CzyPominiety)
                {
                    // A skip here returns a cancelled state without calling the API.
                    stanFormularza.UstawAnulowanie();
                    return stanFormularza;
                }
                // The edited list from the form replaces the argument and is what gets sent.
                list = formularz.WyswietlonyList;
            }
            // Resends until the carrier accepts the shipment or the user skips it; each rejection
            // opens the form again with the carrier's errors.
            while (true)
            {
                // Each pass replaces the state with the API's answer, which the retry form then
                // receives.
                stanFormularza = api.ZapiszList(list);

                if (stanFormularza.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return stanFormularza;
                }

                // Carrier errors are joined one per line, e.g. two errors give a two-line message.
                var komunikat = Laczenie.ZlaczStringi(stanFormularza.Bledy, Environment.NewLine);
                FormularzListuRabenViewModel formularz = new FormularzListuRabenViewModel(
                    list,
                    komunikat,
                    false,
                    _sloPaczek,
                    stanFormularza,
                    this._windowService,
                    this._messageService,
                    null,
                    _wyborOpakowan,
                    ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach,
                    _bazaUstawien,
                    _rodzajeOpakowan,
                    _kodyIncoterms,
                    _typyTowaru,
                    _mapowanieRodzajuPaczek);
                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);
                // The retry dialog reuses the width left by the previous dialog.
                var okno = new FormularzListuRabenView(formularz) { Title = nazwa, Width = wysokoscOkna };
                okno.ShowDialog();
                wysokoscOkna = okno.Width;

                if (formularz.CzyPominiety)
                {
                    // The cancellation is set on the rejected state the API returned.
                    stanFormularza.UstawAnulowanie();
                    return stanFormularza;
                }

                // The corrected list is sent on the next pass; there is no limit on attempts.
                list = formularz.WyswietlonyList;
            }
        }

        /// <summary>
        /// Drukuj
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku Drukuj(string numerListu, KontoRaben konto, FormatEtykietyRaben format)
        {
            // Only the account is checked; numerListu and format go to the API as given.
            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            RabenApiService api = new RabenApiService(konto);
            return api.PobierzWydruk(numerListu, format);

        }
    }
}
