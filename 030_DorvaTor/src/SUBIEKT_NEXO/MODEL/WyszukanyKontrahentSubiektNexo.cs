/*
 * Holds one contractor found by a search as a bindable record: ids, names, contact data, one
 * address and Nip. Each property setter compares the new value with the stored one and returns at
 * once if they are equal. Otherwise it stores the value and then raises PropertyChanged with an
 * event-args object taken from ArgumentyZmian. Listeners therefore hear only about real changes,
 * and only after the field already holds the new value. The class is serializable but its event
 * field is not, so a serialized copy carries the data and none of the subscribers.
 */
namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Every data field below is a long, an int or a string, so all of them take part in
    /// serialization; only the event is excluded.
    /// </summary>
    [System.Serializable]
    public class WyszukanyKontrahentSubiektNexo : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Numeric ids start at 0, so an instance that was never filled reads 0 for Id, IdHistoria,
        /// IdAdresu and IdTypuAdresu.
        /// </summary>
        private long idValue;
        private long idHistoriaValue;
        private string symbol;
        private string nazwaSkroconaValue;
        private string nazwaValue;
        private string nazwiskoValue;
        private string imieValue;
        private string telefon;
        private string emailValue;
        private long idAdresuValue;
        /// <summary>
        /// The address type is held twice, as a number in idTypuAdresu and as text in
        /// typAdresuValue; no setter keeps the two in step, so code that fills the object must set
        /// both.
        /// </summary>
        private int idTypuAdresu;
        private string typAdresuValue;
        private string adresNazwaValue;
        private string kodPanstwaValue;
        private string panstwoValue;
        private string kodPocztowyValue;
        private string miejscowoscValue;
        private string ulicaValue;
        private string numerDomuValue;
        private string numerLokaluValue;
        private string nipValue;

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so handlers
        /// are not written out with the data; after deserialization the event has no handlers until
        /// something subscribes again.
        /// </summary>
        [field:System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every field at 0 or null; filling it afterwards through the setters raises one
        /// event for each property that gets a value different from that default.
        /// </summary>
        public WyszukanyKontrahentSubiektNexo()
        {
        }

        public long Id
        {
            get => idValue;
            set
            {
                // Value types compare with ==: setting Id to 5 twice raises PropertyChanged once,
                // and setting 0 on a fresh instance raises nothing because 0 is already stored.
                if (idValue == value) return;
                idValue = value;
                // The field is written before the event fires, so a handler that reads Id sees the
                // new value.
                propertyChanged(ArgumentyZmian.Id);
            }
        }

        public long IdHistoria
        {
            get => idHistoriaValue;
            set
            {
                if (idHistoriaValue == value) return;
                idHistoriaValue = value;
                propertyChanged(ArgumentyZmian.IdHistoria);
            }
        }

        public string Symbol
        {
            get => symbol;
            set
            {
                // Ordinal comparison is exact and case-sensitive: "ABC" after "abc" raises the
                // event, null after null does not, and "" after null does, because null and empty
                // count as different.
                if (string.Equals(symbol, value, System.StringComparison.Ordinal)) return;
                symbol = value;
                propertyChanged(ArgumentyZmian.Symbol);
            }
        }

        public string NazwaSkrocona
        {
            get => nazwaSkroconaValue;
            set
            {
                if (string.Equals(nazwaSkroconaValue, value, System.StringComparison.Ordinal)) return;
                nazwaSkroconaValue = value;
                propertyChanged(ArgumentyZmian.NazwaSkrocona);
            }
        }

        public string Nazwa
        {
            get => nazwaValue;
            set
            {
                if (string.Equals(nazwaValue, value, System.StringComparison.Ordinal)) return;
                nazwaValue = value;
                propertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        public string Nazwisko
        {
            get => nazwiskoValue;
            set
            {
                if (string.Equals(nazwiskoValue, value, System.StringComparison.Ordinal)) return;
                nazwiskoValue = value;
                propertyChanged(ArgumentyZmian.Nazwisko);
            }
        }

        public string Imie
        {
            get => imieValue;
            set
            {
                if (string.Equals(imieValue, value, System.StringComparison.Ordinal)) return;
                imieValue = value;
                propertyChanged(ArgumentyZmian.Imie);
            }
        }

        public string Telefon
        {
            get => telefon;
            set
            {
                // The value is stored as given, with no trimming or formatting, so the same number
                // written with extra spaces counts as a change.
                if (string.Equals(telefon, value, System.StringComparison.Ordinal)) return;
                telefon = value;
                propertyChanged(ArgumentyZmian.Telefon);
            }
        }

        public string Email
        {
            get => emailValue;
            set
            {
                if (string.Equals(emailValue, value, System.StringComparison.Ordinal)) return;
                emailValue = value;
                propertyChanged(ArgumentyZmian.Email);
            }
        }

        public long IdAdresu
        {
            get => idAdresuValue;
            set
            {
                if (idAdresuValue == value) return;
                idAdresuValue = value;
                propertyChanged(ArgumentyZmian.IdAdresu);
            }
        }

        public int IdTypuAdresu
        {
            get => idTypuAdresu;
            set
            {
                // IdTypuAdresu is an int, unlike the long ids, and any int is accepted without a
                // range check.
                if (idTypuAdresu == value) return;
                idTypuAdresu = value;
                propertyChanged(ArgumentyZmian.IdTypuAdresu);
            }
        }

        public string TypAdresu
        {
            get => typAdresuValue;
            set
            {
                if (string.Equals(typAdresuValue, value, System.StringComparison.Ordinal)) return;
                typAdresuValue = value;
                propertyChanged(ArgumentyZmian.TypAdresu);
            }
        }

        public string AdresNazwa
        {
            get => adresNazwaValue;
            set
            {
                if (string.Equals(adresNazwaValue, value, System.StringComparison.Ordinal)) return;
                adresNazwaValue = value;
                propertyChanged(ArgumentyZmian.AdresNazwa);
            }
        }

        public string KodPanstwa
        {
            get => kodPanstwaValue;
            set
            {
                if (string.Equals(kodPanstwaValue, value, System.StringComparison.Ordinal)) return;
                kodPanstwaValue = value;
                propertyChanged(ArgumentyZmian.KodPanstwa);
            }
        }

        public string Panstwo
        {
            get => panstwoValue;
            set
            {
                if (string.Equals(panstwoValue, value, System.StringComparison.Ordinal)) return;
                panstwoValue = value;
                propertyChanged(ArgumentyZmian.Panstwo);
            }
        }

        public string KodPocztowy
        {
            get => kodPocztowyValue;
            set
            {
                if (string.Equals(kodPocztowyValue, value, System.StringComparison.Ordinal)) return;
                kodPocztowyValue = value;
                propertyChanged(ArgumentyZmian.KodPocztowy);
            }
        }

        public string Miejscowosc
        {
            get => miejscowoscValue;
            set
            {
                if (string.Equals(miejscowoscValue, value, System.StringComparison.Ordinal)) return;
                miejscowoscValue = value;
                propertyChanged(ArgumentyZmian.Miejscowosc);
            }
        }

        public string Ulica
        {
            get => ulicaValue;
            set
            {
                if (string.Equals(ulicaValue, value, System.StringComparison.Ordinal)) return;
                ulicaValue = value;
                propertyChanged(ArgumentyZmian.Ulica);
            }
        }

        public string NumerDomu
        {
            get => numerDomuValue;
            set
            {
                if (string.Equals(numerDomuValue, value, System.StringComparison.Ordinal)) return;
                numerDomuValue = value;
                propertyChanged(ArgumentyZmian.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get => numerLokaluValue;
            set
            {
                if (string.Equals(numerLokaluValue, value, System.StringComparison.Ordinal)) return;
                numerLokaluValue = value;
                propertyChanged(ArgumentyZmian.NumerLokalu);
            }
        }

        public string Nip
        {
            get => nipValue;
            set
            {
                // Nip is not normalised or validated, so "123-456" and "123456" are different
                // values and switching between them raises the event.
                if (string.Equals(nipValue, value, System.StringComparison.Ordinal)) return;
                nipValue = value;
                propertyChanged(ArgumentyZmian.Nip);
            }
        }

        /// <summary>
        /// Every setter ends here; because the method is protected, a derived class can raise
        /// notifications for its own properties with the same args objects.
        /// </summary>
        protected void propertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The ?. reads the delegate once, so with no subscribers nothing happens. A handler
            // removed on another thread between the check and the call cannot cause a
            // NullReferenceException. Handlers run synchronously on the thread that called the
            // setter.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
