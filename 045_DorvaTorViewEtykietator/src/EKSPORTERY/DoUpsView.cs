/*
 * Sends a UPS shipment through an API service that a factory picks from the account and token
 * store. When editing is on, the UPS form window is shown for review before sending, and it is
 * shown again after each rejected attempt. Conversion errors either stop the call at once or force
 * the first review. The form view model gets the API service and the account's lists of available
 * services and access-point services. The window opens directly with ShowDialog, and the loop ends
 * only on a prepared shipment or a skipped window.
 */
using DorvaTor.External.UpsRest;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.UPS.VIEW;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoUpsView : IUpsZEtykietatora
    {
        private IUpsApiService _api;
        /// <summary>
        /// Not readonly: ZapiszList sets it when conversion errors are present, and it stays set
        /// for later calls on this instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly IUpsBazaTokenow _bazaTokenow;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajowPaczek;

        /// <summary>
        /// Every dependency is checked for null and throws ArgumentNullException, so ZapiszList can
        /// use them without further checks; the editing flag is a plain bool.
        /// </summary>
        public DoUpsView(
            bool czyEdycja,
            IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien,
            IObslugaBledowKonwersji obslugaBledowKonwersji,
            IUpsBazaTokenow bazaTokenow,
            MapowanieRodzajuOpakowaniaService mapowaniaRodzajowPaczek
        )
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new System.ArgumentNullException(nameof(sloPaczek));
            _windowService = windowService ?? throw new System.ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new System.ArgumentNullException(nameof(messageService));
            _wyborOpakowan = wyborOpakowan ?? throw new System.ArgumentNullException(nameof(wyborOpakowan));
            _bazaUstawien = bazaUstawien ?? throw new System.ArgumentNullException(nameof(bazaUstawien));
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new System.ArgumentNullException(nameof(obslugaBledowKonwersji));
            _bazaTokenow = bazaTokenow ?? throw new System.ArgumentNullException(nameof(bazaTokenow));
            _mapowaniaRodzajowPaczek = mapowaniaRodzajowPaczek ?? throw new System.ArgumentNullException(nameof(mapowaniaRodzajowPaczek));
        }
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListUps list, KontoUps konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            double height = 0;
            // The service is created before the conversion-error check, so it is built even when
            // the call then returns early.
            _api = UpsApiServiceFactory.Get(konto,_bazaTokenow);
            var stan = new StanPrzygotowaniaListuZEtykietami();
            bool powtorzenie = false;


            // A stop decision returns the conversion errors without any window or API call.
            if (_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania) == false)
            {
                return StanPrzygotowaniaListuZEtykietami.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Any remaining errors force the first form to be shown; that form still opens with an
            // empty error text.
            if (bledyPrzetwarzania.Any())
            {
                bledyPrzetwarzania.GetKomunikat();
                _czyEdycja = true;
            }


            if (_czyEdycja)
            {
                var vm = new FormularzListuUpsViewModel(list, "", false, stan, _windowService, _messageService, _sloPaczek, null, _api, konto.DostepneUslugi, konto.DostepneUslugiAccessPoint, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                // The local is used as the window width: 880 for the first window, then whatever
                // width the user left, so the next window opens at that size.
                if (height == 0)
                    height = 880;
                var okno = new FormularzListuUpsView(vm) { Title = title, Width = height };
                okno.ShowDialog();
                height = okno.Width;
                // Skipping the first form returns a cancelled state without calling the API.
                if ( vm.CzyPominiety == false )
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
                // Each attempt replaces stan, so the returned state is the last API result, with
                // the cancel note added if the user gave up.
                stan = _api.ZapiszList(list);
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    powtorzenie = true;
                }
                else
                {
                    // The retry form shows the API's errors one per line and rebuilds the view
                    // model over the list that was just rejected.
                    var bledy = stan.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var vm = new FormularzListuUpsViewModel(list, bledy, false, stan, _windowService, _messageService, _sloPaczek, null, _api, konto.DostepneUslugi, konto.DostepneUslugiAccessPoint, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (height == 0)
                        height = 880;
                    var okno = new FormularzListuUpsView(vm) { Title = title, Width = height };
                    okno.ShowDialog();
                    height = okno.Width;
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
