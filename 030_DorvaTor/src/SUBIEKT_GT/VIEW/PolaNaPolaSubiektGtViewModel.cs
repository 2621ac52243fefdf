/*
 * View model for editing mappings from the custom fields of one source document type to custom
 * fields of target document types, where each mapping holds one source field (PoleZrodlowe) and a
 * list of target fields (PolaDocelowe). The constructor loads any existing mappings into
 * ZapisaneMapowania and offers only the source type's fields for picking. The user adds or removes
 * source mappings and selects one. Running WyswietlPolaDocelowe then loads the target types and
 * that mapping's current targets, choosing a target type lists compatible fields, and targets are
 * added or removed on the selected mapping. Command properties build a new RelayCommand on every
 * read, so the setters raise change notices for them, and the deletions ask for confirmation
 * through the message service.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class PolaNaPolaSubiektGtViewModel : UstawieniaViewModelBase
    {
        private readonly TypDokumentuSubiektGT _typDokumentuZrodlowego;
        private readonly List<TypDokumentuSubiektGT> _typyDokumentowDocelowych;
        /// <summary>
        /// Custom fields of all document types. The constructor filters them by TypDokumentu for
        /// the source list, and they are filtered again by target type and Typ when targets are
        /// listed. The list must be non-null, or the Where call in the constructor throws.
        /// </summary>
        private readonly List<PoleWlasneSubiektGT> _dostepnePolaWlasne;
        /// <summary>
        /// Used both for error notices and for the Yes/No confirmations before deletions.
        /// </summary>
        private IMessageBoxService _messageService;

        public PolaNaPolaSubiektGtViewModel(TypDokumentuSubiektGT typDokumentuZrodlowego, List<TypDokumentuSubiektGT> typyDokumentowDocelowych, List<PoleWlasneSubiektGT> dostepnePolaWlasne, List<PoleNaPolaSubiektGt> istniejaceMapowania, IMessageBoxService messageService)
        {
            _typDokumentuZrodlowego = typDokumentuZrodlowego;
            _typyDokumentowDocelowych = typyDokumentowDocelowych;
            _dostepnePolaWlasne = dostepnePolaWlasne;
            _messageService = messageService;

            // Null and empty input both lead to an empty collection, so ZapisaneMapowania is
            // non-null after construction and the Add/Remove calls in the commands need no null
            // check.
            if(istniejaceMapowania != null && istniejaceMapowania.Any())
            {
                // Edits made through the commands act on the collection built from
                // KlonujSerializujac's result, which is held in ZapisaneMapowania.
                var istniejaceMapowaniaKolekcja = istniejaceMapowania.KlonujSerializujac();

                ZapisaneMapowania = istniejaceMapowaniaKolekcja.ToObservableCollection();
            }
            else
            {
                ZapisaneMapowania = new ObservableCollection<PoleNaPolaSubiektGt>();
            }

            // Only fields whose TypDokumentu equals the source type are offered. If the list mixes
            // fields of the source type and of a target type, only the source-type fields appear
            // here.
            DostepnePolaTypuZrodlowego = new List<PoleWlasneSubiektGT>(_dostepnePolaWlasne.Where(x => x.TypDokumentu == _typDokumentuZrodlowego)).ToObservableCollection();
            // Both target-side lists start empty. They are filled only by WyswietlPolaDocelowe and
            // WyswietlDostepnePolaDlaTypuDokumentu.
            ZapisanePolaDoceloweDlaWybranegoZrodlowego = new ObservableCollection<PoleWlasneSubiektGT>();
            DostepnePolaTypuDocelowego = new ObservableCollection<PoleWlasneSubiektGT>();
            
        }

        #region Columns and Values

        private ObservableCollection<PoleWlasneSubiektGT> _dostepnePolaTypuZrodlowego;
        public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaTypuZrodlowego
        {
            get => _dostepnePolaTypuZrodlowego;
            set
            {
                if (Equals(_dostepnePolaTypuZrodlowego, value)) return;
                _dostepnePolaTypuZrodlowego = value;
                OnPropertyChanged();
            }
        }


        private PoleWlasneSubiektGT _wybranePoleTypuZrodlowego;
        public PoleWlasneSubiektGT WybranePoleTypuZrodlowego
        {
            get => _wybranePoleTypuZrodlowego;
            set
            {
                if (Equals(_wybranePoleTypuZrodlowego, value)) return;
                _wybranePoleTypuZrodlowego = value;
                OnPropertyChanged();
                // DodajPoleZrodlowe returns a new RelayCommand on each read, so this notice makes
                // the binding fetch one whose CanExecute sees the new selection.
                OnPropertyChanged(nameof(DodajPoleZrodlowe));
                OnPropertyChanged(nameof(WybranePoleTypuZrodlowego));
            }
        }

        private ObservableCollection<TypDokumentuSubiektGT> _dostepneTypyDokumentowDocelowych;
        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentowDocelowych
        {
            get => _dostepneTypyDokumentowDocelowych;
            set
            {
                if (Equals(_dostepneTypyDokumentowDocelowych, value)) return;
                _dostepneTypyDokumentowDocelowych = value;
                OnPropertyChanged();
            }
        }

        private TypDokumentuSubiektGT _wybranyTypDokumentuDocelowego;
        public TypDokumentuSubiektGT WybranyTypDokumentuDocelowego
        {
            get => _wybranyTypDokumentuDocelowego;
            set
            {
                if (_wybranyTypDokumentuDocelowego == value) return;
                _wybranyTypDokumentuDocelowego = value;
                OnPropertyChanged();
                // Picking a target type only refreshes the listing command's state.
                // DostepnePolaTypuDocelowego is refilled only when that command executes.
                OnPropertyChanged(nameof(WyswietlDostepnePolaDlaTypuDokumentu));
                OnPropertyChanged(nameof(WybranyTypDokumentuDocelowego));
            }
        }

        private ObservableCollection<PoleWlasneSubiektGT> _dostepnePolaTypuDocelowego;
        public ObservableCollection<PoleWlasneSubiektGT> DostepnePolaTypuDocelowego
        {
            get => _dostepnePolaTypuDocelowego;
            set
            {
                if (Equals(_dostepnePolaTypuDocelowego, value)) return;
                _dostepnePolaTypuDocelowego = value;
                OnPropertyChanged();
            }
        }

        private PoleWlasneSubiektGT _wybranePoleTypuDocelowego;
        public PoleWlasneSubiektGT WybranePoleTypuDocelowego
        {
            get => _wybranePoleTypuDocelowego;
            set
            {
                if (Equals(_wybranePoleTypuDocelowego, value)) return;
                _wybranePoleTypuDocelowego = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(DodajPoleDocelowe));
                OnPropertyChanged(nameof(WybranePoleTypuDocelowego));
            }
        }

        private ObservableCollection<PoleNaPolaSubiektGt> _zapisaneMapowania;
        public ObservableCollection<PoleNaPolaSubiektGt> ZapisaneMapowania
        {
            get => _zapisaneMapowania;
            set
            {
                if (Equals(_zapisaneMapowania, value)) return;
                _zapisaneMapowania = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(DodajPoleZrodlowe));
                OnPropertyChanged(nameof(UsunZapisanePoleZrodlowe));
                OnPropertyChanged(nameof(ZapisaneMapowania));
            }
        }


        
        private PoleNaPolaSubiektGt _wybraneZapisanePoleZrodlowe;
        public PoleNaPolaSubiektGt WybraneZapisanePoleZrodlowe
        {
            get => _wybraneZapisanePoleZrodlowe;
            set
            {
                if (Equals(_wybraneZapisanePoleZrodlowe, value)) return;
                _wybraneZapisanePoleZrodlowe = value;
                OnPropertyChanged();
                // A new source selection refreshes every command whose CanExecute depends on it.
                // The target lists already shown stay as they are until WyswietlPolaDocelowe runs
                // again.
                OnPropertyChanged(nameof(WyswietlPolaDocelowe));
                OnPropertyChanged(nameof(WyswietlDostepnePolaDlaTypuDokumentu));
                OnPropertyChanged(nameof(UsunZapisanePoleZrodlowe));
                OnPropertyChanged(nameof(DodajPoleDocelowe));
                OnPropertyChanged(nameof(UsunPoleDocelowe));
                OnPropertyChanged(nameof(WybraneZapisanePoleZrodlowe));
            }
        }

        private ObservableCollection<PoleWlasneSubiektGT> _zapisanePolaDoceloweDlaWybranegoZrodlowego;
        public ObservableCollection<PoleWlasneSubiektGT> ZapisanePolaDoceloweDlaWybranegoZrodlowego
        {
            get => _zapisanePolaDoceloweDlaWybranegoZrodlowego;
            set
            {
                if (Equals(_zapisanePolaDoceloweDlaWybranegoZrodlowego, value)) return;
                _zapisanePolaDoceloweDlaWybranegoZrodlowego = value;
                OnPropertyChanged();
            }
        }

        private PoleWlasneSubiektGT _wybraneZapisanePoleDocelowe;
        public PoleWlasneSubiektGT WybraneZapisanePoleDocelowe
        {
            get => _wybraneZapisanePoleDocelowe;
            set
            {
                if (Equals(_wybraneZapisanePoleDocelowe, value)) return;
                _wybraneZapisanePoleDocelowe = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(UsunPoleDocelowe));
                OnPropertyChanged(nameof(WybraneZapisanePoleDocelowe));
            }
        }


        #endregion

        #region Commands

        /// <summary>
        /// Expression-bodied, so every read creates a fresh command whose enabled state is
        /// evaluated against the current selection.
        /// </summary>
        public ICommand DodajPoleZrodlowe =>
            new RelayCommand((DodajPoleZrodloweExecute), () => WybranePoleTypuZrodlowego != null);

        public void DodajPoleZrodloweExecute()
        {
            if (WybranePoleTypuZrodlowego == null)
            {
                _messageService.Show("Nie wybrano pola źródłowego.", "Dodawanie", MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            // There is no duplicate check: adding the same source field twice creates two separate
            // mapping entries, each starting from the constructor of PoleNaPolaSubiektGt.
            ZapisaneMapowania.Add(new PoleNaPolaSubiektGt(WybranePoleTypuZrodlowego));
        }

        public ICommand WyswietlPolaDocelowe =>
            new RelayCommand((WyswietlPolaDoceloweExecute), () => WybraneZapisanePoleZrodlowe != null);
        public void WyswietlPolaDoceloweExecute()
        {
            // Both target lists are cleared first, so fields listed for the previously selected
            // mapping do not remain on screen.
            ZapisanePolaDoceloweDlaWybranegoZrodlowego = new ObservableCollection<PoleWlasneSubiektGT>();
            DostepnePolaTypuDocelowego = new ObservableCollection<PoleWlasneSubiektGT>();

            DostepneTypyDokumentowDocelowych = _typyDokumentowDocelowych.ToObservableCollection();

            // CanExecute already requires a selection; on a direct call with nothing selected, the
            // lists stay empty and only the target types are loaded.
            if (WybraneZapisanePoleZrodlowe != null)
            {
                ZapisanePolaDoceloweDlaWybranegoZrodlowego = WybraneZapisanePoleZrodlowe.PolaDocelowe.ToObservableCollection();
            }
        }

        public ICommand WyswietlDostepnePolaDlaTypuDokumentu =>
            new RelayCommand((WyswietlDostepnePolaDlaTypuDokumentuExecute), () => WybraneZapisanePoleZrodlowe != null);

        public void WyswietlDostepnePolaDlaTypuDokumentuExecute()
        {
            // Targets must belong to the chosen target type and share the source field's Typ. For
            // example, for a source field with Typ A and chosen type T, a field of T with Typ B is
            // left out. This requires WybraneZapisanePoleZrodlowe and its PoleZrodlowe to be
            // non-null.
            var dostepnePolaTypuDokumentu = _dostepnePolaWlasne.Where(x => x.TypDokumentu == WybranyTypDokumentuDocelowego).Where(x => x.Typ == WybraneZapisanePoleZrodlowe.PoleZrodlowe.Typ).ToList();

            DostepnePolaTypuDocelowego = dostepnePolaTypuDokumentu.ToObservableCollection();
        }

        public ICommand UsunZapisanePoleZrodlowe =>
            new RelayCommand((UsunZapisanePoleZrodloweExecute), () => WybraneZapisanePoleZrodlowe != null);

        public void UsunZapisanePoleZrodloweExecute()
        {
            if (WybraneZapisanePoleZrodlowe == null)
            {
                _messageService.Show("Zaznacz najpierw pole źródłowe, które ma zostać usunięte.", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only an explicit No aborts; any other result continues to the removal.
            if (_messageService.Show($"Czy na pewno usunąć pole {WybraneZapisanePoleZrodlowe.PoleZrodlowe.Nazwa} wraz z mapowaniami?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                MessageBoxResult.No) return;

            // Removing the mapping also drops every target field it holds, as the prompt warns.
            ZapisaneMapowania.Remove(WybraneZapisanePoleZrodlowe);

        
        }

        public ICommand DodajPoleDocelowe =>
            new RelayCommand((DodajPoleDoceloweExecute), () => WybranePoleTypuDocelowego != null && WybraneZapisanePoleZrodlowe != null);

        public void DodajPoleDoceloweExecute()
        {
            if (WybranePoleTypuDocelowego == null || WybraneZapisanePoleZrodlowe == null)
            {
                _messageService.Show("Najpierw wybierz docelowe pole, które ma zostać dodane do listy mapowań.", "Dodawanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            
            // The target is appended to the selected mapping object itself, with no check for a
            // field already in the list or for its type.
            WybraneZapisanePoleZrodlowe.PolaDocelowe.Add(WybranePoleTypuDocelowego);
            // The displayed list is rebuilt from PolaDocelowe so the view shows the new entry.
            ZapisanePolaDoceloweDlaWybranegoZrodlowego = WybraneZapisanePoleZrodlowe.PolaDocelowe.ToObservableCollection();
        }

        public ICommand UsunPoleDocelowe =>
            new RelayCommand((UsunPoleDoceloweExecute), () => WybraneZapisanePoleDocelowe != null && WybraneZapisanePoleZrodlowe != null);


        public void UsunPoleDoceloweExecute()
        {
            if (WybraneZapisanePoleDocelowe == null || WybraneZapisanePoleZrodlowe == null)
            {
                _messageService.Show("Nie wybrano pola docelowego do usunięcia.", "Usuwanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (_messageService.Show($"Czy usunąć pole {WybraneZapisanePoleDocelowe.Nazwa} z mapowania?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question) ==
                MessageBoxResult.No) return;
            
            // Remove drops the first matching entry from the mapping. Rebuilding the list on the
            // next line keeps the view in step with it.
            WybraneZapisanePoleZrodlowe.PolaDocelowe.Remove(WybraneZapisanePoleDocelowe);
            ZapisanePolaDoceloweDlaWybranegoZrodlowego = WybraneZapisanePoleZrodlowe.PolaDocelowe.ToObservableCollection();
        }

        #endregion

        #region Overrides of UstawieniaViewModelBase

        /// <summary>
        /// Always returns true; none of the mappings are validated before saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }

        #endregion

    }

}
