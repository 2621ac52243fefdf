/*
 * Sends a GLS shipment with a chosen label format through the GLS API. An edit window can be shown
 * before the first attempt, and one is shown after each rejected attempt. The API service is
 * rebuilt from the account on each call. Unlike the other exporters here, it takes no
 * conversion-error container, so only the flag given to the constructor decides whether the first
 * window opens. The loop repeats until the API reports the shipment prepared or the user skips a
 * window.
 */
using System;
using DorvaTor.External.Gls;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using KontoGls = DorvaTor.Model.PRZEWOZNIK.GLS.KontoGls;
using ListGls = DorvaTor.Model.PRZEWOZNIK.GLS.ListGls;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoGlsView : IGlsZEtykietatora
    {
        private GlsPlApiService _api;
        private readonly bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        public DoGlsView( bool czyEdycja,IHistoriaSlownikPaczek sloPaczek,IWindowService windowService, IMessageBoxService messageService, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien )
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        public StanPrzygotowaniaListuZEtykieta ZapiszList(ListGls list, FormatEtykietyGls format, KontoGls konto)
        {
            _api = new GlsPlApiService(konto);

            // Zero means no size has been chosen yet. The first window opens at 880, and later
            // windows reuse the size returned by the previous one, truncated to int.
            int height = 0;
            var stan = new StanPrzygotowaniaListuZEtykieta();
            bool powtorzenie = false;

            if (_czyEdycja)
            {
                // The first form gets an empty error text, since nothing has been sent yet.
                var vm = new FormularzListuGlsViewModel(list, "", true, _sloPaczek, stan, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach,_bazaUstawien);
                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                if (height == 0)
                    height = 880;
                height = (int)_windowService.ShowWindowResize(vm, title, height);
                // A skipped first window ends the call as cancelled before any API request.
                if (vm.CzyPominiety == false)
                    list = vm.List;
                else
                {
                    stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stan.Bledy.Add("Anulowane przez użytkownika");

                    return stan;
                }
            }

            do
            {
                // The format is passed on every attempt, so an edited list is resent with the same
                // label format.
                stan = _api.ZapiszList(list, format);
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    powtorzenie = true;
                }
                else
                {
                    // Errors from the failed attempt are joined one per line for the retry form;
                    // accepting that form loops back with the edited list.
                    var bledy = stan.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var vm = new FormularzListuGlsViewModel(list, bledy, true, _sloPaczek, stan, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (height == 0)
                        height = 880;
                    height = (int)_windowService.ShowWindowResize(vm, title, height);
                    if(vm.CzyPominiety == false)
                    list = vm.List;
                    else
                    {
                        // Cancelling keeps the failed API state and appends the cancel note, so
                        // the caller sees both the rejection errors and the cancellation.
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
