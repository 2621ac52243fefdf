/*
 * View-model commands that export parcels from the sales system one at a time or in batches, and
 * open the dialogs that edit connection, import, mapping and export settings. Every export path
 * follows the same steps. It queries parcels through _sello.PobierzPaczki using the settings in
 * _set and the document-id lists _idDokumentowWstepnych and _idDokumentowKoncowych, then fills in
 * historical shipments. It picks a method with WyznaczenieMetodyEksportu, calls Eksportuj, and
 * refreshes the list through PobierzPaczkiExecute. The settings commands show a modal dialog, and
 * some of them then re-read their settings into the fields the export paths use: _sello, _set and
 * _ustawieniaEksportu.
 */
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.SELLO.MODEL;
using DorvaTor.VIEW;
using DorvaTor.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
        /// <summary>
        /// Turns the carrier code into the list of final-document ids that every later
        /// PobierzPaczki call in this class passes as its last argument, so loading a carrier
        /// narrows all exports and refreshes to that carrier's documents.
        /// </summary>
        public void PobierzInformacjeONosnikuDokKoncowyExecute()
        {
            // Reset first, so a blank code or a failed lookup leaves an empty list and a zero
            // counter rather than the previous carrier's ids.
            _idDokumentowKoncowych = new List<int>();
            KodNosnikaDokumentKoncowyLiczbaWczytanych = 0;

            // A new handler is taken from the factory on each run, built from the same history
            // service and message service as the rest of the view-model.
            if (!string.IsNullOrWhiteSpace(KodNosnikaDokumentKoncowy))
            {
                var obsluga = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);
                _idDokumentowKoncowych = obsluga.PobierzIdDokumentow(KodNosnikaDokumentKoncowy);
                // A null list from the handler is shown as 0 loaded documents instead of throwing.
                KodNosnikaDokumentKoncowyLiczbaWczytanych = _idDokumentowKoncowych?.Count ?? 0;
            }
        }

        /// <summary>
        /// Like every command property in this class, the getter builds a new RelayCommand on each
        /// read, wrapping the Execute and Can methods named after it.
        /// </summary>
        public ICommand PobierzInformacjeONosnikuDokKoncowyWyswietl
        {
            get
            {
                return new View.COMMON.RelayCommand(PobierzInformacjeONosnikuDokKoncowyWyswietlExecute, CanPobierzInformacjeONosnikuDokKoncowyWyswietlExecute);
            }
        }

        public bool CanPobierzInformacjeONosnikuDokKoncowyWyswietlExecute()
        {
            return true;
        }

        /// <summary>
        /// Loads the carrier's document ids and then reloads the parcel list, so the grid reflects
        /// the new filter in one click. Each step runs only if its own Can check allows it.
        /// </summary>
        public void PobierzInformacjeONosnikuDokKoncowyWyswietlExecute()
        {
            try
            {
                // Runs before the refresh because PobierzPaczkiExecute is expected to use the
                // freshly filled _idDokumentowKoncowych.
                if (CanPobierzInformacjeONosnikuDokKoncowyExecute())
                {
                    PobierzInformacjeONosnikuDokKoncowyExecute();
                }

                if (CanPobierzPaczkiExecute())
                {
                    PobierzPaczkiExecute();
                }
            }
            catch (Exception ex)
            {
                // Any exception from either step is logged and also shown to the user, so the
                // command never lets it escape to the UI.
                DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        public ICommand WyczyscNosnik
        {
            get
            {
                return new View.COMMON.RelayCommand(WyczyscNosnikExecute, CanWyczyscNosnikExecute);
            }
        }

        /// <summary>
        /// Clearing needs a non-blank carrier code; with an empty code the command is disabled.
        /// </summary>
        public bool CanWyczyscNosnikExecute()
        {
            return !string.IsNullOrWhiteSpace(KodNosnikaDokumentKoncowy);
        }

        /// <summary>
        /// Asks the handler to clear the carrier for the logged-in user, and wipes the entered code
        /// only when that call reports success. On a false result the code stays, so the user can
        /// retry.
        /// </summary>
        public void WyczyscNosnikExecute()
        {
            var w = ObslugaDokumentowNosnikaFactory.Get(_historiaCore, _messageService);

            if (w.UruchomCzyszczenie(KodNosnikaDokumentKoncowy, AdminPrefs.Instance.GetIdZalogowanego()))
            {
                // Only the code text is reset here; _idDokumentowKoncowych keeps its contents
                // until PobierzInformacjeONosnikuDokKoncowyExecute runs again.
                KodNosnikaDokumentKoncowy = string.Empty;
            }
        }

        public ICommand EksportPaczkiPoSymbolu
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportPaczkiPoSymboluExecute, CanEksportPaczkiPoSymboluExecute);
            }
        }

        public bool CanEksportPaczkiPoSymboluExecute()
        {
            return true;
        }

        /// <summary>
        /// Exports the single parcel matching the scanned symbol. No match reports an error,
        /// exactly one match is exported, and several matches are listed instead of guessing which
        /// one to use.
        /// </summary>
        public void EksportPaczkiPoSymboluExecute()
        {
            // Guard for an empty scan. It returns before any query, so nothing is sent to the
            // database.
            if (string.IsNullOrWhiteSpace(this.SymbolPaczki))
            {
                _messageService.Show("Wprowadź najpierw symbol paczki", "Eksport po skanie",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The symbol goes in as the fourteenth argument, and every other text filter is empty.
            // The date ranges run from DateTime.MinValue to now, so dates do not narrow the
            // search, while the blocked-parcel and skip-sent settings and both document-id lists
            // still apply.
            var result = _sello.PobierzPaczki(_set.PobierajZablokowane, true, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, "", "", "", this.SymbolPaczki, "", _set.PomijajWyslane, "", "", "", false, "", false, _set.WybranaKolejnoscWybieraniaTelefonu, 0, 0, 0, 0, 0, 0, null, _idDokumentowWstepnych, _idDokumentowKoncowych);
            // A null result is treated the same as an empty one and falls through to the "no
            // parcel" message.
            if (result != null && result.Count > 0)
            {
                //jest paczka
                if (result.Count == 1)
                {
                    //uzypelnienie nadań historycznymi
                    PobierzNadaniaHistoryczne(result);
                    var paczka = result[0];
                    // The method comes from the parcel's own selection data, its supplier symbol
                    // and its shipping method. Brak means no method could be chosen, and then
                    // nothing is exported.
                    var metoda = WyznaczenieMetodyEksportu(paczka.GetDaneDoWyboruMetody(), paczka.SymbolDostawcy, paczka.SposobWysylki);

                    if (metoda != DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
                    {
                        // zEdycja false exports without opening the edit form. The completion
                        // setting decides whether picking is started before the export.
                        Eksportuj(metoda, result[0], zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);

                        if (CanPobierzPaczkiExecute())
                        {
                            // IdPaczki is set to the exported parcel only for the duration of the
                            // refresh and then put back to 0, so later refreshes are not tied to
                            // this parcel.
                            this.IdPaczki = paczka.ID;
                            PobierzPaczkiExecute();
                            this.IdPaczki = 0;
                        }

                        // The symbol is cleared only when a method was found, ready for the next
                        // scan. If no method was found, it stays in the field.
                        SymbolPaczki = string.Empty;
                    }
                    else
                    {
                        DevExpress.Xpf.Core.DXMessageBox.Show("Brak wyznaczonej metody eksportu", "Eksport po skanie",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                }
                else
                {
                    // For several matches, one line per parcel with symbol, creation date and
                    // buyer nick is built into a single message. None of them is exported.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Wykryto wiele rekordów o symboluk: " + this.SymbolPaczki + ".");

                    foreach (var item in result)
                    {
                        sb.AppendLine(string.Format("Symbol: {0}, data utworzenia: {1}, Nick: {2}",
                            item.SymbolPaczki, item.DataUtworzenia, item.NickKupujacego));
                    }
                    DevExpress.Xpf.Core.DXMessageBox.Show(sb.ToString(), "Eksport po skanie",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Brak paczki o symbolu " + SymbolPaczki + ".", "Eksport po skanie",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Same flow as the symbol export, keyed on the order number. It is a plain method rather
        /// than a command, and its refresh does not pin IdPaczki.
        /// </summary>
        public void EksportPaczkiPoNumerzeZamowienia()
        {
            if (string.IsNullOrWhiteSpace(this.NumerZamowienia))
            {
                _messageService.Show("Wprowadź najpierw numer zamówienia", "Eksport po numerze zamówienia",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The order number goes in as the nineteenth argument, followed by
            // _set.CzyDopasowaneiNrZamowienia. That flag is taken from settings, so how the number
            // is matched is configured, not chosen here.
            var result = _sello.PobierzPaczki(_set.PobierajZablokowane, true, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, "", "", "", "", "", _set.PomijajWyslane, "", "", this.NumerZamowienia, _set.CzyDopasowaneiNrZamowienia, "", false, _set.WybranaKolejnoscWybieraniaTelefonu, 0, 0, 0, 0, 0, 0, null, _idDokumentowWstepnych, _idDokumentowKoncowych);
            if (result != null && result.Count > 0)
            {
                if (result.Count == 1)
                {
                    //uzypelnienie nadań historycznymi
                    PobierzNadaniaHistoryczne(result);
                    var paczka = result[0];
                    var metoda = WyznaczenieMetodyEksportu(paczka.GetDaneDoWyboruMetody(), paczka.SymbolDostawcy, paczka.SposobWysylki);

                    if (metoda != DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
                    {
                        Eksportuj(metoda, result[0], zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);

                        if (CanPobierzPaczkiExecute())
                        {
                            PobierzPaczkiExecute();
                        }

                        // Cleared only after a successful method choice, matching the symbol path.
                        this.NumerZamowienia = string.Empty;
                    }
                    else
                    {
                        DevExpress.Xpf.Core.DXMessageBox.Show("Brak wyznaczonej metody eksportu", "Eksport po numerze zamówienia",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    }
                }
                else
                {
                    // For several orders, each is listed with its number, creation date and buyer
                    // nick, and the export is skipped.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Wykryto wiele rekordów o numerze: " + this.NumerZamowienia + ".");

                    foreach (var item in result)
                    {
                        sb.AppendLine(string.Format("Numer: {0}, data utworzenia: {1}, Nick: {2}",
                            item.NumerZamowienia, item.DataUtworzenia, item.NickKupujacego));
                    }

                    DevExpress.Xpf.Core.DXMessageBox.Show(sb.ToString(), "Eksport po numerze zamówienia",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Brak paczki o numerze zamówienia: " + NumerZamowienia + ".", "Eksport po numerze zamówienia",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Two-step export by final number. First it resolves the number to parcel ids, then it
        /// fetches the one parcel by id through PobierzPaczki. Each failure returns early with a
        /// message.
        /// </summary>
        public void EksportPaczkiPoNumerzeKoncowym()
        {
            if (string.IsNullOrWhiteSpace(this.NumerKoncowy))
            {
                _messageService.Show("Wprowadź najpierw numer końcowy", "Eksport po numerze końcowym",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The start is logged with the entered number before the timer starts.
            Loger.Instance.ZalogujInformacje("Rozpoczęcie dla numeru " + NumerKoncowy);

            // The timer covers the id lookup, the fetch and the export. Its result is logged only
            // when the method reaches its end, so early returns record no timing.
            var stoper = new DorvaTor.ModelSTD.COMON.Benchmark();

            // The match flag _set.CzyDopasowanieNrKoncowy is passed in, so whether the number is
            // matched in full depends on settings.
            var idList = _sello.PobierzPaczkiPoNumerzeKoncowym(_set.CzyDopasowanieNrKoncowy, NumerKoncowy);

            if ((idList == null) || (idList.Count == 0))
            {
                _messageService.Show("Brak paczki o numerze końcowym: " + NumerKoncowy + ".", "Eksport po numerze końcowym",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // More than one id is reported by listing the ids alone, because full parcels have not
            // been loaded yet.
            if (idList.Count != 1)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Wykryto wiele rekordów o numerze: " + NumerKoncowy + ".");

                foreach (var item in idList)
                {
                    sb.AppendLine(string.Format("Id: {0}", item));
                }

                _messageService.Show(sb.ToString(), "Eksport po numerze koncowym",
                   MessageBoxButton.OK, MessageBoxImage.Hand);

                return;//valrelio jest wiele paczek to wychodzimy
            }

            var idPaczki = idList[0];

            // The resolved id goes in as the twenty-eighth argument, and the same match flag as
            // the lookup is passed in the twenty-second position. The settings filters and both
            // document-id lists are still passed, so this query is checked for emptiness on its
            // own.
            var result = _sello.PobierzPaczki(_set.PobierajZablokowane, true, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, "", "", "", "", "", _set.PomijajWyslane, "", "", "", false, "", _set.CzyDopasowanieNrKoncowy, _set.WybranaKolejnoscWybieraniaTelefonu, 0, 0, 0, 0, idPaczki, 0, null, _idDokumentowWstepnych, _idDokumentowKoncowych);

            // An empty second result gets the same message as an unknown number.
            if ((result == null) || (result.Count == 0))
            {
                _messageService.Show("Brak paczki o numerze końcowym: " + NumerKoncowy + ".", "Eksport po numerze końcowym",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var paczka = result[0];
            // Unlike the symbol and order paths, this one does not call PobierzNadaniaHistoryczne
            // before choosing the method.
            var metoda = WyznaczenieMetodyEksportu(paczka.GetDaneDoWyboruMetody(), paczka.SymbolDostawcy, paczka.SposobWysylki);

            if (metoda != DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
            {
                Eksportuj(metoda, result[0], zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);

                if (CanPobierzPaczkiExecute())
                {
                    idPaczki = paczka.ID;
                    PobierzPaczkiExecute();
                    idPaczki = 0;
                }

                // The number is cleared only after a successful method choice. The else branch
                // returns, so a missing method also skips the timing log.
                this.NumerKoncowy = string.Empty;
            }
            else
            {
                _messageService.Show("Brak wyznaczonej metody eksportu", "Eksport po numerze końcowym",
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Timing is written only when the logger has method-performance logging switched on,
            // with a count of 1 item.
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop(), 1);
            }
        }

        //eksport wsyzstkich paczek z jednej listy wysyłkowej
        public ICommand EksportujPaczkiZListyWysylkowej
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportujPaczkiZListyWysylkowejExecute, CanEksportujPaczkiZListyWysylkowejExecute);
            }
        }

        public bool CanEksportujPaczkiZListyWysylkowejExecute()
        {
            return true;
        }

        /// <summary>
        /// Exports every parcel on one shipping list after a Yes/No confirmation that shows how
        /// many parcels were found. Choosing No leaves everything, including the entered symbol,
        /// unchanged.
        /// </summary>
        public void EksportujPaczkiZListyWysylkowejExecute()
        {
            if (!string.IsNullOrWhiteSpace(this.SymbolListyWysylkowej))
            {
                // The shipping-list symbol goes in as the fifteenth argument, with the same open
                // date ranges and settings filters as the single-parcel exports.
                var result = _sello.PobierzPaczki(_set.PobierajZablokowane,
                    true, System.DateTime.MinValue, System.DateTime.Now, false, System.DateTime.MinValue,
                    System.DateTime.Now, false, System.DateTime.MinValue, System.DateTime.Now, "", "", "", "",
                    this.SymbolListyWysylkowej, _set.PomijajWyslane, "", "", "", false, "", false, _set.WybranaKolejnoscWybieraniaTelefonu, 0, 0, 0, 0, 0, 0, null, _idDokumentowWstepnych, _idDokumentowKoncowych);

                if (result.Any())
                {
                    // For example, 12 parcels on the list gives the question "create letters for
                    // 12 items", and the export starts only on Yes.
                    var wynik = DevExpress.Xpf.Core.DXMessageBox.Show(string.Format("Czy utworzyć listy dla {0} pozycji z listy {1}?", result.Count, SymbolListyWysylkowej), "Eksport listów z LW", MessageBoxButton.YesNo, MessageBoxImage.Hand);
                    if (wynik == System.Windows.MessageBoxResult.Yes)
                    {
                        //teraz sortujemy używając algorytmu sortującego
                        SortowaniePaczekSello.Sortuj(ref result, _ustawieniaEksportu.SortowanieWydrukuZbiorczego);
                        //uzypelnienie nadań historycznymi
                        PobierzNadaniaHistoryczne(result);
                        // Parcels are exported in the order given by the sort above, which uses
                        // the collective-print sort setting, then each is given its own method. A
                        // parcel with no method shows a message and is skipped, and the loop goes
                        // on with the rest.
                        foreach (var paczka in result)
                        {
                            var metoda = WyznaczenieMetodyEksportu(paczka.GetDaneDoWyboruMetody(), paczka.SymbolDostawcy, paczka.SposobWysylki);

                            if (metoda != DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak)
                            {
                                Eksportuj(metoda, paczka, zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
                            }
                            else
                            {
                                DevExpress.Xpf.Core.DXMessageBox.Show("Brak wyznaczonej metody eksportu", "Eksport listów z LW",
                            System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                            }
                        }

                        // The list is refreshed once, after all exports, rather than after each
                        // parcel.
                        if (CanPobierzPaczkiExecute())
                        {
                            PobierzPaczkiExecute();
                        }

                        // The symbol is cleared after the batch even when some parcels were
                        // skipped for lack of a method.
                        SymbolListyWysylkowej = string.Empty;
                    }//jeżeli ktoś nie chce eksportować
                }
                else
                {
                    DevExpress.Xpf.Core.DXMessageBox.Show("Brak przesyłek z takin symbolem listy wysyłkowej: " + this.SymbolListyWysylkowej, "Eksport listów z LW",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                }
            }
            else
            {
                DevExpress.Xpf.Core.DXMessageBox.Show("Wprowadź najpiers symbol listy wysyłkowej", "Eksport listów z LW",
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
        }

        public ICommand UstawieniaBazy
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaBazyExecute, CanUstawieniaBazyExecute);
            }
        }

        public bool CanUstawieniaBazyExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the connection dialog on a Baza built from the stored connection config, then
        /// rebuilds _sello from config read again. Later queries therefore use whatever the dialog
        /// left stored, whether or not anything changed.
        /// </summary>
        public void UstawieniaBazyExecute()
        {
            var set = KonfiguracjaPolaczeniaDoSello.Odczytaj();
            var baza = new Baza(set);

            UstawieniaBazyVIEWModel viewModel = new UstawieniaBazyVIEWModel(baza);
            // Links the dialog to its help topic.
            viewModel.UstawIdPomocy("sello-ustawienia-polaczenia");
            UstawieniaBazyVIEW okno = new UstawieniaBazyVIEW(viewModel);
            okno.ShowDialog();

            // Reading the config again after ShowDialog returns is what makes the new connection
            // settings take effect, because _sello was created with the old ones.
            _sello = new SelloService(KonfiguracjaPolaczeniaDoSello.Odczytaj());
        }

        public ICommand UstawieniaSello
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaSelloExecute, CanUstawieniaSelloExecute);
            }
        }

        public bool CanUstawieniaSelloExecute()
        {
            return true;
        }

        /// <summary>
        /// After the import-settings dialog closes, _set is re-read. The flags it holds, such as
        /// blocked parcels, skip-sent, the match options and the phone-choice order, feed every
        /// PobierzPaczki call above.
        /// </summary>
        public void UstawieniaSelloExecute()
        {
            UstawieniaSelloView okno = new UstawieniaSelloView();
            okno.ShowDialog();
            _set = UstawieniaImportuZSello.Odczytaj();
        }

        public ICommand MapowanieSposoboWysylki
        {
            get
            {
                return new View.COMMON.RelayCommand(MapowanieSposoboWysylkiExecute, CanMapowanieSposoboWysylkiExecute);
            }
        }

        public bool CanMapowanieSposoboWysylkiExecute()
        {
            return true;
        }

        /// <summary>
        /// Edits the shipping-method mappings on a copy and writes them back only if the dialog
        /// reports they were saved.
        /// </summary>
        public void MapowanieSposoboWysylkiExecute()
        {
            // The copy is made by serializing and deserializing, so changes made in a cancelled
            // dialog never reach _set.MapowaniaSpDostawy.
            var clone = DorvaTor.Model.COMON.Serializacja.KlonujSerializujac(_set.MapowaniaSpDostawy);

            var dostawcy = _sello.PobierzDostawcow();
            // The dialog gets the supplier list from the current _sello connection and the export
            // methods available here as its choices.
            var viewmodel = new MapowanieSposobowDostawyViewModel(clone, dostawcy, DostepneMetodyEksportu.ToList());
            var view = new MapowanieSposobowDostawyView(viewmodel);
            view.ShowDialog();

            if (viewmodel.CzyZapisane)
            {
                // The saved mappings are taken from the dialog's mapping service, stored in _set
                // and persisted with Zapisz, so they apply to later method choices.
                _set.MapowaniaSpDostawy = viewmodel._mapService.Mapowania;
                _set.Zapisz();
            }
        }

        public ICommand UstawieniaEksportu
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaEksportuExecute, CanUstawieniaEksportuExecute);
            }
        }

        public bool CanUstawieniaEksportuExecute()
        {
            return true;
        }

        /// <summary>
        /// The export-settings dialog is given the window service. Afterwards _ustawieniaEksportu
        /// is re-read, which among other things sets the sort order used by the shipping-list
        /// export.
        /// </summary>
        public void UstawieniaEksportuExecute()
        {
            UstawieniaEksportuView okno = new UstawieniaEksportuView(new UstawieniaEksportuViewModel(_windowService));
            okno.ShowDialog();

            _ustawieniaEksportu = UstawieniaEksportuSello.Odczytaj();
        }

        public ICommand UstawieniaPrzesylkaBiznesowa
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaPrzesylkaBiznesowaExecute, CanUstawieniaPrzesylkaBiznesowaExecute);
            }
        }

        public bool CanUstawieniaPrzesylkaBiznesowaExecute()
        {
            return true;
        }

        /// <summary>
        /// This dialog and the other postal settings dialogs below only show their window. Nothing
        /// in this class is re-read after they close.
        /// </summary>
        public void UstawieniaPrzesylkaBiznesowaExecute()
        {
            DO_POCZTY.UstawieniaSelloDoPrzesylkaBiznesowaView okno = new DO_POCZTY.UstawieniaSelloDoPrzesylkaBiznesowaView();
            okno.ShowDialog();
        }

        public ICommand EksportWybranegoDoPrzesylkaBiznesowa
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaBiznesowaExecute, CanEksportWybranegoDoPrzesylkaBiznesowaExecute);
            }
        }

        /// <summary>
        /// Each export command for the selected parcel is enabled only while a parcel is selected
        /// in the list.
        /// </summary>
        public bool CanEksportWybranegoDoPrzesylkaBiznesowaExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Forces the business-parcel method for the selected parcel without asking
        /// WyznaczenieMetodyEksportu, and without opening the edit form.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaBiznesowaExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, WybranaPaczka, zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand EksportWybranegoDoPrzesylkaBiznesowaEdycja
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaBiznesowaEdycjaExecute, CanEksportWybranegoDoPrzesylkaBiznesowaEdycjaExecute);
            }
        }

        public bool CanEksportWybranegoDoPrzesylkaBiznesowaEdycjaExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Same as the previous export, but zEdycja is true, so Eksportuj is asked to open the edit
        /// form for the selected parcel.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaBiznesowaEdycjaExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPrzesylkaBiznesowa, WybranaPaczka, zEdycja: true, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand UruchomUstawieniaListZwykly
        {
            get
            {
                return new View.COMMON.RelayCommand(UruchomUstawieniaListZwyklyExecute, CanUruchomUstawieniaListZwyklyExecute);
            }
        }

        public bool CanUruchomUstawieniaListZwyklyExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the settings window for ordinary letters.
        /// </summary>
        public void UruchomUstawieniaListZwyklyExecute()
        {
            DO_POCZTY.UstawieniaPaczkaDoListZwyklyView okno = new DO_POCZTY.UstawieniaPaczkaDoListZwyklyView();
            okno.ShowDialog();
        }

        public ICommand UruchomUstawieniaListZwyklyFirmowy
        {
            get
            {
                return new View.COMMON.RelayCommand(UruchomUstawieniaListZwyklyFirmowyExecute, CanUruchomUstawieniaListZwyklyFirmowyExecute);
            }
        }

        public bool CanUruchomUstawieniaListZwyklyFirmowyExecute()
        {
            return true;
        }

        public void UruchomUstawieniaListZwyklyFirmowyExecute()
        {
            DO_POCZTY.UstawieniaPaczkaDoListZwyklyFirmowyView okno = new DO_POCZTY.UstawieniaPaczkaDoListZwyklyFirmowyView();
            okno.ShowDialog();
        }

        public ICommand UstawieniaPrzesylkaPolecona
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaPrzesylkaPoleconaExecute, CanUstawieniaPrzesylkaPoleconaExecute);
            }
        }

        public bool CanUstawieniaPrzesylkaPoleconaExecute()
        {
            return true;
        }

        public void UstawieniaPrzesylkaPoleconaExecute()
        {
            DO_POCZTY.UstawieniaSelloDoPrzesylkaPoleconaView okno = new DO_POCZTY.UstawieniaSelloDoPrzesylkaPoleconaView();
            okno.ShowDialog();
        }

        public ICommand UstawieniaPrzesylkaPoleconaZagraniczna
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaPrzesylkaPoleconaZagranicznaExecute, CanUstawieniaPrzesylkaPoleconaZagranicznaExecute);
            }
        }

        public bool CanUstawieniaPrzesylkaPoleconaZagranicznaExecute()
        {
            return true;
        }

        public void UstawieniaPrzesylkaPoleconaZagranicznaExecute()
        {
            DO_POCZTY.PaczkaDoZagranicznaPoleconaUstawieniaView okno = new DO_POCZTY.PaczkaDoZagranicznaPoleconaUstawieniaView();
            okno.ShowDialog();
        }

        public ICommand EksportWybranegoDoPrzesylkaPoleconaPrioEdycja
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaPoleconaaPrioEdycjaExecute, CanEksportWybranegoDoPrzesylkaPoleconaaPrioEdycjaExecute);
            }
        }

        public bool CanEksportWybranegoDoPrzesylkaPoleconaaPrioEdycjaExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Registered priority export of the selected parcel with zEdycja true. The command
        /// property points here under its double-a method name.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaPoleconaaPrioEdycjaExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy, WybranaPaczka, zEdycja: true, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand EksportWybranegoDoPrzesylkaPoleconaPrio
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaPoleconaaPrioExecute, CanEksportWybranegoDoPrzesylkaPoleconaaPrioExecute);
            }
        }

        public bool CanEksportWybranegoDoPrzesylkaPoleconaaPrioExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Registered priority export without the edit form. The method choice is fixed, as with
        /// the other selected-parcel commands.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaPoleconaaPrioExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyPriorytetowy, WybranaPaczka, zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand EksportWybranegoDoPrzesylkaPoleconaEko
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaPoleconaEkoExecute, CanEksportWybranegoDoPrzesylkaPoleconaEkoExecute);
            }
        }

        public bool CanEksportWybranegoDoPrzesylkaPoleconaEkoExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Registered economy export of the selected parcel without the edit form. Like every
        /// export in this class, it passes the completion setting.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaPoleconaEkoExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyEkonomiczny, WybranaPaczka, zEdycja: false, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand EksportWybranegoDoPrzesylkaPoleconaEkoEdycja
        {
            get
            {
                return new View.COMMON.RelayCommand(EksportWybranegoDoPrzesylkaPoleconaEkoEdycjaExecute, CanEksportWybranegoDoPrzesylkaPoleconaEkoEdycjaExecute);
            }
        }

        public bool CanEksportWybranegoDoPrzesylkaPoleconaEkoEdycjaExecute()
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Registered economy export with the edit form open.
        /// </summary>
        public void EksportWybranegoDoPrzesylkaPoleconaEkoEdycjaExecute()
        {
            Eksportuj(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.PocztaPoleconyEkonomiczny, WybranaPaczka, zEdycja: true, uruchomKmpletacje: _setKompletacja.UruchamiajPrzedEksportem);
        }

        public ICommand UstawieniaPrzesylkaFirmowaPolecona
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaPrzesylkaFirmowaPoleconaExecute, CanUstawieniaPrzesylkaFirmowaPoleconaExecute);
            }
        }

        public bool CanUstawieniaPrzesylkaFirmowaPoleconaExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the settings window for the company registered-mail variant.
        /// </summary>
        public void UstawieniaPrzesylkaFirmowaPoleconaExecute()
        {
            DO_POCZTY.UstawieniaSelloDoFirmowaPoleconaView okno = new DO_POCZTY.UstawieniaSelloDoFirmowaPoleconaView();
            okno.ShowDialog();
        }

        public ICommand UruchomUstawieniaDoUslugaKurierska
        {
            get
            {
                return new View.COMMON.RelayCommand(UruchomUstawieniaDoUslugaKurierskaExecute, CanUruchomUstawieniaDoUslugaKurierskaExecute);
            }
        }

        public bool CanUruchomUstawieniaDoUslugaKurierskaExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the courier-service settings window. Nothing is re-read after it closes.
        /// </summary>
        public void UruchomUstawieniaDoUslugaKurierskaExecute()
        {
            DO_POCZTY.UstawieniaSelloDoUslugaKurierskaView okno = new DO_POCZTY.UstawieniaSelloDoUslugaKurierskaView();
            okno.ShowDialog();
        }

        public ICommand UstawieniaUslugaPaczkowa
        {
            get
            {
                return new View.COMMON.RelayCommand(UstawieniaUslugaPaczkowaExecute, CanUstawieniaUslugaPaczkowaExecute);
            }
        }

        public bool CanUstawieniaUslugaPaczkowaExecute()
        {
            return true;
        }

        /// <summary>
        /// Opens the parcel-service settings window as a modal dialog.
        /// </summary>
        public void UstawieniaUslugaPaczkowaExecute()
        {
            var okno = new DO_POCZTY.PaczkaDoUslugaPaczkowaUstawieniaView();
            okno.ShowDialog();
        }
    }
}
