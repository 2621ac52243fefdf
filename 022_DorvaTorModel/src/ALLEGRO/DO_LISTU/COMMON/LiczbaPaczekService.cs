/*
 * Decides the parcel count for an Allegro transaction from LiczbaPaczekUstawienia, a serializable
 * settings object that raises PropertyChanged when a value really changes. The service keeps a
 * reference to the settings and reads them on each Get, so later edits affect later calls. New
 * settings give a fixed count of one.
 */
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
    public class LiczbaPaczekService
    {
        private LiczbaPaczekUstawienia _ustawienia;
        public LiczbaPaczekService(LiczbaPaczekUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }

        /// <summary>
        /// The fixed count wins when both flags are on, and with neither flag the result is 0.
        /// Example: CzyStalaLiczba off, ZLiczbyPozycji on and LiczbaPozycji 3 gives 3.
        /// </summary>
        public int Get(RekordTransakcjiAllegroRest transakcja)
        {
            if(_ustawienia.CzyStalaLiczba)
                return _ustawienia.StalaLiczba;
            if(_ustawienia.ZLiczbyPozycji)
                return transakcja.Transakcja.LiczbaPozycji;
            return 0;
        }

        public static int Get(RekordTransakcjiAllegroRest transakcja, LiczbaPaczekUstawienia ustawienia)
        {
            var serwis = new LiczbaPaczekService(ustawienia);
            return serwis.Get(transakcja);
        }
    }

    [System.Serializable]
    public class LiczbaPaczekUstawienia : INotifyPropertyChanged
    {
        private bool _czyStalaLiczba;
        private int _stalaLiczba;
        private bool _zLiczbyPozycji;

        public LiczbaPaczekUstawienia()
        {
            CzyStalaLiczba = true;
            StalaLiczba = 1;
        }

        public bool CzyStalaLiczba
        {
            get => _czyStalaLiczba;
            set
            {
                // An equal value returns early, so no event fires for an assignment that changes
                // nothing.
                if (_czyStalaLiczba == value) return;
                _czyStalaLiczba = value;
                OnPropertyChanged(EventArgsCache.CzyStalaLiczba);
            }
        }
        public int StalaLiczba
        {
            get => _stalaLiczba;
            set
            {
                if (_stalaLiczba == value) return;
                _stalaLiczba = value;
                OnPropertyChanged(EventArgsCache.StalaLiczba);
            }
        }
        public bool ZLiczbyPozycji
        {
            get => _zLiczbyPozycji;
            set
            {
                if (_zLiczbyPozycji == value) return;
                _zLiczbyPozycji = value;
                OnPropertyChanged(EventArgsCache.ZLiczbyPozycji);
            }
        }

        /// <summary>
        /// The display text follows the same priority as Get and is empty when no flag is set.
        /// </summary>
        public override string ToString()
        {
            if (CzyStalaLiczba)
                return $"Stała liczba: {StalaLiczba}";
            if (ZLiczbyPozycji)
                return "Z liczby pozycji";
            return string.Empty;
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The event is left out of serialization so subscribers are not stored with the settings.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
        #endregion
    }
}
