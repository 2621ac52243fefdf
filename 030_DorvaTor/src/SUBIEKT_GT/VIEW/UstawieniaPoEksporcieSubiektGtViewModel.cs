/*
 * Lets the user edit the settings applied after export to Subiekt GT, held in one
 * UstawieniaSubiektGT object that the constructor loads with Odczytaj and PrzedZapisem writes back
 * with Zapisz. Almost every command opens a dialog with the current values from that object. It
 * writes the user's choice back into the object only when the dialog reports CzyZapisany, so
 * cancelling leaves the settings as they were. When dictionary custom fields are chosen for the
 * state change, the records of their shared dictionary are loaded, and the chosen new state is
 * matched to one of those records. The commands are built anew on each property read, so replacing
 * Ustawienia re-notifies all of them and bindings pick up CanExecute results that reflect the new
 * object.
 */
using DevExpress.Xpf.Core;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.OKNA;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using Newtonsoft.Json;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Settings page view model; the base class calls PrzedZapisem, which is the only place the
    /// edited settings are persisted.
    /// </summary>
    public class UstawieniaPoEksporcieSubiektGtViewModel : UstawieniaViewModelBase
    {
        #region Pola

        /// <summary>
        /// Reads custom field definitions and dictionary records used by the field selection
        /// dialogs and the state change value list.
        /// </summary>
        private readonly IDefinicjePolWlasnychSubiektGt _subiektPolaWlasne;
        /// <summary>
        /// Supplies the available flags, as plain strings for the text mapping and as
        /// FlagaSubiektGt objects for the database mapping.
        /// </summary>
        private readonly IFlagiSubiektGt _subiektFlagi;
        /// <summary>
        /// Used for the warning before saving and handed to the database flag mapping dialog.
        /// </summary>
        private readonly IMessageBoxService _messageService;
        /// <summary>
        /// Opens the database flag mapping window; the other dialogs are created and shown directly
        /// with ShowDialog.
        /// </summary>
        private readonly IWindowService _windowService;

        /// <summary>
        /// Shared settings object that every command reads and modifies in place; it is only
        /// written to storage in PrzedZapisem.
        /// </summary>
        UstawieniaSubiektGT _ustawienia;
        /// <summary>
        /// Records of the dictionary used by the selected state change fields; the list is replaced
        /// as a whole each time it is reloaded.
        /// </summary>
        ObservableCollection<RekordSlownikaSubiektGT> _rekordySlownik;
        ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;
        ObservableCollection<StatusZamowieniaEnum> _dostepneStatusyZamowieniaAllegro;
        ObservableCollection<UzytkownikSubiektGt> _dostepniUzytkownicy;

        #endregion

        #region Dostepne Opcje

        /// <summary>
        /// Replacing the settings object re-raises change notifications for every
        /// settings-dependent command before notifying Ustawienia itself.
        /// </summary>
        public UstawieniaSubiektGT Ustawienia
        {
            get
            {
                return _ustawienia;
            }

            set
            {
                // Equal or identical values are ignored, so no notifications are raised for them.
                if (object.Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                // Each command getter returns a new RelayCommand whose CanExecute reads
                // Ustawienia, so the bindings must fetch them again after a replacement.
                OnPropertyChanged(() => OtworzKonfiguracjeZapisuDoPolaWlasnego);
                OnPropertyChanged(() => OtworzKonfiguracjeZapisuLinkuTrackinguDoPolaWlasnego);
                OnPropertyChanged(() => OtworzKonfiguracjePolDoZmianyStanu);
                OnPropertyChanged(() => WyswietlWartosciSlownikaDoZmianyStanu);
                OnPropertyChanged(() => OtworzMapowanieFlag);
                OnPropertyChanged(() => OtworzMapowanieFlagBaza);
                OnPropertyChanged(() => OtworzUstawieniaPolZIdSprzedajacego);
                OnPropertyChanged(() => OtworzUstawieniaPolZIdSprzedajacegoRest);
                OnPropertyChanged(() => OtworzUstawieniaPolZLoginemSprzedajacego);
                OnPropertyChanged(() => OtworzUstawieniaPolZLoginemSprzedajacegoRest);
                OnPropertyChanged(() => OtworzUstawieniaPolZIdTransakcji);
                OnPropertyChanged(() => OtworzUstawieniaPolZIdTransakcjiRest);
                OnPropertyChanged(() => ZapisEtykietWybierzKatalog);
                OnPropertyChanged(() => ZapisEtykietWyczyscKatalog);
                OnPropertyChanged(() => Ustawienia);
            }
        }

        /// <summary>
        /// Bound list of values that can be chosen as the new state; it starts empty and is filled
        /// by WyswietlWartosciSlownikaDoZmianyStanuExecute.
        /// </summary>
        public ObservableCollection<RekordSlownikaSubiektGT> RekordySlownikaDoZmianyStanu
        {
            get
            {
                return _rekordySlownik;
            }

            set
            {
                if (object.Equals(_rekordySlownik, value))
                {
                    return;
                }

                _rekordySlownik = value;
                OnPropertyChanged(() => RekordySlownikaDoZmianyStanu);
            }
        }

        /// <summary>
        /// Categories passed to the constructor; KategoriaDlaDokumentu is matched against these
        /// items.
        /// </summary>
        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get
            {
                return _dostepneKategorie;
            }

            set
            {
                if (object.Equals(_dostepneKategorie, value))
                {
                    return;
                }

                _dostepneKategorie = value;
                OnPropertyChanged(() => DostepneKategorie);
            }
        }

        /// <summary>
        /// Every value of StatusZamowieniaEnum, filled once in Inicjalizacja.
        /// </summary>
        public ObservableCollection<StatusZamowieniaEnum> DostepneStatusyZamowieniaAllegro
        {
            get
            {
                return _dostepneStatusyZamowieniaAllegro;
            }

            set
            {
                if (object.Equals(_dostepneStatusyZamowieniaAllegro, value))
                {
                    return;
                }

                _dostepneStatusyZamowieniaAllegro = value;
                OnPropertyChanged(() => DostepneStatusyZamowieniaAllegro);
            }
        }

        public ObservableCollection<UzytkownikSubiektGt> DostepniUzytkownicy
        {
            get
            {
                return _dostepniUzytkownicy;
            }

            set
            {
                if (object.Equals(_dostepniUzytkownicy, value))
                {
                    return;
                }

                _dostepniUzytkownicy = value;
                OnPropertyChanged(() => DostepniUzytkownicy);
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// The order matters here: the settings must be loaded before dictionary records are
        /// fetched or the stored category is matched to the list.
        /// </summary>
        public UstawieniaPoEksporcieSubiektGtViewModel(
            IDefinicjePolWlasnychSubiektGt subiektPolaWlasne,
            IFlagiSubiektGt subiektFlagi,
            List<KategoriaSubiektGt> kategorie,
            IMessageBoxService messageService,
            IWindowService windowService,
            List<UzytkownikSubiektGt> uzytkownicy)
        {
            // Runs first, so the records list and status list are set before any later step
            // replaces or reads them.
            Inicjalizacja();

            _subiektPolaWlasne = subiektPolaWlasne ?? throw new ArgumentNullException(nameof(subiektPolaWlasne));
            _subiektFlagi = subiektFlagi ?? throw new ArgumentNullException(nameof(subiektFlagi));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));

            // Goes through the property setter, which raises notifications for all commands while
            // the object is still under construction.
            Ustawienia = UstawieniaSubiektGT.Odczytaj();

            DostepniUzytkownicy = uzytkownicy.ToObservableCollection();

            // Loads the dictionary values at startup only when state change fields are configured,
            // so the saved new state is matched to a loaded record. With an empty list this step
            // is skipped and the records list stays empty.
            if (Ustawienia.PolaSlownikoweDoZmianyStanu.Any() && CanWyswietlWartosciSlownikaDoZmianyStanuExecute())
            {
                WyswietlWartosciSlownikaDoZmianyStanuExecute();
            }

            DostepneKategorie = kategorie.ToObservableCollection();

            // The loaded category is replaced by the item in DostepneKategorie with the same Id,
            // so the setting refers to an instance from the bound list. If no item has that Id,
            // the setting becomes null.
            if (Ustawienia.KategoriaDlaDokumentu != null)
            {
                Ustawienia.KategoriaDlaDokumentu = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.KategoriaDlaDokumentu.Id);
            }
        }

        /// <summary>
        /// Sets the collections that do not depend on constructor arguments or loaded settings.
        /// </summary>
        private void Inicjalizacja()
        {
            RekordySlownikaDoZmianyStanu = new ObservableCollectionCore<RekordSlownikaSubiektGT>();
            DostepneStatusyZamowieniaAllegro = EnumExtension.GetObservableCollection<StatusZamowieniaEnum>();
        }

        #endregion

        #region Opcje

        /// <summary>
        /// Selects the text custom fields that store the number.
        /// </summary>
        public ICommand OtworzKonfiguracjeZapisuDoPolaWlasnego
        {
            get
            {
                return new RelayCommand(OtworzKonfiguracjeZapisuDoPolaWlasnegoExecute, CanOtworzKonfiguracjeZapisuDoPolaWlasnegoExecute);
            }
        }

        private bool CanOtworzKonfiguracjeZapisuDoPolaWlasnegoExecute()
        {
            return true;
        }

        /// <summary>
        /// Offers the text custom fields of document type Other. The selection is written back only
        /// if the dialog saved.
        /// </summary>
        private void OtworzKonfiguracjeZapisuDoPolaWlasnegoExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            // GetRange(0, Count) passes a shallow copy of the current list, so changes made in the
            // dialog do not reach the settings when it is cancelled.
            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.PolaWlasneDoZapisuNrLp.GetRange(0, Ustawienia.PolaWlasneDoZapisuNrLp.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                // ToList stores a new list, so the settings do not keep the dialog's own
                // collection.
                Ustawienia.PolaWlasneDoZapisuNrLp = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzKonfiguracjeZapisuLinkuTrackinguDoPolaWlasnego
        {
            get
            {
                return new RelayCommand(OtworzKonfiguracjeZapisuLinkuTrackinguDoPolaWlasnegoExecute, () => true);
            }
        }

        /// <summary>
        /// Uses the same pattern as the number fields, but for the fields that hold the tracking
        /// link.
        /// </summary>
        private void OtworzKonfiguracjeZapisuLinkuTrackinguDoPolaWlasnegoExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.PolaWlasneDoZapisuLinkuTrackingu.GetRange(0, Ustawienia.PolaWlasneDoZapisuLinkuTrackingu.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.PolaWlasneDoZapisuLinkuTrackingu = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzKonfiguracjePolDoZmianyStanu
        {
            get
            {
                return new RelayCommand(OtworzKonfiguracjePolDoZmianyStanuExecute, CanOtworzKonfiguracjePolDoZmianyStanuExecute);
            }
        }

        private bool CanOtworzKonfiguracjePolDoZmianyStanuExecute()
        {
            return true;
        }

        /// <summary>
        /// Offers only dictionary custom fields, because their dictionary supplies the list of
        /// values for the new state.
        /// </summary>
        private void OtworzKonfiguracjePolDoZmianyStanuExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Slownikowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.PolaSlownikoweDoZmianyStanu.GetRange(0, Ustawienia.PolaSlownikoweDoZmianyStanu.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.PolaSlownikoweDoZmianyStanu = viewModel.WybranePola.ToList();

                // After a saved change of fields, the records are reloaded, so the value list and
                // the chosen new state follow the new dictionary.
                if (Ustawienia.PolaSlownikoweDoZmianyStanu.Any() && CanWyswietlWartosciSlownikaDoZmianyStanuExecute())
                {
                    WyswietlWartosciSlownikaDoZmianyStanuExecute();
                }
            }
        }

        public ICommand WyswietlWartosciSlownikaDoZmianyStanu
        {
            get
            {
                return new RelayCommand(WyswietlWartosciSlownikaDoZmianyStanuExecute, CanWyswietlWartosciSlownikaDoZmianyStanuExecute);
            }
        }

        private bool CanWyswietlWartosciSlownikaDoZmianyStanuExecute()
        {
            return true;
        }

        /// <summary>
        /// Collects the distinct IdSlownika values of the selected fields. Only exactly one
        /// distinct dictionary leads to loading records. For example, fields with ids "A" and "A"
        /// load dictionary A, while "A" and "B" show the error. Distinct keeps a null id as one
        /// value, so the zero branch is reached only when no fields are selected.
        /// </summary>
        private void WyswietlWartosciSlownikaDoZmianyStanuExecute()
        {

            List<string> slownikid = Ustawienia.PolaSlownikoweDoZmianyStanu.Select(x => x.IdSlownika).Distinct().ToList();

            if (slownikid.Count == 1)
            {
                // Every selected field points to the same dictionary, so the query is taken from
                // the first field.
                List<RekordSlownikaSubiektGT> rekordy = _subiektPolaWlasne.PobierzSlownikPolaWlasnego(Ustawienia.PolaSlownikoweDoZmianyStanu[0].Zapytanie);

                // Re-matches the chosen new state by ID to a record in the freshly loaded list, so
                // it refers to an item in the bound collection. It becomes null if the record no
                // longer exists.
                if (Ustawienia.NowyStanPolaSlownikowego != null)
                {
                    Ustawienia.NowyStanPolaSlownikowego = rekordy.FirstOrDefault(x => x.ID == Ustawienia.NowyStanPolaSlownikowego.ID);
                }

                // Assigning a new collection raises the change notification that updates the bound
                // value list.
                RekordySlownikaDoZmianyStanu = new ObservableCollection<RekordSlownikaSubiektGT>(rekordy);
            }
            else if (slownikid.Count == 0)
            {
                // Reached only with no selected fields; records and the chosen state are left
                // unchanged.
                DXMessageBox.Show("W zdefiniowanych polach własnych nie ma informacji o słowniku! Sprawdź czy użyłeś poprawnych pól słownikowych", "Pobieranie wartości", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                // Fields use two or more dictionaries; the previous records and selection stay as
                // they were.
                DXMessageBox.Show("Pola w konfiguracji mają wskazania na inny słownik. Każde pole musi korzystać z tego samego słownika.", "Pobieranie wartości", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand OtworzMapowanieFlag
        {
            get
            {
                return new RelayCommand(OtworzMapowanieFlagExecute, CanOtworzMapowanieFlagExecute);
            }
        }

        /// <summary>
        /// Returns false when there are no settings or ZmianFlage is off.
        /// </summary>
        private bool CanOtworzMapowanieFlagExecute()
        {
            return this.Ustawienia?.ZmianFlage ?? false;
        }

        /// <summary>
        /// Maps documents to flag names given as text. The current FlagiDlaDokumentow list is
        /// passed as is, and the setting is replaced by a new list built from WyswietloneMapowania
        /// only when the dialog saved.
        /// </summary>
        private void OtworzMapowanieFlagExecute()
        {
            List<String> dostepneflagi = _subiektFlagi.GetFlagi();
            MapowanieDokumentuSubiektGtNaTekstViewModel viewmodel = new MapowanieDokumentuSubiektGtNaTekstViewModel(this.Ustawienia.FlagiDlaDokumentow, dostepneflagi);
            MapowanieDokumentuSubiektGtNaTekstView view = new MapowanieDokumentuSubiektGtNaTekstView(viewmodel);
            view.ShowDialog();

            if (viewmodel.CzyZapisany)
            {
                this.Ustawienia.FlagiDlaDokumentow = viewmodel.WyswietloneMapowania.ToList();
            }
        }

        public ICommand OtworzMapowanieFlagBaza
        {
            get
            {
                // Enabled only while ZmienFlageBaza is set in the current settings.
                return new RelayCommand(OtworzMapowanieFlagBazaExecute, () => { return this.Ustawienia.ZmienFlageBaza; });
            }
        }

        /// <summary>
        /// Maps documents to flag objects for the database mode. CzyZapisany is read as soon as
        /// ShowWindow returns.
        /// </summary>
        private void OtworzMapowanieFlagBazaExecute()
        {
            List<FlagaSubiektGt> dostepneflagi = _subiektFlagi.GetFlagi2();
            // The current mapping goes through SerializacjaXml.KlonujSerializujac before it is
            // handed to the dialog view model.
            var aktualnymap = SerializacjaXml.KlonujSerializujac<List<MapowanieDokumentuSubiektaGtNaFlage>>(this.Ustawienia.ZmienFlageBazaFlagi);
            MapowanieDokumentuSubiektaGtNaFlageViewModel viewmodel = new MapowanieDokumentuSubiektaGtNaFlageViewModel(aktualnymap, dostepneflagi, _messageService);
            _windowService.ShowWindow(viewmodel, "Konfiguracja flag");

            if (viewmodel.CzyZapisany)
            {
                this.Ustawienia.ZmienFlageBazaFlagi = viewmodel.WyswietloneMapowania.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZIdSprzedajacego
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZIdSprzedajacegoExecute, () => { return true; });
            }
        }

        /// <summary>
        /// Requests fields of any type and then keeps only text and number fields, so a numeric
        /// seller ID can also be stored.
        /// </summary>
        private void OtworzUstawieniaPolZIdSprzedajacegoExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne).Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe || x.Typ == TypPolaWlasnegoSubiektGT.Liczba).ToList();

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.IdSprzedajacegoWPoluWlasnymPola.GetRange(0, Ustawienia.IdSprzedajacegoWPoluWlasnymPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.IdSprzedajacegoWPoluWlasnymPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZIdSprzedajacegoRest
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZIdSprzedajacegoRestExecute, () => { return true; });
            }
        }

        private void OtworzUstawieniaPolZIdSprzedajacegoRestExecute()
        {
            // The Rest variant offers only text fields, unlike the number-and-text filter of the
            // non-Rest seller ID option.
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.IdSprzedajacegoRestWPoluWlasnymPola.GetRange(0, Ustawienia.IdSprzedajacegoRestWPoluWlasnymPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.IdSprzedajacegoRestWPoluWlasnymPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZLoginemSprzedajacego
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZLoginemSprzedajacegoExecute, () => { return true; });
            }
        }

        /// <summary>
        /// Selects the text fields used for the seller login; the same copy, show and
        /// save-only-if-saved pattern applies.
        /// </summary>
        private void OtworzUstawieniaPolZLoginemSprzedajacegoExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.LoginSprzedajacegoZPolaWlasnegoPola.GetRange(0, Ustawienia.LoginSprzedajacegoZPolaWlasnegoPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.LoginSprzedajacegoZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZLoginemSprzedajacegoRest
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZLoginemSprzedajacegoRestExecute, () => { return true; });
            }
        }

        /// <summary>
        /// Same as the login option, but for the separate Rest list of fields.
        /// </summary>
        private void OtworzUstawieniaPolZLoginemSprzedajacegoRestExecute()
        {
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.LoginSprzedajacegoRestZPolaWlasnegoPola.GetRange(0, Ustawienia.LoginSprzedajacegoRestZPolaWlasnegoPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.LoginSprzedajacegoRestZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZIdTransakcji
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZIdTransakcjiExecute, () => { return true; });
            }
        }

        private void OtworzUstawieniaPolZIdTransakcjiExecute()
        {
            // Like the seller ID option, this accepts text and number fields for the transaction
            // ID.
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Dowolne).Where(x => x.Typ == TypPolaWlasnegoSubiektGT.Tekstowe || x.Typ == TypPolaWlasnegoSubiektGT.Liczba).ToList();

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.IdTransakcjiAllegroZPolaWlasnegoPola.GetRange(0, Ustawienia.IdTransakcjiAllegroZPolaWlasnegoPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.IdTransakcjiAllegroZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand OtworzUstawieniaPolZIdTransakcjiRest
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaPolZIdTransakcjiRestExecute, () => { return true; });
            }
        }

        private void OtworzUstawieniaPolZIdTransakcjiRestExecute()
        {
            // The Rest transaction ID list accepts text fields only.
            List<PoleWlasneSubiektGT> dostepnePola = _subiektPolaWlasne.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, TypPolaWlasnegoSubiektGT.Tekstowe);

            KonfiguracjaPolWlasnychSubiektGtViewModel viewModel = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePola, Ustawienia.IdTransakcjiAllegroRestZPolaWlasnegoPola.GetRange(0, Ustawienia.IdTransakcjiAllegroRestZPolaWlasnegoPola.Count));
            KonfiguracjaPolWlasnychSubiektGtView view = new KonfiguracjaPolWlasnychSubiektGtView(viewModel);
            view.ShowDialog();

            if (viewModel.CzyZapisany)
            {
                Ustawienia.IdTransakcjiAllegroRestZPolaWlasnegoPola = viewModel.WybranePola.ToList();
            }
        }

        public ICommand ZapisEtykietWybierzKatalog
        {
            get
            {
                // Folder selection is enabled only while saving labels after creation is switched
                // on.
                return new RelayCommand(ZapisEtykietWybierzKatalogExecute, () => { return Ustawienia.ZapisEtykietyPoUtworzeniu; });
            }
        }

        /// <summary>
        /// Opens a folder picker rooted at the Desktop, starting from the current path. Any result
        /// other than OK keeps the previous path.
        /// </summary>
        private void ZapisEtykietWybierzKatalogExecute()
        {
            OknoWyboruFolderu okno = new OknoWyboruFolderu();

            string opis = $"Wybierz katalog do zapisu plików z etykietami";

            var dialog = okno.PokazFolder(Environment.SpecialFolder.Desktop, Ustawienia.ZapisEtykietySciezkaKatalogu, opis);
            if (dialog != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            Ustawienia.ZapisEtykietySciezkaKatalogu = okno.Wybrany;
        }

        public ICommand ZapisEtykietWyczyscKatalog
        {
            get
            {
                return new RelayCommand(ZapisEtykietWyczyscKatalogExecute, () => { return Ustawienia.ZapisEtykietyPoUtworzeniu; });
            }
        }

        private void ZapisEtykietWyczyscKatalogExecute()
        {
            // Clears the label folder by setting an empty string rather than null.
            Ustawienia.ZapisEtykietySciezkaKatalogu = string.Empty;
        }

        #endregion

        #region Metody

        /// <summary>
        /// Shows the warning about changing flags directly in the database without stopping the
        /// save, then persists the settings. The method always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            if (Ustawienia.ZmienFlageBaza)
            {
                _messageService.ShowAsterrisk("Jest włączona funkcja zmiany flagi bezpośrednio w bazie programu. Pamiętaj aby uzgodnić jej działanie z partnerem firmy InsERT.");
            }

            Ustawienia.Zapisz();

            return true;
        }

        #endregion
    }
}
