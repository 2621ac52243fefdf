/*
 * Holds shipping settings made of a fixed content description, a set of flags for that
 * description, and insurance defaults with an amount and a currency. Every property setter stores
 * the new value and raises PropertyChanged only when the value really differs, so bound views get
 * no redundant notifications. Odczytaj loads an instance from the settings location under
 * NAZWA_PLIKU and falls back to a fresh instance with constructor defaults. Zapisz writes the
 * current state back to the same file and location.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_INPOST
{
    [Serializable()]
    public class UstawieniaSelloInPostPolecony : INotifyPropertyChanged
    {
        /// <summary>
        /// Sets the defaults used when nothing was loaded: the package-number flag is on, default
        /// insurance is on and the currency is PLN. Every other flag starts false, the fixed
        /// description starts null and the insurance amount starts at 0.
        /// </summary>
        public UstawieniaSelloInPostPolecony()
        {
            this.DodajNumerPaczkiDoOpisuZawartosci = true;
            this.DomyslneUbezpieczenie = true;
            this.DomyslnaWaluta = "PLN";
        }
        /// <summary>
        /// Zapisz and Odczytaj share this name and both pass MiejsceZapisu.Ustawienia, so changing
        /// the name makes Odczytaj look for a different file than earlier saves wrote.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_inpost_polecony_ustawienia.xml";

        /// <summary>
        /// Backing fields: outside the setters below, no shown code assigns them, so every change
        /// goes through a setter and its notification.
        /// </summary>
        private string _StalyOpisZawartosci;
        private bool _DodajNumerPaczkiDoOpisuZawartosci;
        private bool _DodajNumerParagonuDoOpisuZawartosci;
        private bool _DodajNickDoOpisuZawartosci;
        private bool _DodajNumerAukcjiDoOpisuZawartosci;
        private bool _DodajTytulAukcjiDoOpisuZawartosc;
        private bool _DodajSymboleTowarowDoOpisu;
        private bool _UbezpieczenieZSello;
        private bool _DomyslneUbezpieczenie;
        private decimal _DomyslnaKwotaUbezpieczenia;
        private string _DomyslnaWaluta;

        public string StalyOpisZawartosci
        {
            get { return this._StalyOpisZawartosci; }
            set
            {
                // The comparison is ordinal, so a change of letter case alone counts as new and
                // raises the event. Assigning null over null raises nothing.
                if (!string.Equals(this._StalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    this._StalyOpisZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.StalyOpisZawartosci)));
                }
            }
        }
        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get { return this._DodajNumerPaczkiDoOpisuZawartosci; }
            set
            {
                // Every bool flag below follows this pattern: assigning the value it already has
                // does nothing and fires no PropertyChanged.
                if (this._DodajNumerPaczkiDoOpisuZawartosci != value)
                {
                    this._DodajNumerPaczkiDoOpisuZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerPaczkiDoOpisuZawartosci)));
                }
            }
        }
        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get { return this._DodajNumerParagonuDoOpisuZawartosci; }
            set
            {
                if (this._DodajNumerParagonuDoOpisuZawartosci != value)
                {
                    this._DodajNumerParagonuDoOpisuZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerParagonuDoOpisuZawartosci)));
                }
            }
        }
        public bool DodajNickDoOpisuZawartosci
        {
            get { return this._DodajNickDoOpisuZawartosci; }
            set
            {
                if (this._DodajNickDoOpisuZawartosci != value)
                {
                    this._DodajNickDoOpisuZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNickDoOpisuZawartosci)));
                }
            }
        }
        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get { return this._DodajNumerAukcjiDoOpisuZawartosci; }
            set
            {
                if (this._DodajNumerAukcjiDoOpisuZawartosci != value)
                {
                    this._DodajNumerAukcjiDoOpisuZawartosci = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajNumerAukcjiDoOpisuZawartosci)));
                }
            }
        }
        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get { return this._DodajTytulAukcjiDoOpisuZawartosc; }
            set
            {
                if (this._DodajTytulAukcjiDoOpisuZawartosc != value)
                {
                    this._DodajTytulAukcjiDoOpisuZawartosc = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajTytulAukcjiDoOpisuZawartosc)));
                }
            }
        }
        public bool DodajSymboleTowarowDoOpisu
        {
            get { return this._DodajSymboleTowarowDoOpisu; }
            set
            {
                if (this._DodajSymboleTowarowDoOpisu != value)
                {
                    this._DodajSymboleTowarowDoOpisu = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DodajSymboleTowarowDoOpisu)));
                }
            }
        }
        public bool UbezpieczenieZSello
        {
            get { return this._UbezpieczenieZSello; }
            set
            {
                if (this._UbezpieczenieZSello != value)
                {
                    this._UbezpieczenieZSello = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.UbezpieczenieZSello)));
                }
            }
        }
        public bool DomyslneUbezpieczenie
        {
            get { return this._DomyslneUbezpieczenie; }
            set
            {
                if (this._DomyslneUbezpieczenie != value)
                {
                    this._DomyslneUbezpieczenie = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslneUbezpieczenie)));
                }
            }
        }
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return this._DomyslnaKwotaUbezpieczenia; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so changing 100 to
                // 100.00 raises no event and keeps the old stored representation.
                if (!decimal.Equals(this._DomyslnaKwotaUbezpieczenia, value))
                {
                    this._DomyslnaKwotaUbezpieczenia = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaKwotaUbezpieczenia)));
                }
            }
        }
        public string DomyslnaWaluta
        {
            get { return this._DomyslnaWaluta; }
            set
            {
                if (!string.Equals(this._DomyslnaWaluta, value, StringComparison.Ordinal))
                {
                    this._DomyslnaWaluta = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.DomyslnaWaluta)));
                }
            }
        }

        /// <summary>
        /// Writes the whole instance with the same file name and location that Odczytaj reads from.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject<UstawieniaSelloInPostPolecony>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Because of the null fallback the result is never null, so callers always get a usable
        /// object and need no null check.
        /// </summary>
        public static UstawieniaSelloInPostPolecony Odczytaj()
        {
            var settings = Serializacja.DeSerializeObject<UstawieniaSelloInPostPolecony>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return settings ?? new UstawieniaSelloInPostPolecony();
        }

        #region INotifyPropertyChanged

        /// <summary>
        /// The attribute targets the event's generated backing field, so serializers that honour
        /// NonSerialized skip the list of subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a subscriber unhooking on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
