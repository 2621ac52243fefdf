/*
 * Exports a shipping document to the Raben carrier. A ListRaben is built from an exportable
 * document and can first be edited by the user in a form window. It is then checked against
 * configured validation rules and sent through RabenApiService, and the form reopens with the
 * returned errors until the carrier accepts the list or the user skips. On acceptance the list is
 * stored in history with its communication log, and a label and a waybill are fetched and saved;
 * each may also be printed, depending on print settings read from a file in the constructor.
 * ListDoDokumentu is the entry point from a document, while ZapiszList also accepts a prepared
 * list.
 */
using DorvaTor.External.Raben.Raben;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEW;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.RABEN
{
    /// <summary>
    /// Holds the collaborators for one export service instance; the API client and the print
    /// settings are created once in the constructor and reused by every call.
    /// </summary>
    public class RabenEksportService
    {
        private readonly RabenApiService _client;
        private readonly UstawieniaWydrukuRaben _ustawieniaWydruku;
        private readonly KontoRaben _konto;
        private readonly IZapisywanieDanychListu _zapisywarka;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly IMessageBoxService _messageService;
        private readonly IWindowService _windowService;
        private readonly IHistoriaDodajList _dodawanieListu;
        private readonly IHistoriaSlownikPaczek _slownikPaczek;
        private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private readonly IHistoriaSlownikKrajow _sloKraje;
        private readonly SlownikOpakowanRaben _rodzajeOpakowan;
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;
        /// <summary>
        /// These dictionaries, with the package kinds and mappings above, are passed unchanged to
        /// every form view model this class opens.
        /// </summary>
        private readonly List<WartoscSlownikaNazwaOpis> _kodyIncoterm;
        private readonly List<WartoscSlownikaNazwaOpis> _typyTowaru;
        /// <summary>
        /// Validation mappings given to WalidacjaRaben, which checks the list before each send
        /// attempt.
        /// </summary>
        private readonly List<MapowanieWalidacji> _walidacje;

        /// <summary>
        /// Every argument is required; a null one throws ArgumentNullException before the API
        /// client or print settings are created.
        /// </summary>
        public RabenEksportService(KontoRaben konto, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService, IHistoriaDodajList dodawanieListu, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaSlownikKrajow sloKraje, SlownikOpakowanRaben rodzajeOpakowan, MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek, List<WartoscSlownikaNazwaOpis> kodyIncoterm, List<WartoscSlownikaNazwaOpis> typyTowaru, List<MapowanieWalidacji> walidacje)
        {
            _konto = konto ?? throw new ArgumentNullException(nameof(konto));
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException(nameof(zapisywarka));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _dodawanieListu = dodawanieListu ?? throw new ArgumentNullException(nameof(dodawanieListu));
            _slownikPaczek = slownikPaczek ?? throw new ArgumentNullException(nameof(slownikPaczek));
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow ?? throw new ArgumentNullException(nameof(wyszukiwarkaKontrahentow));
            _sloKraje = sloKraje ?? throw new ArgumentNullException(nameof(sloKraje));
            _rodzajeOpakowan = rodzajeOpakowan ?? throw new ArgumentNullException(nameof(rodzajeOpakowan));
            _mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowaniaRodzajuPaczek));
            _kodyIncoterm = kodyIncoterm ?? throw new ArgumentNullException(nameof(kodyIncoterm));
            _typyTowaru = typyTowaru ?? throw new ArgumentNullException(nameof(typyTowaru));
            _walidacje = walidacje ?? throw new ArgumentNullException(nameof(walidacje));

            // The client is bound to the account passed in, so one service instance always sends
            // through that single account.
            _client = new RabenApiService(_konto);
            // Print settings are read from their file only here, so later changes to that file
            // apply only to a new service instance.
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuRaben>(UstawieniaWydrukuRaben.NAZWA_PLIKU);
        }

        /// <summary>
        /// Returns the result of ZapiszList; the document's shipment record is set only on success,
        /// so a skipped or failed export leaves the document unchanged.
        /// </summary>
        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            // The explicit cast throws InvalidCastException if the document returns a list of
            // another carrier's type.
            ListRaben list = (ListRaben)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool czySukces = ZapiszList(list, czyEdycjaPrzedEksportem, dokument.CzyDokumentZbiorczy());
            if (czySukces)
            {
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            }
            return czySukces;
        }

        /// <summary>
        /// Returns true once the carrier accepted the list and it was stored in history; returns
        /// false when the user skips any form window, in which case nothing is saved.
        /// </summary>
        public bool ZapiszList(ListRaben list, bool czyEdycjaPrzedEksportem, bool czyDoZbioruDokumentow)
        {
            double wysokoscOkna = 800;
            bool czyListZapisany = false;
            // This state object is handed to the first form and receives local validation errors
            // until a send replaces it with the state returned by the API.
            StanPrzygotowaniaListu stanZapisu = new StanPrzygotowaniaListu();

            #region Formularz edycji i walidacja własna
            if (czyEdycjaPrzedEksportem)
            {
                // The first form opens with no error text; the list the user leaves in it replaces
                // the one built from the document.
                FormularzListuRabenViewModel vm = new FormularzListuRabenViewModel(list, string.Empty, false, _slownikPaczek, stanZapisu, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _rodzajeOpakowan, _kodyIncoterm, _typyTowaru, _mapowaniaRodzajuPaczek);
                string tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (wysokoscOkna == 0)
                {
                    wysokoscOkna = 880;
                }
                // The width read back after the window closes is kept and passed to the next form
                // window, so each reopened form keeps the size the user set.
                var oknoFormularza = new FormularzListuRabenView(vm) { Title = tytul, Width = wysokoscOkna };
                oknoFormularza.ShowDialog();
                wysokoscOkna = oknoFormularza.Width;
                // Skipping the first form returns before any validation or API call.
                if (vm.CzyPominiety)
                {
                    return false;
                }
                list = vm.WyswietlonyList;
            }

            WalidacjaRaben walidacja = new WalidacjaRaben(_walidacje);
            #endregion

            #region Pętla poprawienia listu
            // Each pass validates locally and sends only a list with no local errors, so a list
            // failing these rules never reaches the API. The loop ends only on acceptance, or by
            // returning when the user skips the feedback form.
            while (!czyListZapisany)
            {
                List<string> bledyWalidacji = walidacja.Waliduj(list);
                if (!bledyWalidacji.Any())
                {
                    stanZapisu = _client.ZapiszList(list);
                }
                else
                {
                    // Local errors are placed on the state so the feedback form shows them the
                    // same way as errors returned by the carrier.
                    stanZapisu.UstawBledyWalidacjiWlasnej(bledyWalidacji);
                }

                // Starts true, so any status other than PrzygotowanoList reopens the form, whether
                // or not CzyBladDoPoprawy holds.
                bool czyPytacOPersforceNadania = true;
                #region Komunikaty zwracane
                if (stanZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // Acceptance with reported problems still counts as success: the problems are
                    // shown, then the loop ends and the list is saved.
                    if (stanZapisu.Bledy.Any())
                    {
                        WyswietlenieBleduService.Wyswietl(new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Zapisano zlecenie u przewoźnika, ale znaleziono informacje o problemach.", stanZapisu));
                    }
                    czyPytacOPersforceNadania = false;
                    czyListZapisany = true;
                }
                else if (stanZapisu.CzyBladDoPoprawy())
                {
                    czyListZapisany = false;
                    czyPytacOPersforceNadania = true;
                }
                #endregion
                if (czyPytacOPersforceNadania)
                {
                    // All errors are joined one per line into the text shown in the feedback form;
                    // for example, two errors give two lines.
                    string czyForceNadania = Laczenie.ZlaczStringi(stanZapisu.Bledy, Environment.NewLine);
                    FormularzListuRabenViewModel panelInformacjiZwrotnej = new FormularzListuRabenViewModel(list, czyForceNadania, false, _slownikPaczek, stanZapisu, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _rodzajeOpakowan, _kodyIncoterm, _typyTowaru, _mapowaniaRodzajuPaczek);
                    string tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                    if (wysokoscOkna == 0)
                    {
                        wysokoscOkna = 880;
                    }
                    var oknoFormularza = new FormularzListuRabenView(panelInformacjiZwrotnej) { Title = tytul, Width = wysokoscOkna };
                    oknoFormularza.ShowDialog();
                    wysokoscOkna = oknoFormularza.Width;
                    if (panelInformacjiZwrotnej.CzyPominiety)
                    {
                        return false;
                    }
                    // The list as edited in this form is what the next pass validates and sends.
                    list = panelInformacjiZwrotnej.WyswietlonyList;
                }
            }
            #endregion

            #region Zapisywanie bazodanowe
            if (stanZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Must run before the prints, because it assigns list.ID, the key under which the
                // downloaded files are saved.
                ZapiszListWBazie(list, stanZapisu);
                WydrukiService serwis = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
                #region Wydruk etykiety
                if (_ustawieniaWydruku.DrukujEtykiete)
                {
                    // The label always uses FormatEtykietyRaben.Etykieta; a failed download only
                    // shows a message and the method still returns true.
                    StanOdpowiedziPobraniaPliku odpEtykieta = _client.PobierzWydruk(list.NumerListu, FormatEtykietyRaben.Etykieta);
                    if (odpEtykieta.Status == StatusPobraniaEtykiety.Blad)
                    {
                        WyswietlenieBleduService.Wyswietl(new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: "
                            + list.NumerListu, odpEtykieta));
                    }
                    else
                    {
                        // The file is saved against the history record before the optional
                        // printing, so it stays stored even when printing at export is turned off.
                        _zapisywarka.ZapiszEtykiete(list.ID, odpEtykieta.Plik);
                        if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            serwis.Wydrukuj(odpEtykieta.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
                        }
                    }
                }

                if (_ustawieniaWydruku.DrukujListPrzewozowy)
                {
                    // Unlike the label, the waybill format comes from the print settings file.
                    StanOdpowiedziPobraniaPliku odpEtykieta = _client.PobierzWydruk(list.NumerListu, _ustawieniaWydruku.FormatListu);
                    if (odpEtykieta.Status == StatusPobraniaEtykiety.Blad)
                    {
                        WyswietlenieBleduService.Wyswietl(new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Problem z wydrukiem listu przewozowego dla paczki: "
                            + list.NumerListu, odpEtykieta));
                    }
                    else
                    {
                        // Stored through the same ZapiszEtykiete call as the label, under the same
                        // list ID.
                        _zapisywarka.ZapiszEtykiete(list.ID, odpEtykieta.Plik);
                        if (_ustawieniaWydruku.DrukujListPrzewozowy)
                        {
                            serwis.Wydrukuj(odpEtykieta.Plik, _ustawieniaWydruku.WysylajListDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiList);
                        }
                    }
                }
                #endregion

                return true;
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Stamps the list with the carrier's shipment number and the current local time, adds it
        /// to history, then records the returned ID on both the list and the state.
        /// </summary>
        private void ZapiszListWBazie(ListRaben list, StanPrzygotowaniaListu stan)
        {
            list.SetNadanie(stan.NumerListu, DateTime.Now);
            // The history ID returned here is the key for the saved communication log and for the
            // files saved afterwards in ZapiszList.
            list.ID = _dodawanieListu.DodajList(list);
            stan.IdListuHistoria = list.ID;
            _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
        }
    }
}
