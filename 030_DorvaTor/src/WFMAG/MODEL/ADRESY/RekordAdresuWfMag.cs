/*
 * A serializable, change-notifying address made of five strings, each kept in its own field. Every
 * setter compares old and new with Equals and raises PropertyChanged with the property's name only
 * on a change. KontrahentWfMag creates one for every contractor as its main address, so such an
 * address starts out non-null with all of its fields null.
 */
namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A WF-Mag address: country, postal code, town and street, as the document queries read them.
    /// </summary>
    [Serializable]
    public class RekordAdresuWfMag : INotifyPropertyChanged
    {
        private string _kodKraju;
        private string _nazwaKraju;
        private string _kodPocztowy;
        private string _miejscowosc;
        private string _ulicaNrDom;

        /// <summary>
        /// Country symbol (SYM_KRAJU).
        /// </summary>
        public string KodKraju
        {
            get { return _kodKraju; }
            set
            {
                // Strings compare by value, so assigning an equal string returns here without a
                // notification; null replaced by null does the same.
                if (Equals(_kodKraju, value)) return;
                _kodKraju = value;
                OnPropertyChanged(nameof(KodKraju));
            }
        }

        /// <summary>
        /// The country name is kept beside KodKraju; nothing here keeps the two consistent with
        /// each other.
        /// </summary>
        public string NazwaKraju
        {
            get { return _nazwaKraju; }
            set
            {
                if (Equals(_nazwaKraju, value)) return;
                _nazwaKraju = value;
                OnPropertyChanged(nameof(NazwaKraju));
            }
        }

        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (Equals(_kodPocztowy, value)) return;
                _kodPocztowy = value;
                OnPropertyChanged(nameof(KodPocztowy));
            }
        }

        public string Miejscowosc
        {
            get { return _miejscowosc; }
            set
            {
                if (Equals(_miejscowosc, value)) return;
                _miejscowosc = value;
                OnPropertyChanged(nameof(Miejscowosc));
            }
        }

        /// <summary>
        /// Street with house and flat number (ULICA_LOKAL).
        /// </summary>
        public string UlicaNrDom
        {
            get { return _ulicaNrDom; }
            set
            {
                if (Equals(_ulicaNrDom, value)) return;
                _ulicaNrDom = value;
                OnPropertyChanged(nameof(UlicaNrDom));
            }
        }

        /// <summary>
        /// Kept out of binary serialization, so listeners are not serialized together with the
        /// address.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
