/*
 * Holds the search state for the contractor view model: the search parameters, the displayed
 * results and the selected contractor. Each setter stores the value and raises a change
 * notification only when the new value differs under object.Equals. Replacing the parameters also
 * re-announces the Wyszukaj command, so bindings fetch a fresh command. The results are replaced
 * as a whole collection, and WybranyKontrahent is what PrzedZapisem checks.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class WyszukiwanieKontrahentaViewModel 
    {
        /// <summary>
        /// Set to a new empty parameters object in the constructor, so the search always has
        /// parameters.
        /// </summary>
        private ParametryWyszukiwaniaKontrahenta _ParametryWyszukiwania;
        /// <summary>
        /// The constructor starts this as an empty collection, and each search replaces it with a
        /// new one.
        /// </summary>
        private ObservableCollection<KontrahentSubiektGT> _WyswietleniKontrahenci;
        private KontrahentSubiektGT _WybranyKontrahent;

        /// <summary>
        /// Pobiera lub ustawia parametry wyszukiwania kontrahenta
        /// </summary>
        public ParametryWyszukiwaniaKontrahenta ParametryWyszukiwania
        {
            get { return _ParametryWyszukiwania; }
            set
            {
                if (object.Equals(_ParametryWyszukiwania, value))
                    return;
                _ParametryWyszukiwania = value;
                // Wyszukaj builds a new RelayCommand on every read, so this notification makes
                // bound buttons fetch it again.
                NotifyPropertyChanged(ArgumentyZmian.Wyszukaj);
                NotifyPropertyChanged(ArgumentyZmian.ParametryWyszukiwania);
            }
        }

        /// <summary>
        /// Pobiera lub ustawia wyświetlane wyniki wyszukiwania kontrahenta
        /// </summary>
        public ObservableCollection<KontrahentSubiektGT> WyswietleniKontrahenci
        {
            get { return _WyswietleniKontrahenci; }
            set
            {
                if (object.Equals(_WyswietleniKontrahenci, value))
                    return;
                _WyswietleniKontrahenci = value;
                // Only the property itself is announced, so a binding must re-read the whole
                // collection after a search.
                NotifyPropertyChanged(ArgumentyZmian.WyswietleniKontrahenci);
            }
        }

        /// <summary>
        /// Pobiera wybranego kontrahenta z listy
        /// </summary>
        public KontrahentSubiektGT WybranyKontrahent
        {
            get { return _WybranyKontrahent; }
            set
            {
                // Choosing the same contractor again, or null when nothing is selected, raises no
                // notification.
                if (object.Equals(_WybranyKontrahent, value))
                    return;
                _WybranyKontrahent = value;
                NotifyPropertyChanged(ArgumentyZmian.WybranyKontrahent);
            }
        }
    }
}
