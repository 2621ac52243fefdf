/*
 * Holds the settings for a registered business letter created from Sello data: how the weight is
 * filled in, the default category, the poste restante flag, a fixed content description and which
 * order details go into that description. Each property setter compares the new value with its
 * backing field and calls PropertyChange only when they differ, so a bound view is notified only
 * of real changes. Odczytaj builds an instance from a fixed settings file and falls back to a
 * fresh default instance. Zapisz writes the current instance back to that same file, so edits
 * persist only once Zapisz is called.
 */
namespace DorvaTor.SELLO.DO_POCZTY
{
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Represents a model for Sello Firmowa Polecona settings.
    /// Implements <see cref="INotifyPropertyChanged"/>
    /// </summary>
    [Serializable]
    public class UstawieniaSelloDoFirmowaPolecona : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj and Zapisz both pass this name with MiejsceZapisu.Ustawienia, so a read always
        /// targets the file that the last save wrote.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_poczta_firmowa_polecona_ustawienia.xml";


        /// <summary>
        /// Leaves every field at its default value: false flags, a weight of 0, a null description
        /// and the default KategoriaType value.
        /// </summary>
        public UstawieniaSelloDoFirmowaPolecona()
        {
        }

        /// <summary>
        /// Setter pattern used by every property here: if the value equals the stored one it
        /// returns at once, otherwise it stores the value and then raises the event with a cached
        /// args instance for this property.
        /// </summary>
        public bool WstawmaseZSello { get => _czywstawacMase; set { if (_czywstawacMase == value) return; _czywstawacMase = value; PropertyChange(PropertyChangedArgsCache.WstawmaseZSello); } }

        public bool WstawiajMaseDomyslna { get => _wstawiajMaseDomyslna; set { if (_wstawiajMaseDomyslna == value) return; _wstawiajMaseDomyslna = value; PropertyChange(PropertyChangedArgsCache.WstawiajMaseDomyslna); } }

        /// <summary>
        /// No range check is made, so 0, negative or very large weights are stored and announced
        /// like any other value.
        /// </summary>
        public int DomyslnaWagaPaczki { get => _domyslnaWagaPaczki; set { if (_domyslnaWagaPaczki == value) return; _domyslnaWagaPaczki = value; PropertyChange(PropertyChangedArgsCache.DomyslnaWagaPaczki); } }
        /// <summary>
        /// The weight flags in this class are independent, so no setter clears another and more
        /// than one can be true at once.
        /// </summary>
        public bool NieWstawiajMasy { get => _nieWstawiajMasy; set { if (_nieWstawiajMasy == value) return; _nieWstawiajMasy = value; PropertyChange(PropertyChangedArgsCache.NieWstawiajMasy); } }
        public KategoriaType DomyslnaKategoria { get => _domyslnaKategoria; set { if (_domyslnaKategoria == value) return; _domyslnaKategoria = value; PropertyChange(PropertyChangedArgsCache.DomyslnaKategoria); } }
        public bool ZaznaczajPosteRestante { get => _zaznaczajPosteRestante; set { if (_zaznaczajPosteRestante == value) return; _zaznaczajPosteRestante = value; PropertyChange(PropertyChangedArgsCache.ZaznaczajPosteRestante); } }
        /// <summary>
        /// The comparison is ordinal, so "abc" and "ABC" count as different and raise the event.
        /// Null replaced by null does not raise it, but null replaced by "" does.
        /// </summary>
        public string StalyOpisZawartosci { get => _stalyOpisZawartosci; set { if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal)) return; _stalyOpisZawartosci = value; PropertyChange(PropertyChangedArgsCache.StalyOpisZawartosci); } }

        public bool DodajSymbolPaczkiDoOpisu { get => _dodajSymbolPaczkiDoOpisu; set { if (_dodajSymbolPaczkiDoOpisu == value) return; _dodajSymbolPaczkiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajSymbolPaczkiDoOpisu); } }
        /// <summary>
        /// This property is backed by _dodajNumerPaczkiDoOpisu, so the property name and the field
        /// name differ.
        /// </summary>
        public bool DodajNumerKoncowyDoOpisu { get => _dodajNumerPaczkiDoOpisu; set { if (_dodajNumerPaczkiDoOpisu == value) return; _dodajNumerPaczkiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNumerKoncowyDoOpisu); } }
        public bool DodajNickKupujacegoDoOpisu { get => _dodajNickKupujacegoDoOpisu; set { if (_dodajNickKupujacegoDoOpisu == value) return; _dodajNickKupujacegoDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNickKupujacegoDoOpisu); } }
        public bool DodajNumerAukcjiDoOpisu { get => _dodajNumerAukcjiDoOpisu; set { if (_dodajNumerAukcjiDoOpisu == value) return; _dodajNumerAukcjiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisu); } }
        public bool DodajNazweAukcjiDoOpisu { get => _dodajNazweAukcjiDoOpisu; set { if (_dodajNazweAukcjiDoOpisu == value) return; _dodajNazweAukcjiDoOpisu = value; PropertyChange(PropertyChangedArgsCache.DodajNazweAukcjiDoOpisu); } }
        public bool DodajSymboleTowarow { get => _dodajSymboleTowarow; set { if (_dodajSymboleTowarow == value) return; _dodajSymboleTowarow = value; PropertyChange(PropertyChangedArgsCache.DodajSymboleTowarow); } }



        bool _czywstawacMase;
        bool _wstawiajMaseDomyslna;
        int _domyslnaWagaPaczki;
        bool _nieWstawiajMasy;
        KategoriaType _domyslnaKategoria;
        bool _zaznaczajPosteRestante;
        string _stalyOpisZawartosci;

        bool _dodajSymbolPaczkiDoOpisu;
        bool _dodajNumerPaczkiDoOpisu;
        bool _dodajNickKupujacegoDoOpisu;
        bool _dodajNumerAukcjiDoOpisu;
        bool _dodajNazweAukcjiDoOpisu;
        bool _dodajSymboleTowarow;


        /// <summary>
        /// Deserializes the Sello Firmowa Polecona settings from the file.
        /// </summary>
        public static UstawieniaSelloDoFirmowaPolecona Odczytaj()
        {
            // When the deserializer returns null, a new default instance is used instead, so
            // callers never receive null from this method.
            var ustawienia = Serializacja.DeSerializeObject<UstawieniaSelloDoFirmowaPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia); ;
            if (ustawienia == null)
                ustawienia = new UstawieniaSelloDoFirmowaPolecona();

            return ustawienia;
        }

        /// <summary>
        /// Serializes the Sello Firmowa Polecona settings to the file.
        /// </summary>
        public void Zapisz()
        {
            // Overwrites the same settings file that Odczytaj reads, using the current values of
            // this instance.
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
            // Copying the delegate to a local first means that a handler unsubscribing between the
            // null check and the call cannot leave a null delegate to be invoked.
            var localEvent = PropertyChanged;
            if (localEvent != null)
            {
                // Handlers receive this instance as the sender, together with the args passed in
                // by the setter.
                localEvent(this, eventArgs);
            }
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
