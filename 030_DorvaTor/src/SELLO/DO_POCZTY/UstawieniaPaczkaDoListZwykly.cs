/*
 * Holds the switches and defaults for one kind of parcel as bindable properties and stores them as
 * one object under a fixed file name in the settings location. Odczytaj gives back the saved
 * object. When the deserializer yields null, it gives a new one instead, with every switch false,
 * weight 0, description null and size at its zero value. Callers then change properties, which
 * raise PropertyChanged only on a real change, and call Zapisz to write the whole state back.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of UstawieniaPaczkaDoListZwykly, kept in their own file.
    /// </summary>
    [Serializable]
    public class UstawieniaPaczkaDoListZwykly : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Zapisz and Odczytaj; a different name would leave earlier saved settings
        /// unread.
        /// </summary>
        private const string NAZWA_PLIKU = "ustawienia_paczka_do_list_zwykly.xml";

        /// <summary>
        /// Backing fields with no checks between them: both weight switches, for example, may be
        /// true at once, and whatever reads these settings decides which applies.
        /// </summary>
        private bool _dodajNazweAukcjiDoOpisu;
        private bool _dodajNickKupujacegoDoOpisu;
        private bool _dodajNumerAukcjiDoOpisu;
        private bool _dodajNumerParagonuDoOpisu;
        private bool _dodajSymbolPaczkiDoOpisu;
        private bool _dodajSymboleTowarow;
        private int _domyslnaWaga;
        private global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType _domyslnyGabaryt;
        private string _stalyOpisZawartosci;
        private bool _ustawiajWageDomyslna;
        private bool _wstawiajWageZSello;
        private bool _zaznaczPosteRestante;

        public bool DodajNazweAukcjiDoOpisu
        {
            get { return _dodajNazweAukcjiDoOpisu; }
            set
            {
                // Equals boxes and compares the bools by value, so assigning the current value
                // returns before the event and bindings are not notified.
                if (Equals(_dodajNazweAukcjiDoOpisu, value)) return;
                _dodajNazweAukcjiDoOpisu = value;
                OnPropertyChanged(nameof(DodajNazweAukcjiDoOpisu));
            }
        }

        public bool DodajNickKupujacegoDoOpisu
        {
            get { return _dodajNickKupujacegoDoOpisu; }
            set
            {
                if (Equals(_dodajNickKupujacegoDoOpisu, value)) return;
                _dodajNickKupujacegoDoOpisu = value;
                OnPropertyChanged(nameof(DodajNickKupujacegoDoOpisu));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get { return _dodajNumerAukcjiDoOpisu; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoOpisu, value)) return;
                _dodajNumerAukcjiDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoOpisu));
            }
        }

        public bool DodajNumerParagonuDoOpisu
        {
            get { return _dodajNumerParagonuDoOpisu; }
            set
            {
                if (Equals(_dodajNumerParagonuDoOpisu, value)) return;
                _dodajNumerParagonuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerParagonuDoOpisu));
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get { return _dodajSymbolPaczkiDoOpisu; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoOpisu, value)) return;
                _dodajSymbolPaczkiDoOpisu = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoOpisu));
            }
        }

        public bool DodajSymboleTowarow
        {
            get { return _dodajSymboleTowarow; }
            set
            {
                if (Equals(_dodajSymboleTowarow, value)) return;
                _dodajSymboleTowarow = value;
                OnPropertyChanged(nameof(DodajSymboleTowarow));
            }
        }

        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                // Any int is accepted, zero and negatives included; only an equal value, such as
                // 500 over 500, skips the event.
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.GabarytType DomyslnyGabaryt
        {
            get { return _domyslnyGabaryt; }
            set
            {
                if (Equals(_domyslnyGabaryt, value)) return;
                _domyslnyGabaryt = value;
                OnPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                // String equality is by text: the same text in a new string, or null over null,
                // raises nothing, while null versus an empty string counts as a change.
                if (Equals(_stalyOpisZawartosci, value)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public bool UstawiajWageDomyslna
        {
            get { return _ustawiajWageDomyslna; }
            set
            {
                if (Equals(_ustawiajWageDomyslna, value)) return;
                _ustawiajWageDomyslna = value;
                OnPropertyChanged(nameof(UstawiajWageDomyslna));
            }
        }

        public bool WstawiajWageZSello
        {
            get { return _wstawiajWageZSello; }
            set
            {
                if (Equals(_wstawiajWageZSello, value)) return;
                _wstawiajWageZSello = value;
                OnPropertyChanged(nameof(WstawiajWageZSello));
            }
        }

        public bool ZaznaczPosteRestante
        {
            get { return _zaznaczPosteRestante; }
            set
            {
                if (Equals(_zaznaczPosteRestante, value)) return;
                _zaznaczPosteRestante = value;
                OnPropertyChanged(nameof(ZaznaczPosteRestante));
            }
        }

        /// <summary>
        /// Writes every property, not only the changed ones, under NAZWA_PLIKU.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static UstawieniaPaczkaDoListZwykly Odczytaj()
        {
            // The ?? fallback means callers never get null here; that default instance is saved
            // only once Zapisz is called on it.
            return Serializacja.DeSerializeObject<UstawieniaPaczkaDoListZwykly>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaPaczkaDoListZwykly();
        }

        /// <summary>
        /// The attribute targets the event's compiler-generated delegate field, so serializers that
        /// honour NonSerialized leave subscribed handlers, such as bound views, out of the saved
        /// data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            // Reading the delegate once through ?. makes a call with no subscribers do nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
