/*
 * Keeps the Sello-to-WZA shipment settings as bindable properties. Each setter stores a new value
 * only when it differs from the old one, and then raises PropertyChanged with that property's
 * name. The constructor first gives every nested settings object its own instance, so a fresh
 * object needs no null checks on them. The event's backing field is kept out of serialization, so
 * serializing the settings leaves out the subscribed handlers.
 */
namespace DorvaTor.SELLO.DO_WZA
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The settings that every Sello to WysylamZAllegro service shares; each service's own class names its file.
    /// </summary>
    [Serializable]
    public class SelloDoWzaUstawieniaBase : INotifyPropertyChanged
    {
        /// <summary>
        /// These are the backing fields of the properties below. The bool and enum fields start at
        /// false and 0, and the three strings start as null until something sets them.
        /// </summary>
        private bool _danePodpaczekZDefinicji;
        private global::DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza _domyslnyTypPaczki;
        private string _idPunktuMiejscaPodjecia;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.LiczbaPaczekSelloUstawienia _liczbaPaczek;
        private string _numerRachunku;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _opisPaczki;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _referencja;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia _waga;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia _walutaWartosciPaczki;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia _wartoscPaczki;
        private string _wlascicielKonta;
        private global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia _wymiary;

        /// <summary>
        /// Seven nested settings objects are created here. DanePodpaczekZDefinicji,
        /// DomyslnyTypPaczki and the string settings keep their field defaults.
        /// </summary>
        public SelloDoWzaUstawieniaBase()
        {
            // This assignment goes through the setter before any handler can subscribe, so its
            // change notification reaches nobody.
            LiczbaPaczek = new global::DorvaTor.SELLO.DO_LISTU_COMMON.LiczbaPaczekSelloUstawienia();
            OpisPaczki = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Referencja = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            Waga = new global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia();
            WalutaWartosciPaczki = new global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia();
            WartoscPaczki = new global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia();
            Wymiary = new global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia();
        }

        public bool DanePodpaczekZDefinicji
        {
            get { return _danePodpaczekZDefinicji; }
            set
            {
                // Setting the flag to the value it already holds returns here without raising
                // PropertyChanged.
                if (Equals(_danePodpaczekZDefinicji, value)) return;
                _danePodpaczekZDefinicji = value;
                OnPropertyChanged(nameof(DanePodpaczekZDefinicji));
            }
        }

        public global::DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS.TypPaczkiWza DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                // Equals boxes both TypPaczkiWza values. The same package type selected again
                // neither writes nor notifies.
                if (Equals(_domyslnyTypPaczki, value)) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(nameof(DomyslnyTypPaczki));
            }
        }

        public string IdPunktuMiejscaPodjecia
        {
            get { return _idPunktuMiejscaPodjecia; }
            set
            {
                // Strings are compared by value, so an equal string, or null over null, is not a
                // change.
                if (Equals(_idPunktuMiejscaPodjecia, value)) return;
                _idPunktuMiejscaPodjecia = value;
                OnPropertyChanged(nameof(IdPunktuMiejscaPodjecia));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.LiczbaPaczekSelloUstawienia LiczbaPaczek
        {
            get { return _liczbaPaczek; }
            set
            {
                // Equality here follows LiczbaPaczekSelloUstawienia's own Equals. Edits inside the
                // nested object raise no event from this class, because it does not listen to
                // them.
                if (Equals(_liczbaPaczek, value)) return;
                _liczbaPaczek = value;
                OnPropertyChanged(nameof(LiczbaPaczek));
            }
        }

        public string NumerRachunku
        {
            get { return _numerRachunku; }
            set
            {
                // Whatever text is entered is stored as it is. NumerRachunkuBankowego.JakoLiczba
                // can later turn it into digits, and gives 0 for text without any.
                if (Equals(_numerRachunku, value)) return;
                _numerRachunku = value;
                OnPropertyChanged(nameof(NumerRachunku));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia OpisPaczki
        {
            get { return _opisPaczki; }
            set
            {
                if (Equals(_opisPaczki, value)) return;
                _opisPaczki = value;
                OnPropertyChanged(nameof(OpisPaczki));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia Referencja
        {
            get { return _referencja; }
            set
            {
                if (Equals(_referencja, value)) return;
                _referencja = value;
                OnPropertyChanged(nameof(Referencja));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.WagaSelloUstawienia Waga
        {
            get { return _waga; }
            set
            {
                if (Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(nameof(Waga));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.OpisSelloUstawienia WalutaWartosciPaczki
        {
            get { return _walutaWartosciPaczki; }
            set
            {
                if (Equals(_walutaWartosciPaczki, value)) return;
                _walutaWartosciPaczki = value;
                OnPropertyChanged(nameof(WalutaWartosciPaczki));
            }
        }

        /// <summary>
        /// The parcel's declared value reuses the insurance settings type, and its currency is kept
        /// separately in WalutaWartosciPaczki.
        /// </summary>
        public global::DorvaTor.SELLO.DO_LISTU_COMMON.UbezpieczenieSelloUstawienia WartoscPaczki
        {
            get { return _wartoscPaczki; }
            set
            {
                if (Equals(_wartoscPaczki, value)) return;
                _wartoscPaczki = value;
                OnPropertyChanged(nameof(WartoscPaczki));
            }
        }

        public string WlascicielKonta
        {
            get { return _wlascicielKonta; }
            set
            {
                // The same change check as the other string settings applies before the owner name
                // is stored.
                if (Equals(_wlascicielKonta, value)) return;
                _wlascicielKonta = value;
                OnPropertyChanged(nameof(WlascicielKonta));
            }
        }

        public global::DorvaTor.SELLO.DO_LISTU_COMMON.WymiarySelloUstawienia Wymiary
        {
            get { return _wymiary; }
            set
            {
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                OnPropertyChanged(nameof(Wymiary));
            }
        }

        /// <summary>
        /// The field: target marks the event's backing delegate field NonSerialized, so handlers
        /// are not serialized together with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This raises PropertyChanged for the given name. The null-conditional call makes it a
        /// no-op while nobody has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
