/*
 * Holds a set of processing settings (bank account number, insurance amount and sources, parcel
 * type and weight, content description, delivery and return options, phone, SMS and e-mail alerts)
 * and persists them to one settings file. Odczytaj loads a saved instance or builds a default one,
 * callers change it through the properties, and Zapisz writes the whole object back. Each setter
 * stores a value and raises PropertyChanged only when the new value differs from the old one. The
 * event's delegate field is kept out of serialization, so subscribers are never saved with the
 * settings.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;

namespace DorvaTor.WFMAG.DO_FEDEX
{
    /// <summary>
    /// Marking the class serializable makes every instance field part of its serialized state,
    /// except the event delegate field that opts out below.
    /// </summary>
    [Serializable()]
    public class UstawieniaPrzetwarzaniaWfMagDoFedEx : INotifyPropertyChanged
    {

        #region " FIELDS "


        /// <summary>
        /// Odczytaj and Zapisz both pass this name, so they read and write the same file; renaming
        /// it means settings saved under the old name are no longer found.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_fedex_ustawienia.xml";

        /// <summary>
        /// The backing fields start at their type defaults (null strings, zero decimals, false
        /// flags, the zero enum value) unless the constructor or a loaded file sets them.
        /// </summary>
        private string _NumerRachunkuBankowego;
        private decimal _DomyslnaKwotaUbezpieczenia;
        private bool _ZwiekszajUbezpieczenieDoKwotyPobrania;
        private bool _UbezpieczenieZKwotyDokumentu;
        private RodzajPaczki _RodzajPaczki;
        private decimal _DomyslnaWagaPaczki;
        private bool _WagaZPozycjiDokumentu;
        private string _StalyOpisZawartosci;
        private bool _DodajNumerDokumentuDoOpisu;
        private bool _ZaznaczDoreczenieDoRakWlasnych;
        private bool _ZaznaczZwrotDokumentow;
        private bool _ZaznaczDoreczenieDoSieciHandlowych;
        private bool _ZaznaczDoreczenieDoOsobyFirycznej;
        private bool _ZaznaczajTelefon;
        private bool _ZaznaczajAlertSms;
        private RodzajPowiadomieniaFedEx _WybranyRodzajPowiadomieniaSms;
        private bool _ZaznaczajAlertEmail;
        private RodzajPowiadomieniaFedEx _WybranyRodzajPowiadomieniaEmail;
        /// <summary>
        /// Excluded from serialization, so a loaded instance starts with no subscribers and this
        /// field null; OnPropertyChanged checks for null before invoking it.
        /// </summary>
        [NonSerialized()]
        private PropertyChangedEventHandler PropertyChangedEvent;




        #endregion

        public string NumerRachunkuBankowego
        {
            get { return _NumerRachunkuBankowego; }
            set
            {
                // The ordinal comparison treats two nulls as equal, so no event is raised, but
                // null and an empty string differ, so switching between them does raise
                // PropertyChanged.
                if (String.Equals(_NumerRachunkuBankowego, value, StringComparison.Ordinal))
                    return;

                _NumerRachunkuBankowego = value;
                OnPropertyChanged(PropertyID.NumerRachunkuBankowego);
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return _DomyslnaKwotaUbezpieczenia; }
            set
            {
                // Decimal equality compares numeric value only, so setting 10.00m when 10m is
                // stored returns early; no event is raised and the stored value keeps its old
                // scale.
                if (_DomyslnaKwotaUbezpieczenia == value)
                    return;

                _DomyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(PropertyID.DomyslnaKwotaUbezpieczenia);
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return _ZwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (_ZwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                _ZwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(PropertyID.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        public bool UbezpieczenieZKwotyDokumentu
        {
            get { return _UbezpieczenieZKwotyDokumentu; }
            set
            {
                if (_UbezpieczenieZKwotyDokumentu == value)
                    return;

                _UbezpieczenieZKwotyDokumentu = value;
                OnPropertyChanged(PropertyID.UbezpieczenieZKwotyDokumentu);
            }
        }

        public RodzajPaczki RodzajPaczki
        {
            get { return _RodzajPaczki; }
            set
            {
                if (_RodzajPaczki == value)
                    return;

                _RodzajPaczki = value;
                OnPropertyChanged(PropertyID.RodzajPaczki);
            }
        }

        public decimal DomyslnaWagaPaczki
        {
            get { return _DomyslnaWagaPaczki; }
            set
            {
                // Same numeric comparison as the insurance amount: 1.5m and 1.50m count as
                // unchanged, and the earlier value is kept.
                if (_DomyslnaWagaPaczki == value)
                    return;

                _DomyslnaWagaPaczki = value;
                OnPropertyChanged(PropertyID.DomyslnaWagaPaczki);
            }
        }

        public bool WagaZPozycjiDokumentu
        {
            get { return _WagaZPozycjiDokumentu; }
            set
            {
                if (_WagaZPozycjiDokumentu == value)
                    return;

                _WagaZPozycjiDokumentu = value;
                OnPropertyChanged(PropertyID.WagaZPozycjiDokumentu);
            }
        }

        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                // Same null and empty-string rules as the bank account number setter.
                if (String.Equals(_StalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _StalyOpisZawartosci = value;
                OnPropertyChanged(PropertyID.StalyOpisZawartosci);
            }
        }

        public bool DodajNumerDokumentuDoOpisu
        {
            get { return _DodajNumerDokumentuDoOpisu; }
            set
            {
                if (_DodajNumerDokumentuDoOpisu == value)
                    return;

                _DodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(PropertyID.DodajNumerDokumentuDoOpisu);
            }
        }

        public bool ZaznaczDoreczenieDoRakWlasnych
        {
            get { return _ZaznaczDoreczenieDoRakWlasnych; }
            set
            {
                if (_ZaznaczDoreczenieDoRakWlasnych == value)
                    return;

                _ZaznaczDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(PropertyID.ZaznaczDoreczenieDoRakWlasnych);
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get { return _ZaznaczZwrotDokumentow; }
            set
            {
                if (_ZaznaczZwrotDokumentow == value)
                    return;

                _ZaznaczZwrotDokumentow = value;
                OnPropertyChanged(PropertyID.ZaznaczZwrotDokumentow);
            }
        }

        public bool ZaznaczDoreczenieDoSieciHandlowych
        {
            get { return _ZaznaczDoreczenieDoSieciHandlowych; }
            set
            {
                if (_ZaznaczDoreczenieDoSieciHandlowych == value)
                    return;

                _ZaznaczDoreczenieDoSieciHandlowych = value;
                OnPropertyChanged(PropertyID.ZaznaczDoreczenieDoSieciHandlowych);
            }
        }

        public bool ZaznaczDoreczenieDoOsobyFirycznej
        {
            get { return _ZaznaczDoreczenieDoOsobyFirycznej; }
            set
            {
                if (_ZaznaczDoreczenieDoOsobyFirycznej == value)
                    return;

                _ZaznaczDoreczenieDoOsobyFirycznej = value;
                OnPropertyChanged(PropertyID.ZaznaczDoreczenieDoOsobyFirycznej);
            }
        }

        public bool ZaznaczajTelefon
        {
            get { return _ZaznaczajTelefon; }
            set
            {
                if (_ZaznaczajTelefon == value)
                    return;

                _ZaznaczajTelefon = value;
                OnPropertyChanged(PropertyID.ZaznaczajTelefon);
            }
        }

        public bool ZaznaczajAlertSms
        {
            get { return _ZaznaczajAlertSms; }
            set
            {
                if (_ZaznaczajAlertSms == value)
                    return;

                _ZaznaczajAlertSms = value;
                OnPropertyChanged(PropertyID.ZaznaczajAlertSms);
            }
        }

        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaSms
        {
            get { return _WybranyRodzajPowiadomieniaSms; }
            set
            {
                // Enum values compare by their underlying number, so only a different member (or
                // different cast number) counts as a change.
                if (_WybranyRodzajPowiadomieniaSms == value)
                    return;

                _WybranyRodzajPowiadomieniaSms = value;
                OnPropertyChanged(PropertyID.WybranyRodzajPowiadomieniaSms);
            }
        }

        public bool ZaznaczajAlertEmail
        {
            get { return _ZaznaczajAlertEmail; }
            set
            {
                if (_ZaznaczajAlertEmail == value)
                    return;

                _ZaznaczajAlertEmail = value;
                OnPropertyChanged(PropertyID.ZaznaczajAlertEmail);
            }
        }

        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaEmail
        {
            get { return _WybranyRodzajPowiadomieniaEmail; }
            set
            {
                if (_WybranyRodzajPowiadomieniaEmail == value)
                    return;

                _WybranyRodzajPowiadomieniaEmail = value;
                OnPropertyChanged(PropertyID.WybranyRodzajPowiadomieniaEmail);
            }
        }

        #region " CONSTRUCTOR "


        /// <summary>
        /// Setting RodzajPaczki through its property raises PropertyChanged, but a new instance has
        /// no subscribers yet, so in effect only the field is set.
        /// </summary>
        public UstawieniaPrzetwarzaniaWfMagDoFedEx()
        {
            // The fully qualified name refers to the enum type explicitly, since the property and
            // the enum share the name RodzajPaczki.
            RodzajPaczki = DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki.Paczka;
        }



        #endregion

        #region " METHODS "

        /// <summary>
        /// Never returns null: when deserialization from the settings location yields null, a fresh
        /// instance with the parcel type set to Paczka and every other setting at its default is
        /// returned instead.
        /// </summary>
        public static UstawieniaPrzetwarzaniaWfMagDoFedEx Odczytaj()
        {
            UstawieniaPrzetwarzaniaWfMagDoFedEx o = Serializacja.DeSerializeObject<UstawieniaPrzetwarzaniaWfMagDoFedEx>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);

            if (o == null)
                o = new UstawieniaPrzetwarzaniaWfMagDoFedEx();



            return o;
        }

        /// <summary>
        /// Writes the whole current state under the same file name Odczytaj reads, replacing what
        /// was saved there before.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }


        /// <summary>
        /// Custom accessors update the delegate field without a lock, so subscribing and
        /// unsubscribing from several threads at once cannot lose a handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Loop: snapshot the field, build the new delegate from the snapshot, and store it
                // only if the field still holds the snapshot; otherwise retry with the value
                // another thread wrote.
                PropertyChangedEventHandler handler = PropertyChangedEvent;
                PropertyChangedEventHandler knownHandler;

                do
                {
                    knownHandler = handler;
                    // Delegates are immutable, so Combine returns a new invocation list and leaves
                    // the snapshot unchanged; a null snapshot yields the added handler alone.
                    PropertyChangedEventHandler desired = (PropertyChangedEventHandler)Delegate.Combine(knownHandler, value);
                    // CompareExchange returns the value the field held before the call; it equals
                    // knownHandler only when the swap succeeded, which ends the loop.
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, desired, knownHandler);
                } while (handler != knownHandler);
            }

            remove
            {
                PropertyChangedEventHandler handler = PropertyChangedEvent;
                PropertyChangedEventHandler knownHandler;

                do
                {
                    knownHandler = handler;
                    // Remove drops the last matching occurrence of value from the list; if value
                    // is not subscribed, the list comes back unchanged, and removing the only
                    // handler yields null.
                    PropertyChangedEventHandler desired = (PropertyChangedEventHandler)Delegate.Remove(knownHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, desired, knownHandler);
                } while (handler != knownHandler);
            }
        }

        /// <summary>
        /// Protected, so derived classes can raise the event for their own properties; the setters
        /// here pass PropertyID members as the event arguments.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the field into a local before the null check means that if the last handler
            // is removed on another thread between the check and the call, the copied list is
            // still invoked instead of a null reference.
            PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion

    }
}
