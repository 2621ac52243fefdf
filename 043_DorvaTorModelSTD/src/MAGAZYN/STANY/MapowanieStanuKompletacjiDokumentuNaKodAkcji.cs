/*
 * Pairs a document completion state (ENUMS.StanKompletacjiDokumentu) with an action code string
 * and reports changes to either through INotifyPropertyChanged. Each setter ignores a value equal
 * to the current one; otherwise it stores the value and raises PropertyChanged with an event-args
 * member of UstawieniaKolumn. The handler field is excluded from serialization, so a deserialized
 * copy starts with no subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    [Serializable]
    public class MapowanieStanuKompletacjiDokumentuNaKodAkcji : INotifyPropertyChanged
    {
        ENUMS.StanKompletacjiDokumentu _stan;
        public ENUMS.StanKompletacjiDokumentu Stan
        {
            get
            {
                return _stan;
            }
            set
            {
                // An equal value returns early, so assigning the current state again raises no
                // event.
                if (_stan == value)
                {
                    return;
                }

                _stan = value;
                OnPropertyChanged(UstawieniaKolumn.Stan);

            }
        }

        string _kodAkcji;
        public string KodAkcji
        {
            get
            {
                return _kodAkcji;
            }
            set
            {
                // The static string.Equals treats two nulls as equal, so assigning null to a fresh
                // object is also a no-op.
                if (string.Equals(_kodAkcji, value))
                {
                    return;
                }

                _kodAkcji = value;
                OnPropertyChanged(UstawieniaKolumn.KodAkcji);
            }
        }

        public MapowanieStanuKompletacjiDokumentuNaKodAkcji()
        {
        }

        #region PropertyChanged implementacja

        /// <summary>
        /// Excluded from binary serialization, so after deserialization it is null until handlers
        /// are added again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                // Lock-free add: the loop takes a snapshot, builds the combined delegate and
                // publishes it only if the field still holds the snapshot. If another thread
                // changed the field in between, CompareExchange returns a different value and the
                // loop retries.
                do
                {
                    handler = _propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Combine(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
            remove
            {
                PropertyChangedEventHandler handler;
                PropertyChangedEventHandler newHandler;
                do
                {
                    handler = this._propertyChanged;
                    newHandler = (PropertyChangedEventHandler)Delegate.Remove(handler, value);
                } while (System.Threading.Interlocked.CompareExchange(ref this._propertyChanged,
                               newHandler, handler) != handler);
            }
        }
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the field to a local first means a handler removed on another thread,
            // between the null check and the call, cannot cause a NullReferenceException.
            var temp = _propertyChanged;
            if (temp != null)
                temp(this, eventArgs);
        }

        #endregion
    }
}
