/*
 * View model for choosing a DHL ParcelShop pickup point. It holds search criteria (postal code,
 * city, distance and cash-on-delivery flag), queries the API when the search command runs and
 * exposes the results for selection. Saving is allowed only once a location is picked.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Windows.Input;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL
{
    public class LokacjeDhlParcelShopViewModel : UstawieniaViewModelBase
    {
        private IPobieranieDhlParcelShop _api;
        private string _kodPocztowy;
        private string _miasto;
        private int _odleglosc;
        private bool _czyCod;
        private ObservableCollection<DhlParcelShop> _wyswietloneLokacje;
        private DhlParcelShop _wybranaLokacja;

        /// <summary>
        /// Criteria are assigned through the property setters, so their change notifications fire;
        /// the result collection stays null until the first search.
        /// </summary>
        public LokacjeDhlParcelShopViewModel(IPobieranieDhlParcelShop api, string kodPocztowy, string miasto, int odleglosc, bool czyCod)
        {
            _api = api;
            KodPocztowy = kodPocztowy;
            Miasto = miasto;
            Odleglosc = odleglosc;
            CzyCod = czyCod;
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value)) return;
                _kodPocztowy = value;
                // Every criterion setter also raises SzukajLokacji, which makes bound controls
                // re-read that property, and its getter returns a new RelayCommand each time.
                OnPropertyChanged(nameof(SzukajLokacji));
                OnPropertyChanged(nameof(KodPocztowy));
            }
        }

        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value)) return;
                _miasto = value;
                OnPropertyChanged(nameof(SzukajLokacji));
                OnPropertyChanged(nameof(Miasto));
            }
        }

        public int Odleglosc
        {
            get => _odleglosc;
            set
            {
                if (_odleglosc == value) return;
                _odleglosc = value;
                OnPropertyChanged(nameof(SzukajLokacji));
                OnPropertyChanged(nameof(Odleglosc));
            }
        }

        public bool CzyCod
        {
            get => _czyCod;
            set
            {
                if (_czyCod == value) return;
                _czyCod = value;
                OnPropertyChanged(nameof(SzukajLokacji));
                OnPropertyChanged(nameof(CzyCod));
            }
        }
        
        public ObservableCollection<DhlParcelShop> WyswietloneLokacje
        {
            get => _wyswietloneLokacje;
            set
            {
                // Equals compares references for this collection, so setting the same instance is
                // ignored while any new instance notifies.
                if (Equals(_wyswietloneLokacje, value)) return;
                _wyswietloneLokacje = value;
                OnPropertyChanged(nameof(WyswietloneLokacje));
            }
        }
        
        public DhlParcelShop WybranaLokacja
        {
            get => _wybranaLokacja;
            set
            {
                if (Equals(_wybranaLokacja, value)) return;
                _wybranaLokacja = value;
                OnPropertyChanged(nameof(WybranaLokacja));
            }
        }

        /// <summary>
        /// The command can always execute; it does not check whether the criteria are filled.
        /// </summary>
        public ICommand SzukajLokacji => new RelayCommand(SzukajLokacjiExecute, () => true);

        public void SzukajLokacjiExecute()
        {
            // The whole collection is replaced with the API result rather than updated in place,
            // and the current selection is not cleared here.
            List<DhlParcelShop> listaLokacji = _api.GetNajblizszePunkty(KodPocztowy, Miasto, Odleglosc, CzyCod);
            WyswietloneLokacje = listaLokacji.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // Returns false while no location is selected.
            if (WybranaLokacja != null)
            {
                return true;
            }
            return false;
        }
    }
    
}
