/*
 * Saves a Eurohermes shipment through EurohermesApiService and shows an editor window when editing
 * is on, conversion errors exist or the service rejects the shipment. ZapiszList checks the
 * conversion-error handler first and may show the form once before the loop. It then alternates
 * between saving and reopening the form with the service's errors until the save succeeds or the
 * user skips. Edits only change the local parameter, and the caller gets back the resulting state.
 */
using System;
using DorvaTor.External.Eurohermes;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.EUROHERMES;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoEurohermesView : IEurohermesZEtykietatora
    {
        /// <summary>
        /// Not readonly: set to true once conversion errors are met, so later calls on the same
        /// instance also open the editor first.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;

        public DoEurohermesView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService,
            IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowKonwersji)
        {
            _windowService = windowService;
            _messageService = messageService;
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
        }

        public StanPrzygotowaniaListu ZapiszList(ListEurohermes list, KontoEurohermes konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // A new service is made for each call from the given account and is not kept in a
            // field.
            var api = new EurohermesApiService(konto);

            var komunikatKonwersji = string.Empty;
            // If the handler refuses to continue, the conversion errors are returned without
            // showing a form or calling the service.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            if (bledyPrzetwarzania.Any())
            {
                komunikatKonwersji = bledyPrzetwarzania.GetKomunikat();
                _czyEdycja = true;
            }

            var stanZapisuListu = new StanPrzygotowaniaListu();
            var czyGotoweDoWyslania = false;
            if (_czyEdycja)
            {
                // This form gets null for the state, while the retry form below gets the service's
                // result; at this point nothing has been sent.
                var okienkoEdytora = new FormularzListuEurohermesViewModel(list, komunikatKonwersji, true,
                    null, _windowService, _messageService, _sloPaczek, null);
                var metoda = MetodyEksportu.Instance.GetMetoda(list.MetodaEksportu);
                // The title joins the export method's full name and the account name, so method X
                // and account Y give "X - konto: Y". CzyPominiety is read as soon as ShowWindow
                // returns.
                _windowService.ShowWindow(okienkoEdytora, metoda.NazwaPelna + " - konto: " + konto.Nazwa);

                if (!okienkoEdytora.CzyPominiety)
                    list = okienkoEdytora.WyswietlonyList;
                else
                {
                    stanZapisuListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanZapisuListu;
                }
            }

            // Each pass saves the current shipment, and any status other than PrzygotowanoList
            // reopens the form with the errors joined one per line.
            do
            {
                stanZapisuListu = api.ZapiszList(list);
                if (stanZapisuListu.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyGotoweDoWyslania = true;
                else
                {
                    var komunikatBledow = stanZapisuListu.Bledy.ZlaczStringi(Environment.NewLine);
                    var okienkoEdytora = new FormularzListuEurohermesViewModel(list, komunikatBledow, true,
                        stanZapisuListu, _windowService, _messageService, _sloPaczek, null);
                    var metoda = MetodyEksportu.Instance.GetMetoda(list.MetodaEksportu);
                    _windowService.ShowWindow(okienkoEdytora, metoda.NazwaPelna + " - konto: " + konto.Nazwa);

                    if (!okienkoEdytora.CzyPominiety)
                        list = okienkoEdytora.WyswietlonyList;
                    else
                    {
                        // A skip here returns at once with the service's errors plus the
                        // cancellation message, instead of leaving the loop through the flag.
                        stanZapisuListu.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                        return stanZapisuListu;
                    }
                }
            } while (!czyGotoweDoWyslania);

            return stanZapisuListu;
        }

        /// <summary>
        /// Needs no earlier ZapiszList call, because the service is created from the account passed
        /// here.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idShipX, KontoEurohermes konto)
        {
            var api = new EurohermesApiService(konto);
            return api.PobierzEtykiete(idShipX);
        }
    }
}
