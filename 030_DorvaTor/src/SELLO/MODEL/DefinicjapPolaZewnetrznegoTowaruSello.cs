/*
 * Holds one serializable pair of an Int32 id and a string name, with setters that raise
 * PropertyChanged only when the value actually changes. The event field is skipped during
 * serialization. ToString renders the pair as text for display.
 */
using System;

using System.ComponentModel;

namespace DorvaTor.SELLO.MODEL
{
    [Serializable()]
    public class DefinicjapPolaZewnetrznegoTowaruSello : INotifyPropertyChanged
    {
        #region Fields

        private Int32 _id;
        private String _nazwa;

        #endregion Fields

        public DefinicjapPolaZewnetrznegoTowaruSello() { }

        #region Properties

        public Int32 Id
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));
            }
        }

        public String Nazwa
        {
            get { return _nazwa; }
            set
            {
                // Null and the empty string count as different values here, so switching between
                // them raises the event.
                if (String.Equals(_nazwa, value)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Nazwa"));
            }
        }

        #endregion Properties

        public override string ToString()
        {
            // The name comes first and the id follows in parentheses: Nazwa "X" with Id 7 gives "X
            // (7)". A null Nazwa is formatted as empty text, giving " (7)".
            return String.Format("{0} ({1})", Nazwa, Id);
        }

        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            // The local copy keeps the null check and the call on the same delegate, even if
            // subscribers change in between.
            if (handler != null) handler(this, eventArgs);
        }
        #endregion

    }

}
