/*
 * Serializable, bindable set of configurable action codes used during picking. Every property
 * compares the new value ordinally with the stored one and returns early when they are equal.
 * Otherwise it stores the value and raises PropertyChanged with its own name. Fields start null,
 * so reading any code before it is set yields null. The event delegate is excluded from
 * serialization, so deserialized settings carry no listeners and the event is null until something
 * subscribes again.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.KOMPLETACJA
{
    [Serializable]
    public class UstawieniaKodowAkcjiKompletacji : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the code properties. They are only written through the setters below,
        /// which keeps notifications in step with the stored values.
        /// </summary>
        private string _kodZakonczenia;
        private string _kodPrzygotowaniaListu;
        private string _kodPrzygotowaniaListuZEdycja;
        private string _kodAnulowania;
        private string _kodDodawania;
        private string _kodUsuwania;
        private string _kodZmianyIlosci;
        private string _kompletacjaWszystkiego;
        private string _kodPrzerwania;

        public string KodZakonczenia
        {
            get { return _kodZakonczenia; }
            set
            {
                // string.Equals treats two nulls as equal, so assigning null to an unset code
                // raises nothing. Assigning "" to a null code does raise the event.
                if (string.Equals(_kodZakonczenia, value, StringComparison.Ordinal)) return;
                _kodZakonczenia = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodZakonczenia"));
            }
        }

        public string KodPrzygotowaniaListu
        {
            get { return _kodPrzygotowaniaListu; }
            set
            {
                if (string.Equals(_kodPrzygotowaniaListu, value, StringComparison.Ordinal)) return;
                _kodPrzygotowaniaListu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodPrzygotowaniaListu"));
            }
        }

        /// <summary>
        /// Separate from KodPrzygotowaniaListu. The two are stored and compared independently, so
        /// nothing stops them holding the same code.
        /// </summary>
        public string KodPrzygotowaniaListuZEdycja
        {
            get { return _kodPrzygotowaniaListuZEdycja; }
            set
            {
                if (string.Equals(_kodPrzygotowaniaListuZEdycja, value, StringComparison.Ordinal)) return;
                _kodPrzygotowaniaListuZEdycja = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodPrzygotowaniaListuZEdycja"));
            }
        }

        public string KodAnulowania
        {
            get { return _kodAnulowania; }
            set
            {
                if (string.Equals(_kodAnulowania, value, StringComparison.Ordinal)) return;
                _kodAnulowania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodAnulowania"));
            }
        }

        public string KodDodawania
        {
            get { return _kodDodawania; }
            set
            {
                if (string.Equals(_kodDodawania, value, StringComparison.Ordinal)) return;
                _kodDodawania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodDodawania"));
            }
        }

        public string KodUsuwania
        {
            get { return _kodUsuwania; }
            set
            {
                if (string.Equals(_kodUsuwania, value, StringComparison.Ordinal)) return;
                _kodUsuwania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodUsuwania"));
            }
        }

        public string KodZmianyIlosci
        {
            get { return _kodZmianyIlosci; }
            set
            {
                if (string.Equals(_kodZmianyIlosci, value, StringComparison.Ordinal)) return;
                _kodZmianyIlosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodZmianyIlosci"));
            }
        }

        /// <summary>
        /// Handled exactly like the other codes despite lacking the Kod prefix. The event name
        /// passed is "KompletacjaWszystkiego", which listeners must match.
        /// </summary>
        public string KompletacjaWszystkiego
        {
            get { return _kompletacjaWszystkiego; }
            set
            {
                if (string.Equals(_kompletacjaWszystkiego, value, StringComparison.Ordinal)) return;
                _kompletacjaWszystkiego = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KompletacjaWszystkiego"));
            }
        }

        public string KodPrzerwania
        {
            get { return _kodPrzerwania; }
            set
            {
                if (string.Equals(_kodPrzerwania, value, StringComparison.Ordinal)) return;
                _kodPrzerwania = value;
                RaisePropertyChanged(new PropertyChangedEventArgs("KodPrzerwania"));
            }
        }

        /// <summary>
        /// Parameterless constructor leaves every code null.
        /// </summary>
        public UstawieniaKodowAkcjiKompletacji()
        {
        }


        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Reads the delegate into a local once, so an unsubscribe racing with the call cannot
        /// produce a NullReferenceException between the check and the invocation.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
