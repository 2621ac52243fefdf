/*
 * Holds the data of one collection-on-delivery payment (an amount object, the account number and
 * owner, and an express flag) as a serializable object that tells bound listeners about changes.
 * Every setter compares the new value with the stored one and raises PropertyChanged only when
 * they differ.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class PobranieWza : INotifyPropertyChanged
    {
        /// <summary>
        /// Kwota starts as a fresh KwotaWza, so a new instance never has a null amount unless null
        /// is assigned later.
        /// </summary>
        public PobranieWza() { Kwota = new KwotaWza(); }

        public KwotaWza Kwota
        {
            get => _kwota;
            set
            {
                // This uses object.Equals, so whether an equal but separate KwotaWza raises the
                // event depends on KwotaWza's own Equals.
                if (Equals(_kwota, value)) return;
                _kwota = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kwota)));
            }
        }

        public string NumerKonta
        {
            get => _numerKonta;
            set
            {
                if (string.Equals(_numerKonta, value)) return;
                _numerKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerKonta)));
            }
        }

        public string WlasicielKonta
        {
            get => _wlasicielKonta;
            set
            {
                if (string.Equals(_wlasicielKonta, value)) return;
                _wlasicielKonta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlasicielKonta)));
            }
        }

        public bool Ekspres
        {
            get => _ekspres;
            set
            {
                if (_ekspres == value) return;
                _ekspres = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ekspres)));
            }
        }

        private KwotaWza _kwota;
        private string _numerKonta;
        private string _wlasicielKonta;
        private bool _ekspres;
        /// <summary>
        /// Handlers are left out of serialization, so a deserialized copy starts with no
        /// subscribers, which the null-conditional call below tolerates.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

    }
}
