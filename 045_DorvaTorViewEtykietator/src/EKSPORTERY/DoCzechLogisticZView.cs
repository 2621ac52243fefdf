/*
 * Saves a Czech Logistic consignment through the API and lets the operator correct the list in a
 * form before submitting and after each failed attempt. ZapiszList stops early when the
 * conversion-error handler says not to continue. It opens the edit form up front when editing is
 * requested or conversion errors remain. It then loops: submit, return on success, otherwise show
 * the API errors in the same form and resubmit the list the operator leaves there. The loop ends
 * only on success or when the operator skips the form, which returns a cancelled state.
 * PobierzEtykiete downloads a label by consignment number, with a new API service per call.
 */
using DorvaTor.External.CzechLogistic;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.CZECH_LOGISTIC;
using System;
using INTERN = DorvaTor.Model.INTERFEJSY;
using LOKALNE_INTERFEJSY = DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoCzechLogisticZView : ICzechLogisticZEtykietatora
    {
        /// <summary>
        /// This field is not readonly because ZapiszList sets it to true when conversion errors
        /// remain. Since it is a field, the editor also opens first on any later call on the same
        /// instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly INTERN.IHistoriaSlownikPaczek _sloPaczek;
        private readonly INTERN.IWindowService _windowService;
        private readonly INTERN.IMessageBoxService _messageService;
        private readonly LOKALNE_INTERFEJSY.IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        public DoCzechLogisticZView(bool czyEdycja
                                    , INTERN.IHistoriaSlownikPaczek sloPaczek
                                    , INTERN.IWindowService windowService
                                    , INTERN.IMessageBoxService messageService
                                    , LOKALNE_INTERFEJSY.IObslugaBledowKonwersji obslugaBledowPrzetwarzania
                                    , IWyborOpakowan wyborOpakowan
                                    , IBazaUstawien bazaUstawien)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        public StanPrzygotowaniaListu ZapiszList(ListCzechLogistic list
                                                , KontoCzechLogistic kontoPelne
                                                , IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Holds the editor window size across the form openings within one call. Zero means no
            // size is known yet; it becomes 800 before the first display and afterwards takes
            // whatever ShowWindowResize returns.
            var rozmiarEdytora = 0D;
            var komunikatBledow = string.Empty;

            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Errors that did not block the run force the editor to open and are shown in it as
            // one combined message.
            if (bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                komunikatBledow = bledyPrzetwarzania.GetKomunikat();
            }

            var czechLApi = new CzechLogisticApiService(kontoPelne);
            // This empty state is handed to the form. If the operator skips, it is marked
            // cancelled and returned without any API call.
            var odpowiedzZapisu = new StanPrzygotowaniaListu();

            if (_czyEdycja)
            {
                var model = new FormularzListuCzechLogisticViewModel(list
                                                                    , komunikatBledow
                                                                    , false
                                                                    , _sloPaczek
                                                                    , odpowiedzZapisu
                                                                    , _windowService
                                                                    , _messageService
                                                                    , null
                                                                    , _wyborOpakowan
                                                                    , ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach
                                                                    ,_bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);

                if (rozmiarEdytora == 0D)
                {
                    rozmiarEdytora = 800D;
                }

                rozmiarEdytora = _windowService.ShowWindowResize(model, nazwaFormularza, rozmiarEdytora);

                if (model.CzyPominiety)
                {
                    odpowiedzZapisu.UstawAnulowanie();
                    return odpowiedzZapisu;
                }

                // The list shown in the form replaces the input, so the operator's edits are what
                // gets submitted.
                list = model.WyswietlonyList;
            }

            // Each failed save reopens the form with the API's errors. This repeats until the API
            // reports a prepared list or the operator skips; there is no retry limit.
            while (true)
            {
                odpowiedzZapisu = czechLApi.ZapiszList(list);

                if (odpowiedzZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return odpowiedzZapisu;
                }

                // The API's error messages are joined one per line for display in the form.
                var buforBledow = Laczenie.ZlaczStringi(odpowiedzZapisu.Bledy, Environment.NewLine);
                var model = new FormularzListuCzechLogisticViewModel(list
                                                                    , buforBledow
                                                                    , false
                                                                    , _sloPaczek
                                                                    , odpowiedzZapisu
                                                                    , _windowService
                                                                    , _messageService
                                                                    , null
                                                                    , _wyborOpakowan
                                                                    , ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach
                                                                    , _bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);

                if (rozmiarEdytora == 0D)
                {
                    rozmiarEdytora = 800D;
                }

                rozmiarEdytora = _windowService.ShowWindowResize(model, nazwaFormularza, rozmiarEdytora);

                if (model.CzyPominiety)
                {
                    odpowiedzZapisu.UstawAnulowanie();
                    return odpowiedzZapisu;
                }

                // The corrected list is submitted on the next pass of the loop.
                list = model.WyswietlonyList;
            }
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne)
        {
            var czechLApi = new CzechLogisticApiService(kontoPelne);
            return czechLApi.PobierzEtykiete(numerListu);
        }
    }
}
