/*
 * Recipient data for a parcel, held as a serializable model that reports its own changes. Each
 * public property wraps one private field. Its setter compares the old and new value and returns
 * early when they are equal; otherwise it stores the value and calls RaisePropertyChanged. The
 * event name comes from the NazwyParametrowEurohermes enum member's ToString, with one exception:
 * DrugieImie uses nameof. Adres and Kontakt are object references and are compared with
 * object.Equals.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// Klasa modelowa okresla, do kogo wysylana jest paczka
    /// </summary>
    [Serializable]
    public class OdbiorcaEurohermes : INotifyPropertyChanged
    {
        #region pola do formatki
        /// <summary>
        /// The empty constructor leaves every string field null, so a recipient that was never
        /// filled in has null names rather than empty strings.
        /// </summary>
        private string _pozdrowienie;
        private string _tytul;
        private string _imie;
        private string _drugieImie;
        private string _nazwisko;
        private string _nazwaFirmy;
        private string _dodatkowaNazwaFirmy;
        /// <summary>
        /// Never assigned in the constructor, so Typ starts as the enum's zero value until a caller
        /// sets it.
        /// </summary>
        private TypKontrahentaEurohermes _typ;
        /// <summary>
        /// Adres and Kontakt start null; code that reads them must handle a recipient without an
        /// address or contact.
        /// </summary>
        private AdresEurohermes _adres;
        private KontaktEurohermes _kontakt;
        #endregion

        /// <summary>
        /// Konstruktor podstawowy
        /// </summary>
        public OdbiorcaEurohermes()
        { }
        /// <summary>
        /// <para>Pozdrowienie, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string Pozdrowienie
        {
            get
            {
                return _pozdrowienie;
            }
            set
            {
                // The ordinal comparison is case-sensitive, so changing "jan" to "Jan" counts as a
                // change and raises the event. Null compared with null is equal, so assigning null
                // to an unset field raises nothing.
                if (string.Equals(_pozdrowienie, value, StringComparison.Ordinal))
                    return;
                _pozdrowienie = value;
                // Listeners receive the enum member's name as PropertyName, so the enum member
                // name must match what they filter on.
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Pozdrowienie.ToString()));
            }
        }
        /// <summary>
        /// <para>Tytul, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string Tytul
        {
            get
            {
                return _tytul;
            }
            set
            {
                if (string.Equals(_tytul, value, StringComparison.Ordinal))
                    return;
                _tytul = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Tytul.ToString()));
            }
        }
        /// <summary>
        /// <para>Pierwsze imię, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string Imie
        {
            get
            {
                return _imie;
            }
            set
            {
                if (string.Equals(_imie, value, StringComparison.Ordinal))
                    return;
                _imie = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Imie.ToString()));
            }
        }
        /// <summary>
        /// <para>Drugie imie, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string DrugieImie
        {
            get
            {
                return _drugieImie;
            }
            set
            {
                if (string.Equals(_drugieImie, value, StringComparison.Ordinal))
                    return;
                _drugieImie = value;
                // Here the event name is built with nameof(DrugieImie) instead of the enum, so
                // listeners get the literal property name "DrugieImie".
                this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DrugieImie)));
            }
        }
        /// <summary>
        /// <para>Nazwisko, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string Nazwisko
        {
            get
            {
                return _nazwisko;
            }
            set
            {
                if (string.Equals(_nazwisko, value, StringComparison.Ordinal))
                    return;
                _nazwisko = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Nazwisko.ToString()));
            }
        }
        /// <summary>
        /// Nazwa firmy, OPCJONALNY PARAMETR
        /// </summary>
        public string NazwaFirmy
        {
            get
            {
                return _nazwaFirmy;
            }
            set
            {
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                    return;
                _nazwaFirmy = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.NazwaFirmy.ToString()));
            }
        }
        /// <summary>
        /// <para>Dodatkowa nazwa firmy, OPCJONALNY PARAMETR</para>
        /// </summary>
        public string DodatkowaNazwaFirmy
        {
            get
            {
                return _dodatkowaNazwaFirmy;
            }
            set
            {
                if (string.Equals(_dodatkowaNazwaFirmy, value, StringComparison.Ordinal))
                    return;
                _dodatkowaNazwaFirmy = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.DodatkowaNazwaFirmy.ToString()));
            }
        }
        /// <summary>
        /// <para>Typ adresata, OPCJONALNY PARAMETR</para>
        /// </summary>
        public TypKontrahentaEurohermes Typ
        {
            get
            {
                return _typ;
            }
            set
            {
                // Enum values are compared by their underlying number, so assigning the current
                // value again raises no event.
                if (_typ == value)
                    return;
                _typ = value;
                this.RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Typ.ToString()));
            }
        }
        /// <summary>
        /// <para>Adres klienta, ktory rowniez jest OPCJONALNY. Nie buduje sie go ze stalych wartosci</para>
        /// </summary>
        public AdresEurohermes Adres
        {
            get
            {
                return _adres;
            }
            set
            {
                // object.Equals returns true when both values are null and false when only one is
                // null. Otherwise it calls _adres.Equals(value), so whether a different instance
                // with equal content counts as a change depends on AdresEurohermes's Equals.
                if (object.Equals(_adres, value))
                    return;
                // Only the reference is stored; later edits made inside the same address object do
                // not raise PropertyChanged on the recipient.
                _adres = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Adres.ToString()));
            }
        }
        /// <summary>
        /// <para>Dane kontaktowe, OPCJONALNY PARAMETR</para>
        /// </summary>
        public KontaktEurohermes Kontakt
        {
            get
            {
                return _kontakt;
            }
            set
            {
                if (object.Equals(_kontakt, value))
                    return;
                // Same rule as Adres: the reference is kept, and changes inside KontaktEurohermes
                // are not reported here.
                _kontakt = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(ENUMS.NazwyParametrowEurohermes.Kontakt.ToString()));
            }
        }

        /// <summary>
        /// The event's backing field is excluded from binary serialization, so subscribers are not
        /// serialized with the recipient. After deserialization the event has no handlers until
        /// something subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Po prostu taki trick do obslugi aktualizacji pol w oborze interfejsu INotifyPropertyChanged (nie koniecznie tylko UI valrelio sie czesto uwaza).
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means that a subscriber removing itself on
            // another thread between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
