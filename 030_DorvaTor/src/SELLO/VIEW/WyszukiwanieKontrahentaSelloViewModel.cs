/*
 * Holds the state of a contractor search. The user edits the search parameters, and the Wyszukaj
 * command passes them and the country dictionary to the injected search service. The command then
 * replaces the result collection with the returned contractors. The grid selection is stored in
 * WybranyKontrahent, and saving is allowed only when a contractor is selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

using WyszukiwanyKontrahentSello = DorvaTor.SELLO.MODEL.WyszukiwanyKontrahentSello;
using ParametryWyszukiwa = DorvaTor.SELLO.MODEL.ParametryWyszukiwaniaKontrahentaSello;


namespace DorvaTor.SELLO.VIEW
{
    [Serializable]
    public class WyszukiwanieKontrahentaSelloViewModel : UstawieniaViewModelBase
    {
        private INTERFEJSY.IWyszukiwanieKontrahentaSello _sello;
        private IHistoriaSlownikKrajow _kraje;
        private ParametryWyszukiwa _parametryWyszukiwania;
        private ObservableCollection<WyszukiwanyKontrahentSello> _wyszukaniKontrahenci;
        private WyszukiwanyKontrahentSello _wybranyKontrahent;


        public WyszukiwanieKontrahentaSelloViewModel(INTERFEJSY.IWyszukiwanieKontrahentaSello sello, IHistoriaSlownikKrajow kraje)
        {
            _sello = sello;
            _kraje = kraje;
            // Starting with new parameters and an empty collection means the bindings have objects
            // to attach to before the first search.
            ParametryWyszukiwania = new ParametryWyszukiwa();
            WyszukaniKontrahenci = new ObservableCollection<WyszukiwanyKontrahentSello>();
        }

        public ParametryWyszukiwa ParametryWyszukiwania
        {
            get => _parametryWyszukiwania;
            set
            {
                if (Equals(_parametryWyszukiwania, value)) return;
                _parametryWyszukiwania = value;
                // Also signals a change to Wyszukaj, so bound controls read the command again.
                // Each read of Wyszukaj returns a new instance.
                OnPropertyChanged(nameof(Wyszukaj));
                OnPropertyChanged();
            }
        }

        public ObservableCollection<WyszukiwanyKontrahentSello> WyszukaniKontrahenci
        {
            get => _wyszukaniKontrahenci;
            set
            {
                if (Equals(_wyszukaniKontrahenci, value)) return;
                _wyszukaniKontrahenci = value;
                OnPropertyChanged();
            }
        }

        public WyszukiwanyKontrahentSello WybranyKontrahent
        {
            get => _wybranyKontrahent;
            set
            {
                if (Equals(_wybranyKontrahent, value)) return;
                _wybranyKontrahent = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The expression body builds a new RelayCommand on every read. CanExecute always returns
        /// true, so this command never disables the button.
        /// </summary>
        public ICommand Wyszukaj => new RelayCommand(WyszukajExecute, () => true);

        public void WyszukajExecute()
        {
            // The call is not awaited, so the caller waits until the search returns.
            var kh = _sello.WyszukajKontrahentow(ParametryWyszukiwania, _kraje);
            // The results replace the whole collection instead of being added to it, so the old
            // results are dropped and the bound grid receives a new collection.
            WyszukaniKontrahenci = kh.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // A null selection, for example before any search, blocks saving.
            return WybranyKontrahent != null;
        }
    }
}
