/*
 * Holds a contractor's name, email and address as serializable, bindable data. Each setter
 * compares strings ordinally and raises PropertyChanged only when the value really changes. The
 * event's backing field is excluded from serialization, so subscribers are not written out with
 * the object, and a deserialized copy starts with no handlers.
 */
using DorvaTor.ModelSTD.SLOWNIKI;
using System;

namespace DorvaTor.Model.BIBLIOTEKA
{
    [Serializable]
    public class DaneKontrahenta : System.ComponentModel.INotifyPropertyChanged
    {
        private string _nazwa;
        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // The comparison is ordinal and case-sensitive. Changing "abc" to "ABC" raises the
                // event, while setting null over null does not.
                if ( string.Equals( _nazwa, value, StringComparison.Ordinal ) )
                    return;

                _nazwa = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( Nazwa ) ) );
            }
        }


        private string _email;
        public string Email
        {
            get { return _email; }
            set
            {
                if ( string.Equals( _email, value, StringComparison.Ordinal ) )
                    return;

                _email = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( Email ) ) );
            }
        }

        private string _adres;
        public string Adres
        {
            get { return _adres; }
            set
            {
                if ( string.Equals( _adres, value, StringComparison.Ordinal ) )
                    return;

                _adres = value;
                OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( nameof( Adres ) ) );
            }
        }

        #region PRopertychanged
        /// <summary>
        /// "field:" puts NonSerialized on the compiler-generated delegate field, because the
        /// attribute cannot be applied to the event itself.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged( System.ComponentModel.PropertyChangedEventArgs eventArgs )
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // cannot make the invoked value null after the check.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if ( handler != null )
                handler( this, eventArgs );
        }
        #endregion
    }
}
