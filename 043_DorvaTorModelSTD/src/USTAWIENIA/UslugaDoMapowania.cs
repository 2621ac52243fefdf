/*
 * Describes a service by a code and a name as a serializable, bindable item.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable()]
    public class UslugaDoMapowania : INotifyPropertyChanged
    {
        private string _kod;
        private string _nazwa;

        public UslugaDoMapowania()
        {
            
        }

        /// <summary>
        /// Values go through the setters, so a null argument leaves the field null without raising
        /// an event, since null equals the initial null.
        /// </summary>
        public UslugaDoMapowania(string kod, string nazwa)
        {
            Kod = kod;
            Nazwa = nazwa;
        }

        public string Kod
        {
            get => _kod;
            set
            { 
                if (string.Equals(_kod, value, StringComparison.Ordinal)) 
                    return; 
                _kod = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod))); 
            }
        }
        
        public string Nazwa
        {
            get => _nazwa;
            set
            { 
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) 
                    return; 
                _nazwa = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa))); 
            }
        }

        /// <summary>
        /// Formats the name, then the code in parentheses. For example, Nazwa "Transport" and Kod
        /// "TR" give "Transport (TR)", and a null Nazwa gives " (TR)".
        /// </summary>
        public override string ToString()
        {
            return $"{Nazwa} ({Kod})";
        }

        /// <summary>
        /// Kept out of serialization so the handlers' target objects are not written along with the
        /// item.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
