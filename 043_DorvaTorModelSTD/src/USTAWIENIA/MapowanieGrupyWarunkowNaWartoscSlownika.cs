/*
 * Links one condition group to a single dictionary value, with change notification on both
 * properties.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public class MapowanieGrupyWarunkowNaWartoscSlownika : INotifyPropertyChanged
    {
        private IGrupaWarunkow _grupa;
        private WartoscSlownikaNazwa _wartosc;

        /// <summary>
        /// Neither constructor sets Wartosc, so it stays null until it is assigned.
        /// </summary>
        public MapowanieGrupyWarunkowNaWartoscSlownika()
        {
            
        }
        
        /// <summary>
        /// Grupa goes through its setter, but nothing can have subscribed to the event during
        /// construction, so no notification reaches anyone.
        /// </summary>
        public MapowanieGrupyWarunkowNaWartoscSlownika(IGrupaWarunkow grupa)
        {
            Grupa = grupa;
        }
        
        public IGrupaWarunkow Grupa
        {
            get => _grupa;
            set
            { 
                if (Equals(_grupa, value)) 
                    return; 
                _grupa = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Grupa))); 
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
        /// Formats only Grupa, so two mappings with the same group and different values produce the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            return $"{Grupa}";
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
