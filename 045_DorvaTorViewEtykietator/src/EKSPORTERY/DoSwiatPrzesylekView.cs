/*
 * Saves one Świat Przesyłek list through SwiatPrzesylekApiService and lets the user correct it in
 * a modal form. ZapiszList builds the API client from the account's login and API key and may show
 * the form before the first save. It then loops, saving and, on any status other than
 * PrzygotowanoList, reopening the form with the errors until a save succeeds or the user skips.
 * Each form's view model also receives the same service object.
 */
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.External.SwiatPrzesylek.API;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEW;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoSwiatPrzesylekView : ISwiatPrzesylek
    {
        private SwiatPrzesylekApiService _api;
        /// <summary>
        /// Fixed at construction; when true, the form is shown before the first save.
        /// </summary>
        private bool _czyEdycja;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        public DoSwiatPrzesylekView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService)
        {
            this._czyEdycja = czyEdycja;
            this._sloPaczek = sloPaczek;
            this._windowService = windowService;
            this._messageService = messageService;
        }

        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListSwiatPrzesylek list, KontoSwiatPrzesylek konto)
        {
            // A new client and service are made on every call, so each call uses the login and key
            // of the account it is given.
            Komunikacja api = new Komunikacja(konto.Login, konto.KluczApi);
            _api = new SwiatPrzesylekApiService(konto, api);
            StanPrzygotowaniaListuZEtykietami sp = new StanPrzygotowaniaListuZEtykietami();
            bool czyKoniec = false;

            if (_czyEdycja)
            {
                FormularzListuSwiatPrzesylekViewModel vm = new FormularzListuSwiatPrzesylekViewModel(list,false,"",_sloPaczek, _api, sp,_windowService,_messageService,null);
                FormularzListuSwiatPrzesylekView fl = new FormularzListuSwiatPrzesylekView(vm);
                fl.ShowDialog();
                // ShowDialog blocks until the form closes. A skip returns the cancelled state
                // without calling the API; otherwise the displayed list, possibly edited, is what
                // gets saved.
                if (!vm.CzyPominiety)
                {
                    list = vm.WyswietlonyList;
                }
                else
                {
                    sp.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    sp.Bledy.Add("Anulowane przez użytkownika");
                    return sp;
                }
            }

            do
            {
                sp = _api.ZapiszList(list);
                if (sp.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyKoniec = true;
                }
                else
                {
                    // Failures reopen the form with the errors joined one per line. Confirming
                    // retries with the edited list, while a skip marks the last result as
                    // cancelled and ends the loop.
                    var tresc = sp.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var vm = new FormularzListuSwiatPrzesylekViewModel(list,false, tresc, _sloPaczek, _api, sp,_windowService,_messageService,null);
                    FormularzListuSwiatPrzesylekView fl = new FormularzListuSwiatPrzesylekView(vm);
                    fl.ShowDialog();
                    if (!vm.CzyPominiety)
                    {
                        list = vm.WyswietlonyList;
                    }
                    else
                    {
                        sp.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        sp.Bledy.Add("Anulowane przez użytkownika");
                        czyKoniec = true;
                    }
                }
            } while (!czyKoniec);
            return sp;
        }
    }
}
