/*
 * Holds an amount, a FormaZwrotuPobraniaDelta choice and a text value in a serializable object
 * that notifies listeners on change. Both constructors assign through the setters, so the
 * early-return equality checks apply there too. The parameterless one fills in Przelew, zero and
 * an empty string.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public class PobranieDelta : INotifyPropertyChanged
    {
        #region Fields

        private decimal kwota;
        private FormaZwrotuPobraniaDelta formaZwrotu;
        private string numerKonta;

        #endregion

        #region Constructors

        public PobranieDelta()
        {
            FormaZwrotu = FormaZwrotuPobraniaDelta.Przelew;
            // The field already holds zero, so decimal.Equals returns true and the setter exits
            // without storing or notifying.
            Kwota       = decimal.Zero;
            // Ordinal equality treats null and "" as different, so this does store "", and the
            // getter returns "" rather than null on a default instance.
            NumerKonta  = string.Empty;
        }

        /// <summary>
        /// Arguments are stored as given: a negative kwota or a null nrRachunku is accepted,
        /// whatever the return form.
        /// </summary>
        public PobranieDelta(decimal kwota, FormaZwrotuPobraniaDelta formaZwrotuPobrania, string nrRachunku)
        {
            Kwota       = kwota;
            FormaZwrotu = formaZwrotuPobrania;
            NumerKonta  = nrRachunku;
        }

        #endregion

        #region Properties

        public decimal Kwota
        {
            get { return kwota; }
            set
            {
                // Decimal equality compares numeric value and ignores scale. If 10.0m is stored
                // and 10.00m is assigned, they are equal, so the setter returns and the field
                // keeps 10.0m, whose ToString is "10.0".
                if (decimal.Equals(kwota, value))
                {
                    return;
                }

                kwota = value;
                OnPropertyChanged(jq.Kwota);
            }
        }
        public FormaZwrotuPobraniaDelta FormaZwrotu
        {
            get { return formaZwrotu; }
            set
            {
                // Enum values compare by their underlying number, and any number cast to the enum
                // is accepted.
                if (formaZwrotu == value)
                {
                    return;
                }

                formaZwrotu = value;
                OnPropertyChanged(jq.FormaZwrotu);
            }
        }
        public string NumerKonta
        {
            get { return numerKonta; }
            set
            {
                if (string.Equals(numerKonta, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerKonta = value;
                OnPropertyChanged(jq.NumerKonta);
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Subscribers are not serialized; after deserialization the event is null until handlers
        /// are attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is read once into a local so the null check and the call see the same
            // delegate.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
