/*
 * Holds a decimal Kwota and a decimal NumerKonta, and reports each change to bound listeners
 * through INotifyPropertyChanged. A setter stores the value and raises PropertyChanged with its
 * ArgumentyZmian argument only when the new value differs from the stored one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class PobranieInPost : INotifyPropertyChanged
    {
        private decimal _kwota;
        public decimal Kwota
        {
            get => _kwota;
            set
            {
                // decimal.Equals compares numerically, so assigning 5.0m over 5m raises no event
                // and the stored value keeps the old scale.
                if (decimal.Equals(_kwota, value)) return;
                _kwota = value;
                OnPropertyChanged(ArgumentyZmian.Kwota);
            }
        }

        private decimal _numerKonta;
        public decimal NumerKonta
        {
            get => _numerKonta;
            set
            {
                if (decimal.Equals(_numerKonta, value)) return;
                _numerKonta = value;
                OnPropertyChanged(ArgumentyZmian.NumerKonta);
            }
        }
        public PobranieInPost() { }
        public PobranieInPost(decimal kwota, decimal numerKonta)
        {
            this.Kwota = kwota;
            this.NumerKonta = numerKonta;
        }
        /// <summary>
        /// Keeps subscribers out of serialized data, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
