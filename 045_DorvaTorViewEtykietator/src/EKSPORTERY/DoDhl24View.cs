/*
 * Sends a DHL24 shipment through the web API and lets the user review it in an edit window, both
 * before sending and after each rejected attempt. Conversion errors collected earlier either abort
 * the call or force the first edit window, which shows their message. The API service is rebuilt
 * from the account on every call. The height returned by one window becomes the starting height of
 * the next. The retry loop ends only when the API reports the shipment as prepared or the user
 * skips the window.
 */
using System;
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoDhl24View : IDhl24ZEtykietatora
    {
        private Dhl24WebApiService _api;
        /// <summary>
        /// Not readonly: ZapiszList switches it on when conversion errors exist, and the change
        /// stays for later calls on the same instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        public DoDhl24View(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IBazaUstawien bazaUstawien, IWyborOpakowan wyborOpakowan, MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _bazaUstawien = bazaUstawien;
            _wyborOpakowan = wyborOpakowan;
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek;
        }

        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListDhl24 list, KontoDhl24 konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Starting window height. Each ShowWindowResize call returns the height the window
            // ended with, so the user's resize carries over to the next window in the same call.
            double height = 800;
            var err = string.Empty;
            // When the handler says not to continue, no window is shown and no API call is made;
            // the returned state carries only the conversion errors.
            if (_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania) == false)
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Errors that are allowed to continue still need review, so the first edit window is
            // forced and shows their combined message.
            if (bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                err = bledyPrzetwarzania.GetKomunikat();
            }

            _api = new Dhl24WebApiService(konto);

            var stan = new StanPrzygotowaniaListuZEtykieta();
            bool powtorzenie = false;

            if (_czyEdycja)
            {
                var vm = new FormularzListuDhl24ViewModel(list, false, err, _sloPaczek, stan, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                height = _windowService.ShowWindowResize(vm, title, height);
                // Skipping the first window returns a cancelled state without calling the API;
                // otherwise the edited list replaces the input.
                if (vm.CzyPominiety == false)
                    list = vm.WyswietlonyList;
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stan.Bledy.Add("Anulowane przez użytkownika");
                    return stan;
                }
            }

            do
            {
                // Each pass replaces stan with the API result, so the returned state comes from
                // the last attempt, plus the cancel note if the user skipped.
                stan = _api.ZapiszList(list);
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    powtorzenie = true;
                }
                else
                {
                    // Rejection messages are joined one per line and shown in a fresh form built
                    // over the list that was just sent.
                    var bledy = stan.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var vm = new FormularzListuDhl24ViewModel(list, false, bledy, _sloPaczek, stan, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    height = _windowService.ShowWindowResize(vm, title, height);
                    if (vm.CzyPominiety == false)
                        list = vm.WyswietlonyList;
                    else
                    {
                        stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stan.Bledy.Add("Anulowane przez użytkownika");
                        powtorzenie = true;
                    }

                }
            } while (!powtorzenie);

            return stan;
        }
    }
}
