/*
 * Holds a serializable list of identifier-to-dictionary-value mappings and notifies listeners when
 * that list is replaced by another one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
    [Serializable()]
    public class GuidNaWartoscSlownikaUstawienia : INotifyPropertyChanged
    {
        private List<GuidNaWartoscSlownika> _mapowania;

        public GuidNaWartoscSlownikaUstawienia()
        {
            Mapowania = new List<GuidNaWartoscSlownika>();
        }

        /// <summary>
        /// Equals compares List instances by reference, so only assigning a different list raises
        /// PropertyChanged. Adding or removing items in the current list raises nothing.
        /// </summary>
        public List<GuidNaWartoscSlownika> Mapowania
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
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
