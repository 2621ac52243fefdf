/*
 * The constructor prepares the settings and sets the document type, which starts a chain: the type
 * setter loads that type's dictionary fields and picks one, the field setter loads the field's
 * dictionary records and rebuilds the links. Adding and removing a link go through the helper,
 * which edits the given settings object in place, and OdswiezPolaczenia then rebuilds Polaczenia
 * from the helper. Polaczenia is a fresh copy each time, not a live view of the settings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Which export methods a dictionary custom field's value picks, per document type: the type,
    /// its field, the field's values and the methods; the links are kept in the given settings
    /// object (through SterowanieEksportemZPolaWlasnegoUstawieniaHelper), which the caller stores
    /// when CzyZapisany.
    /// </summary>
    public class SterowanieEksportemZPolaWlasnegoUstawieniaViewModel : UstawieniaViewModelBase
    {
        private readonly SterowanieEksportemZPolaWlasnegoUstawieniaHelper _helper;
        private readonly IDefinicjePolWlasnychSubiektGt _subiekt;

        public SterowanieEksportemZPolaWlasnegoUstawieniaViewModel(SterowanieEksportemZPolaWlasnegoUstawienia ustawienia, IDefinicjePolWlasnychSubiektGt subiekt, List<MetodaEksportu> metody)
        {
            // ustawienia must not be null. An empty Mapowania list is created so the helper always
            // works on a real list.
            if (ustawienia.Mapowania == null)
                ustawienia.Mapowania = new List<MapowaniePolaZDokumentem>();
            // The helper must exist before WybranyTypDokumentu is set below, because that setter
            // calls _helper.WezPoleDlaDokumentu.
            _helper = new SterowanieEksportemZPolaWlasnegoUstawieniaHelper(ustawienia);
            // A null _subiekt is allowed; the setters then fall back to empty field and value
            // lists.
            _subiekt = subiekt;
            DostepneMetody = new ObservableCollection<MetodaEksportu>(metody ?? new List<MetodaEksportu>());
            DostepneTypyDokumentow = EnumExtension.GetObservableCollection<TypDokumentuSubiektGT>();
            // Setting the type fills DostepnePola, WybranePole, DostepneWartosci, WybranaWartosc
            // and Polaczenia in turn.
            WybranyTypDokumentu = DostepneTypyDokumentow.FirstOrDefault();
        }

        public ObservableCollection<TypDokumentuSubiektGT> DostepneTypyDokumentow { get; }
        public ObservableCollection<MetodaEksportu> DostepneMetody { get; }

        private ObservableCollection<PoleWlasneSubiektGT> _dostepnePola = new ObservableCollection<PoleWlasneSubiektGT>();
        /// <summary>
        /// This setter and the other collection setters replace the whole collection and raise
        /// PropertyChanged, so bindings switch to the new instance.
        /// </summary>
        public ObservableCollection<PoleWlasneSubiektGT> DostepnePola { get => _dostepnePola; set { _dostepnePola = value; OnPropertyChanged(nameof(DostepnePola)); } }

        private ObservableCollection<RekordSlownikaSubiektGT> _dostepneWartosci = new ObservableCollection<RekordSlownikaSubiektGT>();
        public ObservableCollection<RekordSlownikaSubiektGT> DostepneWartosci { get => _dostepneWartosci; set { _dostepneWartosci = value; OnPropertyChanged(nameof(DostepneWartosci)); } }

        private ObservableCollection<PolaczeniePolaWlasnego> _polaczenia = new ObservableCollection<PolaczeniePolaWlasnego>();
        public ObservableCollection<PolaczeniePolaWlasnego> Polaczenia { get => _polaczenia; set { _polaczenia = value; OnPropertyChanged(nameof(Polaczenia)); } }

        private TypDokumentuSubiektGT _wybranyTypDokumentu;
        /// <summary>
        /// A new type lists its dictionary fields and selects the one already linked for it.
        /// </summary>
        public TypDokumentuSubiektGT WybranyTypDokumentu
        {
            get => _wybranyTypDokumentu;
            set
            {
                _wybranyTypDokumentu = value;
                OnPropertyChanged(nameof(WybranyTypDokumentu));
                // Only dictionary fields (Slownikowe) of the chosen type are requested.
                var pola = _subiekt != null ? _subiekt.PobierzDefinicjePolWlasnych(value, TypPolaWlasnegoSubiektGT.Slownikowe) : null;
                DostepnePola = new ObservableCollection<PoleWlasneSubiektGT>(pola ?? new List<PoleWlasneSubiektGT>());
                var przypisane = _helper.WezPoleDlaDokumentu(value);
                // The field stored in the settings is matched by Nazwa, not by reference. Example:
                // the fields are A and B and B is stored, so B is selected. If the stored name is
                // missing from the list, the result is null, and the values and links become
                // empty.
                WybranePole = przypisane != null ? DostepnePola.FirstOrDefault(x => x.Nazwa == przypisane.Nazwa) : DostepnePola.FirstOrDefault();
            }
        }

        private PoleWlasneSubiektGT _wybranePole;
        /// <summary>
        /// A new field lists its dictionary values and the links kept for it.
        /// </summary>
        public PoleWlasneSubiektGT WybranePole
        {
            get => _wybranePole;
            set
            {
                _wybranePole = value;
                OnPropertyChanged(nameof(WybranePole));
                // The field's Zapytanie is passed to Subiekt GT to load the records of its
                // dictionary.
                var wartosci = value != null && _subiekt != null ? _subiekt.PobierzSlownikPolaWlasnego(value.Zapytanie) : null;
                DostepneWartosci = new ObservableCollection<RekordSlownikaSubiektGT>(wartosci ?? new List<RekordSlownikaSubiektGT>());
                // The first value is preselected for each new field, while WybranaMetoda keeps its
                // earlier choice.
                WybranaWartosc = DostepneWartosci.FirstOrDefault();
                // The links shown always belong to the current type and field, so they are rebuilt
                // each time the field changes.
                OdswiezPolaczenia();
            }
        }

        private RekordSlownikaSubiektGT _wybranaWartosc;
        public RekordSlownikaSubiektGT WybranaWartosc { get => _wybranaWartosc; set { _wybranaWartosc = value; OnPropertyChanged(nameof(WybranaWartosc)); } }

        private MetodaEksportu _wybranaMetoda;
        public MetodaEksportu WybranaMetoda { get => _wybranaMetoda; set { _wybranaMetoda = value; OnPropertyChanged(nameof(WybranaMetoda)); } }

        private PolaczeniePolaWlasnego _wybranePolaczenie;
        public PolaczeniePolaWlasnego WybranePolaczenie { get => _wybranePolaczenie; set { _wybranePolaczenie = value; OnPropertyChanged(nameof(WybranePolaczenie)); } }

        /// <summary>
        /// Links the chosen value of the chosen field to the chosen method (the value's id is what
        /// the document's field holds).
        /// </summary>
        public ICommand DodajPolaczenie => new RelayCommand(() =>
        {
            // The record's numeric ID is stored as a string together with its display text and the
            // method's Metoda. CanExecute guarantees that the field, value and method are all set.
            _helper.DodajMapowanie(WybranyTypDokumentu, WybranePole, new PolaczeniePolaWlasnego()
            {
                Id = WybranaWartosc.ID.ToString(),
                Wartosc = WybranaWartosc.Wartosc,
                Metoda = WybranaMetoda.Metoda
            });
            // Polaczenia is a copy, so it has to be rebuilt after the helper changes the settings.
            OdswiezPolaczenia();
        }, () => WybranePole != null && WybranaWartosc != null && WybranaMetoda != null);

        public ICommand UsunPolaczenie => new RelayCommand(() =>
        {
            // The removal is scoped to the currently chosen type and field.
            _helper.UsunMapowanie(WybranyTypDokumentu, WybranePole, WybranePolaczenie);
            OdswiezPolaczenia();
        }, () => WybranePole != null && WybranePolaczenie != null);

        private void OdswiezPolaczenia()
        {
            // With no field chosen the list is empty.
            var lista = WybranePole != null ? _helper.WezListeMapowan(WybranyTypDokumentu, WybranePole) : new List<PolaczeniePolaWlasnego>();
            Polaczenia = new ObservableCollection<PolaczeniePolaWlasnego>(lista);
        }

        /// <summary>
        /// The settings are already changed in place, so there is nothing left to check before
        /// saving.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
