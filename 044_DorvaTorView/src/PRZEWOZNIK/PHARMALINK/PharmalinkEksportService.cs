/*
 * Sends a ListPharmalink to the Pharmalink API through PharmaLinkApiService, first in an optional
 * edit form and then in a loop that reopens the form with the reported errors until the API
 * reports the list prepared or the user skips it. A prepared list is added to history and its
 * communication log saved, then its label, and optionally its waybill, is downloaded as a PDF,
 * stored and possibly printed. The constructor creates the client from the account and reads the
 * print settings from file once, so later changes to that file are not seen by an existing
 * instance.
 */
using DorvaTor.External.PharmaLink;
using DorvaTor.Model;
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
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PHARMALINK
{
    public class PharmalinkEksportService
    {
        private readonly PharmaLinkApiService _client;
        /// <summary>
        /// Snapshot loaded in the constructor; Drukuj and ZapiszList read formats, printer names
        /// and print flags only from this copy.
        /// </summary>
        private readonly UstawieniaWydrukuPharmalink _ustawieniaWydruku;
        private readonly KontoPharmalink _konto;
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
        private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;

        /// <summary>
        /// Every dependency is required and a null throws ArgumentNullException; _konto must be
        /// assigned before the API client is built from it.
        /// </summary>
        public PharmalinkEksportService(KontoPharmalink konto, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, IMessageBoxService messageService, IWindowService windowService, IHistoriaDodajList dodawanieListu, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaSlownikKrajow sloKraje, MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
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
            _mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowaniaRodzajuPaczek));

            _client = new PharmaLinkApiService(_konto);
            _ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPharmalink>(UstawieniaWydrukuPharmalink.NAZWA_PLIKU);
        }

        /// <summary>
        /// Builds the list from the document for the chosen method and account (the cast throws if
        /// the result is not a ListPharmalink), copies the source data, and exports it. Only on
        /// success is the document given the history record via SetNadanie; on a skip or failure
        /// the document is left untouched.
        /// </summary>
        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            var list = (ListPharmalink)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            var result = ZapiszList(list, czyEdycjaPrzedEksportem, dokument.CzyDokumentZbiorczy());
            if (result)
            {
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            }
            return result;
        }

        public bool ZapiszList(ListPharmalink list, bool czyEdycjaPrzedEksportem, bool czyDoZbioruDokumentow)
        {
            if (list == null) throw new ArgumentNullException(nameof(list));
            // Height carried from one form to the next, so a size the user sets on the first form
            // is kept on the error forms; a returned height of 0 is replaced by 880.
            double windowHeight = 800;

            bool CzyZapiszic = false;
            var stan = new StanPrzygotowaniaListu();
            if (czyEdycjaPrzedEksportem)
            {
                var viewModel = new FormularzListuPharmalinkViewModel(list, string.Empty, false, _slownikPaczek, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _mapowaniaRodzajuPaczek);
                var tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (windowHeight == 0) windowHeight = 880;
                windowHeight = _windowService.ShowWindowResize(viewModel, tytul, windowHeight);
                // Skipping the pre-export form returns false before any API call; otherwise the
                // edited list from the form replaces the original.
                if (viewModel.CzyPominiety)
                    return false;
                list = viewModel.WyswietlonyList;
            }
            // Each pass sends the current list to the API; the loop ends only on a prepared
            // status, and any other exit is a return false from a skipped form.
            while (!CzyZapiszic)
            {
                stan = _client.ZapiszList(list);
                var showError = true;

                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // The order is accepted even when the API also returns errors; they are shown
                    // as a warning and do not trigger another attempt.
                    if (stan.Bledy.Any())
                    {
                        WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Zapisano zlecenie u przewoźnika, ale znaleziono informacje o problemach.", stan));
                    }
                    CzyZapiszic = true;
                    showError = false;
                }
                else if (stan.CzyBladDoPoprawy())
                {
                    // Correctable errors reopen the form; a status that is neither prepared nor
                    // correctable also keeps showError true, so it too reopens the form with its
                    // errors.
                    CzyZapiszic = false;
                    showError = true;
                }

                if (showError)
                {
                    // All errors are joined one per line and passed to the form as its message
                    // text.
                    var bledy = stan.Bledy.ZlaczStringi(Environment.NewLine);
                    var viewModel = new FormularzListuPharmalinkViewModel(list, bledy, false, _slownikPaczek, stan, _windowService, _messageService, _wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien, _mapowaniaRodzajuPaczek);
                    var tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                    if (windowHeight == 0) windowHeight = 880;
                    windowHeight = _windowService.ShowWindowResize(viewModel, tytul, windowHeight);
                    if (viewModel.CzyPominiety)
                        return false;
                    list = viewModel.WyswietlonyList;
                }
            }

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Must run before printing, because it sets list.ID, which Drukuj uses to attach
                // the label PDF to the history entry.
                ZapiszListWBazie(list, stan);
                Drukuj(list.ID, list.NumerListu, _ustawieniaWydruku.FormatEtykiety, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
                if (_ustawieniaWydruku.DrukujListPrzewozowy)
                {
                    Drukuj(list.ID, list.NumerListu, _ustawieniaWydruku.FormatListuPrzewozowego, _ustawieniaWydruku.WysylajListPrzewozowyDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiListuPrzewozowego);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Downloads the document for the list number in the given format. On an error status it
        /// shows a message and returns without saving or printing; otherwise the PDF is stored
        /// under the list ID.
        /// </summary>
        private void Drukuj(int idListu, string numerListu, FormatEtykietyPharmalink format, bool doDrukarki, string nazwaDrukarki)
        {
            var wydruki = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
            var pdf = _client.PobierzWydruk(numerListu, format);
            if (pdf.Status == StatusPobraniaEtykiety.Blad)
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: " + numerListu, pdf));
                return;
            }
            _zapisywarka.ZapiszEtykiete(idListu, pdf.Plik);
            // This one flag controls printing for both the label and the waybill; the target
            // printer and whether to send to it come from the arguments.
            if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
            {
                wydruki.Wydrukuj(pdf.Plik, doDrukarki, nazwaDrukarki);
            }
        }

        /// <summary>
        /// Stamps the list with the API's list number and the local time, adds it to history, then
        /// copies the new ID to both list and stan so the communication log is saved under that
        /// same ID.
        /// </summary>
        private void ZapiszListWBazie(ListPharmalink list, StanPrzygotowaniaListu stan)
        {
            list.SetNadanie(stan.NumerListu, DateTime.Now);
            list.ID = _dodawanieListu.DodajList(list);
            stan.IdListuHistoria = list.ID;
            _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
        }
    }
}
