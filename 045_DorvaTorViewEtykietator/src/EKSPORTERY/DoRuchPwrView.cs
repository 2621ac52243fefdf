/*
 * Prepares a Ruch PWR shipment through RuchApiService, which is also given the ILokalizacjeRuch
 * source. PrzygotujList consults the conversion-error handler, creates the service and may show a
 * modal editor before sending. It then repeats send-and-edit until the service reports
 * PrzygotowanoList or the user skips. The same service instance is also passed into each editor
 * view model, and PobierzWydruk creates a fresh service for each call.
 */
using System;
using DorvaTor.External.Ruch;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoRuchPwrView : IRuchZEtykietatora
    {
        /// <summary>
        /// Replaced on each PrzygotujList call that gets past the conversion-error check; an early
        /// return leaves the previous value in place.
        /// </summary>
        private RuchApiService _api;
        /// <summary>
        /// Set to true once conversion errors are met, and it stays true for later calls on this
        /// instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _oblsugaBledoPrzetwarzania;
        private readonly ILokalizacjeRuch _lokacjeZBazy;

        public DoRuchPwrView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService,
            IMessageBoxService messageService, IObslugaBledowKonwersji oblsugaBledoPrzetwarzania, ILokalizacjeRuch
                lokacjeZBazy)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _oblsugaBledoPrzetwarzania = oblsugaBledoPrzetwarzania;
            _lokacjeZBazy = lokacjeZBazy;
        }

        public StanPrzygotowaniaListu PrzygotujList(ListPWR list, KontoPWR konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var komunikatKonwersji = string.Empty;
            // Here the container itself goes to DlaBledowKonwersji, and the method returns before
            // any service is created.
            if (!_oblsugaBledoPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania);
            if (bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                komunikatKonwersji = bledyPrzetwarzania.GetKomunikat();
            }

            // Created after the error check; the send loop and every editor form in this call use
            // this same instance.
            _api = new RuchApiService(konto, _lokacjeZBazy);

            var stanZapisuListu = new StanPrzygotowaniaListu();
            var czyGotoweDoWyslania = false;
            if (_czyEdycja)
            {
                var okienkoEdytora = new FormularzListuPWRViewModel(list, komunikatKonwersji, _api,
                    stanZapisuListu, _windowService, _messageService, null);
                var widok = new FormularzListuPWRView(okienkoEdytora);
                // ShowDialog returns only after the window closes, so CzyPominiety and List are
                // read once the user has finished.
                widok.ShowDialog();

                if (!okienkoEdytora.CzyPominiety)
                    list = okienkoEdytora.List;
                else
                {
                    stanZapisuListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanZapisuListu;
                }
            }

            // After a failed send, the errors are joined one per line and shown in a new form; a
            // successful send ends the loop.
            do
            {
                stanZapisuListu = _api.PrzygotujList(list);
                if (stanZapisuListu.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyGotoweDoWyslania = true;
                else
                {
                    var komunikatBledow = stanZapisuListu.Bledy.ZlaczStringi(Environment.NewLine);
                    var okienkoEdytora = new FormularzListuPWRViewModel(list, komunikatBledow, _api,
                        stanZapisuListu, _windowService, _messageService, null);
                    var widok = new FormularzListuPWRView(okienkoEdytora);
                    widok.ShowDialog();

                    if (!okienkoEdytora.CzyPominiety)
                        list = okienkoEdytora.List;
                    else
                    {
                        // Marks the service's result as cancelled while keeping its errors, then
                        // leaves the loop through the flag.
                        stanZapisuListu.Status =
                            ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                        czyGotoweDoWyslania = true;
                    }
                }
            } while (!czyGotoweDoWyslania);

            return stanZapisuListu;
        }


        /// <summary>
        /// Uses the stored locations source with a new service for the given account, independent
        /// of _api.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, KontoPWR konto)
        {
            return new RuchApiService(konto, _lokacjeZBazy).PobierzWydrukZOczekiwaniem(numerListu);
        }
    }
}
