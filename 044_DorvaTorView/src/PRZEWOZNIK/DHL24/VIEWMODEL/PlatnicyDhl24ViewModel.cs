/*
 * View model that shows a list of payer references in a bindable collection and has a save check
 * that never blocks.
 */
using DorvaTor.View.COMMON.BASE;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Mvvm.Native;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class PlatnicyDhl24ViewModel : UstawieniaViewModelBase
    {
        public PlatnicyDhl24ViewModel(List<ReferencjaPlatnika> platnicy) 
        {
            WyswietleniPlatnicy = platnicy.ToObservableCollection();
        }

        private ObservableCollection<ReferencjaPlatnika> _wyswietleniPlatnicy;

        public ObservableCollection<ReferencjaPlatnika> WyswietleniPlatnicy
        {
            get => _wyswietleniPlatnicy;
            set => SetProperty(ref _wyswietleniPlatnicy, value, nameof(WyswietleniPlatnicy));
        }

        /// <summary>
        /// Returns true with no conditions, so this settings view never stops the save step that
        /// calls it.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
