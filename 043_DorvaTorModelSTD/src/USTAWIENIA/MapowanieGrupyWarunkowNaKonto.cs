/*
 * Links one condition group to a list of account-to-method references, raising PropertyChanged
 * when the group or the whole list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    public class MapowanieGrupyWarunkowNaKonto : INotifyPropertyChanged
    {
        private IGrupaWarunkow _grupa;
        private List<ReferencjaKontaNaMetode> _mapowania;

        /// <summary>
        /// Both constructors start with an empty list, so Mapowania is not null until a caller
        /// assigns null.
        /// </summary>
        public MapowanieGrupyWarunkowNaKonto()
        {
            Mapowania = new List<ReferencjaKontaNaMetode>();
        }
        
        public MapowanieGrupyWarunkowNaKonto(IGrupaWarunkow grupa)
        {
            Grupa = grupa;
            Mapowania = new List<ReferencjaKontaNaMetode>();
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

        /// <summary>
        /// Replacing the list with another instance notifies listeners. Editing the current list
        /// does not, because Equals compares List references.
        /// </summary>
        public List<ReferencjaKontaNaMetode> Mapowania
        {
            get => _mapowania;
            set
            { 
                if (Equals(_mapowania, value)) 
                    return; 
                _mapowania = value; 
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania))); 
            }
        }

        /// <summary>
        /// Shows only the group's text, so the mappings are not part of the output.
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
