/*
 * Saves an eMag consignment through the Czech Logistic API and fetches its label, with no edit
 * form along the way. ZapiszList first lets the conversion-error handler stop the run on collected
 * errors. It then builds an API service from the given account and submits the list. When the
 * returned status is not a prepared list, it shows an error window, and in both cases the API
 * response is returned. PobierzEtykiete builds its own API service on each call, so the two
 * methods share no connection state.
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
using INTERN = DorvaTor.Model.INTERFEJSY;
using LOKALNE_INTERFEJSY = DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoCzechLogisticEMagZView : ICzechLogisticEMagZEtykietatora
    {
        private readonly INTERN.IWindowService _windowService;
        private readonly INTERN.IMessageBoxService _messageService;
        private readonly LOKALNE_INTERFEJSY.IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        /// <summary>
        /// ZapiszList turns a true value into a processing error, so a request to edit before
        /// export goes through the error handler's continue check instead of opening an editor.
        /// </summary>
        private readonly bool _czyEdycjaPrzedEksportem;

        public DoCzechLogisticEMagZView(INTERN.IWindowService windowService
            , INTERN.IMessageBoxService messageService
            , LOKALNE_INTERFEJSY.IObslugaBledowKonwersji obslugaBledowPrzetwarzania
            , bool czyEdycjaPrzedEksportem)
        {
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _czyEdycjaPrzedEksportem = czyEdycjaPrzedEksportem;
        }

        public StanPrzygotowaniaListu ZapiszList(ListCzechLogisticEMag list
                                                , KontoCzechLogistic kontoPelne
                                                , IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (_czyEdycjaPrzedEksportem)
            {
                bledyPrzetwarzania.Add("Edycja danych danych przed przekazaniem do API nie jest możliwa.");
            }

            // The handler decides from the collected errors whether to go on. If it says no, the
            // method returns a conversion-error state built from the error list and the API is
            // never called.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            if (bledyPrzetwarzania.Any())
            {
                bledyPrzetwarzania.GetKomunikat();
            }

            var czechLApi = new CzechLogisticApiService(kontoPelne);

            var odpowiedzZapisu = czechLApi.ZapiszListEMag(list);

            // Only the prepared-list status counts as success. Any other status is wrapped in an
            // exception only so it can be displayed; the exception is not thrown, and the response
            // is still returned.
            if (odpowiedzZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return odpowiedzZapisu;
            }

            var wyjatek = new KomunikatZOpisemException("Podczas próby przygotowania listu wystąpiły błędy", odpowiedzZapisu);
            WyswietlenieBleduService.Wyswietl(_windowService, _messageService, wyjatek);

            return odpowiedzZapisu;
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoCzechLogistic kontoPelne)
        {
            // A new API service bound to the account is created for each download, and its result
            // is passed back unchanged.
            var czechLApi = new CzechLogisticApiService(kontoPelne);
            return czechLApi.PobierzEtykiete(numerListu);
        }
    }
}
