/*
 * Prepares a Poczta Polska shipment through an EnApiService built from the given account, and lets
 * the user fix the shipment in an editor window when needed. PrzygotujList first asks the
 * conversion-error handler whether to go on. It opens the form before sending when editing is on
 * or conversion errors exist. It then keeps sending the shipment and reopening the form with the
 * returned errors until the service reports PrzygotowanoList or the user skips. Edits reach the
 * caller through the ref parameter, while PobierzEtykietyZBufora works with its own service
 * instance.
 */
using System;
using DorvaTor.External.PocztaPolska;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using System.Collections.Generic;
using System.Windows;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoENadawcyView : IPocztaZEtykietatora
    {
        /// <summary>
        /// Replaced at the start of every PrzygotujList call, so it always uses the account passed
        /// to the latest call.
        /// </summary>
        private EnApiService _api;
        /// <summary>
        /// Not readonly: a call that meets conversion errors sets it to true, and it stays true for
        /// every later call on the same instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private IPocztaWyszukiwaniePlacowek _punktyOdbioru;
        private readonly IBazaUstawien _bazaUstawien;
        private IWyborOpakowan _wyborOpakowan;

        public DoENadawcyView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService,
            IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania,
            IPocztaWyszukiwaniePlacowek punktyOdbioru, IBazaUstawien bazaUstawien, IWyborOpakowan wyborOpakowan)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _punktyOdbioru = punktyOdbioru;
            _bazaUstawien = bazaUstawien;
            _wyborOpakowan = wyborOpakowan;
        }

        public StanPrzygotowaniaListu PrzygotujList(ref PrzesylkaType list, int idBufora, KontoPocztyPolskiej konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Starting width for the editor window when no width has been remembered yet in this
            // call.
            const double minimalnaSzerokosc = 880;
            double szerokoscWindow = 0;

            _api = new EnApiService(konto);
            var komunikatKonwersji = string.Empty;
            // When the handler says to stop, no form is shown and nothing is sent; the result
            // carries the conversion errors instead.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            // Errors that are let through still force the editor to open with their text shown, so
            // the user can correct them before sending.
            if (bledyPrzetwarzania.Any())
            {
                komunikatKonwersji = bledyPrzetwarzania.GetKomunikat();
                _czyEdycja = true;
            }

            // The editor view models receive this object, and the cancelled path below returns it
            // with its status and message set.
            var stanZapisuListu = new StanPrzygotowaniaListu();
            var czyGotoweDoWyslania = false;
            if (_czyEdycja)
            {
                var okienkoEdytora = new FormularzListuPocztyViewModel(list, komunikatKonwersji, _sloPaczek,
                    stanZapisuListu, _windowService, _messageService, punktyOdbioru: _punktyOdbioru, konto: konto,
                    wyborOpakowan: _wyborOpakowan, funkcje: ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach,
                    bazaUstawien: _bazaUstawien);
                string title
                    = NazwaFormularza.Get(
                        list.Metoda, konto);
                if (szerokoscWindow == 0) szerokoscWindow = minimalnaSzerokosc;
                // The width the window was closed at is read back and fed
                // into the next form, so for example 880 becomes 1020 if the user widened it.
                var okno = new FormularzListuPocztyView(okienkoEdytora) { Title = title, Width = szerokoscWindow };
                okno.ShowDialog();
                szerokoscWindow = okno.Width;

                // When CzyPominiety is false, the form's shipment replaces list and the caller
                // sees it through ref; when true, the method stops with a cancelled result before
                // any request is sent.
                if (!okienkoEdytora.CzyPominiety)
                    list = okienkoEdytora.Przesylka;
                else
                {
                    stanZapisuListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanZapisuListu;
                }
            }

            // Each pass sends the current shipment; on failure the form reopens with the service's
            // errors joined one per line, so two errors appear as two lines. The loop repeats for
            // as long as the user keeps saving a shipment the service rejects.
            do
            {
                stanZapisuListu = _api.PrzygotujList(list, idBufora);
                if (stanZapisuListu.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyGotoweDoWyslania = true;
                else
                {
                    var komunikatBledow = stanZapisuListu.Bledy.ZlaczStringi(Environment.NewLine);
                    var okienkoEdytora = new FormularzListuPocztyViewModel(list, komunikatBledow, _sloPaczek,
                        stanZapisuListu, _windowService, _messageService, punktyOdbioru: _punktyOdbioru, konto: konto,
                        wyborOpakowan: _wyborOpakowan,
                        funkcje: ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, bazaUstawien: _bazaUstawien);

                    string tytul
                        = NazwaFormularza.Get(
                            list.Metoda, konto);
                    // The width is still 0 here only when no form opened before the loop;
                    // otherwise the width of the last closed form is reused.
                    if (szerokoscWindow == 0) szerokoscWindow = minimalnaSzerokosc;
                    var okno = new FormularzListuPocztyView(okienkoEdytora) { Title = tytul, Width = szerokoscWindow };
                    okno.ShowDialog();
                    szerokoscWindow = okno.Width;

                    if (!okienkoEdytora.CzyPominiety)
                        list = okienkoEdytora.Przesylka;
                    else
                    {
                        // The cancelled status is set on the service's result, so its Bledy keep
                        // the service errors followed by the cancellation message.
                        stanZapisuListu.Status =
                            ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                        // Ends the loop, and the result is returned below with the cancelled
                        // status rather than a prepared one.
                        czyGotoweDoWyslania = true;
                    }
                }
            } while (!czyGotoweDoWyslania);

            return stanZapisuListu;
        }

        /// <summary>
        /// Builds a new service from the given account instead of using _api, so it does not depend
        /// on an earlier PrzygotujList call; only the GUID list is passed on.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykietyZBufora(List<string> listaGuid, int idBufora, bool idBuforaUstawione, KontoPocztyPolskiej konto)
        {
            return new EnApiService(konto).PobierzEtykietyZBufora(listaGuid);
        }
    }
}
