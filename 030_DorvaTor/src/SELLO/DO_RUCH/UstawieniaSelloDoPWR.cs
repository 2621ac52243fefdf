/*
 * Keeps one set of parcel-sending settings as a serializable object that tells listeners about
 * changes. Every property setter compares the new value with its backing field, returns early when
 * they match, and otherwise stores the value and raises PropertyChanged with a prebuilt event-args
 * instance. The constructor fills in defaults. Odczytaj loads a saved copy or falls back to those
 * defaults, and Zapisz writes the current state back under the same file name in the Ustawienia
 * storage location.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.DO_RUCH
{
    [Serializable]
    public class UstawieniaSelloDoPWR : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj share this file name, so both address the same stored copy; changing
        /// it points both methods at a different file from the one earlier runs wrote.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_paczkawruch_ustawienia.xml";

        /// <summary>
        /// Stays null until something sets it, because the constructor gives it no default.
        /// </summary>
        private string _stalyOpisZawartosci;
        private bool _dodajNumerPaczkiDoOpisuZawartosci;
        private bool _dodajNumerParagonuDoOpisuZawartosci;
        private bool _dodajNickDoOpisuZawartosci;
        private bool _dodajNumerAukcjiDoOpisuZawartosci;
        private bool _dodajTytulAukcjiDoOpisuZawartosc;
        private bool _dodajSymboleTowarowDoZawartosci;
        /// <summary>
        /// NieUstawiajWartosci, WartoscZTransakcji and WartoscZUbezpieczenia are independent
        /// booleans here; nothing in this class keeps only one of them true, so whoever sets them
        /// must keep any such rule.
        /// </summary>
        private bool _nieUstawiajWartosci;
        private bool _wartoscZTransakcji;
        private bool _wartoscZUbezpieczenia;
        private bool _czyUbezpieczenie;
        private bool _czyMoznaNadacZwrot;
        private AdresDoZwrotuPWR _domyslnyAdresDoZwrotu;
        private string _identyfikatorNotatki;
        private bool _ustawiajDomyslnyTypPaczki;
        private TypPaczkiPWR _domyslnyTypPaczki;
        private bool _ustawiajTypPaczkiNaPodstawieWagi;
        /// <summary>
        /// Starts at zero because the constructor leaves it unset, unlike the other defaults it
        /// assigns.
        /// </summary>
        private decimal _maksymalnaWagaDlaUslugiMini;

        /// <summary>
        /// Defaults go through the property setters, so each one raises PropertyChanged, but nobody
        /// can have subscribed to a new instance yet. Fields not assigned here keep their type
        /// defaults: false for the remaining flags, null for StalyOpisZawartosci and zero for
        /// MaksymalnaWagaDlaUslugiMini.
        /// </summary>
        public UstawieniaSelloDoPWR()
        {
            DomyslnyAdresDoZwrotu = AdresDoZwrotuPWR.Nadania;
            NieUstawiajWartosci = true;
            UstawiajDomyslnyTypPaczki = true;
            DomyslnyTypPaczki = TypPaczkiPWR.STANDARD;
            IdentyfikatorNotatki = "PACZKA w RUCHu:";
        }

        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" stores the
                // value and raises the event, while assigning null over null returns early.
                if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }

        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get { return _dodajNumerPaczkiDoOpisuZawartosci; }
            set
            {
                // Skipping equal values means listeners hear only about real changes; every setter
                // in this class follows the same compare, store, notify order.
                if (_dodajNumerPaczkiDoOpisuZawartosci == value) return;
                _dodajNumerPaczkiDoOpisuZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNumerPaczkiDoOpisuZawartosci);
            }
        }

        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get { return _dodajNumerParagonuDoOpisuZawartosci; }
            set
            {
                if (_dodajNumerParagonuDoOpisuZawartosci == value) return;
                _dodajNumerParagonuDoOpisuZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNumerParagonuDoOpisuZawartosci);
            }
        }

        public bool DodajNickDoOpisuZawartosci
        {
            get { return _dodajNickDoOpisuZawartosci; }
            set
            {
                if (_dodajNickDoOpisuZawartosci == value) return;
                _dodajNickDoOpisuZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNickDoOpisuZawartosci);
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get { return _dodajNumerAukcjiDoOpisuZawartosci; }
            set
            {
                if (_dodajNumerAukcjiDoOpisuZawartosci == value) return;
                _dodajNumerAukcjiDoOpisuZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNumerAukcjiDoOpisuZawartosci);
            }
        }

        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get { return _dodajTytulAukcjiDoOpisuZawartosc; }
            set
            {
                if (_dodajTytulAukcjiDoOpisuZawartosc == value) return;
                _dodajTytulAukcjiDoOpisuZawartosc = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajTytulAukcjiDoOpisuZawartosc);
            }
        }

        public bool DodajSymboleTowarowDoZawartosci
        {
            get { return _dodajSymboleTowarowDoZawartosci; }
            set
            {
                if (_dodajSymboleTowarowDoZawartosci == value) return;
                _dodajSymboleTowarowDoZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajSymboleTowarowDoZawartosci);
            }
        }

        public bool NieUstawiajWartosci
        {
            get { return _nieUstawiajWartosci; }
            set
            {
                if (_nieUstawiajWartosci == value) return;
                _nieUstawiajWartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.NieUstawiajWartosci);
            }
        }

        public bool WartoscZTransakcji
        {
            get { return _wartoscZTransakcji; }
            set
            {
                if (_wartoscZTransakcji == value) return;
                _wartoscZTransakcji = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscZTransakcji);
            }
        }

        public bool WartoscZUbezpieczenia
        {
            get { return _wartoscZUbezpieczenia; }
            set
            {
                if (_wartoscZUbezpieczenia == value) return;
                _wartoscZUbezpieczenia = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscZUbezpieczenia);
            }
        }

        public bool CzyUbezpieczenie
        {
            get { return _czyUbezpieczenie; }
            set
            {
                if (_czyUbezpieczenie == value) return;
                _czyUbezpieczenie = value;
                OnPropertyChanged(PropertyChangedArgsCache.CzyUbezpieczenie);
            }
        }
        public bool CzyMoznaNadacZwrot
        {
            get { return _czyMoznaNadacZwrot; }
            set
            {
                if (_czyMoznaNadacZwrot == value) return;
                _czyMoznaNadacZwrot = value;
                OnPropertyChanged(PropertyChangedArgsCache.CzyMoznaNadacZwrot);
            }
        }

        /// <summary>
        /// domyślny adres na który zostanie nadana paczka zwrotna
        /// </summary>
        public AdresDoZwrotuPWR DomyslnyAdresDoZwrotu
        {
            get { return _domyslnyAdresDoZwrotu; }
            set
            {
                // Enum values compare by their underlying number, so reassigning Nadania while it
                // is already Nadania raises nothing.
                if (_domyslnyAdresDoZwrotu == value) return;
                _domyslnyAdresDoZwrotu = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnyAdresDoZwrotu);
            }
        }

        public string IdentyfikatorNotatki
        {
            get { return _identyfikatorNotatki; }
            set
            {
                // This uses the same ordinal rule as StalyOpisZawartosci; the constructor's
                // default label is replaced only when a string that differs in at least one
                // character arrives.
                if (string.Equals(_identyfikatorNotatki, value, StringComparison.Ordinal)) return;
                _identyfikatorNotatki = value;
                OnPropertyChanged(PropertyChangedArgsCache.IdentyfikatorNotatki);
            }
        }

        /// <summary>
        /// czy przy nadawaniu paczek ma ustawiać typ paczki
        /// </summary>
        public bool UstawiajDomyslnyTypPaczki
        {
            get { return _ustawiajDomyslnyTypPaczki; }
            set
            {
                if (_ustawiajDomyslnyTypPaczki == value) return;
                _ustawiajDomyslnyTypPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.UstawiajDomyslnyTypPaczki);
            }
        }

        public TypPaczkiPWR DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                // Setting this has effect on its own regardless of UstawiajDomyslnyTypPaczki; this
                // class does not tie the two together.
                if (_domyslnyTypPaczki == value) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnyTypPaczki);
            }
        }

        public bool UstawiajTypPaczkiNaPodstawieWagi
        {
            get { return _ustawiajTypPaczkiNaPodstawieWagi; }
            set
            {
                if (_ustawiajTypPaczkiNaPodstawieWagi == value) return;
                _ustawiajTypPaczkiNaPodstawieWagi = value;
                OnPropertyChanged(PropertyChangedArgsCache.UstawiajTypPaczkiNaPodstawieWagi);
            }
        }

        public decimal MaksymalnaWagaDlaUslugiMini
        {
            get { return _maksymalnaWagaDlaUslugiMini; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so changing 1.0 to 1.00
                // counts as no change and raises no event.
                if (decimal.Equals(_maksymalnaWagaDlaUslugiMini, value)) return;
                _maksymalnaWagaDlaUslugiMini = value;
                OnPropertyChanged(PropertyChangedArgsCache.MaksymalnaWagaDlaUslugiMini);
            }
        }

        public void Zapisz()
        {
            // Hands the whole object to Serializacja with the shared file name and the Ustawienia
            // location; whatever a caller changed in memory before this call is what gets written.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static UstawieniaSelloDoPWR Odczytaj()
        {
            // When deserialization yields null, a fresh instance with the constructor defaults is
            // returned instead, so this method never hands back null.
            return Serializacja.DeSerializeObject<UstawieniaSelloDoPWR>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaSelloDoPWR();
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's backing delegate field, so
        /// formatter-based serialization of the settings does not try to include subscribers such
        /// as views.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            var @event = PropertyChanged;
            if (@event != null)
            {
                @event(this, eventArgs);
            }
        }
    }
}
