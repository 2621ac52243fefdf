/*
 * A search results view whose grid refits its columns each time it gets a new collection, plus a
 * view model that runs a library search with the current parameters. Each search clears the
 * selection and assigns a whole new result collection instead of filling the old one. That new
 * collection is what raises ItemsSourceChanged and so triggers the column fit. PrzedZapisem
 * returns true only once a document is selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.BIBLIOTEKA.INTERFEJSY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.COMMON.KONTROLKI;

namespace DorvaTor.View.BIBLIOTEKA.VIEW
{
    /// <summary>
    /// Interaction logic for WyszukiwanieWBiblioteceView.xaml
    /// </summary>
    public partial class WyszukiwanieWBiblioteceView : UserControl
    {


        #region Konstruktor
        public WyszukiwanieWBiblioteceView()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Fires on every search, because WyszukajExecute assigns a fresh collection rather than
        /// changing the existing one.
        /// </summary>
        private void DgWyszukaneDokumenty_OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            GridControllHelpers.BestFit(DgWyszukaneDokumenty);
        }
        #endregion
    }

    public class WyszukiwanieWBiblioteceViewModel : UstawieniaViewModelBase
    {
        #region Fields
        private IWyszukiwanieWBibliotece _biblioteka;
        private ParametryWyszukiwaniaDokumentow _parametry;
        private System.Collections.ObjectModel.ObservableCollection<DokumentBiblioteki> _wyswietloneDokumenty;
        private DokumentBiblioteki _wybranyDokument;
        #endregion

        #region Constructors
        public WyszukiwanieWBiblioteceViewModel(IWyszukiwanieWBibliotece biblioteka)
        {
            _biblioteka = biblioteka;
            Parametry = new ParametryWyszukiwaniaDokumentow();
            WyswietloneDokumenty = new System.Collections.ObjectModel.ObservableCollection<DokumentBiblioteki>();
        }
        #endregion
        #region Properties
        public ParametryWyszukiwaniaDokumentow Parametry
        {
            get => _parametry;
            set
            {
                // Equals skips notifications when the same instance is assigned again.
                if (Equals(_parametry, value)) return;
                _parametry = value;
                // Notifies Wyszukaj as well, so bindings re-read the command after the parameters
                // object is replaced.
                OnPropertyChanged(nameof(Wyszukaj));

                OnPropertyChanged(nameof(Parametry));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<DokumentBiblioteki> WyswietloneDokumenty
        {
            get => _wyswietloneDokumenty;
            set
            {
                if (Equals(_wyswietloneDokumenty, value)) return;
                _wyswietloneDokumenty = value;
                OnPropertyChanged(nameof(WyswietloneDokumenty));
            }
        }

        public DokumentBiblioteki WybranyDokument
        {
            get => _wybranyDokument;
            set
            {
                if (Equals(_wybranyDokument, value)) return;
                _wybranyDokument = value;
                OnPropertyChanged(nameof(WybranyDokument));
            }
        }

        /// <summary>
        /// Expression-bodied, so every read creates a new RelayCommand; its predicate always
        /// returns true, so searching is never disabled.
        /// </summary>
        public ICommand Wyszukaj => new RelayCommand(WyszukajExecute, () => true);
        #endregion

        #region Methods
        public void WyszukajExecute()
        {
            // Clearing first keeps the selection from pointing at a document that may be missing
            // from the new results, and keeps PrzedZapisem false until the user picks again.
            WybranyDokument = null;
            var znalezione = _biblioteka.WyszukajDokumenty(Parametry);
            // Assigning a new collection raises WyswietloneDokumenty and, through the grid, the
            // BestFit handler above.
            WyswietloneDokumenty = znalezione.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            return WybranyDokument != null;
        }
        #endregion
    }
}
