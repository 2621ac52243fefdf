/*
 * Maps a text to a code-and-name value as a serializable, bindable pair. Each setter raises
 * PropertyChanged only on an actual change.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable]
    public class TekstNaKodNazwa : INotifyPropertyChanged
    {
        private string _tekst;
        private KodNazwa _wartosc;

        public TekstNaKodNazwa()
        {
            
        }

        public TekstNaKodNazwa(string tekst, KodNazwa wartosc)
        {
            Tekst = tekst;
            Wartosc = wartosc;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison, so text that differs only in letter case or in
        /// surrounding spaces is a new value and raises the event.
        /// </summary>
        public string Tekst
        {
            get => _tekst;
            set
            { 
                if (string.Equals(_tekst, value, StringComparison.Ordinal)) 
                    return; 
                _tekst = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tekst))); 
            }
        }

        /// <summary>
        /// Uses object.Equals, which defers to KodNazwa's own Equals. If that type does not
        /// override it, only a different instance counts as a change.
        /// </summary>
        public KodNazwa Wartosc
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
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
