/*
 * Serializable, bindable record of one discrepancy. Pole holds the field name, WartoscPoprzednia
 * its earlier value and WartoscObecna its current value, all as strings. Each setter compares
 * ordinally and returns early on an equal value. Otherwise it stores the value and raises
 * PropertyChanged with the matching ArgumentyZmian argument.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    // ======================================================================
    /// <summary>
    /// Szczegóły rozbieżności dla danej wartości
    /// </summary>
    [Serializable]
    public class Rozbieznosc : INotifyPropertyChanged
    {
        private string pole;
        private string wartoscPoprzednia;
        private string wartoscObecna;
        // ----------------------------------------------------------------------
        public Rozbieznosc()
        {                       
        }
        // ----------------------------------------------------------------------
        public string Pole
        {
            get => pole;
            set
            {
                // The comparison is ordinal and handles null: null to null is no change, while
                // null to an empty string is a change and raises the event.
                if (string.Equals(pole, value, StringComparison.Ordinal)) return;
                pole = value;
                RaisePropertyChanged(ArgumentyZmian.Pole);
            }
        }
        public string WartoscPoprzednia
        {
            get => wartoscPoprzednia;
            set
            {
                if (string.Equals(wartoscPoprzednia, value, StringComparison.Ordinal)) return;
                wartoscPoprzednia = value;
                RaisePropertyChanged(ArgumentyZmian.WartoscPoprzednia);
            }
        }
        public string WartoscObecna
        {
            get => wartoscObecna;
            set
            {
                if (string.Equals(wartoscObecna, value, StringComparison.Ordinal)) return;
                wartoscObecna = value;
                RaisePropertyChanged(ArgumentyZmian.WartoscObecna);
            }
        }
        #region INotify
        /// <summary>
        /// Subscribers are not serialized, so a deserialized copy raises events to nobody until
        /// handlers are attached again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion        
    }
}
