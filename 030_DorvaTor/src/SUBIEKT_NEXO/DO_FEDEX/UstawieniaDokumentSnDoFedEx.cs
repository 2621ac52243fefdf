/*
 * Keeps a set of shipment defaults as bindable properties and saves them to one settings file.
 * These cover the account number, insurance amount and flags, parcel count and kind, weight,
 * content text, option switches and notification switches. Odczytaj is the entry point: it
 * deserializes the stored file and, when that yields null, falls back to a new instance, so
 * callers always get an object. Each property setter compares the incoming value with the stored
 * one, and only on a difference writes the field and raises PropertyChanged through
 * OnPropertyChanged, so a bound view refreshes. Zapisz writes the current state back under the
 * same file name and location that Odczytaj reads, so a read, edit and save cycle round-trips the
 * settings.
 */
namespace DorvaTor.SUBIEKT_NEXO.DO_FEDEX
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
    using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

    /// <summary>
    /// Marked serializable so a runtime formatter can persist the fields; the event's backing field
    /// carries NonSerialized, so subscribed handlers are not saved with the data.
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentSnDoFedEx : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz; if it is renamed, Odczytaj no longer finds settings
        /// stored under the old name.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_fedex_ustawienia.xml";

        /// <summary>
        /// Backing fields start at their type defaults (null, 0, false, or the enum value 0) until
        /// the constructor, a loaded file or a setter changes them.
        /// </summary>
        private string numerRachunkuBankowego;

        private decimal domyslnaKwotaUbezpieczenia;
        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        private bool ubezpieczenieZKwotyDokumentu;
        /// <summary>
        /// Reference type; the constructor gives it an instance, so it is null only if a caller or
        /// loaded data assigns null.
        /// </summary>
        private LiczbaPaczekNexoUstawienia liczbaPaczek;
        private RodzajPaczki rodzajPaczki;
        private decimal domyslnaWagaPaczki;
        private bool wagaZPozycjiDokumentu;
        private string stalyOpisZawartosci;
        private bool dodajNumerDokumentuDoOpisu;
        private bool zaznaczDoreczenieDoRakWlasnych;
        private bool zaznaczZwrotDokumentow;
        private bool zaznaczDoreczenieDoSieciHandlowych;
        private bool zaznaczDoreczenieDoOsobyFirycznej;
        private bool zaznaczajTelefon;
        private bool zaznaczajAlertSms;
        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaSms;
        private bool zaznaczajAlertEmail;
        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaEmail;

        /// <summary>
        /// The defaults are assigned through the properties, so they run the same change checks; no
        /// handler can be subscribed yet, so no notification reaches anyone.
        /// </summary>
        public UstawieniaDokumentSnDoFedEx()
        {
            // If Paczka is the enum's zero value this assignment is treated as no change and
            // returns early.
            this.RodzajPaczki = RodzajPaczki.Paczka;
            this.LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
        }

        /// <inheritdoc />
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public string NumerRachunkuBankowego
        {
            get
            {
                return this.numerRachunkuBankowego;
            }

            set
            {
                // Ordinal comparison is case-sensitive: changing "abc" to "ABC" raises an event,
                // while null to null returns early with no notification.
                if (string.Equals(this.numerRachunkuBankowego, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerRachunkuBankowego = value;
                // The event fires only after the field is updated, so handlers that read the
                // property back see the new value.
                this.OnPropertyChanged(PropertyName.NumerRachunkuBankowego);
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get
            {
                return this.domyslnaKwotaUbezpieczenia;
            }

            set
            {
                // decimal.Equals compares numerically, so replacing 1.0 with 1.00 counts as no
                // change: the field keeps its old scale and no event fires.
                if (decimal.Equals(this.domyslnaKwotaUbezpieczenia, value))
                {
                    return;
                }

                this.domyslnaKwotaUbezpieczenia = value;
                this.OnPropertyChanged(PropertyName.DomyslnaKwotaUbezpieczenia);
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get
            {
                return this.zwiekszajUbezpieczenieDoKwotyPobrania;
            }

            set
            {
                // Booleans compare directly: setting the current value raises nothing, and each
                // actual flip raises exactly one event.
                if (this.zwiekszajUbezpieczenieDoKwotyPobrania == value)
                {
                    return;
                }

                this.zwiekszajUbezpieczenieDoKwotyPobrania = value;
                this.OnPropertyChanged(PropertyName.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        public bool UbezpieczenieZKwotyDokumentu
        {
            get
            {
                return this.ubezpieczenieZKwotyDokumentu;
            }

            set
            {
                if (this.ubezpieczenieZKwotyDokumentu == value)
                {
                    return;
                }

                this.ubezpieczenieZKwotyDokumentu = value;
                this.OnPropertyChanged(PropertyName.UbezpieczenieZKwotyDokumentu);
            }
        }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek
        {
            get
            {
                return this.liczbaPaczek;
            }

            set
            {
                // object.Equals returns true for two nulls and otherwise defers to the instance's
                // Equals, which is reference equality unless LiczbaPaczekNexoUstawienia overrides
                // it.
                if (object.Equals(this.liczbaPaczek, value))
                {
                    return;
                }

                this.liczbaPaczek = value;
                this.OnPropertyChanged(PropertyName.LiczbaPaczek);
            }
        }

        public RodzajPaczki RodzajPaczki
        {
            get
            {
                return this.rodzajPaczki;
            }

            set
            {
                // Enums compare by underlying value, so a number cast to RodzajPaczki outside its
                // named members is stored and notified like any other value.
                if (this.rodzajPaczki == value)
                {
                    return;
                }

                this.rodzajPaczki = value;
                this.OnPropertyChanged(PropertyName.RodzajPaczki);
            }
        }

        public decimal DomyslnaWagaPaczki
        {
            get
            {
                return this.domyslnaWagaPaczki;
            }

            set
            {
                if (decimal.Equals(this.domyslnaWagaPaczki, value))
                {
                    return;
                }

                // No range check is made here: zero or negative weights are stored and notified
                // exactly as given.
                this.domyslnaWagaPaczki = value;
                this.OnPropertyChanged(PropertyName.DomyslnaWagaPaczki);
            }
        }

        public bool WagaZPozycjiDokumentu
        {
            get
            {
                return this.wagaZPozycjiDokumentu;
            }

            set
            {
                if (this.wagaZPozycjiDokumentu == value)
                {
                    return;
                }

                this.wagaZPozycjiDokumentu = value;
                this.OnPropertyChanged(PropertyName.WagaZPozycjiDokumentu);
            }
        }

        public string StalyOpisZawartosci
        {
            get
            {
                return this.stalyOpisZawartosci;
            }

            set
            {
                // Under ordinal comparison null and "" differ, so changing a null description to
                // an empty string raises PropertyChanged.
                if (string.Equals(this.stalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.stalyOpisZawartosci = value;
                this.OnPropertyChanged(PropertyName.StalyOpisZawartosci);
            }
        }

        public bool DodajNumerDokumentuDoOpisu
        {
            get
            {
                return this.dodajNumerDokumentuDoOpisu;
            }

            set
            {
                if (this.dodajNumerDokumentuDoOpisu == value)
                {
                    return;
                }

                this.dodajNumerDokumentuDoOpisu = value;
                this.OnPropertyChanged(PropertyName.DodajNumerDokumentuDoOpisu);
            }
        }

        /// <summary>
        /// Each option switch below is independent; setting one never changes or clears another.
        /// </summary>
        public bool ZaznaczDoreczenieDoRakWlasnych
        {
            get
            {
                return this.zaznaczDoreczenieDoRakWlasnych;
            }

            set
            {
                if (this.zaznaczDoreczenieDoRakWlasnych == value)
                {
                    return;
                }

                this.zaznaczDoreczenieDoRakWlasnych = value;
                this.OnPropertyChanged(PropertyName.ZaznaczDoreczenieDoRakWlasnych);
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get
            {
                return this.zaznaczZwrotDokumentow;
            }

            set
            {
                if (this.zaznaczZwrotDokumentow == value)
                {
                    return;
                }

                this.zaznaczZwrotDokumentow = value;
                this.OnPropertyChanged(PropertyName.ZaznaczZwrotDokumentow);
            }
        }

        public bool ZaznaczDoreczenieDoSieciHandlowych
        {
            get
            {
                return this.zaznaczDoreczenieDoSieciHandlowych;
            }

            set
            {
                if (this.zaznaczDoreczenieDoSieciHandlowych == value)
                {
                    return;
                }

                this.zaznaczDoreczenieDoSieciHandlowych = value;
                this.OnPropertyChanged(PropertyName.ZaznaczDoreczenieDoSieciHandlowych);
            }
        }

        public bool ZaznaczDoreczenieDoOsobyFirycznej
        {
            get
            {
                return this.zaznaczDoreczenieDoOsobyFirycznej;
            }

            set
            {
                if (this.zaznaczDoreczenieDoOsobyFirycznej == value)
                {
                    return;
                }

                this.zaznaczDoreczenieDoOsobyFirycznej = value;
                this.OnPropertyChanged(PropertyName.ZaznaczDoreczenieDoOsobyFirycznej);
            }
        }

        public bool ZaznaczajTelefon
        {
            get
            {
                return this.zaznaczajTelefon;
            }

            set
            {
                if (this.zaznaczajTelefon == value)
                {
                    return;
                }

                this.zaznaczajTelefon = value;
                this.OnPropertyChanged(PropertyName.ZaznaczajTelefon);
            }
        }

        public bool ZaznaczajAlertSms
        {
            get
            {
                return this.zaznaczajAlertSms;
            }

            set
            {
                if (this.zaznaczajAlertSms == value)
                {
                    return;
                }

                this.zaznaczajAlertSms = value;
                this.OnPropertyChanged(PropertyName.ZaznaczajAlertSms);
            }
        }

        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaSms
        {
            get
            {
                return this.wybranyRodzajPowiadomieniaSms;
            }

            set
            {
                // Stored separately from ZaznaczajAlertSms: the chosen kind keeps its value while
                // the flag is off, and nothing in this class ties the two together.
                if (this.wybranyRodzajPowiadomieniaSms == value)
                {
                    return;
                }

                this.wybranyRodzajPowiadomieniaSms = value;
                this.OnPropertyChanged(PropertyName.WybranyRodzajPowiadomieniaSms);
            }
        }

        public bool ZaznaczajAlertEmail
        {
            get
            {
                return this.zaznaczajAlertEmail;
            }

            set
            {
                if (this.zaznaczajAlertEmail == value)
                {
                    return;
                }

                this.zaznaczajAlertEmail = value;
                this.OnPropertyChanged(PropertyName.ZaznaczajAlertEmail);
            }
        }

        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaEmail
        {
            get
            {
                return this.wybranyRodzajPowiadomieniaEmail;
            }

            set
            {
                // As with the SMS pair, this kind is kept even when ZaznaczajAlertEmail is false.
                if (this.wybranyRodzajPowiadomieniaEmail == value)
                {
                    return;
                }

                this.wybranyRodzajPowiadomieniaEmail = value;
                this.OnPropertyChanged(PropertyName.WybranyRodzajPowiadomieniaEmail);
            }
        }

        public static UstawieniaDokumentSnDoFedEx Odczytaj()
        {
            // Reads from the settings location under NAZWA_PLIKU; the result is used as returned,
            // without re-running the defaults from the constructor.
            var encja = Serializacja.DeSerializeObject<UstawieniaDokumentSnDoFedEx>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            // A null result is replaced by a fresh instance, whose LiczbaPaczek is non-null and
            // RodzajPaczki is Paczka.
            if (encja == null)
            {
                encja = new UstawieniaDokumentSnDoFedEx();
            }

            return encja;
        }

        public void Zapisz()
        {
            // Persists the whole current state to the same name and location Odczytaj reads; it
            // writes whether or not any property changed, since no dirty flag is kept.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>Sygnalizuje, że właściwość ma nową wartość.</summary>
        /// <param name="eventArgs">Zawiera zdarzenie zmiany właściwości.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                // Every subscriber gets this instance as sender and the event arguments supplied
                // by the calling setter.
                handler(this, eventArgs);
            }
        }
    }
}
