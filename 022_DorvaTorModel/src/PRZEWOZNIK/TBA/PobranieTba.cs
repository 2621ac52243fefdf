/*
 * Holds an amount, a FormaZwrotuPobraniaTba choice and a text value, and raises PropertyChanged
 * only when a setter receives a different value.
 */
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [System.Serializable]
    public class PobranieTba : INotifyPropertyChanged
    {
        /// <summary>
        /// The defaults are Przelew, zero and an empty string. decimal.Zero equals the field's
        /// default, so that setter returns without notifying.
        /// </summary>
        public PobranieTba()
        {
            FormaZwrotu = FormaZwrotuPobraniaTba.Przelew;
            Kwota = decimal.Zero;
            NumerKonta = string.Empty;
        }

        /// <summary>
        /// NumerKonta takes nrRachunku as given, with no check against the chosen FormaZwrotu.
        /// </summary>
        public PobranieTba(decimal kwota, FormaZwrotuPobraniaTba formaZwrotuPobrania, string nrRachunku)
        {
            Kwota = kwota;
            FormaZwrotu = formaZwrotuPobrania;
            NumerKonta = nrRachunku;
        }

        private decimal kwota;
        public decimal Kwota
        {
            get { return kwota; }
            set
            {
                // decimal.Equals ignores scale, so with 10m stored, assigning 10.00m is dropped
                // here and raises nothing.
                if (decimal.Equals(kwota, value))
                {
                    return;
                }

                kwota = value;
                OnPropertyChanged(jq.Kwota);
            }
        }

        private FormaZwrotuPobraniaTba formaZwrotu;
        public FormaZwrotuPobraniaTba FormaZwrotu
        {
            get { return formaZwrotu;  }
            set
            {
                if (formaZwrotu == value)
                {
                    return;
                }

                formaZwrotu = value;
                OnPropertyChanged(jq.FormaZwrotu);
            }
        }

        private string numerKonta;
        public string NumerKonta
        {
            get => numerKonta;
            set
            {
                if (string.Equals(numerKonta, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                numerKonta = value;
                OnPropertyChanged(jq.NumerKonta);
            }
        }

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Like the other setters, notifications reach only handlers attached after construction or
        /// after deserialization.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
