/*
 * Holds a document's operator id, type and number, and raises PropertyChanged when a setter
 * actually changes a value. Each setter first compares the old and new value and returns early
 * when they are equal. Otherwise it stores the value and calls OnPropertyChanged, which invokes
 * the handlers that the custom event accessors keep in _propertyChanged.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    using System.ComponentModel;
    [System.Serializable]
    public class DokumentJas : INotifyPropertyChanged
    {
        private int _idOperatora;

        public int IdOperatora
        {
            get => _idOperatora;
            set
            {
                // Assigning the same id again returns here, so a write that changes nothing fires
                // no event.
                if (_idOperatora == value) return;
                _idOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOperatora)));
            }
        }

        private string _typ;

        public string Typ
        {
            get => _typ;
            set
            {
                // The comparison is ordinal and case-sensitive: changing "abc" to "ABC" counts as
                // a change and raises the event, while null to null does not.
                if (string.Equals(_typ, value, System.StringComparison.Ordinal)) return;
                _typ = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        private string _numer;

        public string Numer
        {
            get => _numer;
            set
            {
                if (string.Equals(_numer, value, System.StringComparison.Ordinal)) return;
                _numer = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        /// <summary>
        /// Subscribers are excluded from serialization, so a deserialized copy starts with no
        /// handlers.
        /// </summary>
        [System.NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add: combine the new handler with a snapshot of the field, and publish
                // the result only if the field still holds that snapshot. If another thread
                // changed the field meanwhile, CompareExchange returns the newer value and the
                // loop retries from it, so no concurrent subscription is lost.
                var prevHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = prevHandler;
                    var combined = (PropertyChangedEventHandler)System.Delegate.Combine(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combined, newHandler);
                } while (!ReferenceEquals(prevHandler, newHandler));
            }
            remove
            {
                var prevHandler = _propertyChanged;
                PropertyChangedEventHandler newHandler;
                do
                {
                    newHandler = prevHandler;
                    var reduced = (PropertyChangedEventHandler)System.Delegate.Remove(newHandler, value);
                    prevHandler = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, reduced, newHandler);
                } while (!ReferenceEquals(prevHandler, newHandler));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            => _propertyChanged?.Invoke(this, eventArgs);
    }
}
