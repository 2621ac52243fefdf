/*
 * Holds the settings for a registered parcel created from Sello data: flags for items for the
 * blind and library copies, the default size class and format, how the weight is filled in, a
 * fixed content description and which order details go into that description. Each property setter
 * compares the new value with its backing field and calls PropertyChange only on a real change.
 * Odczytaj loads an instance from its own settings file and falls back to a new default instance,
 * and Zapisz writes the current instance back to that file. Changes made between these two calls
 * persist only after Zapisz.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Represents a model for Sello To Przesyłka Polecona settings.
    /// Implements <see cref="INotifyPropertyChanged"/>
    /// </summary>
    [Serializable]
    public class UstawieniaSelloDoPrzesylkaPolecona : INotifyPropertyChanged
    {
        /// <summary>
        /// This name differs from the one in the business letter settings, so the two classes save
        /// to separate files in the same MiejsceZapisu.Ustawienia location.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_poczta_polecona_ustawienia.xml";

        /// <summary>
        /// All other fields keep their language defaults: false flags, a weight of 0, a null
        /// description and the default GabarytType value.
        /// </summary>
        public UstawieniaSelloDoPrzesylkaPolecona()
        {
            DomyslnyFormat = default;
        }

        public bool ZaznaczDlaOciemnialych { get => _zaznaczDlaOciemnialych; set { if (_zaznaczDlaOciemnialych == value) return; _zaznaczDlaOciemnialych = value; PropertyChange(PropertyChangedArgsCache.ZaznaczDlaOciemnialych); } }
        public bool ZaznaczEgzemplarzBiblioteczny { get => _zaznaczEgzemplarzBiblioteczny; set { if (_zaznaczEgzemplarzBiblioteczny == value) return; _zaznaczEgzemplarzBiblioteczny = value; PropertyChange(PropertyChangedArgsCache.ZaznaczEgzemplarzBiblioteczny); } }
        /// <summary>
        /// Enum values are compared with ==, so only a change to a different enum value raises
        /// PropertyChanged.
        /// </summary>
        public GabarytType DomyslnyGabaryt { get => _domyslnyGabaryt; set { if (_domyslnyGabaryt == value) return; _domyslnyGabaryt = value; PropertyChange(PropertyChangedArgsCache.DomyslnyGabaryt); } }
        public FormatType DomyslnyFormat { get => _domyslnyFormat; set { if (_domyslnyFormat == value) return; _domyslnyFormat = value; PropertyChange(PropertyChangedArgsCache.DomyslnyFormat); } }
        /// <summary>
        /// WstawiajWageZSello and UstawiajWageDomyslna are set independently, so nothing here stops
        /// both from being true at the same time.
        /// </summary>
        public bool WstawiajWageZSello { get => _wstawiajWageZSello; set { if (_wstawiajWageZSello == value) return; _wstawiajWageZSello = value; PropertyChange(PropertyChangedArgsCache.WstawiajWageZSello); } }
        /// <summary>
        /// This property is backed by _wstawiajWageDomyslna, so the property name and the field
        /// name use different words.
        /// </summary>
        public bool UstawiajWageDomyslna { get => _wstawiajWageDomyslna; set { if (_wstawiajWageDomyslna == value) return; _wstawiajWageDomyslna = value; PropertyChange(PropertyChangedArgsCache.UstawiajWageDomyslna); } }
        /// <summary>
        /// Any int is accepted without a range check, including 0 and negative values.
        /// </summary>
        public int DomyslnaWaga { get => _domyslnaWaga; set { if (_domyslnaWaga == value) return; _domyslnaWaga = value; PropertyChange(PropertyChangedArgsCache.DomyslnaWaga); } }
        public bool DodajSymbolPaczkiDoOpisu { get => _dodajSymbolPaczkiDoOpisu; set { if (_dodajSymbolPaczkiDoOpisu == value) return; _dodajSymbolPaczkiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajSymbolPaczkiDoOpisu); } }
        public bool DodajNumerParagonuDoOpisu { get => _dodajNumerParagonuDoOpisu; set { if (_dodajNumerParagonuDoOpisu == value) return; _dodajNumerParagonuDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNumerParagonuDoOpisu); } }
        public bool DodajNickKupujacegoDoOpisu { get => _dodajNickKupujacegoDoOpisu; set { if (_dodajNickKupujacegoDoOpisu == value) return; _dodajNickKupujacegoDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNickKupujacegoDoOpisu); } }
        public bool DodajNumerAukcjiDoOpisu { get => _dodajNumerAukcjiDoOpisu; set { if (_dodajNumerAukcjiDoOpisu == value) return; _dodajNumerAukcjiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisu); } }
        public bool DodajNazweAukcjiDoOpisu { get => _dodajNazweAukcjiDoOpisu; set { if (_dodajNazweAukcjiDoOpisu == value) return; _dodajNazweAukcjiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNazweAukcjiDoOpisu); } }
        public bool DodajSymboleTowarow { get => _dodajSymboleTowarow; set { if (_dodajSymboleTowarow == value) return; _dodajSymboleTowarow = value; PropertyChange(PropertyChangedArgsCache.DodajSymboleTowarow); } }
        /// <summary>
        /// The comparison is ordinal and case-sensitive. Changing null to "" raises the event,
        /// while assigning the same string again does not.
        /// </summary>
        public string StalyOpisZawartosci { get => _stalyOpisZawartosci; set { if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal)) return; _stalyOpisZawartosci = value; PropertyChange(PropertyChangedArgsCache.StalyOpisZawartosci); } }

        bool _zaznaczDlaOciemnialych;
        bool _zaznaczEgzemplarzBiblioteczny;
        GabarytType _domyslnyGabaryt;
        FormatType _domyslnyFormat;
        bool _wstawiajWageZSello;
        bool _wstawiajWageDomyslna;
        int _domyslnaWaga;
        bool _dodajSymbolPaczkiDoOpisu;
        bool _dodajNumerParagonuDoOpisu;
        bool _dodajNickKupujacegoDoOpisu;
        bool _dodajNumerAukcjiDoOpisu;
        bool _dodajNazweAukcjiDoOpisu;
        bool _dodajSymboleTowarow;
        string _stalyOpisZawartosci;

        public static UstawieniaSelloDoPrzesylkaPolecona Odczytaj()
        {
            // A null result from the deserializer is replaced by a new default instance, so the
            // caller always gets a usable object.
            var ustawienia = Serializacja.DeSerializeObject<UstawieniaSelloDoPrzesylkaPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia); ;
            if (ustawienia == null)
                ustawienia = new UstawieniaSelloDoPrzesylkaPolecona();

            return ustawienia;
        }

        public void Zapisz()
        {
            // Writes all current values to the file named by NAZWA_PLIKU, the same file that
            // Odczytaj reads.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Represents an event that occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for a specific property.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected void PropertyChange(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once into a local, so a concurrent unsubscribe cannot turn it
            // null between the check and the invocation.
            var localEvent = PropertyChanged;
            if (localEvent != null)
            {
                // The sender is this instance and the args come from the calling setter's cached
                // instance.
                localEvent(this, eventArgs);
            }
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
