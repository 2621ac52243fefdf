/*
 * Holds two integer lists, IdDokumentow and IdRodzajuTowaru, which the constructor creates empty
 * so that they are not null by default. Setters raise PropertyChanged only when a different list
 * instance is assigned; changing a list's contents in place raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.SUBIEKT_GT.WYDANIA {
    [Serializable]
    public class PobierzPozycjeSubiektGtParametry : INotifyPropertyChanged {
        public PobierzPozycjeSubiektGtParametry() {
            IdRodzajuTowaru = new List<int>();
            IdDokumentow = new List<int>();
        }

        private List<int> _idDokumentow;
        public List<int> IdDokumentow {
            get => _idDokumentow;
            set {
                if (Equals(_idDokumentow, value)) return;
                _idDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDokumentow)));
            }
        }

        private List<int> _idRodzajuTowaru;
        public List<int> IdRodzajuTowaru {
            get => _idRodzajuTowaru;
            set {
                if (Equals(_idRodzajuTowaru, value)) return;
                _idRodzajuTowaru = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRodzajuTowaru)));
            }
        }

        /// <summary>
        /// Not serialized, so a deserialized copy keeps both lists but has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
