/*
 * Saves a Sky Logistic shipment through an ISkyLogisticZapiszList service and later fetches its
 * label. ZapiszList checks the conversion-error handler, creates the service for the account and
 * may show the editor once before saving. It then repeats save-and-edit until the status is
 * PrzygotowanoList or the user skips. The service is kept in a field that PobierzEtykiete reads,
 * so that call must follow a ZapiszList call that got past the error check.
 */
using System;
using DorvaTor.External.SkyLogistic;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEW;
using DorvaTor.View.PRZEWOZNIK.SKYLOGISTIC.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoSkyLogisticView : ISkyLogisticZEtykietatora
    {
        /// <summary>
        /// Null until ZapiszList creates it; afterwards it holds the service for the account of the
        /// latest call that passed the conversion-error check.
        /// </summary>
        private ISkyLogisticZapiszList _api;
        /// <summary>
        /// Becomes true after conversion errors and stays true for later calls on this instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;

        public DoSkyLogisticView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService,
            IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }

        public StanPrzygotowaniaListu ZapiszList(ListSkyLogistic list, KontoSkyLogistic konto,
            IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            var komunikatKonwersji = string.Empty;
            // Returning here skips creating the service, so _api keeps its earlier value.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania);
            if (bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                komunikatKonwersji = bledyPrzetwarzania.GetKomunikat();
            }

            _api = new SkyLogisticApiService(konto);

            var stanZapisuListu = new StanPrzygotowaniaListu();
            var czyGotoweDoWyslania = false;
            if (_czyEdycja)
            {
                // The first form receives the newly created state object, while the retry form
                // below receives the service's result.
                var okienkoEdytora = new FormularzListuSkyLogisticViewModel(list, komunikatKonwersji, true,
                    stanZapisuListu, _windowService, _messageService, _sloPaczek, null);
                // The title is fixed, and CzyPominiety is read as soon as ShowWindow returns.
                _windowService.ShowWindow(okienkoEdytora, "Sky Logistic");

                if (!okienkoEdytora.CzyPominiety)
                    list = okienkoEdytora.WyswietlonyList;
                else
                {
                    stanZapisuListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanZapisuListu;
                }
            }

            // Each failed save shows its errors, joined one per line, in a new form before the
            // next attempt.
            do
            {
                stanZapisuListu = _api.ZapiszList(list);
                if (stanZapisuListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyGotoweDoWyslania = true;
                else
                {
                    var komunikatBledow = stanZapisuListu.Bledy.ZlaczStringi(Environment.NewLine);
                    var okienkoEdytora = new FormularzListuSkyLogisticViewModel(list, komunikatBledow, true,
                        stanZapisuListu, _windowService, _messageService, _sloPaczek, null);
                    _windowService.ShowWindow(okienkoEdytora, "Sky Logistic");

                    if (!okienkoEdytora.CzyPominiety)
                        list = okienkoEdytora.WyswietlonyList;
                    else
                    {
                        // The cancelled status overwrites the failed status on the service's
                        // result, and the flag then ends the loop.
                        stanZapisuListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanZapisuListu.Bledy.Add("Anulowane przez użytkownika");
                        czyGotoweDoWyslania = true;
                    }
                }
            } while (!czyGotoweDoWyslania);

            return stanZapisuListu;
        }

        /// <summary>
        /// Uses the service from the last ZapiszList call, so the label is fetched under that
        /// call's account; before any such call the field is still null.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(TypListuSkyLogistic typEtykiety, string numerListu)
        {
            return _api.PobierzEtykiete(typEtykiety, numerListu);
        }
    }
}
