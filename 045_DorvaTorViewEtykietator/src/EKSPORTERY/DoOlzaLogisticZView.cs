/*
 * Sends an Olza Logistic shipment through OlzaApiService, using a form window for editing and
 * retries, and fetches its label. ZapiszList first asks the conversion error handler whether to go
 * on. Blocking errors end the call with no window. Tolerable ones force the form open with their
 * text. After that optional first edit, the list is posted to the API, and each rejection reopens
 * the form until the list is accepted or skipped. PobierzEtykiete shares no state with ZapiszList
 * and builds its own API service.
 */
using System;
using System.Linq;
using DorvaTor.External.OlzaLogistic;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.OLZA;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    /// <summary>
    /// Eksporter rozszerzający klase bazową
    /// o widok graficzny oparty o wzorzec MVVM
    /// </summary>
    public class DoOlzaLogisticZView : IOlzaLogisticZEtykietatora    //z widokiem
    {
        /// <summary>
        /// Set by the constructor, and also switched to true by ZapiszList when tolerable
        /// processing errors exist; because it is a field, later calls on the same instance then
        /// open the form first too.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        public DoOlzaLogisticZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            this._czyEdycja = czyEdycja;
            this._sloPaczek = sloPaczek;
            this._windowService = windowService;
            this._messageService = messageService;
            this._obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            this._wyborOpakowan = wyborOpakowan;
            this._bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// Nadaj list
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu ZapiszList(ListOlza list, KontoOlza kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Starts at 0, so the first showing falls back to 800; afterwards it holds what
            // ShowWindowResize returned and feeds that into the next showing in this call.
            double wysokoscOkna = 0;
            string komunikatBledowPrzetwarzania = string.Empty;

            // Blocking conversion errors end the call here with a state built from the error list,
            // before any API object or window is created.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else if (bledyPrzetwarzania.Any())
            {
                // Non-blocking errors still have to be seen, so the form is forced open with their
                // joined message.
                _czyEdycja = true;
                komunikatBledowPrzetwarzania = bledyPrzetwarzania.GetKomunikat();
            }

            OlzaApiService api = new OlzaApiService(kontoPelne);

            // Fresh state handed to the first form; it is the object marked as cancelled if the
            // user skips that form.
            var stanFormularza = new ModelSTD.PRZEWOZNIK.COMMON.StanPrzygotowaniaListu();

            // Delivery methods are read once from the settings and reused by every form shown in
            // this call.
            var sposobyDostawy = SposobyDostawyOlzaLogisticFactory.Get(_bazaUstawien).SposobyDostawy;

            //Pokazanie formularza z ew. poprawkami lub komunikatem o braku danych
            if (_czyEdycja)
            {
                FormularzListuOlzaViewModel formularz = new FormularzListuOlzaViewModel(list, komunikatBledowPrzetwarzania, false, _sloPaczek, stanFormularza, this._windowService, this._messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien, sposobyDostawy);
                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);

                if (wysokoscOkna == 0)
                {
                    wysokoscOkna = 800;
                }

                wysokoscOkna = this._windowService.ShowWindowResize(formularz, nazwa, wysokoscOkna);

                if (formularz.CzyPominiety)
                {
                    // Skipping the first form returns a cancelled state without calling the API.
                    stanFormularza.UstawAnulowanie();
                    return stanFormularza;
                }
                // The copy edited in the form, not the original argument, is what gets sent.
                list = formularz.WyswietlonyList;
            }
            // Resends until the carrier accepts the shipment or the user skips it; each rejection
            // opens the form again with the carrier's errors.
            while (true)
            {
                // Each pass replaces the state with the API's answer, so the retry form is built
                // on that response.
                stanFormularza = api.ZapiszList(list);

                if (stanFormularza.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return stanFormularza;
                }

                // For example, two carrier errors become a two-line message, one error per line.
                var komunikat = Laczenie.ZlaczStringi(stanFormularza.Bledy, Environment.NewLine);
                FormularzListuOlzaViewModel formularz = new FormularzListuOlzaViewModel(list, komunikat, false, _sloPaczek, stanFormularza, this._windowService, this._messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien, sposobyDostawy);
                string nazwa = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);

                if (wysokoscOkna == 0)
                {
                    wysokoscOkna = 800;
                }

                wysokoscOkna = this._windowService.ShowWindowResize(formularz, nazwa, wysokoscOkna);

                if (formularz.CzyPominiety)
                {
                    // Here the cancellation is set on the state the API returned, not on the fresh
                    // one created above.
                    stanFormularza.UstawAnulowanie();
                    return stanFormularza;
                }

                list = formularz.WyswietlonyList;
            }
        }

        /// <summary>
        /// Pobierz etykete
        /// </summary>
        public ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku PobierzEtykiete(string idOlza, KontoOlza kontoPelne, FormatWydrukuOlza format)
        {
            // A new service is created per call from the account; nothing is reused from
            // ZapiszList.
            OlzaApiService api = new OlzaApiService(kontoPelne);
            return api.PobierzWydruk(idOlza, format);

        }
    }
}
