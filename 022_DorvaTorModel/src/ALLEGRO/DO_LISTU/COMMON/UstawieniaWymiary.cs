/*
 * Picks parcel dimensions for an Allegro transaction according to WymiaryUstawienia, reading only
 * the settings. Domyslne returns the stored DomyslneWymiary and takes precedence over
 * PrzezOperatora, and with no flag set a new Wymiary is returned. The settings raise
 * PropertyChanged only on real changes.
 */
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.COMMON;
using System;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
    internal class WymiaryService
    {
        private WymiaryUstawienia _ustawienia;
        public WymiaryService(WymiaryUstawienia ustawienia)
        {
            // Null settings become a default WymiaryUstawienia with both flags off, so Get then
            // returns a fresh Wymiary.
            _ustawienia = ustawienia ?? new WymiaryUstawienia();
        }

        public Wymiary Get(RekordTransakcjiAllegroRest transakcja)
        {
            if(_ustawienia.Domyslne)
                return _ustawienia.DomyslneWymiary;
            if(_ustawienia.PrzezOperatora)
                throw new NotImplementedException("Funkcja jeszcze nie jest dostępna");
            return new Wymiary();
        }

        public static Wymiary Get(RekordTransakcjiAllegroRest transakcja, WymiaryUstawienia ustawienia)
        {
            var serwis = new WymiaryService(ustawienia);
            return serwis.Get(transakcja);
        }
    }

    [System.Serializable]
    public class WymiaryUstawienia : INotifyPropertyChanged
    {
        private bool _domyslne;
        private Wymiary _domyslneWymiary;
        private bool _przezOperatora;

        public WymiaryUstawienia()
        {
            // Assigning through the setter gives DomyslneWymiary a value from the start, so
            // Domyslne mode returns a Wymiary even if none was configured.
            DomyslneWymiary = new Wymiary();
        }

        public bool Domyslne
        {
            get => _domyslne;
            set
            {
                if (_domyslne == value) return;
                _domyslne = value;
                OnPropertyChanged(EventArgsCache.Domyslne);
            }
        }
        public Wymiary DomyslneWymiary
        {
            get => _domyslneWymiary;
            set
            {
                // Static object.Equals handles null on either side and otherwise defers to
                // Wymiary's own Equals; equal values raise no event.
                if (Equals(_domyslneWymiary, value)) return;
                _domyslneWymiary = value;
                OnPropertyChanged(EventArgsCache.DomyslneWymiary);
            }
        }
        public bool PrzezOperatora
        {
            get => _przezOperatora;
            set
            {
                if (_przezOperatora == value) return;
                _przezOperatora = value;
                OnPropertyChanged(EventArgsCache.PrzezOperatora);
            }
        }


        public override string ToString()
        {
            if (Domyslne)
                return "Domyślne: " + DomyslneWymiary;
            if (PrzezOperatora)
                return "Wpisywane przez operatora";
            return "Brak";
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The event is kept out of serialization so subscribers are not saved with the settings.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
        #endregion
    }
}
