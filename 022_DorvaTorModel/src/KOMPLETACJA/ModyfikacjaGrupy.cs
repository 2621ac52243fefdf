/*
 * Serializable record of a quantity assigned to a group identified by a string, raising
 * PropertyChanged when either value changes. The event is kept out of serialization.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class ModyfikacjaGrupy : INotifyPropertyChanged
    {
        private string _guidGrupy;
        private decimal _ilosc;


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        /// <summary>
        /// Assignments here notify no one, because no handler can be attached during construction.
        /// </summary>
        public ModyfikacjaGrupy(string guid, decimal ilosc)
        {
            GuidGrupy = guid;
            Ilosc = ilosc;
        }

        public string GuidGrupy
        {
            get { return _guidGrupy; }
            set
            {
                // Ordinal comparison: a difference in letter case counts as a change.
                if (string.Equals(_guidGrupy, value, StringComparison.Ordinal)) return;
                _guidGrupy = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("GuidGrupy"));
            }
        }

        public decimal Ilosc
        {
            get { return _ilosc; }
            set
            {
                // Boxed decimals compare by value, so changing 2.0m to 2.00m raises nothing.
                if (Equals(_ilosc, value)) return;
                _ilosc = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("Ilosc"));
            }
        }
    }
}
