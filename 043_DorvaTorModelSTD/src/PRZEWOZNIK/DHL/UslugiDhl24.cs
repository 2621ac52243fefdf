/*
 * Holds a set of DHL24 service options: a transport service type, several on/off extras and a
 * document-return name. There is no constructor, so a new instance has every flag false, the name
 * null and the type at the enum's zero value. Each setter raises PropertyChanged only on a real
 * change. Handlers live in a non-serialized field that is updated by a compare-and-swap loop.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;


namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class UslugiDhl24 : INotifyPropertyChanged
    {
        private bool preawizacja;
        private TypUslugiDhl24 typUslugiPrzewozowej;
        private bool informacjaPrzedDoreczeniem;
        private bool potwierdzenieDoreczenia;
        private bool doreczenie1722;
        private bool doreczenieWSobote;
        private bool nadanieWSobote;
        private bool zwrotDokumentow;
        private string zwrotDokumentowNazwa;
        private bool doreczenieDoSasiada;
        private bool odbiorWlasny;

        public bool Preawizacja
        {
            get => preawizacja;
            set
            {
                // Returning early on an equal value means that setting a flag to what it already
                // holds raises no event, so bound views are not refreshed needlessly.
                if (preawizacja == value) return;
                preawizacja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Preawizacja)));
            }
        }

        public TypUslugiDhl24 TypUslugiPrzewozowej
        {
            get => typUslugiPrzewozowej;
            set
            {
                // Enums are compared by underlying value, so assigning the same number again, even
                // through a cast, raises nothing.
                if (typUslugiPrzewozowej == value) return;
                typUslugiPrzewozowej = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypUslugiPrzewozowej)));
            }
        }

        public bool InformacjaPrzedDoreczeniem
        {
            get => informacjaPrzedDoreczeniem;
            set
            {
                if (informacjaPrzedDoreczeniem == value) return;
                informacjaPrzedDoreczeniem = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InformacjaPrzedDoreczeniem)));
            }
        }

        public bool PotwierdzenieDoreczenia
        {
            get => potwierdzenieDoreczenia;
            set
            {
                if (potwierdzenieDoreczenia == value) return;
                potwierdzenieDoreczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PotwierdzenieDoreczenia)));
            }
        }

        public bool Doreczenie1722
        {
            get => doreczenie1722;
            set
            {
                if (doreczenie1722 == value) return;
                doreczenie1722 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Doreczenie1722)));
            }
        }

        public bool DoreczenieWSobote
        {
            get => doreczenieWSobote;
            set
            {
                if (doreczenieWSobote == value) return;
                doreczenieWSobote = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoreczenieWSobote)));
            }
        }

        public bool NadanieWSobote
        {
            get => nadanieWSobote;
            set
            {
                if (nadanieWSobote == value) return;
                nadanieWSobote = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NadanieWSobote)));
            }
        }

        public bool ZwrotDokumentow
        {
            get => zwrotDokumentow;
            set
            {
                if (zwrotDokumentow == value) return;
                zwrotDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwrotDokumentow)));
            }
        }

        /// <summary>
        /// This name is independent of ZwrotDokumentow: setting a name does not switch the flag on,
        /// and clearing the flag leaves the name in place. The ordinal comparison treats a
        /// case-only edit as a change.
        /// </summary>
        public string ZwrotDokumentowNazwa
        {
            get => zwrotDokumentowNazwa;
            set
            {
                if (string.Equals(zwrotDokumentowNazwa, value, StringComparison.Ordinal)) return;
                zwrotDokumentowNazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwrotDokumentowNazwa)));
            }
        }

        public bool DoreczenieDoSasiada
        {
            get => doreczenieDoSasiada;
            set
            {
                if (doreczenieDoSasiada == value) return;
                doreczenieDoSasiada = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DoreczenieDoSasiada)));
            }
        }

        public bool OdbiorWlasny
        {
            get => odbiorWlasny;
            set
            {
                if (odbiorWlasny == value) return;
                odbiorWlasny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OdbiorWlasny)));
            }
        }


        /// <summary>
        /// Handlers are excluded from serialization, so a deserialized copy of these options starts
        /// with no listeners, and anything bound to it must subscribe again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// The handler list is updated without a lock. The accessor reads the field, combines the
        /// new handler into a fresh delegate, and stores it with CompareExchange only if the field
        /// is unchanged. Otherwise it repeats with the value another thread wrote.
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
            // This accessor uses the same loop with Delegate.Remove; a handler that is not in the
            // list leaves it as it was.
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
        /// Reading into a local first means a concurrent unsubscribe cannot turn the field null
        /// between the null check and Invoke.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChangedEvent;
            handler?.Invoke(this, eventArgs);
        }
    }
}
