using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;

namespace DorvaTor.WFMAG.DO_DHL
{
    [Serializable]
    public class WfMagDoDhlUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Reading and writing share this name. Renaming it makes existing users start from the
        /// defaults, because their earlier file is no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "wfmag_dhl_ustawienia.xml";

        /// <summary>
        /// Each call builds a new instance from the file. Two callers get separate objects, and
        /// changes to one are not seen by the other until it is saved and read again.
        /// </summary>
        public static WfMagDoDhlUstawienia Odczytaj()
        {
            var ustawienia = Serializacja.DeSerializeObject<WfMagDoDhlUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            // A null result from deserialization falls back to a new instance carrying the
            // constructor defaults, so callers never receive null.
            return ustawienia ?? new WfMagDoDhlUstawienia();
        }

        /// <summary>
        /// Fields not set here keep the language defaults: null strings, false flags and zero
        /// numbers. This includes the weight and all three dimensions.
        /// </summary>
        public WfMagDoDhlUstawienia()
        {
            UbezpieczenieDomyslne = true;
            DomyslnyTypUslugi = TypUslugiDhl24.Domestic12;
            DomyslnyTypPaczki = TypPaczkiDhl24.Paczka;
            WagaZDokumentu = true;
            DodajNumerDokumentuDoZawartosci = true;
            // The package count starts at one, so a fresh setup never proposes zero packages.
            DomyslnaLiczbaOpakowan = 1;
        }

        public void Zapisz()
        {
            // This overwrites the current user's file with the whole object, so all properties are
            // saved together.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        private string _domyslnyKodKraju;
        /// <summary>
        /// The pickup range is kept as free text. No time format or start-before-end order is
        /// checked here.
        /// </summary>
        private string _poczatekZakresuOdbioru;
        private string _koniecZakresuOdbioru;
        private bool _ubezpieczenieZWartosci;
        private bool _ubezpieczenieDomyslne;
        private decimal _domyslnaKwotaUbezpieczenia;
        private bool _zwiekszajUbezpieczenieDoKwotyPobrania;
        private TypUslugiDhl24 _domyslnyTypUslugi;
        private bool _potwierdzeniePrzyDoreczeniu;
        private bool _informacjaPrzedDoreczeniem;
        private bool _preawizacja;
        private TypPaczkiDhl24 _domyslnyTypPaczki;
        private bool _wagaZDokumentu;
        private bool _wstawiajWageDomyslna;
        /// <summary>
        /// No range check is made for weight, dimensions or package count. Zero and negative values
        /// are stored as given.
        /// </summary>
        private int _domyslnaWagaPaczki;
        private int _domyslnaDlugosc;
        private int _domyslnaSzerokosc;
        private int _domyslnaWysokosc;
        private bool _domyslnyNiestandard;
        private int _domyslnaLiczbaOpakowan;
        private string _stalyOpisZawartosci;
        private bool _dodajNumerDokumentuDoZawartosci;

        public string DomyslnyKodKraju
        {
            get => _domyslnyKodKraju;
            set
            {
                // The ordinal comparison treats two nulls as equal, so assigning null over null
                // raises nothing. A change of letter case counts as a change. Every setter in this
                // class returns early on an equal value, so bindings are notified only on real
                // changes.
                if (string.Equals(_domyslnyKodKraju, value, StringComparison.Ordinal))
                    return;
                
                _domyslnyKodKraju = value;
                RaisePropertyChanged(nameof(DomyslnyKodKraju));
            }
        }

        public string PoczatekZakresuOdbioru
        {
            get => _poczatekZakresuOdbioru;
            set
            {
                if (string.Equals(_poczatekZakresuOdbioru, value, StringComparison.Ordinal))
                    return;
                
                _poczatekZakresuOdbioru = value;
                RaisePropertyChanged(nameof(PoczatekZakresuOdbioru));
            }
        }

        public string KoniecZakresuOdbioru
        {
            get => _koniecZakresuOdbioru;
            set
            {
                if (string.Equals(_koniecZakresuOdbioru, value, StringComparison.Ordinal))
                    return;
                
                _koniecZakresuOdbioru = value;
                RaisePropertyChanged(nameof(KoniecZakresuOdbioru));
            }
        }

        public bool UbezpieczenieZWartosci
        {
            get => _ubezpieczenieZWartosci;
            set
            {
                if (_ubezpieczenieZWartosci == value)
                    return;

                _ubezpieczenieZWartosci = value;
                RaisePropertyChanged(nameof(UbezpieczenieZWartosci));
            }
        }

        public bool UbezpieczenieDomyslne
        {
            get => _ubezpieczenieDomyslne;
            set
            {
                if (_ubezpieczenieDomyslne == value)
                    return;

                _ubezpieczenieDomyslne = value;
                RaisePropertyChanged(nameof(UbezpieczenieDomyslne));
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => _domyslnaKwotaUbezpieczenia;
            set
            {
                // Decimal equality ignores scale, so 5.0m and 5.00m compare equal. Changing only
                // the scale raises no event, and the stored value keeps its old scale.
                if (_domyslnaKwotaUbezpieczenia == value)
                    return;

                _domyslnaKwotaUbezpieczenia = value;
                RaisePropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => _zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (_zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                _zwiekszajUbezpieczenieDoKwotyPobrania = value;
                RaisePropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania));
            }
        }

        public TypUslugiDhl24 DomyslnyTypUslugi
        {
            get => _domyslnyTypUslugi;
            set
            {
                if (_domyslnyTypUslugi == value)
                    return;

                _domyslnyTypUslugi = value;
                RaisePropertyChanged(nameof(DomyslnyTypUslugi));
            }
        }

        public bool PotwierdzeniePrzyDoreczeniu
        {
            get => _potwierdzeniePrzyDoreczeniu;
            set
            {
                if (_potwierdzeniePrzyDoreczeniu == value)
                    return;

                _potwierdzeniePrzyDoreczeniu = value;
                RaisePropertyChanged(nameof(PotwierdzeniePrzyDoreczeniu));
            }
        }

        public bool InformacjaPrzedDoreczeniem
        {
            get => _informacjaPrzedDoreczeniem;
            set
            {
                if (_informacjaPrzedDoreczeniem == value)
                    return;

                _informacjaPrzedDoreczeniem = value;
                RaisePropertyChanged(nameof(InformacjaPrzedDoreczeniem));
            }
        }

        public bool Preawizacja
        {
            get => _preawizacja;
            set
            {
                if (_preawizacja == value)
                    return;

                _preawizacja = value;
                RaisePropertyChanged(nameof(Preawizacja));
            }
        }

        public TypPaczkiDhl24 DomyslnyTypPaczki
        {
            get => _domyslnyTypPaczki;
            set
            {
                if (_domyslnyTypPaczki == value)
                    return;

                _domyslnyTypPaczki = value;
                RaisePropertyChanged(nameof(DomyslnyTypPaczki));
            }
        }

        public bool WagaZDokumentu
        {
            get => _wagaZDokumentu;
            set
            {
                if (_wagaZDokumentu == value)
                    return;

                _wagaZDokumentu = value;
                RaisePropertyChanged(nameof(WagaZDokumentu));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get => _wstawiajWageDomyslna;
            set
            {
                if (_wstawiajWageDomyslna == value)
                    return;

                _wstawiajWageDomyslna = value;
                RaisePropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }
        
        public int DomyslnaWagaPaczki
        {
            get => _domyslnaWagaPaczki;
            set
            {
                if (_domyslnaWagaPaczki == value)
                    return;

                _domyslnaWagaPaczki = value;
                RaisePropertyChanged(nameof(DomyslnaWagaPaczki));
            }
        }

        public int DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value)
                    return;

                _domyslnaDlugosc = value;
                RaisePropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        public int DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value)
                    return;

                _domyslnaSzerokosc = value;
                RaisePropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }

        public int DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value)
                    return;

                _domyslnaWysokosc = value;
                RaisePropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        public bool DomyslnyNiestandard
        {
            get => _domyslnyNiestandard;
            set
            {
                if (_domyslnyNiestandard == value)
                    return;

                _domyslnyNiestandard = value;
                RaisePropertyChanged(nameof(DomyslnyNiestandard));
            }
        }

        public int DomyslnaLiczbaOpakowan
        {
            get => _domyslnaLiczbaOpakowan;
            set
            {
                if (_domyslnaLiczbaOpakowan == value)
                    return;

                _domyslnaLiczbaOpakowan = value;
                RaisePropertyChanged(nameof(DomyslnaLiczbaOpakowan));
            }
        }

        public string StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                if (string.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _stalyOpisZawartosci = value;
                RaisePropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        public bool DodajNumerDokumentuDoZawartosci
        {
            get => _dodajNumerDokumentuDoZawartosci;
            set
            {
                if (_dodajNumerDokumentuDoZawartosci == value)
                    return;

                _dodajNumerDokumentuDoZawartosci = value;
                RaisePropertyChanged(nameof(DodajNumerDokumentuDoZawartosci));
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so screens subscribed to the
        /// event are never written to the settings file. A deserialized instance starts with no
        /// subscribers until the screen attaches again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers this is a no-op. The null-conditional call reads the delegate
            // once, so a handler detaching between the check and the call cannot cause a null
            // reference.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// This builds new event arguments for every change. The protected overload lets a derived
        /// class pass its own arguments.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
