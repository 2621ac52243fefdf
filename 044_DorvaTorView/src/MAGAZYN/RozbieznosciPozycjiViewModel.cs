/*
 * Shows a list of item discrepancies passed in by the caller and tracks which one the user has
 * selected. It changes no data, offers no commands and returns false from its save step.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.COMON;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.MAGAZYN;

namespace DorvaTor.View.MAGAZYN
{
    public class RozbieznosciPozycjiViewModel : UstawieniaViewModelBase
    {

        public RozbieznosciPozycjiViewModel(List<RozbieznoscPorownaniaPozycji> rozbieznosci)
        {
            // The discrepancies are only displayed; nothing in this class edits or saves them.
            WyswietloneRozbieznosci = rozbieznosci.ToObservableCollection();
        }

        #region Pozycje

        private ObservableCollection<RozbieznoscPorownaniaPozycji> _wyswietloneRozbieznosci;

        public ObservableCollection<RozbieznoscPorownaniaPozycji> WyswietloneRozbieznosci
        {
            get => _wyswietloneRozbieznosci;
            set
            {
                if (Equals(_wyswietloneRozbieznosci, value)) return;
                _wyswietloneRozbieznosci = value;
                OnPropertyChanged(nameof(WyswietloneRozbieznosci));
            }
        }

        private RozbieznoscPorownaniaPozycji _wybranaRozbieznosc;

        public RozbieznoscPorownaniaPozycji WybranaRozbieznosc
        {
            get => _wybranaRozbieznosc;
            set
            {
                if (Equals(_wybranaRozbieznosc, value)) return;
                // Selection only updates the stored field and notifies the view; no other property
                // here depends on it.
                _wybranaRozbieznosc = value;
                OnPropertyChanged(nameof(WybranaRozbieznosc));
            }
        }

        #endregion

        #region Przed zapisem

        /// <summary>
        /// Returns false without doing any work, as this view holds nothing to write back.
        /// </summary>
        public override bool PrzedZapisem() {
            return false;
        }
        #endregion
    }
}
