/*
 * Sends a PharmaLink shipment through PharmaLinkApiService, using a form window for correction and
 * retries, and downloads its printout. ZapiszList first consults the conversion error handler.
 * Blocking errors return at once. Tolerable ones force the editing form open with their message.
 * After that optional edit, a do-while loop posts the list. A rejection shows the form again with
 * the carrier's joined errors. The loop ends only when the API reports PrzygotowanoList or the
 * user skips the form. The package history, settings store and packaging-kind mapping go unchanged
 * into every form. PobierzWydruk builds its own API service and returns its download state as it
 * is.
 */
using System;
using System.Linq;
using DorvaTor.External.PharmaLink;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.PHARMALINK;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    /// <summary>
    /// Eksporter rozszerzający klase bazową
    /// o widok graficzny oparty o wzorzec MVVM
    /// </summary>
    public class DoPharmalinkZView : IPharmalinkZEtykietatora
    {
        /// <summary>
        /// Initially from the constructor; ZapiszList also sets it to true when tolerable
        /// processing errors are present, and that stays in effect for later calls on this
        /// instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Passed into every form built here; this class does not use it directly.
        /// </summary>
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        /// <summary>
        /// Every dependency is required and rejected with ArgumentNullException when null; only the
        /// edit flag is a plain value.
        /// </summary>
        public DoPharmalinkZView
        (
            bool czyEdycja,
            IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService,
            IMessageBoxService messageService,
            IObslugaBledowKonwersji obslugaBledowPrzetwarzania,
            IBazaUstawien bazaUstawien,
            IWyborOpakowan wyborOpakowan,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
        }

        /// <summary>
        /// Nadaj list
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(ListPharmalink list, KontoPharmalink konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // The first window opens at 800. Each showing then returns the value used for the next
            // one, so after a rejection the form reopens with whatever size the previous showing
            // handed back.
            double wysokoscOkna = 800;
            string komunikatBledowPrzetwarzania = string.Empty;

            //Jeśli były błędy konwersji zwróć komunikat bez wyświetlania okna
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                // Blocking conversion errors return here, before the API service is created or any
                // window is shown.
                return ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else if (bledyPrzetwarzania.Any())
            {
                // Non-blocking errors force the form open so the user sees them and can correct
                // the list.
                _czyEdycja = true;
                komunikatBledowPrzetwarzania = bledyPrzetwarzania.GetKomunikat();
            }

            PharmaLinkApiService api = new PharmaLinkApiService(konto);

            var stanFormularza = new ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu();

            // Loop exit flag; it becomes true only on an accepted list, because a skip leaves the
            // method through return instead.
            bool czyPrzetworzonyOk = false;

            //Pokazanie formularza z ew. poprawkami lub komunikatem o braku danych
            if (_czyEdycja)
            {
                // The first form gets the fresh state object and the processing-error message,
                // which stays empty when the form opens only because editing was requested.
                FormularzListuPharmalinkViewModel formularz = new FormularzListuPharmalinkViewModel
                (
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
                    _mapowanieRodzajuPaczek
                );

                var nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wysokoscOkna = this._windowService.ShowWindowResize(formularz, nazwa, wysokoscOkna);

                if (formularz.CzyPominiety)
                {
                    // A skip at this point returns a cancelled state without any API call.
                    stanFormularza.UstawAnulowanie();
                    return stanFormularza;
                }
                // The edited list from the form replaces the argument and is what the loop sends.
                list = formularz.WyswietlonyList;
            }

            do
            {
                // The API's answer replaces the state on every pass, so a later form and a later
                // cancellation act on that response.
                stanFormularza = api.ZapiszList(list);

                if (stanFormularza.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyPrzetworzonyOk = true;
                }
                else
                {
                    // Carrier errors are joined one per line, e.g. two errors give a two-line
                    // message in the form.
                    var komunikat = Laczenie.ZlaczStringi(stanFormularza.Bledy, Environment.NewLine);

                    FormularzListuPharmalinkViewModel formularz = new FormularzListuPharmalinkViewModel
                    (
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
                        _mapowanieRodzajuPaczek
                    );

                    var nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    wysokoscOkna = this._windowService.ShowWindowResize(formularz, nazwa, wysokoscOkna);

                    if (formularz.CzyPominiety)
                    {
                        // Cancellation is set on the state the API returned for the rejected
                        // attempt.
                        stanFormularza.UstawAnulowanie();
                        return stanFormularza;
                    }

                    // The corrected list is sent on the next pass; the loop has no attempt limit.
                    list = formularz.WyswietlonyList;
                }
            } while (!czyPrzetworzonyOk);

            // Reached only after czyPrzetworzonyOk became true, so this is the state the API
            // accepted.
            return stanFormularza;
        }

        /// <summary>
        /// Drukuj
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, KontoPharmalink konto, FormatEtykietyPharmalink format)
        {
            // A new service per call, built from the given account; numerListu and format are
            // passed through unchanged.
            PharmaLinkApiService api = new PharmaLinkApiService(konto);
            return api.PobierzWydruk(numerListu, format);

        }
    }
}
