/*
 * Edits a serialization clone of the conditional-boolean settings, so changes land on the copy and
 * not on the object passed in. Two commands, each enabled only by its own settings flag, let the
 * user pick text custom fields or dictionary/SQL custom fields through KonfiguracjaPolWlasnych,
 * and the result replaces the stored list. After a dictionary-field choice, and at construction
 * when that option is already on, the dictionary values are loaded into
 * GdyWPoluSlownikowymDostepneWartosci for the view to offer.
 */
using DevExpress.Xpf.Grid;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.COMMON;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class BoolWarunkowySubiektGtUstawieniaViewModel : UstawieniaSubiektGtViewModelBase
    {
        private IDefinicjePolWlasnychSubiektGt _subiekt;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;

        public BoolWarunkowySubiektGtUstawieniaViewModel(
            BoolWarunkowySubiektGtUstawienia ustawienia,
            IDefinicjePolWlasnychSubiektGt subiekt,
            IWindowService windowService,
            IMessageBoxService messageService) : base(
            subiekt,
            windowService,
            messageService)
        {
            // Cloning through serialization lets edits here leave the caller's instance untouched.
            Ustawienia = DorvaTor.Model.COMON.Serializacja.KlonujSerializujac(ustawienia);
            _subiekt = subiekt;
            _windowService = windowService;
            _messageService = messageService;
            GdyWPoluSlownikowymDostepneWartosci = new ObservableCollection<RekordSlownikaSubiektGT>();
            if (Ustawienia.GdyWPoluSlownikowym)
            {
                // Loads the value list up front so a saved dictionary selection has items to match
                // on opening.
                GdyWPoluSlownikowymWyswietlSlownik();
            }
        }


        public BoolWarunkowySubiektGtUstawienia Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value)) return;

                _ustawienia = value;

                // The command properties build a new RelayCommand on each read, so these
                // notifications make the view fetch fresh commands whose CanExecute reads the new
                // settings object.
                RaisePropertyChanged(nameof(KonfiguracjaPol));
                RaisePropertyChanged(nameof(KonfiguracjaPolSlownikowych));
                RaisePropertyChanged(nameof(Ustawienia));
            }
        }

        public ObservableCollection<RekordSlownikaSubiektGT> GdyWPoluSlownikowymDostepneWartosci
        {
            get { return _gdyWPoluSlownikowymDostepneWartosci; }
            set
            {
                if (Equals(_gdyWPoluSlownikowymDostepneWartosci, value)) return;

                _gdyWPoluSlownikowymDostepneWartosci = value;
                RaisePropertyChanged(nameof(GdyWPoluSlownikowymDostepneWartosci));
            }
        }
        private BoolWarunkowySubiektGtUstawienia _ustawienia;
        private ObservableCollection<RekordSlownikaSubiektGT> _gdyWPoluSlownikowymDostepneWartosci;

        public ICommand KonfiguracjaPol => new RelayCommand(KonfiguracjaPolExecute, CanKonfiguracjaPolExecute);

        public bool CanKonfiguracjaPolExecute()
        {
            return Ustawienia.GdyWPoluWlasnym;
        }

        public void KonfiguracjaPolExecute()
        {
            // Only text-type fields for the Other document type are offered; the previous
            // selection is passed in and the returned list replaces it.
            var polaWlasneSubiekta = _subiekt.PobierzDefinicjePolWlasnych(
                ENUMS.TypDokumentuSubiektGT.Other,
                ENUMS.TypPolaWlasnegoSubiektGT.Tekstowe);
            this.Ustawienia.GdyWPoluWlasnymPola = KonfiguracjaPolWlasnych(polaWlasneSubiekta, Ustawienia.GdyWPoluWlasnymPola);
        }

        public ICommand KonfiguracjaPolSlownikowych => new RelayCommand(KonfiguracjaPolSlownikowychExecute, CanKonfiguracjaPolSlownikowychExecute);

        public bool CanKonfiguracjaPolSlownikowychExecute()
        {
            return Ustawienia.GdyWPoluSlownikowym;
        }

        public void KonfiguracjaPolSlownikowychExecute()
        {
            // Requests every field type and keeps only dictionary and SQL fields, the kinds that
            // can supply a list of values.
            var polaWlasneSubiekta = _subiekt.PobierzDefinicjePolWlasnych(
                ENUMS.TypDokumentuSubiektGT.Other,
                ENUMS.TypPolaWlasnegoSubiektGT.Dowolne).Where(x =>
                                            x.Typ == ENUMS.TypPolaWlasnegoSubiektGT.Slownikowe
                                            || x.Typ == ENUMS.TypPolaWlasnegoSubiektGT.SQL)
                                            .ToList();

            this.Ustawienia.GdyWPoluSlownikowymPola = KonfiguracjaPolWlasnych(polaWlasneSubiekta, Ustawienia.GdyWPoluSlownikowymPola);
            // The chosen fields may now point to a different dictionary, so the value list is
            // reloaded.
            GdyWPoluSlownikowymWyswietlSlownik();
        }

        public void GdyWPoluSlownikowymWyswietlSlownik()
        {
            // Fields are grouped by dictionary id: fields with ids 5 and 5 give one entry and load
            // values; ids 5 and 7 give two entries and nothing is loaded, so the list keeps its
            // old contents; no fields, or none with an id, shows an error.
            var zapytania = Ustawienia.GdyWPoluSlownikowymPola.Select(x => x.IdSlownika).Distinct().ToList();
            if (zapytania.Count == 1)
            {
                // With a single distinct dictionary, the first field's query stands for all of
                // them.
                var slownik = _subiekt.PobierzSlownikPolaWlasnego(Ustawienia.GdyWPoluSlownikowymPola[0].Zapytanie);
                if (Ustawienia.GdyWPoluSlownikowymWartosc != null)
                {
                    // Swaps the stored value for the matching record, by ID, from the freshly
                    // loaded list so the selection is an item of the new collection; it becomes
                    // null if that ID is gone.
                    Ustawienia.GdyWPoluSlownikowymWartosc = slownik.FirstOrDefault(x => x.ID == Ustawienia.GdyWPoluSlownikowymWartosc.ID);
                }

                GdyWPoluSlownikowymDostepneWartosci = new ObservableCollection<RekordSlownikaSubiektGT>(slownik);
            }
            else if (zapytania.Count == 0)
            {
                _messageService.Show(
                    "W zdefiniowanych polach własnych nie ma informacji o słowniku! Sprawdź czy użyłeś poprawnych pól słownikowych",
                    "Pobieranie wartości",
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand
                    );
            }
        }

        /// <summary>
        /// No checks before saving; the settings are always accepted.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
