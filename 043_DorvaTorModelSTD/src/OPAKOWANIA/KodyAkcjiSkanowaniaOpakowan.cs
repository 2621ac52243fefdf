/*
 * Holds four editable strings, each labeled through DisplayName and Description so that property
 * editors honoring System.ComponentModel metadata show readable captions. Every setter follows one
 * pattern: an ordinal comparison with the stored value, an early return when nothing changed, then
 * storage and a PropertyChanged event named via nameof. Bound views therefore refresh only on real
 * changes. The event's backing field is left out of binary serialization, so a deserialized copy
 * starts with no subscribers.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    [Serializable]
    public class KodyAkcjiSkanowaniaOpakowan : INotifyPropertyChanged
    {
        private string _wszystkiePoczatkowe;
        [DisplayName("Zwróć wszsystkie kody początkowe")]
        [Description("Zwraca listę kodów opakowań zdefiniowanych jako początkowe")]
        public string WszystkiePoczatkowe
        {
            get
            {
                return _wszystkiePoczatkowe;
            }
            set
            {
                // Ordinal comparison is case-sensitive and handles null: setting "A" over "a"
                // raises the event, null over null does not, and "" over null does, because an
                // empty string and null differ.
                if (string.Equals(_wszystkiePoczatkowe, value, StringComparison.Ordinal))
                {
                    return;
                }
                _wszystkiePoczatkowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WszystkiePoczatkowe)));
            }
        }

        private string _usunWszystkie;
        [DisplayName("Usuń wszystkie opakowania")]
        [Description("Usuwa wszystkie wprowadzone opakowania")]
        public string UsunWszystkie
        {
            get
            {
                return _usunWszystkie;
            }
            set
            {
                if (string.Equals(_usunWszystkie, value, StringComparison.Ordinal))
                {
                    return;
                }
                _usunWszystkie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UsunWszystkie)));
            }
        }

        private string _anuluj;
        [DisplayName("Anuluj")]
        [Description("Anuluje bez zwrócenia opakowań")]
        public string Anuluj
        {
            get
            {
                return _anuluj;
            }
            set
            {
                if (string.Equals(_anuluj, value, StringComparison.Ordinal))
                {
                    return;
                }
                _anuluj = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Anuluj)));
            }
        }

        private string _zatwierdz;
        [DisplayName("Zatwiedź")]
        [Description("Zatwierdza listę kodów i zamyka okno")]
        public string Zatwierdz
        {
            get
            {
                return _zatwierdz;
            }
            set
            {
                if (string.Equals(_zatwierdz, value, StringComparison.Ordinal))
                {
                    return;
                }
                _zatwierdz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zatwierdz)));
            }
        }

        /// <summary>
        /// The field: target puts the attribute on the compiler-generated delegate field behind the
        /// event; without it, binary serialization would try to serialize every subscriber along
        /// with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the check and the call cannot turn the invocation into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
