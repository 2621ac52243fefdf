/*
 * Pairs a TypDokumentuSubiektGT value with a string in a serializable object that raises
 * PropertyChanged only when a setter stores a value different from the current one. Both setters
 * use the same compare-then-notify pattern through NotifyPropertyChanged.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class MapowanieDokumentuSubiektGtNaTekst
        : System.ComponentModel.INotifyPropertyChanged
    {
        public MapowanieDokumentuSubiektGtNaTekst()
            : base()
        { }

        /// <summary>
        /// Assigns through the properties, so their equality guards apply; a null tekst leaves
        /// Tekst null and raises nothing.
        /// </summary>
        public MapowanieDokumentuSubiektGtNaTekst(TypDokumentuSubiektGT typDokumentu, string tekst)
            : this()
        {
            this.TypDokumentu = typDokumentu;
            this.Tekst = tekst;
        }


        #region INotifyPropertyChanged
        /// <summary>
        /// Keeps subscribers out of binary serialization, so a listener that is not serializable
        /// cannot make serializing this object fail.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local means a handler removed after the null check cannot cause a
            // NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
                propertyChangedHandler(this, eventArgs);
        }
        #endregion

        private TypDokumentuSubiektGT _typDokumentu;
        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return _typDokumentu; }
            set
            {
                if (_typDokumentu == value)
                    return;

                _typDokumentu = value;
                NotifyPropertyChanged(propChange.TypDokumentu);
            }
        }

        private string _tekst;
        public string Tekst
        {
            get { return _tekst; }
            set
            {
                // Ordinal comparison: changing "abc" to "ABC" notifies, while null to null does
                // not.
                if (string.Equals(_tekst, value, StringComparison.Ordinal))
                    return;

                _tekst = value;
                NotifyPropertyChanged(propChange.Tekst);
            }
        }
    }
}
