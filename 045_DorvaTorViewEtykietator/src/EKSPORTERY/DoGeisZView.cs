/*
 * Prepares a Geis shipment through GeisApiService, falling back to the Geis shipment form whenever
 * preparation fails, and prints labels for an existing shipment. ZapiszList checks its arguments
 * and lets the conversion-error handler stop the whole operation. It opens the form up front when
 * edit mode is on or conversion errors remain. It then repeats PrzygotujList, returning on success
 * and otherwise showing the returned errors in the form. This continues until the record is
 * prepared or the user skips the form, which yields an error state. Drukuj creates its own service
 * from the account and requests one fixed label layout.
 */
namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    using External.Geis;
    using ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
    using Model;
    using Model.Etykietator.INTERFEJSY;
    using Model.INTERFEJSY;
    using Model.PRZEWOZNIK.COMMON;
    using Model.PRZEWOZNIK.FORMULARZ;
    using Model.PRZEWOZNIK.GEIS.INTERFEJSY;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using ModelSTD.PRZEWOZNIK.GEIS;
    using ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using View.PRZEWOZNIK.COMON;
    using View.PRZEWOZNIK.GEIS.VIEW;
    using View.PRZEWOZNIK.GEIS.VIEWMODEL;
    using ModelSTD.UTILS;
    using Model.PRZEWOZNIK.GEIS;
    using ModelSTD.OPAKOWANIA.INTERFEJSY;
    using ModelSTD;
    using ModelSTD.USTAWIENIA.INTERFEJSY;
    using ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using Model.USTAWIENIA;
    using ModelSTD.OPAKOWANIA.RODZAJ; 
    public class DoGeisZView : IGeisZEtykietatora
    {
        /// <summary>
        /// Replaced with a new service for the given account on every ZapiszList call, so it always
        /// matches the account of the current call.
        /// </summary>
        private GeisApiService _api;
        /// <summary>
        /// Not readonly because ZapiszList switches it on when conversion errors are present. The
        /// change persists for later calls on this instance.
        /// </summary>
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan _wyborOpakowan;
        private readonly IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private readonly ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;
        /// <summary>
        /// Dictionary entries whose Nazwa values are handed to the shipment form as a list of plain
        /// strings.
        /// </summary>
        private readonly List<ModelSTD.SLOWNIKI.WartoscSlownikaNazwa> _kodyJednostekManipulacyjnych;
        /// <summary>
        /// Every dependency except the edit flag is required. A null one throws
        /// ArgumentNullException at construction rather than failing later inside ZapiszList.
        /// </summary>
        public DoGeisZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania,
            IBazaUstawien bazaUstawien,
            ModelSTD.OPAKOWANIA.INTERFEJSY.IWyborOpakowan wyborOpakowan,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek,
            List<ModelSTD.SLOWNIKI.WartoscSlownikaNazwa> kodyJednostekManipulacyjnych )
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania ?? throw new ArgumentNullException(nameof(obslugaBledowPrzetwarzania));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
            _kodyJednostekManipulacyjnych = kodyJednostekManipulacyjnych ?? throw new ArgumentNullException(nameof(kodyJednostekManipulacyjnych));
        }

        public StanPrzygotowaniaListu ZapiszList(ListGeis list, KontoGeis konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            if (konto == null) throw new ArgumentNullException(nameof(konto));
            if (bledyPrzetwarzania == null) throw new ArgumentNullException(nameof(bledyPrzetwarzania));

            string bledyKonwersji = string.Empty;
            // When the handler says not to continue, the collected conversion errors are returned
            // as the result and nothing is sent. Otherwise, any errors left become the message
            // shown in the first form.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {//nie kontynuuj
                return Model.COMON.StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else
            {
                if (bledyPrzetwarzania.Any())
                {
                    _czyEdycja = true;
                    bledyKonwersji = bledyPrzetwarzania.GetKomunikat();
                }
            }

            // The names are projected once per call, and the same list is given to every form
            // opened during this call.
            var listaKodowJednosMani = _kodyJednostekManipulacyjnych.Select(x => x.Nazwa).ToList();

            _api = new GeisApiService(konto);
            StanPrzygotowaniaListu stanOdpowiedzi = new StanPrzygotowaniaListu();
            //wyświetl formularz do edycji
            if (_czyEdycja)
            {
                // The form shown before the first attempt carries the conversion error text, which
                // is empty when edit mode came from the constructor without any errors.
                var viewModel = new FormularzListuGeisViewModel(list, bledyKonwersji, _sloPaczek, listaKodowJednosMani, stanOdpowiedzi, _windowService, _messageService, false, null);
                var wn = new FormularzListuGeisView(viewModel);
                wn.Title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wn.ShowDialog();

                if (viewModel.CzyPominiety)
                {
                    stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                    stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                    return stanOdpowiedzi;
                }

                // The record the form displayed, possibly edited, replaces the input and is what
                // the first PrzygotujList call sends.
                list = viewModel.WyswietlonyList;
            }

            // The loop has no retry count. It ends only on a PrzygotowanoList status or when the
            // user skips the form, so each rejection by the API brings the form back with the
            // latest record.
            while (true)
            {
                stanOdpowiedzi = _api.PrzygotujList(list);

                if (stanOdpowiedzi.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                    return stanOdpowiedzi;

                // Multiple API errors are joined with the platform newline; for example, two
                // errors become two lines of the message shown in the form.
                string komunikat = Laczenie.ZlaczStringi(stanOdpowiedzi.Bledy, System.Environment.NewLine);

                var viewModel = new FormularzListuGeisViewModel(list, komunikat, _sloPaczek, listaKodowJednosMani, stanOdpowiedzi, _windowService, _messageService, false, null);
                var wn = new FormularzListuGeisView(viewModel);
                wn.Title = NazwaFormularza.Get(list.MetodaEksportu, konto);
                wn.ShowDialog();

                if (viewModel.CzyPominiety)
                {
                    stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                    stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                    return stanOdpowiedzi;
                }

                list = viewModel.WyswietlonyList;
            }
        }

        public StanOdpowiedziPobraniaPlikow Drukuj(string numerListu, KontoGeis konto)
        {
            // Only the account is checked here; numerListu is passed to the service as given.
            if (konto == null) throw new ArgumentNullException(nameof(konto));
            GeisApiService apiService = new GeisApiService(konto);
            // Labels are always asked for through the Parcel channel as a 200 dpi PDF placed at
            // the top left; only the shipment number and account vary.
            return apiService.DrukujEtykiete(KanalDystrybucjiGeis.Parcel, numerListu, FormatEtykietyGeis.Pdf, RozdzielczoscEtykietyGeis.Dpi200, PozycjaEtykietyGeis.LewaGora);
        }
    }
}
