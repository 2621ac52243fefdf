/*
 * Backs the contractor search window: the user edits ParametryWyszukiwania, runs Wyszukaj, and
 * picks one contractor from the results. The search itself is handed to the injected service
 * together with the country dictionary. Each run replaces WyswietleniKontrahenci with a new
 * collection. PrzedZapisem reports whether a contractor has been selected.
 */
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class WyszukiwanieKontrahentaSubiektNexoViewModel : UstawieniaViewModelBase
    {
        public WyszukiwanieKontrahentaSubiektNexoViewModel(IWyszukiwanieKontrahentaSubiektBexo subiekt, IHistoriaSlownikKrajow kraje)
        {
            _subiekt = subiekt;
            _kraje = kraje;
            // Both start non-null, so the bound search form and the result grid have objects
            // before the first search.
            ParametryWyszukiwania = new ParametryWyszukiwaniaKontrahentaSubiektNexo();
            WyswietleniKontrahenci = new ObservableCollection<WyszukanyKontrahentSubiektNexo>();
        }
        private IWyszukiwanieKontrahentaSubiektBexo _subiekt;
        private IHistoriaSlownikKrajow _kraje;

        private ObservableCollection<WyszukanyKontrahentSubiektNexo> _wyswietleniKontrahenci;
        public ObservableCollection<WyszukanyKontrahentSubiektNexo> WyswietleniKontrahenci
        {
            get => _wyswietleniKontrahenci;
            set
            {
                if (Equals(_wyswietleniKontrahenci, value))
                {
                    return;
                }

                _wyswietleniKontrahenci = value;
                Notify(nameof(WyswietleniKontrahenci));
            }
        }
        private WyszukanyKontrahentSubiektNexo _wybranyKontrahent;
        public WyszukanyKontrahentSubiektNexo WybranyKontrahent
        {
            get => _wybranyKontrahent;
            set
            {
                if (Equals(_wybranyKontrahent, value))
                {
                    return;
                }

                _wybranyKontrahent = value;
                Notify(nameof(WybranyKontrahent));
            }
        }
        private ParametryWyszukiwaniaKontrahentaSubiektNexo _parametryWyszukiwania;
        public ParametryWyszukiwaniaKontrahentaSubiektNexo ParametryWyszukiwania
        {
            get => _parametryWyszukiwania;
            set
            {
                if (Equals(_parametryWyszukiwania, value))
                {
                    return;
                }

                _parametryWyszukiwania = value;
                // The command is announced too, so bindings read its getter again and get a new
                // RelayCommand.
                Notify(nameof(Wyszukaj));
                Notify(nameof(ParametryWyszukiwania));
            }
        }

        /// <summary>
        /// Always enabled, whatever the parameters hold.
        /// </summary>
        public ICommand Wyszukaj => new RelayCommand(WyszukajExecute, () => true);
        public void WyszukajExecute()
        {
            // The service receives the current parameter object and the country dictionary.
            var wynik = _subiekt.WyszukajKontrahentow(ParametryWyszukiwania, _kraje);
            // The result replaces the shown list rather than adding to it. WybranyKontrahent is
            // not reset here, so an earlier selection stays set after a new search.
            WyswietleniKontrahenci = wynik.ToObservableCollection();
        }

        /// <summary>
        /// Raises PropertyChanged for the named property (the base's OnPropertyChanged).
        /// </summary>
        private void Notify(string nazwaWlasciwosci)
        {
            OnPropertyChanged(nazwaWlasciwosci);
        }

        public override bool PrzedZapisem()
        {
            // True only when a contractor is selected.
            return WybranyKontrahent != null;
        }
    }
}
