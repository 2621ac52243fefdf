using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.WFMAG.DO_GEIS
{
    /// <summary>
    /// Settings of the WF-Mag to Geis Cargo conversion, read from and saved to their file
    /// (WfMagDoGeisCargoUstawienia.Odczytaj / Zapisz). The handling-unit code is chosen from the
    /// Geis segregation list dictionary passed in.
    /// </summary>
    public class WfMagDoGeisCargoUstawieniaViewModel : UstawieniaViewModelBase
    {
        private WfMagDoGeisCargoUstawienia _ustawienia;

        public WfMagDoGeisCargoUstawieniaViewModel(List<string> listySegregacji)
        {
            DostepneKodyJednostek = new ObservableCollection<string>(listySegregacji ?? new List<string>());
            Ustawienia = WfMagDoGeisCargoUstawienia.Odczytaj();
        }

        /// <summary>The names from the Geis segregation list dictionary.</summary>
        public ObservableCollection<string> DostepneKodyJednostek { get; }

        public WfMagDoGeisCargoUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value)) return;
                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
