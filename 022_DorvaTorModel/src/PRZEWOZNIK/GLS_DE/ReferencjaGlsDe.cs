/*
 * Wraps a single reference string, Wartosc, in an object that raises PropertyChanged when the text
 * changes. It can be serialized without its subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    [Serializable]
    public class ReferencjaGlsDe: INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves Wartosc null, and no event is involved.
        /// </summary>
        public ReferencjaGlsDe()
        {
           
        }
        /// <summary>
        /// This goes through the setter. A null argument equals the null field, so the setter
        /// returns early. A non-null argument raises an event, but nobody can be subscribed yet.
        /// </summary>
        public ReferencjaGlsDe(string wartosc)
        {
            Wartosc = wartosc;
        }
        #region props

        private string _wartosc;

        public string Wartosc
        {
            get => _wartosc;
            set
            {
                // The comparison is ordinal, so a change only in letter case, such as "ab" to
                // "AB", still notifies.
                if (string.Equals(_wartosc, value, StringComparison.Ordinal)) return;
                _wartosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
            }
        }

        #endregion
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Combine(initialHandler, value);
                    // CompareExchange commits the combined delegate only if no other thread
                    // changed the field since the snapshot. Otherwise the loop retries with the
                    // current value.
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
            remove
            {
                PropertyChangedEventHandler handler = _propertyChanged;
                PropertyChangedEventHandler initialHandler;
                do
                {
                    initialHandler = handler;
                    var newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, newHandler, initialHandler);
                } while (!ReferenceEquals(handler, initialHandler));
            }
        }
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Because of the local copy, a concurrent removal between the check and the call
            // cannot null the delegate being invoked.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

    }
}
