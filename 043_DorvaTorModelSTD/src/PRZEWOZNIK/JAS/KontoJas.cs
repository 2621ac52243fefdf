/*
 * Describes one access account: a login, a password, and a loading place held as a KontrahentJas.
 * The constructor creates an empty loading place, so MiejsceZaladunku stays non-null until
 * something assigns null. Each setter stores a value only when it differs from the current one,
 * then raises PropertyChanged through a lock-free event whose handlers are not serialized.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    using System.ComponentModel;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.INTERFEJSY;

    [System.Serializable]
    public class KontoJas : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        public KontoJas()
        {
            MiejsceZaladunku = new KontrahentJas();
        }


        private string _login;

        public string Login
        {
            get => _login;
            set
            {
                // The comparison is ordinal and case-sensitive, and null to null counts as
                // unchanged.
                if (string.Equals(_login, value, System.StringComparison.Ordinal)) return;
                _login = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        private string _haslo;

        public string Haslo
        {
            get => _haslo;
            set
            {
                if (string.Equals(_haslo, value, System.StringComparison.Ordinal)) return;
                _haslo = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        private KontrahentJas _miejsceZaladunku;

        public KontrahentJas MiejsceZaladunku
        {
            get => _miejsceZaladunku;
            set
            {
                // object.Equals handles null on either side. Whether two KontrahentJas instances
                // count as equal depends on that type's Equals.
                if (Equals(_miejsceZaladunku, value)) return;
                _miejsceZaladunku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejsceZaladunku)));
            }
        }

        /// <summary>
        /// Handlers are excluded from serialization, so subscribers never travel with a serialized
        /// account.
        /// </summary>
        [System.NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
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
                // Remove mirrors add: subtract the handler from a snapshot and retry until
                // CompareExchange confirms that no other thread replaced the field. Removing a
                // handler that was never subscribed leaves the invocation list as it was.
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

        /// <summary>
        /// The ?. reads the field once, so a handler removed concurrently cannot turn this into a
        /// null call. With no subscribers, nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            => _propertyChanged?.Invoke(this, eventArgs);
    }
}
