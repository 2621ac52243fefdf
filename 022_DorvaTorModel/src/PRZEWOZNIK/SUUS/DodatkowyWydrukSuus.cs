/*
 * Holds a label format choice and a printer name, and raises PropertyChanged only when a value
 * really changes. The event field is excluded from serialization.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.SUUS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    [Serializable]
    public class DodatkowyWydrukSuus : INotifyPropertyChanged
    {
        FormatEtykietySuus _formatWydruku;
        public FormatEtykietySuus FormatWydruku
        {
            get { return _formatWydruku; }
            set
            {
                // Enum values compare by their underlying number, so assigning the current format
                // again raises nothing.
                if (_formatWydruku != value)
                {
                    _formatWydruku = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatWydruku)));
                }
            }
        }

        String _nazwaDrukarki;
        public String NazwaDrukarki
        {
            get { return _nazwaDrukarki; }
            set
            {
                // Ordinal and case-sensitive, and null versus "" counts as a change.
                if (!string.Equals(_nazwaDrukarki, value, StringComparison.Ordinal))
                {
                    _nazwaDrukarki = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaDrukarki)));
                }
            }
        }


        /// <summary>
        /// Excluded from serialization, so the event is null on a deserialized copy until handlers
        /// attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
