/*
 * Stores an amount, a FormaZwrotuPobrania choice and an account-number string as a record that
 * raises PropertyChanged only on real changes. The parameterless constructor sets defaults of
 * Przelew, 0 and an empty string, and the other constructor copies its three arguments as given.
 */
using Newtonsoft.Json;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class RekordPobrania : INotifyPropertyChanged
    {
        private decimal kwota;
        private FormaZwrotuPobrania formaZwrotu;
        private string numerKonta;

        /// <summary>
        /// Kwota = 0M matches the field default, so that setter returns early. NumerKonta moves
        /// from null to empty, so it is never null on a default instance.
        /// </summary>
        public RekordPobrania()
        {
            FormaZwrotu = FormaZwrotuPobrania.Przelew;
            Kwota = 0M;
            NumerKonta = string.Empty;
        }

        /// <summary>
        /// nrRachunku becomes NumerKonta without checks, so passing null leaves NumerKonta null.
        /// </summary>
        public RekordPobrania(decimal kwota, FormaZwrotuPobrania formaZwrotuPobrania, string nrRachunku)
        {
            Kwota = kwota;
            FormaZwrotu = formaZwrotuPobrania;
            NumerKonta = nrRachunku;
        }

        public decimal Kwota
        {
            get { return kwota; }
            set
            {
                // Equality ignores decimal scale, so 100.0 and 100.00 count as the same amount and
                // raise nothing.
                if (decimal.Equals(kwota, value)) return;
                kwota = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Kwota)));
            }
        }

        public FormaZwrotuPobrania FormaZwrotu
        {
            get { return formaZwrotu; }
            set
            {
                if (formaZwrotu == value) return;
                formaZwrotu = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(FormaZwrotu)));
            }
        }

        public string NumerKonta
        {
            get { return numerKonta; }
            set
            {
                if (string.Equals(numerKonta, value, StringComparison.Ordinal)) return;
                numerKonta = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(NumerKonta)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
