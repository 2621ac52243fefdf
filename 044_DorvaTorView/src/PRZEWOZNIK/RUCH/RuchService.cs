/*
 * Exports a shipment list to the Ruch carrier and records the result. The general ZapiszList
 * builds the list from the exported document and passes it to one of two typed overloads. Each
 * overload can first open the edit form, then calls the API in a loop, reopening the form with the
 * errors until preparation succeeds or the user skips. On success the list is added to history,
 * its messages and label are stored, and the label may be printed. One API client, created in the
 * constructor from the account, is shared by every method, and the service passes itself to each
 * form view model.
 */
using DorvaTor.Model.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.OPAKOWANIA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZESYLKA;
using DorvaTor.External.Ruch;
using DorvaTor.Model.PRZEWOZNIK.RUCH.VIEW;
using DorvaTor.Model.PRZEWOZNIK.UTILS;
using DorvaTor.Model.SENDER;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.Model.ZAMOWIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.PRZEWOZNIK.SWIATPRZESYLEK;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.RUCH.VIEW;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEW;
using DorvaTor.UtilsSTD;
using DorvaTor.Model.PRZEWOZNIK.PocztaPolska;
using DorvaTor.Model.USTAWIENIA.PrzywracanieUstawien;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.View.PRZEWOZNIK.RUCH
{

    public class RuchService : IRuchPobranieLokacji
    {

        private KontoPWR _konto;
        /// <summary>
        /// Shared by both ZapiszList overloads and GetListaPOPeR; the constructor always assigns
        /// it, so it is never null afterwards.
        /// </summary>
        private RuchApiService _apiRuch;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarka;

        public RuchService(KontoPWR konto, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            _konto = konto;
            _windowService = windowService;
            _messageService = messageService;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarka = zapisywarka;
            // With a null account the client is still built, on a fresh default KontoPWR, so the
            // field is never left null.
            if (_konto != null)
            {
                _apiRuch = new RuchApiService(_konto);
            }
            else
            {
                _apiRuch = new RuchApiService(new KontoPWR());
            }
        }

        public bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool edycjaPrzedEksportem,
        UstawieniaWydrukuPWR ustWydruku,
        MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawien, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            bool result = false;
            // The cast assumes GetList returns a ListPWR, or a subclass, for the given method.
            var list = (ListPWR)doEksportu.GetList(metoda, _konto, bazaUstawien);
            // Source data, import date and account go onto the list before it is shown in a form
            // or sent to the API.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), _konto);

            // Overload choice follows the static type: here packList stays ListPWR, so the ListPWR
            // overload runs. In the PWRALLEGRO branch the cast picks the Allegro overload instead,
            // and a list of another runtime type throws InvalidCastException.
            if (metoda == MetodaEksportuEnum.PWRPACZKI)
            {
                var packList = list;
                result = ZapiszList(packList, historia, edycjaPrzedEksportem, ustWydruku);
                if (result)
                {
                    // The history record is built only after a successful save, when the list
                    // already carries the ID that history assigned.
                    IHistoriaSlownikKrajow s = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                    doEksportu.SetNadanie(packList.GetRekordHistorii(s));
                }
            }
            else if (metoda == MetodaEksportuEnum.PWRALLEGRO)
            {
                var packList = (ListPWRAllegro)list;
                result = ZapiszList(packList, historia, edycjaPrzedEksportem, ustWydruku);
                if (result)
                {
                    IHistoriaSlownikKrajow s = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                    doEksportu.SetNadanie(packList.GetRekordHistorii(s));
                }
            }
            else
            {
                // Any method other than PWRPACZKI or PWRALLEGRO stops the export with this
                // exception.
                throw new NotImplementedException($"Brak obsługi metody: {metoda} przy eksporcie do Ruchu");
            }

            return result;
        }

        public bool ZapiszList(ListPWR list, Historia historia, bool edycjaPrzedEksportem, UstawieniaWydrukuPWR ustWydruku)
        {
            bool result = false;
            // Account ID and name are stamped before the form or API sees the list, so they are
            // part of what is sent and stored.
            list.GuidKonta = _konto.Id;
            list.NazwaKonta = _konto.Nazwa;
            var formularzPominiety = false;
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();

            // Optional first edit with no error text. If the user skips here, the loop never runs
            // and the method returns false.
            if (edycjaPrzedEksportem == true)
            {
                var formViewModel = new FormularzListuPWRViewModel(
                list,
                string.Empty,
                this,
                stan,
                _windowService,
                _messageService,
                _wyszukiwarkaKontrahentow);

                FormularzListuPWRView formularzListuView = new FormularzListuPWRView(formViewModel);
                formularzListuView.ShowDialog();
                if (formViewModel.CzyPominiety)
                {
                    formularzPominiety = true;
                }
            }

            // Each pass sends the current list, possibly edited in the form, to the API. The loop
            // ends only on Powodzenie or when the user skips; closing the form without skipping
            // triggers another attempt.
            while (formularzPominiety == false)
            {
                stan = _apiRuch.PrzygotujList(list);
                if (stan.Status == StatusPrzygotowaniaListu.Powodzenie)
                {
                    formularzPominiety = true;
                    result = true;
                    // The ID returned by history must be set first, because messages and label are
                    // saved under it.
                    list.ID = historia.DodajList(list);
                    _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                    // The label is fetched in a separate call by shipment number. If that call
                    // fails, the list still counts as saved, but no label is stored or printed.
                    StanOdpowiedziPobraniaPliku odpowiedzEtykieta = _apiRuch.PobierzWydruk(list.NumerListu);
                    if (odpowiedzEtykieta.Status == StatusPobraniaEtykiety.Powodzenie)
                    {
                        _zapisywarka.ZapiszEtykiete(list.ID, odpowiedzEtykieta.Plik);
                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            DorvaTor.Model.WYDRUKI.Drukowanie.WydrukujEtykiete(odpowiedzEtykieta.Plik.Zawartosc, list.NumerListu,
                            ustWydruku.WysylajEtykieteDoDrukarki,
                            ustWydruku.NazwaDrukarkiEtykiet,
                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                            AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                            AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
                else
                {
                    formularzPominiety = false;
                    // Reopens the form with the API errors joined one per line, together with the
                    // failed state.
                    var formViewModel = new FormularzListuPWRViewModel(
                    list,
                    Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine),
                    this,
                    stan,
                    _windowService,
                    _messageService,
                    _wyszukiwarkaKontrahentow);
                    FormularzListuPWRView formularzListuView = new FormularzListuPWRView(formViewModel);
                    formularzListuView.ShowDialog();
                    if (formViewModel.CzyPominiety)
                    {
                        formularzPominiety = true;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Differs from the ListPWR overload in two ways: Ostrzezenie also counts as success, and
        /// the label comes back in the prepare response (stan.Plik) instead of a separate download.
        /// </summary>
        public bool ZapiszList(ListPWRAllegro list, Historia historia, bool edycjaPrzedEksportem, UstawieniaWydrukuPWR ustWydruku)
        {
            bool result = false;
            list.GuidKonta = _konto.Id;
            list.NazwaKonta = _konto.Nazwa;

            var formularzPominiety = false;
            StanPrzygotowaniaListuZEtykieta stan = new StanPrzygotowaniaListuZEtykieta();

            if (edycjaPrzedEksportem == true)
            {
                var formViewModel = new FormularzListuPWRViewModel(
                list,
                string.Empty,
                this,
                stan,
                _windowService,
                _messageService,
                _wyszukiwarkaKontrahentow);

                FormularzListuPWRView formularzListuView = new FormularzListuPWRView(formViewModel);
                formularzListuView.ShowDialog();
                if (formViewModel.CzyPominiety)
                {
                    formularzPominiety = true;
                }
            }

            while (formularzPominiety == false)
            {

                stan = _apiRuch.PrzygotujList(list);
                if (stan.Status == StatusPrzygotowaniaListu.Powodzenie || stan.Status == StatusPrzygotowaniaListu.Ostrzezenie)
                {
                    formularzPominiety = true;
                    result = true;
                    list.ID = historia.DodajList(list);
                    _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                    // The returned label is stored for both accepted statuses.
                    _zapisywarka.ZapiszEtykiete(list.ID, stan.Plik);
                    // Printing depends on the status. With Powodzenie the returned file content is
                    // printed directly. With Ostrzezenie the first branch is skipped and
                    // WydrukPwrService prints a one-element list instead.
                    if (ustWydruku.DrukujEtykietePrzyEksporcie && stan.Status == StatusPrzygotowaniaListu.Powodzenie)
                    {
                        DorvaTor.Model.WYDRUKI.Drukowanie.WydrukujEtykiete(stan.Plik.Zawartosc, list.NumerListu,
                         ustWydruku.WysylajEtykieteDoDrukarki,
                         ustWydruku.NazwaDrukarkiEtykiet,
                         AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                         AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                         AdminPrefs.Instance.ProgramDoWydruku);

                    }

                    if (ustWydruku.DrukujEtykietePrzyEksporcie && stan.Status == StatusPrzygotowaniaListu.Ostrzezenie)
                    {
                        WydrukPwrService.DrukujEtykiety(new List<ListPWR>() { list }, _konto, ustWydruku);
                    }

                }
                else
                {
                    formularzPominiety = false;

                    var formViewModel = new FormularzListuPWRViewModel(
                    list,
                    Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine),
                    this,
                    stan,
                    _windowService,
                    _messageService,
                    _wyszukiwarkaKontrahentow);
                    FormularzListuPWRView formularzListuView = new FormularzListuPWRView(formViewModel);
                    formularzListuView.ShowDialog();
                    if (formViewModel.CzyPominiety)
                    {
                        formularzPominiety = true;
                    }
                }

            }

            return result;
        }

        public List<LokacjaRuch> GetListaPOPeR()
        {

            // Passes straight through to the shared API client.
            return _apiRuch.GetListaPOPeR();

        }
    }
}
