/*
 * Holds ten string properties of an address record, from NazwaUlicy to NumerPokoju, and tells
 * listeners when any of them changes. Every setter follows the same pattern: it compares the new
 * value with the backing field using ordinal comparison and returns early when they match.
 * Otherwise it stores the value and calls OnPropertyChanged with the jq member of the same name.
 * The class is serializable as a whole, but the event's delegate field is excluded, so subscribers
 * never travel with the data.
 */
using System;
using System.ComponentModel;
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class AdresEurohermes : INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field starts as null, because the constructor assigns none of them.
        /// </summary>
        private string nazwaUlicy;
        /// <summary>
        /// 
        /// </summary>
        public string NazwaUlicy
        {
            get
            {
                return nazwaUlicy;
            }

            set
            {
                // Ordinal comparison counts a change of letter case as a change, and treats null
                // and the empty string as different values. Two nulls count as equal, so assigning
                // null to a null field raises nothing.
                if (string.Equals(nazwaUlicy, value, StringComparison.Ordinal))
                {
                    return;
                }

                // The field is written before the notification, so a handler that reads NazwaUlicy
                // sees the new value.
                nazwaUlicy = value;
                OnPropertyChanged(jq.NazwaUlicy);
            }
        }

        private string numerUlicy;

        /// <summary>
        /// 
        /// </summary>
        public string NumerUlicy
        {
            get
            {
                return numerUlicy;
            }

            set
            {
                // Writing the current value again returns here, so no event is raised for it.
                if (string.Equals(numerUlicy, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerUlicy = value;
                OnPropertyChanged(jq.NumerUlicy);
            }
        }

        private string careOfName;
        /// <summary>
        /// 
        /// </summary>
        public string CareOfName
        {
            get
            {
                return careOfName;
            }

            set
            {
                if (string.Equals(careOfName, value, StringComparison.Ordinal))
                {
                    return;
                }

                careOfName = value;
                OnPropertyChanged(jq.CareOfName);
            }
        }

        private string kodPocztowy;

        /// <summary>
        /// 
        /// </summary>
        public string KodPocztowy
        {
            get
            {
                return kodPocztowy;
            }

            set
            {
                if (string.Equals(kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }
               
                kodPocztowy = value;
                // The event fires only after the early-return check has passed, so each
                // PropertyChanged for KodPocztowy marks a real change.
                OnPropertyChanged(jq.KodPocztowy);
            }
        }

        private string miejscowosc;

        /// <summary>
        /// 
        /// </summary>
        public string Miejscowosc
        {
            get
            {
                return miejscowosc;
            }

            set
            {
                if (string.Equals(miejscowosc, value, StringComparison.Ordinal))
                {
                    return;
                }

                miejscowosc = value;
                OnPropertyChanged(jq.Miejscowosc);
            }
        }

        private string dzielnica;

        /// <summary>
        /// 
        /// </summary>
        public string Dzielnica
        {
            get
            {
                return dzielnica;
            }

            set
            {
                if (string.Equals(dzielnica, value, StringComparison.Ordinal))
                {
                    return;
                }

                dzielnica = value;
                OnPropertyChanged(jq.Dzielnica);
            }
        }

        private string kodKraju;

        /// <summary>
        /// 
        /// </summary>
        public string KodKraju
        {
            get
            {
                return kodKraju;
            }

            set
            {
                if (string.Equals(kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                kodKraju = value;
                // KodKraju is stored exactly as given; the setter does no trimming or case
                // folding.
                OnPropertyChanged(jq.KodKraju);
            }
        }

        private string stan;

        /// <summary>
        /// 
        /// </summary>
        public string Stan
        {
            get
            {
                return stan;
            }

            set
            {
                if (string.Equals(stan, value, StringComparison.Ordinal))
                {
                    return;
                }

                stan = value;
                OnPropertyChanged(jq.Stan);
            }
        }

        private string numerPietra;

        /// <summary>
        /// 
        /// </summary>
        public string NumerPietra
        {
            get
            {
                return numerPietra;
            }

            set
            {
                if (string.Equals(numerPietra, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerPietra = value;
                OnPropertyChanged(jq.NumerPietra);
            }
        }

        private string numerPokoju;

        /// <summary>
        /// 
        /// </summary>
        public string NumerPokoju
        {
            get
            {
                return numerPokoju;
            }

            set
            {
                if (string.Equals(numerPokoju, value, StringComparison.Ordinal))
                {
                    return;
                }

                numerPokoju = value;
                OnPropertyChanged(jq.NumerPokoju);
            }
        }

        /// <summary>
        /// With the field target, NonSerialized applies to the compiler-generated delegate field
        /// behind the event. Handlers are therefore not serialized, and a deserialized copy starts
        /// with no subscribers.
        /// </summary>
        [field: NonSerialized]
        /// <summary>
        /// 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising the event a no-op when nobody has
            // subscribed. Handlers receive this instance as the sender.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// 
        /// </summary>
        public AdresEurohermes()
        {
        }
    }
}
