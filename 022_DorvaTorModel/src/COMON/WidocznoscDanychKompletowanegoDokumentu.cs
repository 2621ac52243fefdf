/*
 * Holds four flags saying which fields of the assembled document data are shown, and raises
 * PropertyChanged when a flag actually changes. The property names match those of the document
 * data class, so both use the same cached event args entries.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
    [Serializable]
    public class WidocznoscDanychKompletowanegoDokumentu : INotifyPropertyChanged
    {
        private bool _numerDokumentu;
        private bool _numerReferencyjny;
        private bool _uwagi;
        private bool _adresOdbiorcy;

        /// <summary>
        /// Handlers are not serialized with the flags, so a deserialized instance has no
        /// subscribers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All four flags start visible. Because the fields default to false, each assignment here
        /// counts as a change, but nothing can be subscribed yet, so no handler runs.
        /// </summary>
        public WidocznoscDanychKompletowanegoDokumentu()
        {
            NumerDokumentu  = true;
            NumerReferencyjny = true;
            Uwagi = true;
            AdresOdbiorcy = true;
        }

        public bool NumerDokumentu
        {
            get => _numerDokumentu;
            set
            {
                if (_numerDokumentu == value)
                    return;
                _numerDokumentu = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerDokumentu);
            }
        }
        public bool NumerReferencyjny
        {
            get => _numerReferencyjny;
            set
            {
                if (_numerReferencyjny == value)
                    return;
                _numerReferencyjny = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.NumerReferencyjny);
            }
        }
        public bool Uwagi
        {
            get => _uwagi;
            set
            {
                if (_uwagi == value)
                    return;
                _uwagi = value;
                OnPropertyChanged(PropertyChangedEventArgsCache.Uwagi);
            }
        }
        public bool AdresOdbiorcy
        {
            get => _adresOdbiorcy;
            set
            {
                if (_adresOdbiorcy == value)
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
