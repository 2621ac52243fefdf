/*
 * Holds return-label settings: how many days a return label stays valid and a house number used by
 * default, starting at 7 and "-". Both properties raise PropertyChanged only on a real change.
 * Listeners are kept in a non-serialized field that is updated without a lock.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class UstawieniaZwrotuDhl : INotifyPropertyChanged
    {
        private int liczbaDniWaznosciEtykietyZwrotnej;
        private string domyslnyNumerDomu;

        /// <summary>
        /// The defaults go through the setters. Since 7 differs from the field's initial 0 and "-"
        /// differs from null, each assignment raises an event, which reaches no one this early.
        /// </summary>
        public UstawieniaZwrotuDhl()
        {
            LiczbaDniWaznosciEtykietyZwrotnej = 7;
            DomyslnyNumerDomu = "-";
        }

        public int LiczbaDniWaznosciEtykietyZwrotnej
        {
            get => liczbaDniWaznosciEtykietyZwrotnej;
            set
            {
                if (liczbaDniWaznosciEtykietyZwrotnej == value) return;
                liczbaDniWaznosciEtykietyZwrotnej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniWaznosciEtykietyZwrotnej)));
            }
        }

        public string DomyslnyNumerDomu
        {
            get => domyslnyNumerDomu;
            set
            {
                // The comparison is ordinal, so replacing "-" with another string always raises
                // the event, but assigning "-" again does not.
                if (string.Equals(domyslnyNumerDomu, value, StringComparison.Ordinal)) return;
                domyslnyNumerDomu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNumerDomu)));
            }
        }

        /// <summary>
        /// This field is not serialized, so listeners do not survive a serialization round trip and
        /// must attach again afterwards.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Each accessor rebuilds the delegate and stores it with CompareExchange, retrying until
        /// no other thread has changed the field between its read and its write.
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
        /// <summary>
        /// The local copy keeps the handler stable even if the last listener is removed on another
        /// thread during the call.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChangedEvent;
            handler?.Invoke(this, eventArgs);
        }
    }
}
