/*
 * Holds the options used when WfMag documents are turned into WZA shipments: account number and
 * owner, reference and description flags, default package type, weight source, default weight and
 * rounding, default dimensions, the source of the declared value, and the attribute lists for
 * value and currency. Every property setter returns early when the new value equals the stored one
 * and otherwise raises PropertyChanged with the PropertyChangedArgsCache entry for that property,
 * so a bound view is notified only on real changes. The file name lives apart from the options:
 * UstawNazwaPliku must be called before GetNazwaPliku, which throws while the name is blank.
 */
using System;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;

namespace DorvaTor.WFMAG.DO_WZA
{
    [Serializable]
    public class WfMagDoWzaUstawienia : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Not set by the constructor, so it stays null until UstawNazwaPliku is called.
        /// </summary>
        private string _nazwaPliku;

        /// <summary>
        /// Turns on three flags, picks Koperta as the package type, and creates both attribute
        /// lists empty rather than null so callers can add to them directly; every other field
        /// keeps its default of false, 0, null or the enum value 0.
        /// </summary>
        public WfMagDoWzaUstawienia()
        {
            DodajNumerDoReferencji = true;
            WartoscDomyslna = true;
            WagaZPozycjiDokumentu = true;
            DomyslnyTypPaczki = TypPaczkiWza.Koperta;
            WartoscZAtrybutow = new List<AtrybutWfMagBase>();
            WalutaWartosciZAtrybutow = new List<AtrybutWfMagBase>();
        }

        /// <summary>
        /// Służy do budowania ścieżki pliku użytych ustawień
        /// </summary>
        public void UstawNazwaPliku(string nazwaPliku)
        {
            _nazwaPliku = nazwaPliku;
        }

        /// <summary>
        /// Null, empty and whitespace-only names such as "  " all throw here, so a caller never
        /// receives a blank name when UstawNazwaPliku was skipped.
        /// </summary>
        public string GetNazwaPliku()
        {
            if (string.IsNullOrWhiteSpace( _nazwaPliku))
            {
                throw new Exception("Brak odczytu nazwy pliku dla obiektu dziedziczącego z ustawień WAPRO -> WZA");
            }
            return _nazwaPliku;
        }

        private string _numerRachunku;
        public string NumerRachunku {
            get { return _numerRachunku; }
            set {
                // Ordinal comparison is case-sensitive: changing "abc" to "ABC" raises the event.
                // Null to null returns early, while null to "" counts as a change.
                if (String.Equals(_numerRachunku, value, StringComparison.Ordinal)) return;
                _numerRachunku = value;
                OnPropertyChanged(PropertyChangedArgsCache.NumerRachunku);
            }
        }

        private string _wlascicielKonta;
        public string WlascicielKonta {
            get { return _wlascicielKonta; }
            set {
                if (String.Equals(_wlascicielKonta, value, StringComparison.Ordinal)) return;
                _wlascicielKonta = value;
                OnPropertyChanged(PropertyChangedArgsCache.WlascicielKonta);
            }
        }

        private bool _dodajNumerDoReferencji;
        public bool DodajNumerDoReferencji {
            get { return _dodajNumerDoReferencji; }
            set {
                // The same equality guard is used by every bool, int and enum setter below, so
                // assigning an unchanged value never raises PropertyChanged.
                if (_dodajNumerDoReferencji == value) return;
                _dodajNumerDoReferencji = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNumerDoReferencji);
            }
        }

        private string _stalyOpisZawartosci;
        public string StalyOpisZawartosci {
            get { return _stalyOpisZawartosci; }
            set {
                if (String.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal)) return;
                _stalyOpisZawartosci = value;
                OnPropertyChanged(PropertyChangedArgsCache.StalyOpisZawartosci);
            }
        }

        private bool _dodajNrDokumentuDoOpisu;
        public bool DodajNrDokumentuDoOpisu
        {
            get { return _dodajNrDokumentuDoOpisu; }
            set
            {
                if (_dodajNrDokumentuDoOpisu == value) return;
                _dodajNrDokumentuDoOpisu = value;
                OnPropertyChanged(PropertyChangedArgsCache.DodajNrDokumentuDoOpisu);
            }
        }

        private TypPaczkiWza _domyslnyTypPaczki;
        public TypPaczkiWza DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                if (_domyslnyTypPaczki == value) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnyTypPaczki);
            }
        }

        private bool _wagaZPozycjiDokumentu;

        /// <summary>
        /// Programista nie dopatrzył sprawdzenia sytuacji gdy, jednostka miary jest ewidencjonowana i stan nie jest całkowity. Ta flaga ustwia domyślną wagę dla takich sytuacji.
        /// </summary>
        public bool WagaZPozycjiDokumentu
        {
            // Expression-bodied getter; it reads the same backing field that the constructor sets
            // to true.
            get => _wagaZPozycjiDokumentu;
            set
            {
                if (_wagaZPozycjiDokumentu == value) return;
                _wagaZPozycjiDokumentu = value;
                OnPropertyChanged(PropertyChangedArgsCache.WagaZPozycjiDokumentu);
            }
        }

        private bool _czyDomyslnaWagaPaczki;
        public bool CzyDomyslnaWagaPaczki
        {
            get { return _czyDomyslnaWagaPaczki; }
            set
            {
                if (_czyDomyslnaWagaPaczki == value) return;
                _czyDomyslnaWagaPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.CzyDomyslnaWagaPaczki);
            }
        }

        private decimal _domyslnaWagaPaczki;
        public decimal DomyslnaWagaPaczki
        {
            get { return _domyslnaWagaPaczki; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale. Setting 1.00m when 1.0m
                // is stored returns early, so the stored value keeps scale 1 and no event fires.
                if (decimal.Equals(_domyslnaWagaPaczki, value)) return;
                _domyslnaWagaPaczki = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWagaPaczki);
            }
        }

        /// <summary>
        /// The field starts at the enum value 0 because the constructor does not set it.
        /// </summary>
        private RodzajZaokraglania _zaokraglanieWagi;
        public RodzajZaokraglania ZaokraglanieWagi
        {
            get { return _zaokraglanieWagi; }
            set
            {
                if (_zaokraglanieWagi == value) return;
                _zaokraglanieWagi = value;
                OnPropertyChanged(PropertyChangedArgsCache.ZaokraglanieWagi);
            }
        }

        /// <summary>
        /// No range check is made, so zero or negative lengths are stored as given; the same holds
        /// for height and width.
        /// </summary>
        private int _domyslnaDlugosc;
        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (_domyslnaDlugosc == value) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaDlugosc);
            }
        }

        private int _domyslnaWysokosc;
        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (_domyslnaWysokosc == value) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaWysokosc);
            }
        }

        private int _domyslnaSzerokosc;
        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (_domyslnaSzerokosc == value) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(PropertyChangedArgsCache.DomyslnaSzerokosc);
            }
        }

        private bool _wartoscZWartosciDokumentu;
        public bool WartoscZWartosciDokumentu
        {
            get { return _wartoscZWartosciDokumentu; }
            set
            {
                if (_wartoscZWartosciDokumentu == value) return;
                _wartoscZWartosciDokumentu = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscZWartosciDokumentu);
            }
        }

        private bool _wartoscDomyslna;
        public bool WartoscDomyslna
        {
            get { return _wartoscDomyslna; }
            set
            {
                if (_wartoscDomyslna == value) return;
                _wartoscDomyslna = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscDomyslna);
            }
        }

        private decimal _wartoscDomyslnaKwota;
        public decimal WartoscDomyslnaKwota
        {
            get { return _wartoscDomyslnaKwota; }
            set
            {
                // Same value-based comparison as DomyslnaWagaPaczki: 10m and 10.00m count as
                // equal.
                if (decimal.Equals(_wartoscDomyslnaKwota, value)) return;
                _wartoscDomyslnaKwota = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscDomyslnaKwota);
            }
        }

        private bool _czyWartoscZAtrybutow;
        public bool CzyWartoscZAtrybutow
        {
            get { return _czyWartoscZAtrybutow; }
            set
            {
                if (_czyWartoscZAtrybutow == value) return;
                _czyWartoscZAtrybutow = value;
                OnPropertyChanged(PropertyChangedArgsCache.CzyWartoscZAtrybutow);
            }
        }

        private List<AtrybutWfMagBase> _wartoscZAtrybutow;
        public List<AtrybutWfMagBase> WartoscZAtrybutow
        {
            get { return _wartoscZAtrybutow; }
            set
            {
                // List does not override Equals, so this is a reference check. Assigning a new
                // list with the same items raises the event, while adding to or removing from the
                // current list raises nothing. Null is accepted and replaces the list the
                // constructor created.
                if (Equals(_wartoscZAtrybutow, value)) return;
                _wartoscZAtrybutow = value;
                OnPropertyChanged(PropertyChangedArgsCache.WartoscZAtrybutow);
            }
        }

        private List<AtrybutWfMagBase> _walutaWartosciZAtrybutow;

        public List<AtrybutWfMagBase> WalutaWartosciZAtrybutow
        {
            get { return _walutaWartosciZAtrybutow; }
            set
            {
                // Same reference check as WartoscZAtrybutow; changes to the contents of this list
                // are not reported either.
                if (Equals(_walutaWartosciZAtrybutow, value)) return;
                _walutaWartosciZAtrybutow = value;
                OnPropertyChanged(PropertyChangedArgsCache.WalutaWartosciZAtrybutow);
            }
        }

        /// <summary>
        /// The NonSerialized attribute targets the event's hidden backing field, so subscribed
        /// handlers are left out when the object is serialized and the event comes back null after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when there are no subscribers, and it reads
            // the delegate only once before invoking it.
            this.PropertyChanged?.Invoke( this, eventArgs);
        }
    }
}
