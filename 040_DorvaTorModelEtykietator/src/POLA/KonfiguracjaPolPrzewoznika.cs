/*
 * Holds a serializable, change-notifying list of carrier field values, each a
 * WartoscPolaPrzewoznika.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.Etykietator.POLA
{
    [Serializable()]
    public class KonfiguracjaPolPrzewoznika : INotifyPropertyChanged
    {
        public KonfiguracjaPolPrzewoznika() 
        {
            // Starts with an empty list, so Pola is non-null until a caller assigns null.
            Pola = new List<WartoscPolaPrzewoznika>();
        }
        private List<WartoscPolaPrzewoznika> _pola;
        public List<WartoscPolaPrzewoznika> Pola
        {
            get => _pola;
            set
            {
                // List does not override Equals, so this compares references: adding or removing
                // items in the same list raises no event.
                if (Equals(_pola, value)) return;
                _pola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pola)));
            }
        }
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
