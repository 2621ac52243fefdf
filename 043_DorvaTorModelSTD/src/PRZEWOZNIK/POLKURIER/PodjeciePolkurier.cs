/*
 * Holds a courier pickup slot as a date plus two free-text times, raising PropertyChanged from
 * each setter only when the value actually changes. The times are neither parsed nor checked
 * against each other here.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Termin podjęcia przesyłki przez kuriera: dzień i przedział godzin (tekst, np. "10:00").
    /// </summary>
    [Serializable]
    public class PodjeciePolkurier : INotifyPropertyChanged
    {
        private DateTime _data;
        private string _godzinaOd;
        private string _godzinaDo;

        public DateTime Data
        {
            get => _data;
            set
            {
                // DateTime equality compares ticks and ignores Kind. Assigning the same instant
                // marked Utc over a Local value therefore fires nothing and leaves the old Kind in
                // place.
                if (_data == value) return;
                _data = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
            }
        }

        public string GodzinaOd
        {
            get => _godzinaOd;
            set
            {
                if (string.Equals(_godzinaOd, value, StringComparison.Ordinal)) return;
                _godzinaOd = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaOd)));
            }
        }

        public string GodzinaDo
        {
            get => _godzinaDo;
            set
            {
                // As with GodzinaOd, null and an empty string count as different values and fire
                // the event.
                if (string.Equals(_godzinaDo, value, StringComparison.Ordinal)) return;
                _godzinaDo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(GodzinaDo)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
