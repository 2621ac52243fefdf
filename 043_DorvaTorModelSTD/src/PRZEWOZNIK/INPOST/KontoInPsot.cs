/*
 * Holds the login, password and sender location of one InPost access account on top of
 * KontoDostepoweBase. Each setter returns early when the new value equals the stored one, and
 * otherwise stores it and raises PropertyChanged with the matching ArgumentyZmian member. The
 * constructor gives every new instance a fresh Id and an empty Lokacja. Subscribers live in a
 * non-serialized field updated by lock-free compare-and-swap loops, so a serialized copy carries
 * no listeners.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    /// <summary>
    /// Definicja konta In Post
    /// </summary>
    [System.Serializable]
    public class KontoInPsot : ModelSTD.COMMON.KontoDostepoweBase, INTERFEJSY.IKontoDostepowe, System.ComponentModel.INotifyPropertyChanged
    {
        private string login;
        /// <summary>
        /// Identyfikator (login) wykorzysywany w autoryzacji dostępu do serwisu webserwisu InPost
        /// </summary>
        public string Login
        {
            get => login;
            set
            {
                // Ordinal comparison is case-sensitive: "abc" to "ABC" raises the event, null to
                // null returns early, and null to an empty string raises it.
                if (string.Equals(login, value, System.StringComparison.Ordinal))
                    return;

                login = value;
                OnPropertyChanged(ArgumentyZmian.Login);
            }
        }

        private string haslo;
        /// <summary>
        /// Hasło (token, klucz) wykorzystywane w autoryzacji dostępu do serwisu webserwisu InPost
        /// </summary>
        public string Haslo
        {
            get => haslo;
            set
            {
                if (string.Equals(haslo, value, System.StringComparison.Ordinal))
                    return;

                haslo = value;
                OnPropertyChanged(ArgumentyZmian.Haslo);
            }
        }


        private Lokacja daneNadawcy;
        /// <summary>
        /// Dane nadawcy użyte  do nadania paczki
        /// </summary>
        public Lokacja DaneNadawcy
        {
            get
            {
                return daneNadawcy;
            }
            set
            {
                // Static object.Equals is true when both are null or when Lokacja's Equals says
                // so; without an override that is reference equality, so a new Lokacja with
                // identical data still raises the event.
                if (Equals(daneNadawcy, value))
                    return;

                daneNadawcy = value;
                OnPropertyChanged(ArgumentyZmian.DaneNadawcy);
            }
        }



        public KontoInPsot()
        {
            // Format "N" gives 32 hexadecimal digits with no hyphens or braces; Id is not declared
            // here, so it comes from the base class.
            Id = System.Guid.NewGuid().ToString("N");
            DaneNadawcy = new Lokacja();
        }

        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(oldHandler, value);
                    // CompareExchange stores newHandler only if the field still holds oldHandler;
                    // if another thread changed it meanwhile, the loop retries with that value, so
                    // no subscriber is lost.
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler oldHandler;
                do
                {
                    oldHandler = handler;
                    // Removing a handler that is not subscribed leaves the list unchanged;
                    // removing the only one yields null.
                    System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(oldHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.m_PropertyChanged, newHandler, oldHandler);
                }
                while ((object)handler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        /// <param name="eventArgs">PropertyChangedEventArgs</param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local keeps a concurrent removal from making it null
            // between the check and the call.
            System.ComponentModel.PropertyChangedEventHandler handler = this.m_PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
