/*
 * Pairs a name with a number as a bindable value and formats both for display. The setters raise
 * PropertyChanged only on a real change, through the same lock-free handler list used by the other
 * DHL models here.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class ReferencjaPlatnika : INotifyPropertyChanged
    {
        private string nazwa;
        private int numer;

        public string Nazwa
        {
            get => nazwa;
            set
            {
                // The comparison is ordinal, so a case-only edit counts as a change, while null
                // over null raises nothing.
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public int Numer
        {
            get => numer;
            set
            {
                if (numer == value) return;
                numer = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }


        /// <summary>
        /// Joins both values as "Nazwa - Numer": Nazwa "Biuro" with Numer 12 gives "Biuro - 12",
        /// and a null Nazwa gives " - 12".
        /// </summary>
        public override string ToString()
        {
            return $"{Nazwa} - {Numer}";
        }

        /// <summary>
        /// This field is not serialized, so subscribers are lost on a round trip and must reattach.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// Each accessor retries its CompareExchange until no other thread has replaced the handler
        /// list between its read and its swap.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
            remove
            {
                var handler = PropertyChangedEvent;
                PropertyChangedEventHandler newHandler, comparand;
                do
                {
                    comparand = handler;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, comparand);
                } while (handler != comparand);
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChangedEvent;
            handler?.Invoke(this, eventArgs);
        }
    }
}
