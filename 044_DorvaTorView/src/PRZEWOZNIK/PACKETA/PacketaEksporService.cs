/*
 * Exports one shipment to Packeta. ListDoDokumentu builds the list from a document, and ZapiszList
 * can show the edit form before the list is sent through PacketaApiService. Each rejected attempt
 * reopens the form with the errors until the list is accepted or the user skips. When Packeta
 * registers the list without a number, a choice dialog decides the next step. A successful list is
 * stored in history through ZapiszListWBazie, and then its label is downloaded, saved and
 * optionally printed.
 */
using DevExpress.XtraPrinting;
using DorvaTor.External.Packeta;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PACKETA
{
    public class PacketaEksporService
    {
        /// <summary>
        /// Created in the constructor from the same account, not injected, so each service instance
        /// has its own API client.
        /// </summary>
        readonly PacketaApiService _client;
        /// <summary>
        /// Supplies the label format, whether to print at export, and the printer name.
        /// </summary>
        readonly UstawieniaWydrukuPacketa _ustawieniaWydruku;
        readonly KontoPacketa _konto;
        readonly IZapisywanieDanychListu _zapisywarka;
        readonly IWyborOpakowan _wyborOpakowan;
        readonly IBazaUstawien _bazaUstawien;
        readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        readonly IMessageBoxService _messageService;
        readonly IWindowService _windowService;
        readonly IHistoriaDodajList _dodawanieListu;
        readonly IHistoriaSlownikPaczek _slownikPaczek;
        readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        readonly IHistoriaSlownikKrajow _sloKraje;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter.
        /// </summary>
        public PacketaEksporService(KontoPacketa konto,
                                      IZapisywanieDanychListu zapisywarka,
                                      IWyborOpakowan wyborOpakowan,
                                      IBazaUstawien bazaUstawien,
                                      IBazaUstawienPlikowych bazaUstawienPlikowych,
                                      IMessageBoxService messageService,
                                      IWindowService windowService,
                                      IHistoriaDodajList dodawanieListu,
                                      IHistoriaSlownikPaczek slownikPaczek,
                                      IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
                                      IHistoriaSlownikKrajow sloKraje,
                                      UstawieniaWydrukuPacketa ustawieniaWydruku)
        {
            _konto = konto ?? throw new ArgumentNullException("konto");
            _zapisywarka = zapisywarka ?? throw new ArgumentNullException("zapisywarka");
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException("wyborOpakowan");
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException("bazaUstawien");
            _bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException("bazaUstawienPlikowych");
            _messageService = messageService ?? throw new ArgumentNullException("messageService");
            _windowService = windowService ?? throw new ArgumentNullException("windowService");
            _dodawanieListu = dodawanieListu ?? throw new ArgumentNullException("dodawanieListu");
            _slownikPaczek = slownikPaczek ?? throw new ArgumentNullException("slownikPaczek");
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow ?? throw new ArgumentNullException("wyszukiwarkaKontrahentow");
            _sloKraje = sloKraje ?? throw new ArgumentNullException("sloKraje");
            _ustawieniaWydruku = ustawieniaWydruku ?? throw new ArgumentNullException("ustawieniaWydruku");

            _client = new PacketaApiService(konto);
        }

        /// <summary>
        /// Returns ZapiszList's result. The cast throws InvalidCastException if the document
        /// produces a list of another type.
        /// </summary>
        public bool ListDoDokumentu(IEksportowalny dokument, MetodaEksportuEnum metoda, bool czyEdycjaPrzedEksportem)
        {
            var list = (ListPacketa)dokument.GetList(metoda, _konto, _bazaUstawienPlikowych);
            // The source object's data is attached to the list before it is saved, so it reaches
            // the history record.
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);

            bool wynik = ZapiszList(list, czyEdycjaPrzedEksportem, dokument.CzyDokumentZbiorczy());
            if (wynik)
            {
                // Only a successful save writes the shipment record back to the document; the
                // country dictionary is used to build it.
                dokument.SetNadanie(list.GetRekordHistorii(_sloKraje));
            }
            return wynik;


        }

        /// <summary>
        /// Returns true when the list was stored, either fully or as "registered, no number yet".
        /// Returns false when the user skips or cancels, or when the final status is not success.
        /// When czyDoZbioruDokumentow is set, the "save and stop" option is not offered.
        /// </summary>
        public bool ZapiszList(ListPacketa list, bool czyEdycjaPrzedEksportem, bool czyDoZbioruDokumentow)
        {
            // Each ShowWindowResize returns the width the user left the window at, so later form
            // displays reuse it.
            Double widthLayoutu = 800;
            bool wykonujZapis = false;
            // This empty state is only what the first form sees; every API call below replaces it.
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();

            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuPacketaViewModel vm = new FormularzListuPacketaViewModel(list,
                                                               string.Empty,
                                                               false,
                                                               _slownikPaczek,
                                                               stan,
                                                               _windowService,
                                                               _messageService,
                                                               _wyszukiwarkaKontrahentow,
                                                               _wyborOpakowan,
                                                               AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);

                string tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                if (widthLayoutu == 0) widthLayoutu = 880;
                widthLayoutu = _windowService.ShowWindowResize(vm, tytul, widthLayoutu);

                // The user skipped the form, so nothing is sent to Packeta.
                if (vm.CzyPominiety)
                {
                    return false;
                }

                // From here on the version edited in the form is sent.
                list = vm.WyswietlonyList;
            }
            // Each pass sends the list once. The loop ends normally only when wykonujZapis is set,
            // which happens on PrzygotowanoList, reached directly or through the status check.
            // Every other way out is a return inside the loop.
            do
            {
                stan = _client.ZapiszList(list);

                // Defaults to true, so any status not matched below reopens the form with the
                // current errors.
                bool czyOdswiezycList = true;

                if (stan != null && stan.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    bool czyZapisac = false;
                    // The dialog repeats until a choice settles it. A status check that is still
                    // pending, or a failed deletion, shows the dialog again with the new errors.
                    while (!czyZapisac)
                    {
                        // Four options are always offered; the fifth, ZapiszPrzerwij, is added
                        // only for a single document.
                        List<Enum> listaPrzyciskow = new List<Enum> { BrakListuPacketaCoDalej.Anuluj, BrakListuPacketaCoDalej.SprawdzStatus, BrakListuPacketaCoDalej.UsunList, BrakListuPacketaCoDalej.UtworzKolejny };
                        if (!czyDoZbioruDokumentow)
                        { 
                            listaPrzyciskow.Add(BrakListuPacketaCoDalej.ZapiszPrzerwij);
                        };
                        // Anuluj is the default choice. The message includes the operator's list
                        // id and the errors, joined one per line.
                        BrakListuPacketaCoDalej wyborUzytkownika = (BrakListuPacketaCoDalej)_messageService.ShowWlasny($"{"List jest zarejestrowany w systemie Packeta("}{stan.IdListuOperator}{"), ale system InPostu nie zdążył nadać jeszcze numeru listu. \r\nWybierz jedną z poniższych czynności."}{Environment.NewLine}{Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine)}", "Przygotowanie listu", stan.GetStanKomunikacji(), listaPrzyciskow, BrakListuPacketaCoDalej.Anuluj);

                        // z okienka komunikatu nie ma już powrotu do edycji, nie ma sensu ryzykować utraty wpisanych informacji
                        switch (wyborUzytkownika)
                        {
                            // Cancelling leaves the registered list with Packeta and saves nothing
                            // locally.
                            case BrakListuPacketaCoDalej.Anuluj:
                                czyZapisac = true;
                                stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                return false;
                            case BrakListuPacketaCoDalej.SprawdzStatus:
                                // Old errors are cleared so the next dialog shows only what the
                                // check reports; the call may replace stan through ref.
                                stan.Bledy.Clear();
                                _client.SprawdzCzyJestJuzList(list, ref stan);
                                // A number has arrived, so the loop exits without reopening the
                                // form and goes straight to the history save and label download.
                                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                                {
                                    czyZapisac = true;
                                    wykonujZapis = true;
                                    czyOdswiezycList = false;
                                }
                                break;
                            // Stores the list in history under the "no number" status and returns
                            // true without downloading a label.
                            case BrakListuPacketaCoDalej.ZapiszPrzerwij:
                                stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                ZapiszListWBazie(list, stan);
                                return true;
                            case BrakListuPacketaCoDalej.UsunList:
                                stan.Bledy.Clear();
                                // Deletion is asked for by the package id the list holds.
                                var wynikUsuniecia = _client.UsunList(list.IdPaczki);
                                if (wynikUsuniecia.CzyUsunieto)
                                {
                                    // Clearing the package id makes the next pass create a new
                                    // list. The Blad status plus the message about the deleted id
                                    // are shown in the reopened form.
                                    list.IdPaczki = 0;
                                    stan.Bledy.Add($"Usunięto list o identyfikatorze: {stan.IdListuOperator}");
                                    stan.IdListuOperator = string.Empty;
                                    stan.Status = StatusPrzygotowaniaListu.Blad;
                                    czyZapisac = true;
                                    czyOdswiezycList = true;
                                }
                                else
                                {
                                    // The list is still registered, so the dialog loop continues
                                    // and shows this error and any the API returned.
                                    stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    stan.Bledy.Add($"Nie udało się usunąć listu o identyfikatorze: {stan.IdListuOperator}");
                                    if (wynikUsuniecia.Bledy.Any())
                                    {
                                        stan.Bledy.AddRange(wynikUsuniecia.Bledy);
                                    }
                                }
                                break;
                            case BrakListuPacketaCoDalej.UtworzKolejny:
                                // Drops the package id and operator id without deleting the
                                // registered list. The form then reopens and the next pass
                                // registers a new one.
                                list.IdPaczki = 0;
                                stan.IdListuOperator = string.Empty;
                                czyZapisac = true;
                                czyOdswiezycList = true;
                                break;
                        }
                    }
                }
                else if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyOdswiezycList = false;
                    wykonujZapis = true;
                }
                else if (stan.CzyBladDoPoprawy())
                {
                    wykonujZapis = false;
                    czyOdswiezycList = true;
                }

                if (czyOdswiezycList)
                {
                    // All errors are joined one per line into the form's message area.
                    string bledy = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                    FormularzListuPacketaViewModel vm = new FormularzListuPacketaViewModel(list,
                                                                bledy,
                                                                 false,
                                                                 _slownikPaczek,
                                                                 stan,
                                                                 _windowService,
                                                                 _messageService,
                                                                 _wyszukiwarkaKontrahentow,
                                                                 _wyborOpakowan,
                                                                 AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);

                    string tytul = NazwaFormularza.Get(list.MetodaEksportu, _konto);
                    if (widthLayoutu == 0) widthLayoutu = 880;
                    widthLayoutu = _windowService.ShowWindowResize(vm, tytul, widthLayoutu);
                    // Skipping here returns false, even if an earlier pass registered a list that
                    // was later deleted or abandoned.
                    if (vm.CzyPominiety)
                    {
                        return false;
                    }
                    // The edited list is what the next pass sends.
                    list = vm.WyswietlonyList;
                }
            } while (!wykonujZapis);
            {

                // The history save comes first because list.ID, set there, is the key the label is
                // stored under.
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    ZapiszListWBazie(list, stan);
                    // The label is requested by package id, export method and external courier id,
                    // in the format from the print settings.
                    StanOdpowiedziPobraniaPliku wynikPobrania = _client.PobierzEtykiete(list.IdPaczki, list.MetodaEksportu, list.IdZewnetrznegoKuriera, _ustawieniaWydruku.Format);

                    // A label problem is only shown to the user. The method still returns true
                    // because the list is already in history.
                    if (wynikPobrania.Status != StatusPobraniaEtykiety.Pobrano)
                    {
                        WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Problem z wydrukiem etykiety dla paczki: {list.NumerListu}", wynikPobrania));
                    }
                    else
                    {
                        // The downloaded file is stored against the history ID from
                        // ZapiszListWBazie.
                        _zapisywarka.ZapiszEtykiete(list.ID, wynikPobrania.Plik);
                        if (_ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            // Printing happens only when the print settings enable it at export;
                            // they also choose whether the file goes to the label printer and
                            // which one.
                            WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance)
                                                 .Wydrukuj(wynikPobrania.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }


        /// <summary>
        /// Stamps the list with the operator's number and the current local time, then adds it to
        /// history. The new ID goes to both the list and the state, and the communication log is
        /// stored under that ID. Callers rely on list.ID being set after this, for example when
        /// saving the label.
        /// </summary>
        void ZapiszListWBazie(ListPacketa list, StanPrzygotowaniaListu stan)
        {
            list.SetNadanie(stan.NumerListu, DateTime.Now);
            list.ID = _dodawanieListu.DodajList(list);
            stan.IdListuHistoria = list.ID;

            _zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
        }





    }
}
