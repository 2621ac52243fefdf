/*
 * Holds the default values used when a PEKAES shipment is filled in from a Subiekt nexo document:
 * category, pickup hours, reference, declared value, weight, package dimensions, notification
 * flags, delivery options and recipient country code. The object can be serialized to an XML file
 * whose fixed name it reports through GetNazwaPliku. Each property setter raises PropertyChanged
 * only when the value really changes, so a bound editing view refreshes without redundant
 * notifications. The partial UserControl below only loads its markup.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_PEKAES
{
    /// <summary>
    /// Marked serializable; the PropertyChanged event's backing field is excluded further down, so
    /// handlers attached to it are not stored with the settings.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoPekaesUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        #region FIELDS

        /// <summary>
        /// Being const, this name is compiled into every caller, so renaming the file later means
        /// rebuilding those callers too.
        /// </summary>
        public const string NAZWA_PLIKU = @"subiekt_nexo_pekaes_ustawienia.xml";
        /// <summary>
        /// Each field backs exactly one property below and is written only through that property's
        /// setter, except by a serializer restoring state.
        /// </summary>
        private KategoriaPekaes _domyslnaKategoria;
        /// <summary>
        /// Pickup hours are kept as plain text; nothing in this class parses or validates their
        /// format.
        /// </summary>
        private string _godzinaOdPodjecia;
        private string _godzinaDoPodjecia;
        private bool _dowozDoTerminala;
        private string _domyslnyTypReferencji;
        /// <summary>
        /// The three nested settings objects are created in the constructor, so a freshly built
        /// instance never has them null unless a caller assigns null later.
        /// </summary>
        private OpisNexoUstawienia _numerReferencji;
        private OpisNexoUstawienia _uwagi;
        private UbezpieczenieNexoUstawienia _deklarowanaWartosc;
        private bool _zwiekszajWartoscDoKwotyPobrania;
        private string _domyslnySymbolOpakowania;
        private WagaNexoUstawienia _waga;
        /// <summary>
        /// Dimensions, count and volume start at 0, and nothing here rejects negative or zero
        /// values.
        /// </summary>
        private decimal _domyslnaDlugosc;
        private decimal _domyslnaSzerokosc;
        private decimal _domyslnaWysokosc;
        private decimal _domyslnaIloscMiejsca;
        private int _domyslnaIloscOpakowanZwrotnych;
        private decimal _domyslnaObjetosc;
        private bool _powiadomienieEmailOdbiorcyOPrzyjeciu;
        private bool _powiadomienieEmailOdbiorcyOWydaniu;
        private bool _powiadomienieSmsOdbiorcyOPrzyjeciu;
        private bool _powiadomienieSmsOdbiorcyOWydaniu;
        private bool _ustawiajWniesienie;
        private bool _ustawiajWwiezienie;
        private bool _ustawiajDokumentyZwrotne;
        /// <summary>
        /// Not set by the constructor, so it starts as null, as does the default packaging symbol.
        /// </summary>
        private string _domyslnyKodKrajuOdbiorcy;

        #endregion FIELDS

        /// <summary>
        /// Sets the defaults through the properties rather than the fields; no handler can be
        /// attached yet, so the notifications raised here reach nobody.
        /// </summary>
        public SubiektNexoDoPekaesUstawienia()
        {
            DomyslnaKategoria = KategoriaPekaes.Paczkowa;
            // The reference type starts as the literal text "DOK.", while the packaging symbol and
            // the recipient country code are left null.
            DomyslnyTypReferencji = "DOK.";
            NumerReferencji = new OpisNexoUstawienia();
            DeklarowanaWartosc = new UbezpieczenieNexoUstawienia();
            Uwagi = new OpisNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            // Both ends of the pickup window start at "00:00"; as text they are not compared, so
            // nothing enforces that the start precedes the end.
            GodzinaOdPodjecia = "00:00";
            GodzinaDoPodjecia = "00:00";
        }

        #region PROPERTIES

        /// <summary>
        /// Every property follows the same pattern: compare with the stored value, return early if
        /// equal, otherwise store and raise PropertyChanged with the property name produced by
        /// nameof, which stays correct if the property is renamed.
        /// </summary>
        public KategoriaPekaes DomyslnaKategoria
        {
            get => _domyslnaKategoria;
            set
            {
                if (_domyslnaKategoria == value) return;
                _domyslnaKategoria = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKategoria)));
            }
        }

        public string GodzinaOdPodjecia
        {
            get => _godzinaOdPodjecia;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "ab" to "AB" raises the event,
                // while assigning null over null does not.
                if (string.Equals(_godzinaOdPodjecia, value, StringComparison.Ordinal)) return;
                _godzinaOdPodjecia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaOdPodjecia)));
            }
        }

        public string GodzinaDoPodjecia
        {
            get => _godzinaDoPodjecia;
            set
            {
                if (string.Equals(_godzinaDoPodjecia, value, StringComparison.Ordinal)) return;
                _godzinaDoPodjecia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaDoPodjecia)));
            }
        }

        /// <summary>
        /// Boolean options default to false, because the constructor leaves them untouched.
        /// </summary>
        public bool DowozDoTerminala
        {
            get => _dowozDoTerminala;
            set
            {
                if (_dowozDoTerminala == value) return;
                _dowozDoTerminala = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DowozDoTerminala)));
            }
        }

        public string DomyslnyTypReferencji
        {
            get => _domyslnyTypReferencji;
            set
            {
                if (string.Equals(_domyslnyTypReferencji, value, StringComparison.Ordinal)) return;
                _domyslnyTypReferencji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypReferencji)));
            }
        }

        public OpisNexoUstawienia NumerReferencji
        {
            get => _numerReferencji;
            set
            {
                // The static object.Equals checks reference identity and null first, then the
                // type's own Equals. Assigning a different instance raises the event, but changing
                // members inside the existing nested object does not go through this setter and
                // raises nothing here.
                if (Equals(_numerReferencji, value)) return;
                _numerReferencji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerReferencji)));
            }
        }

        public OpisNexoUstawienia Uwagi
        {
            get => _uwagi;
            set
            {
                if (Equals(_uwagi, value)) return;
                _uwagi = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }

        public UbezpieczenieNexoUstawienia DeklarowanaWartosc
        {
            get => _deklarowanaWartosc;
            set
            {
                if (Equals(_deklarowanaWartosc, value)) return;
                _deklarowanaWartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DeklarowanaWartosc)));
            }
        }

        /// <summary>
        /// A plain flag; this class stores it but applies no rule to it.
        /// </summary>
        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get => _zwiekszajWartoscDoKwotyPobrania;
            set
            {
                if (_zwiekszajWartoscDoKwotyPobrania == value) return;
                _zwiekszajWartoscDoKwotyPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajWartoscDoKwotyPobrania)));
            }
        }

        public string DomyslnySymbolOpakowania
        {
            get => _domyslnySymbolOpakowania;
            set
            {
                if (string.Equals(_domyslnySymbolOpakowania, value, StringComparison.Ordinal)) return;
                _domyslnySymbolOpakowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySymbolOpakowania)));
            }
        }

        public WagaNexoUstawienia Waga
        {
            get => _waga;
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public decimal DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                // decimal.Equals compares numeric value, not scale, so replacing 1.0m with 1.00m
                // counts as no change and raises no event.
                if (decimal.Equals(_domyslnaDlugosc, value)) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (decimal.Equals(_domyslnaSzerokosc, value)) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        public decimal DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (decimal.Equals(_domyslnaWysokosc, value)) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        public decimal DomyslnaIloscMiejsca
        {
            get => _domyslnaIloscMiejsca;
            set
            {
                if (decimal.Equals(_domyslnaIloscMiejsca, value)) return;
                _domyslnaIloscMiejsca = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaIloscMiejsca)));
            }
        }

        /// <summary>
        /// The only integer setting; any int, including a negative one, is stored as given.
        /// </summary>
        public int DomyslnaIloscOpakowanZwrotnych
        {
            get => _domyslnaIloscOpakowanZwrotnych;
            set
            {
                if (_domyslnaIloscOpakowanZwrotnych == value) return;
                _domyslnaIloscOpakowanZwrotnych = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaIloscOpakowanZwrotnych)));
            }
        }

        public decimal DomyslnaObjetosc
        {
            get => _domyslnaObjetosc;
            set
            {
                if (decimal.Equals(_domyslnaObjetosc, value)) return;
                _domyslnaObjetosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaObjetosc)));
            }
        }

        /// <summary>
        /// The four notification flags are independent; setting one never changes another.
        /// </summary>
        public bool PowiadomienieEmailOdbiorcyOPrzyjeciu
        {
            get => _powiadomienieEmailOdbiorcyOPrzyjeciu;
            set
            {
                if (_powiadomienieEmailOdbiorcyOPrzyjeciu == value) return;
                _powiadomienieEmailOdbiorcyOPrzyjeciu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieEmailOdbiorcyOPrzyjeciu)));
            }
        }

        public bool PowiadomienieEmailOdbiorcyOWydaniu
        {
            get => _powiadomienieEmailOdbiorcyOWydaniu;
            set
            {
                if (_powiadomienieEmailOdbiorcyOWydaniu == value) return;
                _powiadomienieEmailOdbiorcyOWydaniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieEmailOdbiorcyOWydaniu)));
            }
        }

        public bool PowiadomienieSmsOdbiorcyOPrzyjeciu
        {
            get => _powiadomienieSmsOdbiorcyOPrzyjeciu;
            set
            {
                if (_powiadomienieSmsOdbiorcyOPrzyjeciu == value) return;
                _powiadomienieSmsOdbiorcyOPrzyjeciu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieSmsOdbiorcyOPrzyjeciu)));
            }
        }

        public bool PowiadomienieSmsOdbiorcyOWydaniu
        {
            get => _powiadomienieSmsOdbiorcyOWydaniu;
            set
            {
                if (_powiadomienieSmsOdbiorcyOWydaniu == value) return;
                _powiadomienieSmsOdbiorcyOWydaniu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PowiadomienieSmsOdbiorcyOWydaniu)));
            }
        }

        public bool UstawiajWniesienie
        {
            get => _ustawiajWniesienie;
            set
            {
                if (_ustawiajWniesienie == value) return;
                _ustawiajWniesienie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWniesienie)));
            }
        }

        public bool UstawiajWwiezienie
        {
            get => _ustawiajWwiezienie;
            set
            {
                if (_ustawiajWwiezienie == value) return;
                _ustawiajWwiezienie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajWwiezienie)));
            }
        }

        public bool UstawiajDokumentyZwrotne
        {
            get => _ustawiajDokumentyZwrotne;
            set
            {
                if (_ustawiajDokumentyZwrotne == value) return;
                _ustawiajDokumentyZwrotne = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajDokumentyZwrotne)));
            }
        }
        /// <summary>
        /// Compared ordinally like the other strings, so "pl" and "PL" are treated as different
        /// values.
        /// </summary>
        public string DomyslnyKodKrajuOdbiorcy
        {
            get => _domyslnyKodKrajuOdbiorcy;
            set
            {
                if (string.Equals(_domyslnyKodKrajuOdbiorcy, value, StringComparison.Ordinal)) return;
                _domyslnyKodKrajuOdbiorcy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKrajuOdbiorcy)));
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Returns the same constant for every instance, so all saved copies of these settings
        /// share one file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion METHODS

        #region INotifyPropertyChanged

        /// <summary>
        /// The field: target places NonSerialized on the compiler-generated delegate field behind
        /// the event, because the attribute cannot be applied to the event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the delegate once, so with no subscribers it does
        /// nothing, and a handler removed between the check and the call cannot cause a null
        /// reference.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion INotifyPropertyChanged
    }

    /// <summary>
    /// Interaction logic for SubiektNexoDoPekaesUstawieniaView.xaml
    /// </summary>
    public partial class SubiektNexoDoPekaesUstawieniaView : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the markup of SubiektNexoDoPekaesUstawieniaView.xaml.
        /// </summary>
        public SubiektNexoDoPekaesUstawieniaView()
        {
            // InitializeComponent is generated from the view's XAML; without this call the control
            // would have none of its markup content or named elements.
            InitializeComponent();
        }
    }
}
