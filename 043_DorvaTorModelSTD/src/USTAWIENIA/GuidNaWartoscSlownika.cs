/*
 * Pairs a string identifier with a dictionary value as a serializable, bindable record. Each
 * setter raises PropertyChanged only when the stored value really changes, and the constructor
 * with arguments goes through those setters.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class GuidNaWartoscSlownika : INotifyPropertyChanged
    {
        private string _guid;
        private WartoscSlownikaNazwa _wartosc;

        public GuidNaWartoscSlownika()
        {
            
        }

        public GuidNaWartoscSlownika(string guid, WartoscSlownikaNazwa wartosc)
        {
            Guid = guid;
            Wartosc = wartosc;
        }

        /// <summary>
        /// Compared ordinally, so "ABC" and "abc" count as different values and a switch between
        /// them raises the event.
        /// </summary>
        public string Guid
        {
            get => _guid;
            set
            { 
                if (string.Equals(_guid, value, StringComparison.Ordinal)) 
                    return; 
                _guid = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid))); 
            }
        }

        public WartoscSlownikaNazwa Wartosc
        {
            get => _wartosc;
            set
            { 
                if (Equals(_wartosc, value)) 
                    return; 
                _wartosc = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc))); 
            }
        }
        
        /// <summary>
        /// The handler list is kept out of serialization, so subscribers are not written along with
        /// the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
