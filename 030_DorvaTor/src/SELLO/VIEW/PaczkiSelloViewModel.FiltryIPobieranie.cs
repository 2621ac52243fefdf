/*
 * Holds the filter fields and commands of the Sello parcel panel, and loads the parcel list from
 * them. Each property setter ignores a value equal to the current one. Otherwise it stores the
 * value and calls ZglosZmiane on the Metody entries of the commands and properties that depend on
 * it. The two warehouse-list commands fill _idDokumentowWstepnych and _idDokumentowKoncowych,
 * which PobierzPaczkiExecute later passes to _sello.PobierzPaczki, so each "Wyswietl" command runs
 * its list load first and the parcel fetch second. Allegro delivery mappings and external-system
 * data are fetched lazily from _sello and cached in fields until a non-empty result arrives.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.MAGAZYN;
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Product symbol used by PobierzPaczkiExecute. Depending on the _set flags it is sent as
        /// the symbol criterion, the EAN criterion, both or neither.
        /// </summary>
        public string SymbolTowaru
        {
            get { return _symbolTowaru; }
            set
            {
                // Ordinal comparison, so a change of letter case counts as a new value, and null
                // equals null. Returning early skips the whole chain of ZglosZmiane calls when
                // nothing changed.
                if (string.Equals(_symbolTowaru, value, StringComparison.Ordinal))
                    return;

                _symbolTowaru = value;
                // The same nine command entries are signalled by every parcel-filter setter in
                // this file (order number, final number, parcel range, parcel and transaction
                // ids). A new command that depends on these filters has to be added to each of
                // those setters.
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.SymbolTowaru.ZglosZmiane();
            }
        }

        /// <summary>
        /// Order number filter, passed to PobierzPaczki together with the
        /// _set.CzyDopasowaneiNrZamowienia flag.
        /// </summary>
        public string NumerZamowienia
        {
            get { return _numerZamowienia; }
            set
            {
                if (string.Equals(_numerZamowienia, value, StringComparison.Ordinal))
                    return;

                _numerZamowienia = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.NumerZamowienia.ZglosZmiane();
            }
        }

        /// <summary>
        /// Final-number filter, passed to PobierzPaczki together with _set.CzyDopasowanieNrKoncowy.
        /// </summary>
        public string NumerKoncowy
        {
            get { return _numerKoncowy; }
            set
            {
                if (string.Equals(_numerKoncowy, value, StringComparison.Ordinal))
                    return;

                _numerKoncowy = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.NumerKoncowy.ZglosZmiane();
            }
        }

        /// <summary>
        /// Number of the initial warehouse list. Setting it only signals the commands that read it.
        /// The document ids themselves are loaded when
        /// PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute runs.
        /// </summary>
        public string NumerListyMagazynowejWstepny
        {
            get { return _numerListyMagazynowejWstepny; }
            set
            {
                if (string.Equals(_numerListyMagazynowejWstepny, value, StringComparison.Ordinal))
                    return;

                _numerListyMagazynowejWstepny = value;
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepny.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();

                Metody.NumerListyMagazynowejWstepny.ZglosZmiane();
            }
        }

        /// <summary>
        /// Count of document ids loaded for the initial warehouse list.
        /// PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute writes it and resets it to 0 before
        /// each load.
        /// </summary>
        public int NumerListyMagazynowejWstepnyLiczbaWczytanych
        {
            get { return _numerListyMagazynowejWstepnyLiczbaWczytanych; }
            set
            {
                if (_numerListyMagazynowejWstepnyLiczbaWczytanych == value)
                    return;

                _numerListyMagazynowejWstepnyLiczbaWczytanych = value;
                Metody.NumerListyMagazynowejWstepnyLiczbaWczytanych.ZglosZmiane();
            }
        }

        /// <summary>
        /// Final-list counterpart of NumerListyMagazynowejWstepny. It signals the final-list load
        /// command and its Wyswietl variant.
        /// </summary>
        public string NumerListyMagazynowejKoncowy
        {
            get { return _numerListyMagazynowejKoncowy; }
            set
            {
                if (string.Equals(_numerListyMagazynowejKoncowy, value, StringComparison.Ordinal))
                    return;

                _numerListyMagazynowejKoncowy = value;
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowy.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.NumerListyMagazynowejKoncowy.ZglosZmiane();
            }
        }

        /// <summary>
        /// Count of document ids loaded for the final warehouse list.
        /// PobierzInformacjeOLiscieMagazynowejDokKoncowyExecute writes it.
        /// </summary>
        public int NumerListyMagazynowejKoncowyLiczbaWczytanych
        {
            get { return _numerListyMagazynowejKoncowyLiczbaWczytanych; }
            set
            {
                if (_numerListyMagazynowejKoncowyLiczbaWczytanych == value)
                    return;

                _numerListyMagazynowejKoncowyLiczbaWczytanych = value;

                Metody.NumerListyMagazynowejKoncowyLiczbaWczytanych.ZglosZmiane();
            }
        }
        /// <summary>
        /// Carrier code of the final document. Besides the two carrier commands it also signals
        /// WyczyscNosnik, which therefore sees each new code.
        /// </summary>
        public string KodNosnikaDokumentKoncowy
        {
            get { return _kodNosnikaDokumentKoncowy; }
            set
            {
                if (string.Equals(_kodNosnikaDokumentKoncowy, value, StringComparison.Ordinal))
                    return;

                _kodNosnikaDokumentKoncowy = value;
                Metody.PobierzInformacjeONosnikuDokKoncowy.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.WyczyscNosnik.ZglosZmiane();
                Metody.KodNosnikaDokumentKoncowy.ZglosZmiane();
            }
        }

        /// <summary>
        /// Count tied to the carrier code. Within this file the setter only signals its own Metody
        /// entry.
        /// </summary>
        public int KodNosnikaDokumentKoncowyLiczbaWczytanych
        {
            get { return _kodNosnikaDokumentKoncowyLiczbaWczytanych; }
            set
            {
                if (_kodNosnikaDokumentKoncowyLiczbaWczytanych == value)
                    return;

                _kodNosnikaDokumentKoncowyLiczbaWczytanych = value;

                Metody.KodNosnikaDokumentKoncowyLiczbaWczytanych.ZglosZmiane();
            }
        }

        /// <summary>
        /// Lower bound of the parcel-number range, passed to PobierzPaczki along with
        /// FiltryAplikacji.SelloNumerPaczkiRok and NumerPaczkiDo.
        /// </summary>
        public int NumerPaczkiOd
        {
            get { return _numerPaczkiOd; }
            set
            {
                if (_numerPaczkiOd == value)
                    return;

                _numerPaczkiOd = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.NumerPaczkiOd.ZglosZmiane();
            }
        }

        /// <summary>
        /// Upper bound of the parcel-number range. Its setter signals the same set of entries as
        /// NumerPaczkiOd.
        /// </summary>
        public int NumerPaczkiDo
        {
            get { return _numerPaczkiDo; }
            set
            {
                if (_numerPaczkiDo == value)
                    return;

                _numerPaczkiDo = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.NumerPaczkiDo.ZglosZmiane();
            }
        }

        /// <summary>
        /// Parcel id filter with a private setter, so only code inside this class can change it.
        /// Its value is passed to PobierzPaczki.
        /// </summary>
        internal int IdPaczki
        {
            get { return _idPaczki; }
            private set
            {
                if (_idPaczki == value)
                    return;

                _idPaczki = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.IdPaczki.ZglosZmiane();
            }
        }

        /// <summary>
        /// Transaction id filter. Like IdPaczki, it is settable only from inside the class and
        /// passed to PobierzPaczki.
        /// </summary>
        internal int IdTransakcji
        {
            get { return _idTransakcji; }
            private set
            {
                if (_idTransakcji == value)
                    return;

                _idTransakcji = value;
                Metody.PobierzPaczki.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl.ZglosZmiane();
                Metody.PobierzInformacjeONosnikuDokKoncowyWyswietl.ZglosZmiane();
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.IdTransakcji.ZglosZmiane();
            }
        }

        /// <summary>
        /// Supplier list. Equals on an ObservableCollection compares references, so assigning a new
        /// collection always signals, even when its contents match.
        /// </summary>
        public ObservableCollection<string> ListaDostawcow
        {
            get { return _listaDostawcow; }
            set
            {
                if (Equals(_listaDostawcow, value))
                    return;

                _listaDostawcow = value;
                Metody.ListaDostawcow.ZglosZmiane();
            }
        }

        /// <summary>
        /// Delivery methods for the chosen supplier. WyswietlListeSposobowWysylkiExecute replaces
        /// it with a fresh collection.
        /// </summary>
        public ObservableCollection<string> ListaSposobowWysylki
        {
            get { return _listaSposobowWysylki; }
            set
            {
                if (Equals(_listaSposobowWysylki, value))
                    return;

                _listaSposobowWysylki = value;
                Metody.ListaSposobowWysylki.ZglosZmiane();
            }
        }


        /// <summary>
        /// Export methods on offer. Replacing the collection signals every export, mapping,
        /// configuration and picking command listed below, because they all depend on this set.
        /// </summary>
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get { return _dostepneMetodyEksportu; }
            set
            {
                if (Equals(_dostepneMetodyEksportu, value))
                    return;

                _dostepneMetodyEksportu = value;
                Metody.EksportPaczkiPoSymbolu.ZglosZmiane();
                Metody.EksportujPaczkiZListyWysylkowej.ZglosZmiane();
                Metody.MapowanieSposoboWysylki.ZglosZmiane();
                Metody.EksportWybranego.ZglosZmiane();
                Metody.EksportWybranegoEdycja.ZglosZmiane();
                Metody.PrzygotujListyZbiorczo.ZglosZmiane();
                Metody.KonfiguracjaMetod.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.UruchomKompletacje.ZglosZmiane();
                Metody.PrzygotujListPoSymboluTowaru.ZglosZmiane();
                Metody.DostepneMetodyEksportu.ZglosZmiane();
            }
        }

        /// <summary>
        /// Returns the Allegro delivery-method mappings, fetching them from _sello on first use. A
        /// null or empty cache is treated as not loaded, so while the service returns an empty list
        /// every call asks the service again.
        /// </summary>
        private List<SposobDostawyAllegroSello> GetMapowaniaSposobowDostawyAllegro()
        {
            if (_mapowanieSposobowDostawyAllegro != null && _mapowanieSposobowDostawyAllegro.Any())
                return _mapowanieSposobowDostawyAllegro;

            _mapowanieSposobowDostawyAllegro = _sello.PobierzMapowanieAllegro();
            return _mapowanieSposobowDostawyAllegro;
        }

        /// <summary>
        /// Looks up the Allegro delivery id for a Sello delivery id given as text. It compares the
        /// ToString form of IdSposobuDostawySello with idSello by exact string equality, so a
        /// mapping with id 5 matches "5" but not " 5". It returns an empty string when nothing
        /// matches or when the match has no Allegro id.
        /// </summary>
        private string GetMapowanieSposobowDostawyAllegro(string idSello)
        {
            var mapowanie = GetMapowaniaSposobowDostawyAllegro();
            return mapowanie.FirstOrDefault(x => x.IdSposobuDostawySello.ToString() == idSello)?.IdSposobuDostawyAllegro ?? string.Empty;
        }


        /// <summary>
        /// Lazily cached external-system data, following the same rule as
        /// GetMapowaniaSposobowDostawyAllegro: it fetches again while the cache is null or empty.
        /// </summary>
        private List<SystemZewnetrznySello> GetDaneSystemowZewnetrznych()
        {

            if (_systemyZewnetrzne != null && _systemyZewnetrzne.Any())
                return _systemyZewnetrzne;

            _systemyZewnetrzne = _sello.PobirzSystemyZewnetrzne();
            return _systemyZewnetrzne;
        }
        /// <summary>
        /// Export launch kinds offered to the user. The setter signals only its own entry.
        /// </summary>
        public ObservableCollection<string> RodzajeUruchomienEksportu
        {
            get { return _rodzajeUruchomienEksportu; }
            set
            {
                if (Equals(_rodzajeUruchomienEksportu, value))
                    return;

                _rodzajeUruchomienEksportu = value;
                Metody.RodzajeUruchomienEksportu.ZglosZmiane();
            }
        }

        /// <summary>
        /// Parcel symbol scanned to start picking. Only UruchomKompletacjeZeSkanuSymbolu is
        /// signalled besides the property itself.
        /// </summary>
        public string SymbolPaczkiDoKompletacji
        {
            get { return _symbolPaczkiDoKompletacji; }
            set
            {
                if (string.Equals(_symbolPaczkiDoKompletacji, value, StringComparison.Ordinal))
                    return;

                _symbolPaczkiDoKompletacji = value;
                Metody.UruchomKompletacjeZeSkanuSymbolu.ZglosZmiane();
                Metody.SymbolPaczkiDoKompletacji.ZglosZmiane();
            }
        }

        /// <summary>
        /// Shipping-list number scanned to start picking. It signals
        /// UruchomKompletacjeZeSkanuNrListu.
        /// </summary>
        public string NumerListuDoKompletacji
        {
            get { return _numerListuDoKompletacji; }
            set
            {
                if (string.Equals(_numerListuDoKompletacji, value, StringComparison.Ordinal))
                    return;

                _numerListuDoKompletacji = value;
                Metody.UruchomKompletacjeZeSkanuNrListu.ZglosZmiane();
                Metody.NumerListuDoKompletacji.ZglosZmiane();
            }
        }

        /// <summary>
        /// Message text for picking. Its setter notifies only its own entry.
        /// </summary>
        public string WiadomoscDoKompletacji
        {
            get { return _wiadomoscDoKompletacji; }
            set
            {
                if (string.Equals(_wiadomoscDoKompletacji, value, StringComparison.Ordinal))
                    return;

                _wiadomoscDoKompletacji = value;
                Metody.WiadomoscDoKompletacji.ZglosZmiane();
            }
        }

        /// <summary>
        /// Context-menu method set. The setter compares it with Equals before storing it.
        /// </summary>
        public MetodyMenuKontekstowego MetodyMenuKontekstowego
        {
            get { return _metodyMenuKontekstowego; }
            set
            {
                if (Equals(_metodyMenuKontekstowego, value))
                    return;

                _metodyMenuKontekstowego = value;
                Metody.MetodyMenuKontekstowego.ZglosZmiane();
            }
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand, and the same pattern applies to
        /// every command property in this file.
        /// </summary>
        public ICommand OtworzKonfiguracjeUstawienWidocznosci => new RelayCommand(OtworzKonfiguracjeUstawienWidocznosciExecute, CanOtworzKonfiguracjeUstawienWidocznosciExecute);
        public bool CanOtworzKonfiguracjeUstawienWidocznosciExecute() => true;
        /// <summary>
        /// Opens the visibility settings window for UstawieniaWidocznosci. It writes the settings
        /// to the file store only when the view model reports CzyZapisany after ShowWindow returns.
        /// </summary>
        public void OtworzKonfiguracjeUstawienWidocznosciExecute()
        {
            var vm = new WidocznoscPolSelloViewModel(UstawieniaWidocznosci);
            _windowService.ShowWindow(vm, "SELLO -> USTAWIENIA WIDOCZNOŚCI");
            if (vm.CzyZapisany)
                _bazaUstawienPlikowych.DoPliku(UstawieniaWidocznosci);
        }


        public ICommand WyswietlListeSposobowWysylki => new RelayCommand(WyswietlListeSposobowWysylkiExecute, CanWyswietlListeSposobowWysylkiExecute);

        /// <summary>
        /// Enabled only when the filters exist and a non-blank supplier is chosen, because the
        /// supplier is the key for the delivery-method lookup.
        /// </summary>
        public bool CanWyswietlListeSposobowWysylkiExecute()
        {
            return FiltryAplikacji != null && !string.IsNullOrWhiteSpace(FiltryAplikacji.SelloWybranyFiltrDostawcy);
        }
        public void WyswietlListeSposobowWysylkiExecute()
        {
            // Clears the chosen delivery method before loading the list, so a selection made for a
            // previous supplier does not stay applied.
            FiltryAplikacji.SelloWybranyFiltrSposobuDostawy = null;
            var lista = _sello.PobierzSposobyWysylki(FiltryAplikacji.SelloWybranyFiltrDostawcy);
            ListaSposobowWysylki = new ObservableCollection<string>(lista);
        }





        public ICommand PobierzPaczki => new RelayCommand(PobierzPaczkiExecute, CanPobierzPaczkiExecute);

        public bool CanPobierzPaczkiExecute() => true;
        /// <summary>
        /// Rebuilds the parcel list from the current filters. It translates the date and
        /// record-count choices into values, reads the date kind, calls _sello.PobierzPaczki and
        /// publishes the result.
        /// </summary>
        public void PobierzPaczkiExecute()
        {
            var bm = new Benchmark();
            // Empties the visible list before the query, so after a failure the list stays empty
            // rather than showing the previous results.
            WyswietlanePaczki = new ObservableCollection<RekordPaczkiSello>();
            // Both dates start at DateTime.MaxValue. A date-filter value that matches no case
            // leaves both at MaxValue, and every case except ZAKRES_DAT leaves dataDo at MaxValue.
            var dataOd = DateTime.MaxValue;
            var dataDo = DateTime.MaxValue;

            switch (FiltryAplikacji.SelloWybranyFiltrDaty)
            {
                // Relative filters count back from midnight today. For example, OD_3_DNI on the
                // 10th of a month gives dataOd at 00:00 on the 7th.
                case DZISIAJ: dataOd = DateTime.Today; break;
                case OD_WCZORAJ: dataOd = DateTime.Today.AddDays(-1); break;
                case OD_3_DNI: dataOd = DateTime.Today.AddDays(-3); break;
                case OD_7_DNI: dataOd = DateTime.Today.AddDays(-7); break;
                case OD_30_DNI: dataOd = DateTime.Today.AddDays(-30); break;
                case OD_60_DNI: dataOd = DateTime.Today.AddDays(-60); break;
                case ZAKRES_DAT:
                    dataOd = DataOd;
                    dataDo = DataDo;
                    break;
                // "Wszystkie" sets dataOd to DateTime.MinValue, while dataDo stays at MaxValue.
                case "Wszystkie": dataOd = DateTime.MinValue; break;
            }

            int liczbaRekordow;
            // Converts the record-limit choice into a number. An empty string, "Wszystkie" and any
            // unrecognised value all give 0, and MAX_50, for example, gives 50.
            switch (FiltryAplikacji.SelloWybranyFiltrLiczbyRekordow)
            {
                case "": liczbaRekordow = 0; break;
                case MAX_10: liczbaRekordow = 10; break;
                case MAX_20: liczbaRekordow = 20; break;
                case MAX_30: liczbaRekordow = 30; break;
                case MAX_50: liczbaRekordow = 50; break;
                case MAX_100: liczbaRekordow = 100; break;
                case MAX_200: liczbaRekordow = 200; break;
                case "Wszystkie": liczbaRekordow = 0; break;
                default: liczbaRekordow = 0; break;
            }

            // The result of TryParse is ignored. If the text does not parse, rodzajdaty holds the
            // enum's default value and the query still runs with it.
            Enum.TryParse(FiltryAplikacji.SelloWybranyRodzajDaty, out RodzajDatyDlaPaczki rodzajdaty);

            try
            {
                // Argument order must match the PobierzPaczki signature. The SymbolTowaru pair
                // goes to the symbol and EAN slots by the _set flags, with empty strings where a
                // flag is off. The final two arguments are the document-id lists filled by the
                // warehouse-list load methods.
                var rekordy = _sello.PobierzPaczki(_set.PobierajZablokowane,
                                                rodzajdaty,
                                                dataOd,
                                                dataDo,
                                                FiltryAplikacji.SelloWybranyFiltrDostawcy,
                                                FiltryAplikacji.SelloWybranyFiltrSposobuDostawy,
                                                NickKupujacego,
                                                SymbolPaczki,
                                                SymbolListyWysylkowej,
                                                _set.PomijajWyslane,
                                                _set.WyszukujTowarPoSymbolu ? SymbolTowaru : string.Empty,
                                                _set.WyszukujTowarPoEan ? SymbolTowaru : string.Empty,
                                                NumerZamowienia,
                                                _set.CzyDopasowaneiNrZamowienia,
                                                NumerKoncowy,
                                                _set.CzyDopasowanieNrKoncowy,
                                                _set.WybranaKolejnoscWybieraniaTelefonu,
                                                liczbaRekordow,
                                                FiltryAplikacji.SelloNumerPaczkiRok,
                                                NumerPaczkiOd,
                                                NumerPaczkiDo,
                                                IdPaczki,
                                                IdTransakcji,
                                                null,
                                                _idDokumentowWstepnych,
                                                _idDokumentowKoncowych);

                // Historical shipments are added to the records before they are wrapped for
                // display.
                PobierzNadaniaHistoryczne(rekordy);
                WyswietlanePaczki = new ObservableCollection<RekordPaczkiSello>(rekordy);
                // Drops the selected parcel when the new list does not contain it, as decided by
                // Contains, so the selection never points outside the displayed rows.
                if (WybranaPaczka != null && !WyswietlanePaczki.Contains(WybranaPaczka))
                    WybranaPaczka = null;
            }
            catch (Exception ex)
            {
                // Query errors are logged and shown to the user rather than rethrown, so callers
                // such as the Wyswietl commands continue normally.
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }

            // The benchmark is logged after the try/catch, so its time is recorded whether the
            // query succeeded or failed.
            Loger.Instance.ZalogujWydajnoscMetody(bm.Stop());
        }



        public ICommand PobierzInformacjeOLiscieMagazynowejDokWstepny => new RelayCommand(PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute, CanPobierzInformacjeOLiscieMagazynowejDokWstepnyExecute);

        public bool CanPobierzInformacjeOLiscieMagazynowejDokWstepnyExecute() => true;
        /// <summary>
        /// Resets the initial-list ids and their count first, so a blank list number removes the
        /// earlier document filter. If the lookup returns null, the field holds null and the count
        /// shows 0.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute()
        {
            _idDokumentowWstepnych = new List<int>();
            NumerListyMagazynowejWstepnyLiczbaWczytanych = 0;
            if (!string.IsNullOrWhiteSpace(NumerListyMagazynowejWstepny))
            {
                _idDokumentowWstepnych = _pobieranieListyMagazynowej.PobierzIdDokumentow(NumerListyMagazynowejWstepny);
                NumerListyMagazynowejWstepnyLiczbaWczytanych = _idDokumentowWstepnych?.Count ?? 0;
            }

        }

        public ICommand PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietl => new RelayCommand(PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietlExecute, CanPobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietlExecute);

        public bool CanPobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietlExecute() => true;
        /// <summary>
        /// Runs the initial-list load and then the parcel fetch, in that order, because
        /// PobierzPaczkiExecute reads _idDokumentowWstepnych. Exceptions from the load are logged
        /// and shown here, and the fetch is then skipped.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejDokWstepnyWyswietlExecute()
        {
            try
            {
                if (CanPobierzInformacjeOLiscieMagazynowejDokWstepnyExecute())
                    PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute();

                if (CanPobierzPaczkiExecute())
                    PobierzPaczkiExecute();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }
        public ICommand PobierzInformacjeOLiscieMagazynowejDokKoncowy => new RelayCommand(PobierzInformacjeOLiscieMagazynowejDokKoncowyExecute, CanPobierzInformacjeOLiscieMagazynowejDokKoncowyExecute);

        public bool CanPobierzInformacjeOLiscieMagazynowejDokKoncowyExecute() => true;
        /// <summary>
        /// Final-list counterpart of PobierzInformacjeOLiscieMagazynowejDokWstepnyExecute. It fills
        /// _idDokumentowKoncowych and NumerListyMagazynowejKoncowyLiczbaWczytanych the same way,
        /// including the reset to an empty list and 0.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejDokKoncowyExecute()
        {
            _idDokumentowKoncowych = new List<int>();
            NumerListyMagazynowejKoncowyLiczbaWczytanych = 0;
            if (!string.IsNullOrWhiteSpace(NumerListyMagazynowejKoncowy))
            {
                _idDokumentowKoncowych = _pobieranieListyMagazynowej.PobierzIdDokumentow(NumerListyMagazynowejKoncowy);
                NumerListyMagazynowejKoncowyLiczbaWczytanych = _idDokumentowKoncowych?.Count ?? 0;
            }

        }
        public ICommand PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietl => new RelayCommand(PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietlExecute, CanPobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietlExecute);

        public bool CanPobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietlExecute() => true;
        /// <summary>
        /// Loads the final-list document ids and then refetches the parcels, so the query uses the
        /// fresh _idDokumentowKoncowych. An exception in the load stops the sequence before the
        /// fetch.
        /// </summary>
        public void PobierzInformacjeOLiscieMagazynowejDokKoncowywyWyswietlExecute()
        {
            try
            {
                if (CanPobierzInformacjeOLiscieMagazynowejDokKoncowyExecute())
                    PobierzInformacjeOLiscieMagazynowejDokKoncowyExecute();

                if (CanPobierzPaczkiExecute())
                    PobierzPaczkiExecute();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                WyswietlenieBleduService.Wyswietl(ex);
            }
        }



        /// <summary>
        /// Command for carrier information on the final document. KodNosnikaDokumentKoncowy signals
        /// it whenever the carrier code changes.
        /// </summary>
        public ICommand PobierzInformacjeONosnikuDokKoncowy => new RelayCommand(PobierzInformacjeONosnikuDokKoncowyExecute, CanPobierzInformacjeONosnikuDokKoncowyExecute);

        /// <summary>
        /// Always enabled, so the command runs even when the carrier code is blank.
        /// </summary>
        public bool CanPobierzInformacjeONosnikuDokKoncowyExecute() => true;
    }
}
