/*
 * Drives the Subiekt GT settings screen by loading the saved UstawieniaSubiektGT, filling the
 * option lists that the view binds to, and exposing commands that open sub-dialogs for
 * custom-field settings. The full constructor matches the stored warehouse, flag and category
 * selections against the lists it is given, so that each selection points at an instance from
 * those lists. Each command hands its dialog a copy of one settings list and writes the result
 * back only when the dialog reports CzyZapisany. Nothing is persisted until PrzedZapisem calls
 * Zapisz on the settings object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using DorvaTor.Model.Baza;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.KONFIGURACJA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    [Serializable]
    public class UstawieniaSubiektGTViewModel : UstawieniaViewModelBase
    {
        #region fields

        /// <summary>
        /// Source of custom-field definitions for the dialogs; it is assigned only by the
        /// parameterized constructor.
        /// </summary>
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IWindowService _windowService;

        private UstawieniaSubiektGT _ustawienia;
        private ObservableCollection<string> _rodzajeAdresow;
        private ObservableCollection<string> _dostepnePozycjeKredytu;
        private ObservableCollection<string> _dostepnePozycjeKarty;
        private ObservableCollection<MagazynSubiektGt> _dostepneMagazyny;
        private ObservableCollection<FlagaSubiektGt> _dostepneFlagi;
        private ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;
        private ObservableCollection<string> _dostepneStatusyDokumentu;

        #endregion

        #region constructors
        /// <summary>
        /// Loads settings and fixed defaults only; DostepneMagazyny, DostepneKategorie and
        /// DostepneStatusyDokumentu stay null here.
        /// </summary>
        public UstawieniaSubiektGTViewModel()
        {
            Inicjalizacja();
        }

        public UstawieniaSubiektGTViewModel(List<string> pozycjeKarty, List<string> pozycjeKredytu, IDefinicjePolWlasnychSubiektGt subiekt,
            List<MagazynSubiektGt> magazyny, List<FlagaSubiektGt> flagi, List<KategoriaSubiektGt> kategorie, IWindowService windowService)
        {
            // Must run first, because every following line reads or replaces parts of Ustawienia,
            // which Inicjalizacja loads.
            Inicjalizacja();

            _windowService = windowService;

            _subiekt = subiekt;
            // The lists are copied into new collections, so later changes to the caller's lists do
            // not show up in the view.
            this.DostepnePozycjeKarty = new ObservableCollection<string>(pozycjeKarty);
            this.DostepnePozycjeKredytu = new ObservableCollection<string>(pozycjeKredytu);

            this.DostepneMagazyny = new ObservableCollection<MagazynSubiektGt>(magazyny);
            // Old settings kept warehouse symbols as strings; they are turned into warehouse
            // objects and the string list is emptied, so the conversion does not happen again once
            // the settings are saved. Example: AktywneMagazyny ["MAG"] with an available warehouse
            // whose Symbol is "MAG" gives AktywneMagazyny2 holding that warehouse and an empty
            // AktywneMagazyny.
            if (Ustawienia.AktywneMagazyny != null && Ustawienia.AktywneMagazyny.Any())
            {
                //przypisanie magazynów gdyby istniała potrzeba migracji oznaczeń
                this.Ustawienia.AktywneMagazyny2 = this.DostepneMagazyny.Where(x => Ustawienia.AktywneMagazyny.Contains(x.Symbol)).ToList();
                Ustawienia.AktywneMagazyny = new List<string>();
            }
            // Selected warehouses are looked up again by Id so that they are the same instances as
            // in DostepneMagazyny; ids missing from the available list drop out of the selection.
            // AktywneMagazyny2 must not be null at this point.
            var idZaznaczonychMagazynow = Ustawienia.AktywneMagazyny2.Select(x => x.Id).ToList();
            this.Ustawienia.AktywneMagazyny2 = this.DostepneMagazyny.Where(x => idZaznaczonychMagazynow.Contains(x.Id)).ToList();

            this.DostepneFlagi = new ObservableCollection<FlagaSubiektGt>(flagi);
            // Same conversion as for warehouses, but the old strings are matched against the flag
            // Nazwa instead of a symbol.
            if (Ustawienia.AktywneFlagi != null && Ustawienia.AktywneFlagi.Any())
            {
                //przypisanie flag gdyby istniała potrzeba migracji oznaczeń
                this.Ustawienia.AktywneFlagi2 = this.DostepneFlagi.Where(x => Ustawienia.AktywneFlagi.Contains(x.Nazwa)).ToList();
                Ustawienia.AktywneFlagi = new List<string>();
            }
            var idZaznaczonyFlag = Ustawienia.AktywneFlagi2.Select(x => x.Id).ToList();
            this.Ustawienia.AktywneFlagi2 = this.DostepneFlagi.Where(x => idZaznaczonyFlag.Contains(x.Id)).ToList();

            // Categories have no old string form, so they are only matched again by Id;
            // AktywneKategorie must not be null.
            this.DostepneKategorie = kategorie.ToObservableCollection();
            var idZaznaczonychKategori = Ustawienia.AktywneKategorie.Select(x => x.Id).ToList();
            this.Ustawienia.AktywneKategorie = this.DostepneKategorie.Where(x => idZaznaczonychKategori.Contains(x.Id)).ToList();

            // The status list holds the descriptions of every StatusDokumentuSubiektGt value, not
            // the enum values themselves.
            this.DostepneStatusyDokumentu = EnumExtension.GetObservableCollection<StatusDokumentuSubiektGt>()
                .Select(x => x.GetOpis()).ToList().ToObservableCollection();
        }

        /// <summary>
        /// Reads the stored settings and sets defaults that the full constructor may replace
        /// afterwards.
        /// </summary>
        private void Inicjalizacja()
        {
            this.Ustawienia = UstawieniaSubiektGT.Odczytaj();
            this.RodzajeAdresow = new ObservableCollection<string>();
            this.RodzajeAdresow.Add("Wybrany na dokumencie");
            this.RodzajeAdresow.Add("Dostawy");
            this.RodzajeAdresow.Add("Główny");
            this.RodzajeAdresow.Add("Korespondencyjny");

            this.RodzajeAdresow.Add("Z pola własnego");

            // Empty collections give bindings a non-null source when the parameterless constructor
            // is used.
            this.DostepnePozycjeKarty = new ObservableCollection<string>();
            this.DostepnePozycjeKredytu = new ObservableCollection<string>();
            this.DostepneFlagi = new ObservableCollection<FlagaSubiektGt>();
        }

        #endregion

        #region properties

        /// <summary>
        /// Replacing Ustawienia also raises change notices for the four command properties, because
        /// each read of them builds a new RelayCommand whose can-execute check may read the new
        /// settings object.
        /// </summary>
        public UstawieniaSubiektGT Ustawienia { get => _ustawienia; set { if (Equals(_ustawienia, value)) { return; } _ustawienia = value; NotifyOfPropertyChange(() => KonfiguracjaPolDoPobrania); NotifyOfPropertyChange(() => KonfiguracjaMapowaniaAdresu); NotifyOfPropertyChange(() => KonfigracjaWartosciPodtytuluDoPobrania); NotifyOfPropertyChange(() => KonfiguracjaPolZAdresemEmail); NotifyOfPropertyChange(() => Ustawienia); } }

        public ObservableCollection<string> RodzajeAdresow { get => _rodzajeAdresow; set { if (Equals(_rodzajeAdresow, value)) { return; } _rodzajeAdresow = value; NotifyOfPropertyChange(() => RodzajeAdresow); } }

        public ObservableCollection<string> DostepnePozycjeKredytu { get => _dostepnePozycjeKredytu; set { if (Equals(_dostepnePozycjeKredytu, value)) { return; } _dostepnePozycjeKredytu = value; NotifyOfPropertyChange(() => DostepnePozycjeKredytu); } }

        public ObservableCollection<string> DostepnePozycjeKarty { get => _dostepnePozycjeKarty; set { if (Equals(_dostepnePozycjeKarty, value)) { return; } _dostepnePozycjeKarty = value; NotifyOfPropertyChange(() => DostepnePozycjeKarty); } }

        public ObservableCollection<MagazynSubiektGt> DostepneMagazyny { get => _dostepneMagazyny; set { if (Equals(_dostepneMagazyny, value)) { return; } _dostepneMagazyny = value; NotifyOfPropertyChange(() => DostepneMagazyny); } }

        public ObservableCollection<FlagaSubiektGt> DostepneFlagi { get => _dostepneFlagi; set { if (Equals(_dostepneFlagi, value)) { return; } _dostepneFlagi = value; NotifyOfPropertyChange(() => DostepneFlagi); } }

        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie { get => _dostepneKategorie; set { if (Equals(_dostepneKategorie, value)) { return; } _dostepneKategorie = value; NotifyOfPropertyChange(() => DostepneKategorie); } }

        public ObservableCollection<string> DostepneStatusyDokumentu { get => _dostepneStatusyDokumentu; set { if (Equals(_dostepneStatusyDokumentu, value)) { return; } _dostepneStatusyDokumentu = value; NotifyOfPropertyChange(() => DostepneStatusyDokumentu); } }
        #endregion

        #region commands

        public ICommand KonfiguracjaPolDoPobrania
        {
            // A new command is built on every read of the property.
            get { return new RelayCommand(KonfiguracjaPolDoPobraniaExecute, CanKonfiguracjaPolDoPobraniaExecute); }
        }

        public bool CanKonfiguracjaPolDoPobraniaExecute()
        {
            return true;
        }

        public void KonfiguracjaPolDoPobraniaExecute()
        {
            // Only amount-type custom fields for the Other document type are offered.
            var definicjePol = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Kwota);

            //przekazanie wartości z listy
            var wybranePola = Ustawienia.PolaWlasneDoPobrania.GetRange(0, Ustawienia.PolaWlasneDoPobrania.Count);

            // The dialog works on a GetRange copy, so closing it without saving leaves
            // PolaWlasneDoPobrania unchanged.
            var konfiguracjaPolWlasnychViewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(definicjePol, wybranePola);
            var konfiguracjaPolWlasnych = new KonfiguracjaPolWlasnychSubiektGtView(konfiguracjaPolWlasnychViewModel);
            konfiguracjaPolWlasnych.ShowDialog();

            // The result is stored only when the dialog reports a save, as a new list taken from
            // the dialog's selection.
            if (konfiguracjaPolWlasnychViewModel.CzyZapisany)
            {
                //zapisanie zmian w konfiguracji
                this.Ustawienia.PolaWlasneDoPobrania = konfiguracjaPolWlasnychViewModel.WybranePola.ToList();
            }
        }

        public ICommand KonfiguracjaMapowaniaAdresu
        {
            get { return new RelayCommand(KonfiguracjaMapowaniaAdresuExecute, CanKonfiguracjaMapowaniaAdresuExecute); }
        }

        public bool CanKonfiguracjaMapowaniaAdresuExecute()
        {
            return true;
        }

        public void KonfiguracjaMapowaniaAdresuExecute()
        {
            //przekazanie wartości z listy
            var zdefiniowaneMapowania = Ustawienia.MapowanieAdresuZPolWlasnych.GetRange(0, Ustawienia.MapowanieAdresuZPolWlasnych.Count);

            // The mapping dialog gets the field-definition source itself, together with a copy of
            // the current mappings, so edits reach the settings only after a save.
            var konfiguracjaMapowaniaViewModel = new KonfiguracjaMapowaniaAdresuZPolaWlasnegoViewModel(_subiekt, zdefiniowaneMapowania);
            var konfiguracjaMapowania = new KonfiguracjaMapowaniaAdresuZPolaWlasnegoView(konfiguracjaMapowaniaViewModel);
            konfiguracjaMapowania.ShowDialog();

            if (konfiguracjaMapowaniaViewModel.CzyZapisany)
            {
                //zapisanie zmian w konfiguracji
                Ustawienia.MapowanieAdresuZPolWlasnych = konfiguracjaMapowaniaViewModel.ZdefiniowaneMapowania.ToList();
            }
        }

        public ICommand KonfigracjaWartosciPodtytuluDoPobrania
        {
            get { return new RelayCommand(KonfigracjaWartosciPodtytuluDoPobraniaExecute, CanKonfigracjaWartosciPodtytuluDoPobraniaExecute); }
        }

        public bool CanKonfigracjaWartosciPodtytuluDoPobraniaExecute()
        {
            // The subtitle-values editor is enabled only while PobranieZPodtytulu is set in the
            // settings.
            return Ustawienia.PobranieZPodtytulu;
        }

        public void KonfigracjaWartosciPodtytuluDoPobraniaExecute()
        {
            //przekazanie wartości z listy
            var wartosci = Ustawienia.PobranieZPodtytuluWartosci?.GetRange(0, Ustawienia.PobranieZPodtytuluWartosci.Count) ?? new List<string>();

            // A null PobranieZPodtytuluWartosci is treated as an empty list, so the editor always
            // receives a list.
            var konf = new DorvaTor.View.KONFIGURACJA.ZarzadzanieListaWartosciViewModel(wartosci);
            // This editor opens through the window service, while the other commands build their
            // views directly and show them with ShowDialog.
            _windowService.ShowWindow(konf, "Subiekt GT - podtytuły");

            // WyswietloneWartosci is copied into a new list only when the editor reports a save;
            // otherwise the previous values stay.
            if (konf.CzyZapisany)
            {
                Ustawienia.PobranieZPodtytuluWartosci = konf.WyswietloneWartosci.ToList<string>();
            }
        }

        public ICommand KonfiguracjaPolZAdresemEmail
        {
            get
            {
                // This command is always enabled.
                return new RelayCommand(KonfiguracjaPolZAdresemEmailExecute, () => true);
            }
        }

        public void KonfiguracjaPolZAdresemEmailExecute()
        {
            // Text-type custom fields for the Other document type are offered as places to look
            // for an e-mail address.
            var konf = _subiekt.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);
            // Copy of the current selection, so the dialog cannot change the settings unless it is
            // saved; the list must not be null.
            var re = Ustawienia.SzukajAdresuEmailWPoluWlasnymPola.GetRange(0, Ustawienia.SzukajAdresuEmailWPoluWlasnymPola.Count);

            var konfiguracjaPolWlasnychViewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(konf, re);
            var konfiguracjaPolWlasnych = new KonfiguracjaPolWlasnychSubiektGtView(konfiguracjaPolWlasnychViewModel);
            konfiguracjaPolWlasnych.ShowDialog();

            if (konfiguracjaPolWlasnychViewModel.CzyZapisany)
            {
                //zapisanie zmian w konfiguracji
                this.Ustawienia.SzukajAdresuEmailWPoluWlasnymPola =
                    konfiguracjaPolWlasnychViewModel.WybranePola.ToList();
            }
        }
        #endregion

        /// <summary>
        /// Writes the settings, including any migrated selections and dialog changes, through
        /// Zapisz, and always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            this.Ustawienia.Zapisz();

            return true;
        }
    }
}
