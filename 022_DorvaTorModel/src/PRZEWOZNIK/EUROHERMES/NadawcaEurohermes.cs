/*
 * Holds a set of serializable values and raises PropertyChanged from each setter, but only when
 * the new value differs from the stored one. Subscribers live in a delegate field that is updated
 * without locks and is left out of serialization.
 */
namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    [System.Serializable]
    public class NadawcaEurohermes:System.ComponentModel.INotifyPropertyChanged
    {
        private long id;
        private string nazwaFirmy;
        private ENUMS.TypKontrahentaEurohermes typ;
        private AdresEurohermes adres;
        private KontaktEurohermes kontakt;
        private KontoBankoweEurohermes kontoBankowe;

        public NadawcaEurohermes()
        {
        }

        public long Id
        {
            get { return id; }
            set
            {
                // Returning early on an equal value means assigning the same Id again raises no
                // event.
                if (id == value)return;
                id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }
        public string NazwaFirmy
        {
            get { return nazwaFirmy; }
            set
            {
                // Ordinal comparison is case- and culture-sensitive, so "abc" to "ABC" raises an
                // event, while null to null does not.
                if (string.Equals(nazwaFirmy, value, System.StringComparison.Ordinal)) return;
                nazwaFirmy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NazwaFirmy)));
            }
        }
        public ENUMS.TypKontrahentaEurohermes Typ
        {
            get { return typ; }
            set
            {
                if (typ == value)return;
                typ = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Typ)));
            }
        }
        public AdresEurohermes Adres
        {
            get { return adres; }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise calls the stored
                // object's Equals. Whether a distinct but equal instance raises the event
                // therefore depends on that type.
                if (Equals(adres, value))return;
                adres = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Adres)));
            }
        }
        public KontaktEurohermes Kontakt
        {
            get { return kontakt; }
            set
            {
                if (Equals(kontakt, value))return;
                kontakt = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Kontakt)));
            }
        }
        public KontoBankoweEurohermes KontoBankowe
        {
            get { return kontoBankowe; }
            set
            {
                if (Equals(kontoBankowe, value))return;
                kontoBankowe = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KontoBankowe)));
            }
        }

        /// <summary>
        /// Handlers are not serialized, so a deserialized instance starts with no subscribers and
        /// this field is null.
        /// </summary>
        [System.NonSerialized]
        private System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler preValue;
                // Compare-and-swap loop: the combined delegate is stored only if the field still
                // holds preValue. If another thread changed it first, CompareExchange returns that
                // newer value and the loop retries from it, so no subscription is lost.
                do
                {
                    preValue = current;
                    System.ComponentModel.PropertyChangedEventHandler valueBeforeInsertion = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(preValue, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChanged, valueBeforeInsertion, preValue);
                } while (current != preValue);
            }
            remove
            {
                System.ComponentModel.PropertyChangedEventHandler current = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler preValue;
                do
                {
                    preValue = current;
                    // Delegate.Remove returns null when the last handler goes, and returns the
                    // list unchanged if the handler was never added.
                    System.ComponentModel.PropertyChangedEventHandler valueBeforeInsertion =
                        (System.ComponentModel.PropertyChangedEventHandler)
                        System.Delegate.Remove(preValue, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChanged, valueBeforeInsertion, preValue);
                } while (current != preValue);
            }
        }

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Reading the field once into a local keeps a concurrent unsubscribe that empties it
            // from causing a null invoke between the check and the call.
            var handler = propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
