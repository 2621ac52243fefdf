/*
 * Searches contractors with the given service and country dictionary and shows the results. The
 * constructor sets empty parameters and an empty result list, so bindings start with non-null
 * objects. The Wyszukaj command runs WyszukajExecute, which passes the current parameters to the
 * service and replaces the displayed list. Saving is allowed only after a contractor has been
 * selected.
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class WyszukiwanieKontrahentaViewModel : UstawieniaViewModelBase
    {
        private IWyszukiwanieKontrahentaSubiektGt _subiekt;
        private IHistoriaSlownikKrajow _kraje;
        public WyszukiwanieKontrahentaViewModel(IWyszukiwanieKontrahentaSubiektGt subiekt, IHistoriaSlownikKrajow kraje)
        {
            _subiekt = subiekt;
            _kraje = kraje;
            // Assigned through the property, so the Wyszukaj notification fires during
            // construction.
            ParametryWyszukiwania = new ParametryWyszukiwaniaKontrahenta();
            WyswietleniKontrahenci = new ObservableCollection<KontrahentSubiektGT>();
        }

        /// <summary>
        /// Komenda wyszukująca kontrahentów
        /// </summary>
        public ICommand Wyszukaj
        {
            get
            {
                // The can-execute delegate always returns true, so a search is never disabled.
                return new RelayCommand(new System.Action(WyszukajExecute), new System.Func<bool>(() => {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Logika komendy wyszukującej kontrahentów
        /// </summary>
        public void WyszukajExecute()
        {
            // The country dictionary is passed along with the parameters, so the service can use
            // it while searching.
            var wyszukaniKontrahenci = _subiekt.WyszukajKontrahentow(ParametryWyszukiwania, _kraje);

            // Replaces the collection instead of refilling it; WybranyKontrahent is left as it
            // was.
            WyswietleniKontrahenci = wyszukaniKontrahenci.ToObservableCollection();
        }

        public override bool PrzedZapisem()
        {
            // Returns false until a contractor has been selected, which stops the save.
            return WybranyKontrahent != null;
        }
    }
}
