/*
 * Holds the settings for turning documents into ParcelShop shipments: where the ParcelShop number
 * comes from, insurance, MPK, reference and content-description text, and default weight,
 * dimensions, package type and house number. Each property pairs a private field with a setter
 * that returns early when the value is unchanged, and otherwise stores it and raises
 * PropertyChanged through OnPropertyChanged with an event-args value taken from PropNazwa. Bound
 * views are therefore told only about real changes. The constructor sets the non-zero defaults,
 * and GetNazwaPliku gives the file name that IUstawienieZapisywalneDoPliku asks for.
 */
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP
{
    /// <summary>
    /// Marks every field for runtime serialization except the delegate field behind
    /// PropertyChanged. That field is excluded further down, so subscribed handlers and the objects
    /// that own them are not pulled into the serialized graph.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoDhlParcelShopUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Static, so all instances share one value; GetNazwaPliku reads it when called, so
        /// reassigning it changes the name for every instance at once.
        /// </summary>
        public static String NAZWA_PLIKU = "subiekt_nexo_dhl_parcelshop_ustawienia.xml";

        private String _poczatekZakresuOdbioru;

        /// <summary>
        /// Free text with no parsing or format check. The ordinal comparison treats a change only
        /// in letter case as a change and raises the event; null to null is no change, while null
        /// to an empty string is.
        /// </summary>
        public String PoczatekZakresuOdbioru
        {
            get => _poczatekZakresuOdbioru;
            set
            {
                if (String.Equals(_poczatekZakresuOdbioru, value, StringComparison.Ordinal))
                    return;

                _poczatekZakresuOdbioru = value;
                OnPropertyChanged(PropNazwa.PoczatekZakresuOdbioru);
            }
        }

        private String _koniecZakresuOdbioru;

        /// <summary>
        /// The same ordinal rule applies. Nothing here checks that the end of the range comes after
        /// its start, so any pair of strings is accepted.
        /// </summary>
        public String KoniecZakresuOdbioru
        {
            get => _koniecZakresuOdbioru;
            set
            {
                if (String.Equals(_koniecZakresuOdbioru, value, StringComparison.Ordinal))
                    return;

                _koniecZakresuOdbioru = value;
                OnPropertyChanged(PropNazwa.KoniecZakresuOdbioru);
            }
        }

        private Boolean _numerParcelShopZNazwyOdbiorcy;

        /// <summary>
        /// This flag and the other two ParcelShop-number sources (remarks and own fields) are
        /// independent booleans; nothing in this class keeps them mutually exclusive, so several
        /// may be on together.
        /// </summary>
        public Boolean NumerParcelShopZNazwyOdbiorcy
        {
            get => _numerParcelShopZNazwyOdbiorcy;
            set
            {
                if (_numerParcelShopZNazwyOdbiorcy == value)
                    return;

                _numerParcelShopZNazwyOdbiorcy = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZNazwyOdbiorcy);
            }
        }

        private String _numerParcelShopZNazwyOdbiorcyRegex;

        /// <summary>
        /// The pattern is kept as raw text and is neither compiled nor validated on assignment, so
        /// an invalid pattern is stored without error.
        /// </summary>
        public String NumerParcelShopZNazwyOdbiorcyRegex
        {
            get => _numerParcelShopZNazwyOdbiorcyRegex;
            set
            {
                if (String.Equals(_numerParcelShopZNazwyOdbiorcyRegex, value, StringComparison.Ordinal))
                    return;

                _numerParcelShopZNazwyOdbiorcyRegex = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZNazwyOdbiorcyRegex);
            }
        }

        private Boolean _numerParcelShopZUwag;

        public Boolean NumerParcelShopZUwag
        {
            get => _numerParcelShopZUwag;
            set
            {
                if (_numerParcelShopZUwag == value)
                    return;

                _numerParcelShopZUwag = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZUwag);
            }
        }

        private String _numerParcelShopZUwagRegex;

        /// <summary>
        /// Paired with NumerParcelShopZUwag in the same way the name pattern is paired with its
        /// flag; stored without validation.
        /// </summary>
        public String NumerParcelShopZUwagRegex
        {
            get => _numerParcelShopZUwagRegex;
            set
            {
                if (String.Equals(_numerParcelShopZUwagRegex, value, StringComparison.Ordinal))
                    return;

                _numerParcelShopZUwagRegex = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZUwagRegex);
            }
        }

        private Boolean _numerParcelShopZPolaWlasnego;

        public Boolean NumerParcelShopZPolaWlasnego
        {
            get => _numerParcelShopZPolaWlasnego;
            set
            {
                if (_numerParcelShopZPolaWlasnego == value)
                    return;

                _numerParcelShopZPolaWlasnego = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZPolaWlasnego);
            }
        }

        private List<PoleWlasneSubiektNexo> _numerParcelShopZPolaWlasnegoPola;

        /// <summary>
        /// Equals(object, object) on a List compares references, because List does not override
        /// Equals. Adding or removing items in the current list raises no notification, while
        /// assigning a new list with identical contents does. Assigning null stores null and
        /// notifies.
        /// </summary>
        public List<PoleWlasneSubiektNexo> NumerParcelShopZPolaWlasnegoPola
        {
            get => _numerParcelShopZPolaWlasnegoPola;
            set
            {
                if (Equals(_numerParcelShopZPolaWlasnegoPola, value))
                    return;

                _numerParcelShopZPolaWlasnegoPola = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZPolaWlasnegoPola);
            }
        }

        private Boolean _numerParcelShopZPolaWlasnego2;

        public Boolean NumerParcelShopZPolaWlasnego2
        {
            get => _numerParcelShopZPolaWlasnego2;
            set
            {
                if (_numerParcelShopZPolaWlasnego2 == value)
                    return;

                _numerParcelShopZPolaWlasnego2 = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZPolaWlasnego2);
            }
        }

        private List<PoleWlasne2Nexo> _numerParcelShopZPolaWlasnego2Pola;

        /// <summary>
        /// Same reference-equality rule as the first own-field list, for the PoleWlasne2Nexo kind
        /// of field.
        /// </summary>
        public List<PoleWlasne2Nexo> NumerParcelShopZPolaWlasnego2Pola
        {
            get => _numerParcelShopZPolaWlasnego2Pola;
            set
            {
                if (Equals(_numerParcelShopZPolaWlasnego2Pola, value))
                    return;

                _numerParcelShopZPolaWlasnego2Pola = value;
                OnPropertyChanged(PropNazwa.NumerParcelShopZPolaWlasnego2Pola);
            }
        }

        private Boolean _ubezpieczenieZWartosciDokumentu;

        /// <summary>
        /// Independent of StalaKwotaUbezpieczenia; the constructor switches only the fixed-amount
        /// flag on, so a new instance has this one off.
        /// </summary>
        public Boolean UbezpieczenieZWartosciDokumentu
        {
            get => _ubezpieczenieZWartosciDokumentu;
            set
            {
                if (_ubezpieczenieZWartosciDokumentu == value)
                    return;

                _ubezpieczenieZWartosciDokumentu = value;
                OnPropertyChanged(PropNazwa.UbezpieczenieZWartosciDokumentu);
            }
        }

        private Boolean _stalaKwotaUbezpieczenia;

        public Boolean StalaKwotaUbezpieczenia
        {
            get => _stalaKwotaUbezpieczenia;
            set
            {
                if (_stalaKwotaUbezpieczenia == value)
                    return;

                _stalaKwotaUbezpieczenia = value;
                OnPropertyChanged(PropNazwa.StalaKwotaUbezpieczenia);
            }
        }

        private Decimal _domyslneUbezpieczenie;

        /// <summary>
        /// Decimal.Equals compares numeric value, not scale, so setting 100.00m after 100m counts
        /// as no change and raises nothing. There is no lower bound: zero and negative amounts are
        /// stored as given.
        /// </summary>
        public Decimal DomyslneUbezpieczenie
        {
            get => _domyslneUbezpieczenie;
            set
            {
                if (Decimal.Equals(_domyslneUbezpieczenie, value))
                    return;

                _domyslneUbezpieczenie = value;
                OnPropertyChanged(PropNazwa.DomyslneUbezpieczenie);
            }
        }

        private Boolean _preawizacja;

        public Boolean Preawizacja
        {
            get => _preawizacja;
            set
            {
                if (_preawizacja == value)
                    return;

                _preawizacja = value;
                OnPropertyChanged(PropNazwa.Preawizacja);
            }
        }

        private String _stalyMpk;

        /// <summary>
        /// Ordinal comparison, as with the other strings. The MPK flags that follow are separate
        /// booleans, and this class applies no rule for combining them with this text.
        /// </summary>
        public String StalyMpk
        {
            get => _stalyMpk;
            set
            {
                if (String.Equals(_stalyMpk, value, StringComparison.Ordinal))
                    return;

                _stalyMpk = value;
                OnPropertyChanged(PropNazwa.StalyMpk);
            }
        }

        private Boolean _dodajNumerDokumentuDoMpk;

        public Boolean DodajNumerDokumentuDoMpk
        {
            get => _dodajNumerDokumentuDoMpk;
            set
            {
                if (_dodajNumerDokumentuDoMpk == value)
                    return;

                _dodajNumerDokumentuDoMpk = value;
                OnPropertyChanged(PropNazwa.DodajNumerDokumentuDoMpk);
            }
        }

        private Boolean _dodajNumerOryginaluDoMpk;

        public Boolean DodajNumerOryginaluDoMpk
        {
            get => _dodajNumerOryginaluDoMpk;
            set
            {
                if (_dodajNumerOryginaluDoMpk == value)
                    return;

                _dodajNumerOryginaluDoMpk = value;
                OnPropertyChanged(PropNazwa.DodajNumerOryginaluDoMpk);
            }
        }

        private Boolean _dodajNumerDokumentuDoReferencji;

        /// <summary>
        /// The only text flag the constructor turns on, so a fresh instance adds the document
        /// number to the reference and nothing else.
        /// </summary>
        public Boolean DodajNumerDokumentuDoReferencji
        {
            get => _dodajNumerDokumentuDoReferencji;
            set
            {
                if (_dodajNumerDokumentuDoReferencji == value)
                    return;

                _dodajNumerDokumentuDoReferencji = value;
                OnPropertyChanged(PropNazwa.DodajNumerDokumentuDoReferencji);
            }
        }

        private Boolean _dodajNumerOryginaluDoReferencji;

        public Boolean DodajNumerOryginaluDoReferencji
        {
            get => _dodajNumerOryginaluDoReferencji;
            set
            {
                if (_dodajNumerOryginaluDoReferencji == value)
                    return;

                _dodajNumerOryginaluDoReferencji = value;
                OnPropertyChanged(PropNazwa.DodajNumerOryginaluDoReferencji);
            }
        }

        private String _stalyOpisZawartosci;

        /// <summary>
        /// Like the MPK text, this has two independent flags below for appending numbers; both
        /// start false.
        /// </summary>
        public String StalyOpisZawartosci
        {
            get => _stalyOpisZawartosci;
            set
            {
                if (String.Equals(_stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;

                _stalyOpisZawartosci = value;
                OnPropertyChanged(PropNazwa.StalyOpisZawartosci);
            }
        }

        private Boolean _dodajNumerDokumentuDoOpisuZawartosci;

        public Boolean DodajNumerDokumentuDoOpisuZawartosci
        {
            get => _dodajNumerDokumentuDoOpisuZawartosci;
            set
            {
                if (_dodajNumerDokumentuDoOpisuZawartosci == value)
                    return;

                _dodajNumerDokumentuDoOpisuZawartosci = value;
                OnPropertyChanged(PropNazwa.DodajNumerDokumentuDoOpisuZawartosci);
            }
        }

        private Boolean _dodajNumerOryginaluDoOpisuZawartosci;

        public Boolean DodajNumerOryginaluDoOpisuZawartosci
        {
            get => _dodajNumerOryginaluDoOpisuZawartosci;
            set
            {
                if (_dodajNumerOryginaluDoOpisuZawartosci == value)
                    return;

                _dodajNumerOryginaluDoOpisuZawartosci = value;
                OnPropertyChanged(PropNazwa.DodajNumerOryginaluDoOpisuZawartosci);
            }
        }

        private Boolean _usuwajWartoscZNazwy;

        public Boolean UsuwajWartoscZNazwy
        {
            get => _usuwajWartoscZNazwy;
            set
            {
                if (_usuwajWartoscZNazwy == value)
                    return;

                _usuwajWartoscZNazwy = value;
                OnPropertyChanged(PropNazwa.UsuwajWartoscZNazwy);
            }
        }

        private String _wartoscDoUsunieciaZNazwyRegex;

        /// <summary>
        /// Stored raw like the other patterns. Its flag UsuwajWartoscZNazwy starts false, so a
        /// fresh instance has the pattern null and switched off.
        /// </summary>
        public String WartoscDoUsunieciaZNazwyRegex
        {
            get => _wartoscDoUsunieciaZNazwyRegex;
            set
            {
                if (String.Equals(_wartoscDoUsunieciaZNazwyRegex, value, StringComparison.Ordinal))
                    return;

                _wartoscDoUsunieciaZNazwyRegex = value;
                OnPropertyChanged(PropNazwa.WartoscDoUsunieciaZNazwyRegex);
            }
        }

        private Boolean _wagaZDokumentu;

        /// <summary>
        /// Set to true by the constructor. WstawiajWageDomyslna below stays false until changed, so
        /// a new instance relies on the document weight.
        /// </summary>
        public Boolean WagaZDokumentu
        {
            get => _wagaZDokumentu;
            set
            {
                if (_wagaZDokumentu == value)
                    return;

                _wagaZDokumentu = value;
                OnPropertyChanged(PropNazwa.WagaZDokumentu);
            }
        }

        private Boolean _wstawiajWageDomyslna;

        public Boolean WstawiajWageDomyslna
        {
            get => _wstawiajWageDomyslna;
            set
            {
                if (_wstawiajWageDomyslna == value)
                    return;

                _wstawiajWageDomyslna = value;
                OnPropertyChanged(PropNazwa.WstawiajWageDomyslna);
            }
        }

        private Int32 _domyslnaWaga;

        /// <summary>
        /// No unit conversion or range check: any Int32, including zero or negative, is stored. The
        /// constructor leaves it at 0.
        /// </summary>
        public Int32 DomyslnaWaga
        {
            get => _domyslnaWaga;
            set
            {
                if (_domyslnaWaga == value)
                    return;

                _domyslnaWaga = value;
                OnPropertyChanged(PropNazwa.DomyslnaWaga);
            }
        }

        private Int32 _domyslnaDlugosc;

        /// <summary>
        /// The three default dimensions share the same rules as the weight: unchecked Int32 values
        /// that start at 0.
        /// </summary>
        public Int32 DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value)
                    return;

                _domyslnaDlugosc = value;
                OnPropertyChanged(PropNazwa.DomyslnaDlugosc);
            }
        }

        private Int32 _domyslnaSzerokosc;

        public Int32 DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value)
                    return;

                _domyslnaSzerokosc = value;
                OnPropertyChanged(PropNazwa.DomyslnaSzerokosc);
            }
        }

        private Int32 _domyslnaWysokosc;

        public Int32 DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value)
                    return;

                _domyslnaWysokosc = value;
                OnPropertyChanged(PropNazwa.DomyslnaWysokosc);
            }
        }

        private TypPaczkiDhlParcelShop _domyslnyTypPaczki;

        /// <summary>
        /// Compared with ==. An enum variable can hold any value of its underlying type, so values
        /// outside the defined members are also stored.
        /// </summary>
        public TypPaczkiDhlParcelShop DomyslnyTypPaczki
        {
            get => _domyslnyTypPaczki;
            set
            {
                if (_domyslnyTypPaczki == value)
                    return;

                _domyslnyTypPaczki = value;
                OnPropertyChanged(PropNazwa.DomyslnyTypPaczki);
            }
        }

        private String _domyslnyNumerDomu;

        /// <summary>
        /// Ordinal comparison; starts null because the constructor does not set it.
        /// </summary>
        public String DomyslnyNumerDomu
        {
            get => _domyslnyNumerDomu;
            set
            {
                if (String.Equals(_domyslnyNumerDomu, value, StringComparison.Ordinal))
                    return;

                _domyslnyNumerDomu = value;
                OnPropertyChanged(PropNazwa.DomyslnyNumerDomu);
            }
        }

        /// <summary>
        /// Defaults are assigned through the setters, but no handler can be subscribed yet, so
        /// OnPropertyChanged invokes nothing here. Creating both lists means a newly constructed
        /// instance never has null lists. Flags not set here stay false, numbers stay 0, and
        /// strings stay null.
        /// </summary>
        public SubiektNexoDoDhlParcelShopUstawienia()
        {
            DomyslnyTypPaczki = TypPaczkiDhlParcelShop.Paczka;

            WagaZDokumentu = true;
            StalaKwotaUbezpieczenia = true;

            DodajNumerDokumentuDoReferencji = true;
            NumerParcelShopZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
            NumerParcelShopZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
        }

        /// <summary>
        /// Implements the interface member by returning the shared static name rather than anything
        /// stored per instance.
        /// </summary>
        public String GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the delegate field behind this event. After
        /// runtime deserialization that field holds no handlers, so listeners must subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the delegate once, so it does nothing when there are no
        /// subscribers. A handler removed between the check and the call cannot cause a
        /// NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
