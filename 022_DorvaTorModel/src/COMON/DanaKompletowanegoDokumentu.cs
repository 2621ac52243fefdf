/*
 * Holds four text fields describing a document being assembled and raises PropertyChanged whenever
 * one of them gets a different value, so a bound view can refresh. Every setter skips the
 * assignment and the notification when the new value equals the current one, and each notification
 * passes a shared args instance from PropertyChangedEventArgsCache instead of allocating a new
 * one.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class DanaKompletowanegoDokumentu : INotifyPropertyChanged
    {
        private string _numerDokumentu;
        private string _numerReferencyjny;
        private string _uwagi;
        private string _adresOdbiorcy;

        /// <summary>
        /// The event's backing field is excluded from serialization, so handlers attached by
        /// listeners are not written out with the data; after deserialization the event starts with
        /// no subscribers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public DanaKompletowanegoDokumentu()
        {
        }

        public string NumerDokumentu
        {
            get => _numerDokumentu;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "ab" to "AB" counts as a
                // change and raises the event, while null to null does not.
                if (string.Equals(_numerDokumentu, value, StringComparison.Ordinal))
                    return;
                _numerDokumentu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerDokumentu);
            }
        }
        public string NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (string.Equals(_numerReferencyjny, value, StringComparison.Ordinal))
                    return;
                _numerReferencyjny = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerReferencyjny);
            }
        }
        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value, StringComparison.Ordinal))
                    return;
                _uwagi = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Uwagi);
            }
        }
        public string AdresOdbiorcy
        {
            get => _adresOdbiorcy;
            set
            {
                if (string.Equals(_adresOdbiorcy, value, StringComparison.Ordinal))
                    return;
                _adresOdbiorcy = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.AdresOdbiorcy);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
