/*
 * Bundles string, integer, list, flag and limit values for a document lookup into one serializable
 * object that raises PropertyChanged whenever a setter stores a different value. Each property
 * follows the same pattern: compare with the backing field, return early if equal, otherwise store
 * and call NotifyPropertyChanged with the matching propChange member. No property depends on
 * another, so they can be set in any order. Only the constructor does any work beyond this, giving
 * IdDokumentow an empty list.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class ParametryWyszukiwaniaDokumentu
        : System.ComponentModel.INotifyPropertyChanged
    {
        public ParametryWyszukiwaniaDokumentu() : base()
        {
            // Starts the list empty so callers can add ids without a null check; the setter can
            // still replace it with null.
            this.IdDokumentow = new List<int>();
        }
        #region INotifyPropertyChanged
        /// <summary>
        /// The backing delegate is skipped by binary serialization, so subscribed listeners are
        /// never serialized with the parameters and a non-serializable listener cannot break it.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected so derived classes can raise the event for their own properties using the same
        /// null-safe call.
        /// </summary>
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against a subscriber detaching between the null check and the
            // call, which would otherwise throw NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
                propertyChangedHandler(this, eventArgs);
        }
        #endregion

        private string _NumerPelnyDokumentu;
        public string NumerPelnyDokumentu
        {
            get { return _NumerPelnyDokumentu; }
            set
            {
                // Case-sensitive ordinal check: changing "fv 1" to "FV 1" notifies, and null and
                // "" count as different values, so switching between them also notifies.
                if (string.Equals(_NumerPelnyDokumentu, value, StringComparison.Ordinal))
                    return;

                _NumerPelnyDokumentu = value;
                NotifyPropertyChanged(propChange.NumerPelnyDokumentu);
            }
        }

        private string _NumerKolejnyDokumentu;
        public string NumerKolejnyDokumentu
        {
            get { return _NumerKolejnyDokumentu; }
            set
            {
                if (string.Equals(_NumerKolejnyDokumentu, value, StringComparison.Ordinal))
                    return;

                _NumerKolejnyDokumentu = value;
                NotifyPropertyChanged(propChange.NumerKolejnyDokumentu);
            }
        }

        private string _NumerOryginalu;
        public string NumerOryginalu
        {
            get { return _NumerOryginalu; }
            set
            {
                if (string.Equals(_NumerOryginalu, value, StringComparison.Ordinal))
                    return;

                _NumerOryginalu = value;
                NotifyPropertyChanged(propChange.NumerOryginalu);
            }
        }

        private string _Podtytul;
        public string Podtytul
        {
            get { return _Podtytul; }
            set
            {
                if (string.Equals(_Podtytul, value, StringComparison.Ordinal))
                    return;

                _Podtytul = value;
                NotifyPropertyChanged(propChange.Podtytul);
            }
        }

        private int _IdMagazynu;
        public int IdMagazynu
        {
            get { return _IdMagazynu; }
            set
            {
                // Ints start at 0, so assigning 0 to a fresh instance raises no event because the
                // guard sees no change.
                if (_IdMagazynu == value)
                    return;

                _IdMagazynu = value;
                NotifyPropertyChanged(propChange.IdMagazynu);
            }
        }

        private string _SymbolMagazynu;
        public string SymbolMagazynu
        {
            get { return _SymbolMagazynu; }
            set
            {
                if (string.Equals(_SymbolMagazynu, value, StringComparison.Ordinal))
                    return;

                _SymbolMagazynu = value;
                NotifyPropertyChanged(propChange.SymbolMagazynu);
            }
        }

        private int _IdFlagi;
        public int IdFlagi
        {
            get { return _IdFlagi; }
            set
            {
                if (_IdFlagi == value)
                    return;

                _IdFlagi = value;
                NotifyPropertyChanged(propChange.IdFlagi);
            }
        }

        private string _Flaga;
        public string Flaga
        {
            get { return _Flaga; }
            set
            {
                if (string.Equals(_Flaga, value, StringComparison.Ordinal))
                    return;

                _Flaga = value;
                NotifyPropertyChanged(propChange.Flaga);
            }
        }

        private int _IdKategorii;
        public int IdKategorii
        {
            get { return _IdKategorii; }
            set
            {
                if (_IdKategorii == value)
                    return;

                _IdKategorii = value;
                NotifyPropertyChanged(propChange.IdKategorii);
            }
        }

        /// <summary>
        /// Unlike the other id properties this one is a long; the same unchanged-value guard
        /// applies.
        /// </summary>
        private long _Id;
        public long Id
        {
            get { return _Id; }
            set
            {
                if (_Id == value)
                    return;

                _Id = value;
                NotifyPropertyChanged(propChange.Id);
            }
        }

        private int _IdTowaru;
        public int IdTowaru
        {
            get { return _IdTowaru; }
            set
            {
                if (_IdTowaru == value)
                    return;

                _IdTowaru = value;
                NotifyPropertyChanged(propChange.IdTowaru);
            }
        }

        private List<int> _IdDokumentow;
        public List<int> IdDokumentow
        {
            get { return _IdDokumentow; }
            set
            {
                // List<int> does not override Equals, so this compares references: assigning a new
                // list with the same contents notifies, while Add or Remove on the current list
                // changes its contents without any event.
                if (object.Equals(_IdDokumentow, value))
                    return;

                _IdDokumentow = value;
                NotifyPropertyChanged(propChange.IdDokumentow);
            }
        }

        private bool _SortowanieAsc;
        public bool SortowanieAsc
        {
            get { return _SortowanieAsc; }
            set
            {
                // Starts as false; only an actual flip of the value notifies.
                if (_SortowanieAsc == value)
                    return;

                _SortowanieAsc = value;
                NotifyPropertyChanged(propChange.SortowanieAsc);
            }
        }

        private int _OgraniczWynikiDo;
        public int OgraniczWynikiDo
        {
            get { return _OgraniczWynikiDo; }
            set
            {
                // Starts at 0; the setter puts no range on the value, so negative numbers are
                // stored as given.
                if (_OgraniczWynikiDo == value)
                    return;

                _OgraniczWynikiDo = value;
                NotifyPropertyChanged(propChange.OgraniczWynikiDo);
            }
        }





    }
}
