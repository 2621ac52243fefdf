/*
 * Holds the options that say where the parcel-locker symbol, payment card number and user ID are
 * read from in a Subiekt Nexo document (description regex, contractor name, custom fields, account
 * settings). It also holds default insurance, weight, dimensions, parcel size, currency and
 * dispatch method. Each option is a property over a private field, and its setter stores a new
 * value and raises PropertyChanged through NotifyPropertyChanged, so anything bound to the object
 * sees the change. Most source options come in pairs: a bool switch plus the regex, prefix or
 * field list it uses. The constructor fills the lists and defaults, and GetNazwaPliku names the
 * file the object is saved to through IUstawienieZapisywalneDoPliku.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.Baza;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// Marked serializable so the whole option set can be written out as one object; the event's
    /// delegate field is excluded further down so attached handlers are not carried along.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoAllegroInPostUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigns defaults through the properties, so each assignment passes the equality check
        /// and calls NotifyPropertyChanged, which does nothing here because no handler can be
        /// attached before the constructor finishes. Options not set here keep the language
        /// defaults: false for the bools, 0m for the decimals and null for the regex and prefix
        /// strings.
        /// </summary>
        public SubiektNexoDoAllegroInPostUstawienia()
        {
            // Each of the six lists starts empty rather than null, so code reading the selected
            // fields can enumerate them without a null check, unless null is later assigned
            // through the setter.
            this.PolaWlasneDoSymboluPaczkomatu = new List<PoleWlasneSubiektNexo>();
            this.SymbolPaczkomatuZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();

            this.PolaWlasneDoNumerKartyPlatnosci = new List<PoleWlasneSubiektNexo>();
            this.NumerKartyPlatnosciZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();

            this.PolaWlasneDoIdUzytkownika = new List<PoleWlasneSubiektNexo>();
            this.IdUzytkownikaZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
            // Both insurance switches start on, while MiniPaczkaDomyslneUbezpieczenie and
            // PaczkomatyDomyslneUbezpieczenie are left at 0m. With untouched settings, the default
            // amount these switches refer to is therefore 0m until a user enters one.
            this.MiniPaczkaWstawiajDomyslneUbezpieczenie = true;
            this.PaczkomatyWstawiajDomyslneUbezpieczenie = true;

            // On by default, while DodajNumerOryginaluDoNrZewn stays false, so only the first of
            // the two numbering options is active in a fresh object.
            DodajNumerDoNrZewn = true;

            // Size A is the preset size, and WstawiajDomyslnyTypPaczkiPaczkomat is switched on
            // right after, while TypPaczkiPaczkomatWpisywanyPrzezOperatora stays false.
            TypPaczki = TypPaczkiPaczkomat.A;
            WstawiajDomyslnyTypPaczkiPaczkomat = true;

            DomyslnySposobNadaniaPrzesylki = SposobNadaniaPrzesylki.NadanieWPop;

            // Three-letter currency code, matching the format described on DomyslnaWaluta; it is
            // the only string option given a non-null default.
            this.DomyslnaWaluta = "PLN";

            // Dimension insertion starts on while DomyslnaDlugosc, DomyslnaWysokosc and
            // DomyslnaSzerokosc stay 0m, so a fresh object offers 0 x 0 x 0 as its default
            // dimensions; DomyslnaWagaPaczki likewise starts at 0m.
            WstawiajDomyslneWymiary = true;
        }

        /// <summary>
        /// The file name handed out by GetNazwaPliku. It is a public static field, not a constant,
        /// so reassigning it changes the name for every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_allegro_inpost_ustawienia.xml";

        #region INTERFEJS IUstawienieZapisywalneDoPliku

        /// <summary>
        /// Czy program generuje automatycznie etykiety
        /// </summary>
        public bool AutoLabels
        {
            get
            {
                return autoLabels;
            }
            // Every setter in this class follows this pattern. It returns early when the new value
            // equals the stored one; otherwise it stores the value and raises PropertyChanged with
            // the args PropertyNazwa supplies for that property. The early return stops bound
            // views from getting events when nothing changed: setting AutoLabels to true twice on
            // a fresh object raises one event, for the first call only.
            set
            {
                if (this.autoLabels == value) return;
                autoLabels = value;
                // PropertyNazwa.AutoLabels is passed straight to NotifyPropertyChanged, which
                // takes a PropertyChangedEventArgs, so the property name carried by the event
                // comes from that args object rather than from this call site.
                NotifyPropertyChanged(PropertyNazwa.AutoLabels);
            }
        }

        /// <summary>
        /// Czy wstawiać domyślny typ wybrany poniżej po wczytaniu ProstejPaczki (rozmiar A, B, C)
        /// </summary>
        public bool WstawiajDomyslnyTypPaczkiPaczkomat
        {
            get
            {
                return wstawiajDomyslnyTypPaczkiPaczkomat;
            }
            set
            {
                if (this.wstawiajDomyslnyTypPaczkiPaczkomat == value) return;
                wstawiajDomyslnyTypPaczkiPaczkomat = value;
                NotifyPropertyChanged(PropertyNazwa.WstawiajDomyslnyTypPaczkiPaczkomat);
            }
        }

        /// <summary>
        /// Domslny rozmiar paczki A B C
        /// </summary>
        public TypPaczkiPaczkomat TypPaczki
        {
            get
            {
                return typPaczki;
            }
            set
            {
                // Enum values compare by their underlying number, so setting TypPaczki to the size
                // it already has raises nothing.
                if (this.typPaczki == value) return;
                typPaczki = value;
                NotifyPropertyChanged(PropertyNazwa.TypPaczki);
            }
        }

        /// <summary>
        /// Czy operator wpisuje sobie rozmiar paczki w ProstejPaczce w przypaku zaznaczenia symbolu Paczkomatu
        /// </summary>
        public bool TypPaczkiPaczkomatWpisywanyPrzezOperatora
        {
            get
            {
                return typPaczkiPaczkomatWpisywanyPrzezOperatora;
            }
            set
            {
                // Nothing in the setters ties this switch to WstawiajDomyslnyTypPaczkiPaczkomat,
                // so both can be true at once; any precedence between them is left to whatever
                // code reads the settings.
                if (this.typPaczkiPaczkomatWpisywanyPrzezOperatora == value) return;
                typPaczkiPaczkomatWpisywanyPrzezOperatora = value;
                NotifyPropertyChanged(PropertyNazwa.TypPaczkiPaczkomatWpisywanyPrzezOperatora);
            }
        }

        /// <summary>
        /// Czy pobierać wartozć ubezpieczenia z wartości dokumentu dla Paczek w Paczkomatach
        /// </summary>
        public bool PaczkomatyUbezpieczenieZWartosci
        {
            get
            {
                return paczkomatyUbezpieczenieZWartosci;
            }
            set
            {
                if (this.paczkomatyUbezpieczenieZWartosci == value) return;
                paczkomatyUbezpieczenieZWartosci = value;
                NotifyPropertyChanged(PropertyNazwa.PaczkomatyUbezpieczenieZWartosci);
            }
        }

        /// <summary>
        /// Czy ustawiać domyślną wartość ubezpieczenia dla Paczek w Paczkomatach
        /// </summary>
        public bool PaczkomatyWstawiajDomyslneUbezpieczenie
        {
            get
            {
                return paczkomatyWstawiajDomyslneUbezpieczenie;
            }
            set
            {
                if (this.paczkomatyWstawiajDomyslneUbezpieczenie == value) return;
                paczkomatyWstawiajDomyslneUbezpieczenie = value;
                NotifyPropertyChanged(PropertyNazwa.PaczkomatyWstawiajDomyslneUbezpieczenie);
            }
        }

        /// <summary>
        /// Domyślna wartość ubezpieczenia dla Paczek w Paczkomatach
        /// </summary>
        public decimal PaczkomatyDomyslneUbezpieczenie
        {
            get
            {
                return paczkomatyDomyslneUbezpieczenie;
            }
            set
            {
                // Decimal == compares numeric value and ignores scale, so changing
                // PaczkomatyDomyslneUbezpieczenie from 10m to 10.00m counts as no change: the new
                // scale is not stored and no event is raised.
                if (this.paczkomatyDomyslneUbezpieczenie == value) return;
                paczkomatyDomyslneUbezpieczenie = value;
                NotifyPropertyChanged(PropertyNazwa.PaczkomatyDomyslneUbezpieczenie);
            }
        }

        /// <summary>
        /// Czy pobierać Symbol Paczkomatu z opisu dokumentu Subiekt Nexo
        /// </summary>
        public bool SymbolPaczkomatuZOpisu
        {
            get
            {
                return symbolPaczkomatuZOpisu;
            }
            set
            {
                if (this.symbolPaczkomatuZOpisu == value) return;
                symbolPaczkomatuZOpisu = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZOpisu);
            }
        }

        /// <summary>
        /// Regex użyty do wyciągnięcia Symbolu Paczkomatu z opisu dokumentu SubiektaNexo
        /// </summary>
        public string SymbolPaczkomatuZOpisuRegex
        {
            get
            {
                return symbolPaczkomatuZOpisuRegex;
            }
            set
            {
                // String == compares contents, so assigning an equal regex text held in a new
                // string instance raises nothing, while null and the empty string count as
                // different values.
                if (this.symbolPaczkomatuZOpisuRegex == value) return;
                symbolPaczkomatuZOpisuRegex = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZOpisuRegex);
            }
        }

        /// <summary>
        /// Czy pobierać Symbol Paczkomatu z nazwy kontrahenta dokumentu Subiekt Nexo
        /// </summary>
        public bool SymbolPaczkomatuZNazwy
        {
            get
            {
                return symbolPaczkomatuZNazwy;
            }
            set
            {
                if (this.symbolPaczkomatuZNazwy == value) return;
                symbolPaczkomatuZNazwy = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZNazwy);
            }
        }

        /// <summary>
        /// Prefiks do wyrzucenia z nazwy kontrahenta z dokumentu Subiekt Nexo by uzyskać Symbol Paczkomatu
        /// </summary>
        public string SymbolPaczkomatuZNazwyDoUsuniecia
        {
            get
            {
                return symbolPaczkomatuZNazwyDoUsuniecia;
            }
            set
            {
                // The prefix is stored exactly as given; nothing here trims it or checks that it
                // is non-empty.
                if (this.symbolPaczkomatuZNazwyDoUsuniecia == value) return;
                symbolPaczkomatuZNazwyDoUsuniecia = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZNazwyDoUsuniecia);
            }
        }

        /// <summary>
        /// Czy pobierać Symbol Paczkomatu z wartości pola wlasnego Subiekt Nexo
        /// </summary>
        public bool SymbolPaczkomatuZPolaWlasnego
        {
            get
            {
                return symbolPaczkomatuZPolaWlasnego;
            }
            set
            {
                if (this.symbolPaczkomatuZPolaWlasnego == value) return;
                symbolPaczkomatuZPolaWlasnego = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZPolaWlasnego);
            }
        }

        /// <summary>
        /// Pola wlasne z których na bieżąco pobierac Symbol Paczkomatu
        /// </summary>
        public List<PoleWlasneSubiektNexo> PolaWlasneDoSymboluPaczkomatu
        {
            get
            {
                return polaWlasneDoSymboluPaczkomatu;
            }
            set
            {
                // Lists compare by reference, so assigning the same instance raises nothing.
                // Adding or removing items inside the current list never raises PropertyChanged
                // either; a view only learns of a changed selection when a different list object
                // is assigned.
                if (this.polaWlasneDoSymboluPaczkomatu == value) return;
                polaWlasneDoSymboluPaczkomatu = value;
                NotifyPropertyChanged(PropertyNazwa.PolaWlasneDoSymboluPaczkomatu);
            }
        }

        /// <summary>
        /// Czy pobierać Symbol Paczkomatu z wartości pola wlasnego2 Subiekt Nexo
        /// </summary>
        public bool SymbolPaczkomatuZPolaWlasnego2
        {
            get
            {
                return symbolPaczkomatuZPolaWlasnego2;
            }
            set
            {
                if (this.symbolPaczkomatuZPolaWlasnego2 == value) return;
                symbolPaczkomatuZPolaWlasnego2 = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZPolaWlasnego2);
            }
        }

        /// <summary>
        /// Pola wlasne2 z których na bieżąco pobierac Symbol Paczkomatu
        /// </summary>
        public List<PoleWlasne2Nexo> SymbolPaczkomatuZPolaWlasnego2Pola
        {
            get
            {
                return symbolPaczkomatuZPolaWlasnego2Pola;
            }
            set
            {
                // The same reference rule holds for the PoleWlasne2Nexo lists, and assigning null
                // is accepted and replaces the empty list set by the constructor.
                if (this.symbolPaczkomatuZPolaWlasnego2Pola == value) return;
                symbolPaczkomatuZPolaWlasnego2Pola = value;
                NotifyPropertyChanged(PropertyNazwa.SymbolPaczkomatuZPolaWlasnego2Pola);
            }
        }

        /// <summary>
        /// Czy pobierać wartozć ubezpieczenia z wartości dokumentu dla MiniPaczek
        /// </summary>
        public bool MiniPaczkaUbezpieczenieZWartosci
        {
            get
            {
                return miniPaczkaUbezpieczenieZWartosci;
            }
            set
            {
                if (this.miniPaczkaUbezpieczenieZWartosci == value) return;
                miniPaczkaUbezpieczenieZWartosci = value;
                NotifyPropertyChanged(PropertyNazwa.MiniPaczkaUbezpieczenieZWartosci);
            }
        }

        /// <summary>
        /// Czy ustawiać domyślną wartość ubezpieczenia dla MiniPaczek
        /// </summary>
        public bool MiniPaczkaWstawiajDomyslneUbezpieczenie
        {
            get
            {
                return miniPaczkaWstawiajDomyslneUbezpieczenie;
            }
            set
            {
                if (this.miniPaczkaWstawiajDomyslneUbezpieczenie == value) return;
                miniPaczkaWstawiajDomyslneUbezpieczenie = value;
                NotifyPropertyChanged(PropertyNazwa.MiniPaczkaWstawiajDomyslneUbezpieczenie);
            }
        }

        /// <summary>
        /// Domyślna wartość ubezpieczenia dla MiniPaczek
        /// </summary>
        public decimal MiniPaczkaDomyslneUbezpieczenie
        {
            get
            {
                return miniPaczkaDomyslneUbezpieczenie;
            }
            set
            {
                // As with the parcel-locker amount, any decimal including a negative one is
                // accepted, since the setter only compares and stores.
                if (this.miniPaczkaDomyslneUbezpieczenie == value) return;
                miniPaczkaDomyslneUbezpieczenie = value;
                NotifyPropertyChanged(PropertyNazwa.MiniPaczkaDomyslneUbezpieczenie);
            }
        }

        /// <summary>
        /// Czy pobierać numer karty płatności z opisu dokumentu
        /// </summary>
        public bool NumerKartyPlatnosciZOpisu
        {
            get
            {
                return numerKartyPlatnosciZOpisu;
            }
            set
            {
                if (this.numerKartyPlatnosciZOpisu == value) return;
                numerKartyPlatnosciZOpisu = value;
                NotifyPropertyChanged(PropertyNazwa.NumerKartyPlatnosciZOpisu);
            }
        }

        /// <summary>
        /// Regex który przuszukuje Opis w poszukiwaniu NumerKartyPlatnosci
        /// </summary>
        public string NumerKartyPlatnosciZOpisuRegex
        {
            get
            {
                return numerKartyPlatnosciZOpisuRegex;
            }
            set
            {
                // The regex text is neither compiled nor validated when set, so an invalid pattern
                // is stored as is, and any error can only appear where the text is later used as a
                // pattern.
                if (this.numerKartyPlatnosciZOpisuRegex == value) return;
                numerKartyPlatnosciZOpisuRegex = value;
                NotifyPropertyChanged(PropertyNazwa.NumerKartyPlatnosciZOpisuRegex);
            }
        }

        /// <summary>
        /// Czy pobierać NumerKartyPlatnosci z pola wlasnego
        /// </summary>
        public bool NumerKartyPlatnosciZPolaWlasnego
        {
            get
            {
                return numerKartyPlatnosciZPolaWlasnego;
            }
            set
            {
                if (this.numerKartyPlatnosciZPolaWlasnego == value) return;
                numerKartyPlatnosciZPolaWlasnego = value;
                NotifyPropertyChanged(PropertyNazwa.NumerKartyPlatnosciZPolaWlasnego);
            }
        }

        /// <summary>
        /// Pola wlasne z których na bieżąco pobierac NrKartyPlatnosci
        /// </summary>
        public List<PoleWlasneSubiektNexo> PolaWlasneDoNumerKartyPlatnosci
        {
            get
            {
                return polaWlasneDoNumerKartyPlatnosci;
            }
            set
            {
                if (this.polaWlasneDoNumerKartyPlatnosci == value) return;
                polaWlasneDoNumerKartyPlatnosci = value;
                NotifyPropertyChanged(PropertyNazwa.PolaWlasneDoNumerKartyPlatnosci);
            }
        }

        /// <summary>
        /// Czy pobierać NumerKartyPlatnosci z pola wlasnego2
        /// </summary>
        public bool NumerKartyPlatnosciZPolaWlasnego2
        {
            get
            {
                return numerKartyPlatnosciZPolaWlasnego2;
            }
            set
            {
                if (this.numerKartyPlatnosciZPolaWlasnego2 == value) return;
                numerKartyPlatnosciZPolaWlasnego2 = value;
                NotifyPropertyChanged(PropertyNazwa.NumerKartyPlatnosciZPolaWlasnego2);
            }
        }

        /// <summary>
        /// Pola wlasne2 z których na bieżąco pobierac NrKartyPlatnosci
        /// </summary>
        public List<PoleWlasne2Nexo> NumerKartyPlatnosciZPolaWlasnego2Pola
        {
            get
            {
                return numerKartyPlatnosciZPolaWlasnego2Pola;
            }
            set
            {
                if (this.numerKartyPlatnosciZPolaWlasnego2Pola == value) return;
                numerKartyPlatnosciZPolaWlasnego2Pola = value;
                NotifyPropertyChanged(PropertyNazwa.NumerKartyPlatnosciZPolaWlasnego2Pola);
            }
        }

        /// <summary>
        /// Czy pobierać IdUzytkownika z USTAWIEN_KONTA zapisanych w Subiekt Nexo
        /// </summary>
        public bool IdUzytkownikaZUstawienKonta
        {
            get
            {
                return idUzytkownikaZUstawienKonta;
            }
            set
            {
                // Unlike the symbol and card number, the user ID has a fourth source switch tied
                // to account settings, and no parameter property sits beside it.
                if (this.idUzytkownikaZUstawienKonta == value) return;
                idUzytkownikaZUstawienKonta = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZUstawienKonta);
            }
        }

        /// <summary>
        /// Czy pobierać IdUzytkownika z Opisu
        /// </summary>
        public bool IdUzytkownikaZOpisu
        {
            get
            {
                return idUzytkownikaZOpisu;
            }
            set
            {
                if (this.idUzytkownikaZOpisu == value) return;
                idUzytkownikaZOpisu = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZOpisu);
            }
        }

        /// <summary>
        /// Regex użyty do wyciągnięcia Symbolu IdUzytkownika z opisu dokumentu SubiektaNexo
        /// </summary>
        public string IdUzytkownikaZOpisuRegex
        {
            get
            {
                return idUzytkownikaZOpisuRegex;
            }
            set
            {
                if (this.idUzytkownikaZOpisuRegex == value) return;
                idUzytkownikaZOpisuRegex = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZOpisuRegex);
            }
        }

        /// <summary>
        /// Czy pobierać IdUzytkownika z Pola wlasnego
        /// </summary>
        public bool IdUzytkownikaZPolaWlasnego
        {
            get
            {
                return idUzytkownikaZPolaWlasnego;
            }
            set
            {
                if (this.idUzytkownikaZPolaWlasnego == value) return;
                idUzytkownikaZPolaWlasnego = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZPolaWlasnego);
            }
        }

        /// <summary>
        /// Pola wlasne z których na bieżąco pobierac IdUzytkownika z Paczkomatu
        /// </summary>
        public List<PoleWlasneSubiektNexo> PolaWlasneDoIdUzytkownika
        {
            get
            {
                return polaWlasneDoIdUzytkownika;
            }
            set
            {
                if (this.polaWlasneDoIdUzytkownika == value) return;
                polaWlasneDoIdUzytkownika = value;
                NotifyPropertyChanged(PropertyNazwa.PolaWlasneDoIdUzytkownika);
            }
        }

        /// <summary>
        /// Czy pobierać IdUzytkownika z Pola wlasnego2
        /// </summary>
        public bool IdUzytkownikaZPolaWlasnego2
        {
            get
            {
                return idUzytkownikaZPolaWlasnego2;
            }
            set
            {
                if (this.idUzytkownikaZPolaWlasnego2 == value) return;
                idUzytkownikaZPolaWlasnego2 = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZPolaWlasnego2);
            }
        }

        /// <summary>
        /// Pola wlasne2 z których na bieżąco pobierac IdUzytkownika z Paczkomatu
        /// </summary>
        public List<PoleWlasne2Nexo> IdUzytkownikaZPolaWlasnego2Pola
        {
            get
            {
                return idUzytkownikaZPolaWlasnego2Pola;
            }
            set
            {
                if (this.idUzytkownikaZPolaWlasnego2Pola == value) return;
                idUzytkownikaZPolaWlasnego2Pola = value;
                NotifyPropertyChanged(PropertyNazwa.IdUzytkownikaZPolaWlasnego2Pola);
            }
        }

        /// <summary>
        /// Czy dodawać numer Subiekt Nexo do numeru zewnętrzengo w celu ułatwienia weryfikacji w JPK
        /// </summary>
        public bool DodajNumerDoNrZewn
        {
            get
            {
                return dodajNumerDoNrZewn;
            }
            set
            {
                // DodajNumerDoNrZewn and DodajNumerOryginaluDoNrZewn are independent flags;
                // neither setter clears the other, so both can be true together.
                if (this.dodajNumerDoNrZewn == value) return;
                dodajNumerDoNrZewn = value;
                NotifyPropertyChanged(PropertyNazwa.DodajNumerDoNrZewn);
            }
        }

        /// <summary>
        /// Czy dodawać numer oryginału do numeru zewnętrznego
        /// </summary>
        public bool DodajNumerOryginaluDoNrZewn
        {
            get
            {
                return dodajNumerOryginaluDoNrZewn;
            }
            set
            {
                if (this.dodajNumerOryginaluDoNrZewn == value) return;
                dodajNumerOryginaluDoNrZewn = value;
                NotifyPropertyChanged(PropertyNazwa.DodajNumerOryginaluDoNrZewn);
            }
        }

        /// <summary>
        /// Domyślna waluta wybierana w ProstejPaczce - wynikająca ze Słownika walut wgf standardu EDI (3 znakowy kod)
        /// </summary>
        public string DomyslnaWaluta
        {
            get
            {
                return domyslnaWaluta;
            }
            set
            {
                // Any string is accepted here, including null, lower case or more than three
                // characters; the three-letter format in the summary is not enforced by this
                // setter.
                if (this.domyslnaWaluta == value) return;
                domyslnaWaluta = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnaWaluta);
            }
        }

        /// <summary>
        /// Czy pobierać wage z pozycji dokumentu Subiekt Nexo
        /// </summary>
        public bool WagaZPozycjiDokumentu
        {
            get
            {
                return wagaZPozycjiDokumentu;
            }
            set
            {
                if (this.wagaZPozycjiDokumentu == value) return;
                wagaZPozycjiDokumentu = value;
                NotifyPropertyChanged(PropertyNazwa.WagaZPozycjiDokumentu);
            }
        }

        /// <summary>
        /// Domyslna waga paczki pobierana w przypadku braku danych w drugim źródle lub gdy powinna być ustalona na stałe
        /// </summary>
        public decimal DomyslnaWagaPaczki
        {
            get
            {
                return domyslnaWagaPaczki;
            }
            set
            {
                // Weight and dimension defaults carry no unit or range check, and 0m, the value of
                // a fresh object, is stored like any other number.
                if (this.domyslnaWagaPaczki == value) return;
                domyslnaWagaPaczki = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnaWagaPaczki);
            }
        }

        /// <summary>
        ///  Czy operator wpisuje sobie wagę paczki w ProstejPaczce
        /// </summary>
        public bool WagaWpisywanaPrzezOperatora
        {
            get
            {
                return wagaWpisywanaPrzezOperatora;
            }
            set
            {
                // Weight sources stay independent too: WagaZPozycjiDokumentu, DomyslnaWagaPaczki
                // and this switch are stored separately, and none of their setters changes
                // another.
                if (this.wagaWpisywanaPrzezOperatora == value) return;
                wagaWpisywanaPrzezOperatora = value;
                NotifyPropertyChanged(PropertyNazwa.WagaWpisywanaPrzezOperatora);
            }
        }

        /// <summary>
        /// Domyślna wartość długości paczki pobierana w przypadku braku danych w drugim źródle lub gdy powinna być ustalona na stałe
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get
            {
                return domyslnaDlugosc;
            }
            set
            {
                if (this.domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnaDlugosc);
            }
        }

        /// <summary>
        /// Domyślna wartość wysokości paczki pobierana w przypadku braku danych w drugim źródle lub gdy powinna być ustalona na stałe
        /// </summary>
        public decimal DomyslnaWysokosc
        {
            get
            {
                return domyslnaWysokosc;
            }
            set
            {
                if (this.domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnaWysokosc);
            }
        }

        /// <summary>
        /// Domyślna wartość szerokości paczki pobierana w przypadku braku danych w drugim źródle lub gdy powinna być ustalona na stałe
        /// </summary>
        public decimal DomyslnaSzerokosc
        {
            get
            {
                return domyslnaSzerokosc;
            }
            set
            {
                if (this.domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnaSzerokosc);
            }
        }

        /// <summary>
        /// Czy wstawiać domyślne wymiary
        /// </summary>
        public bool WstawiajDomyslneWymiary
        {
            get
            {
                return wstawiajDomyslneWymiary;
            }
            set
            {
                // Turning this switch on or off leaves the three default dimension values
                // untouched, since each has its own field and setter.
                if (this.wstawiajDomyslneWymiary == value) return;
                wstawiajDomyslneWymiary = value;
                NotifyPropertyChanged(PropertyNazwa.WstawiajDomyslneWymiary);
            }
        }

        /// <summary>
        ///  Czy operator wpisuje sobie wymiary paczki w ProstejPaczce
        /// </summary>
        public bool WymiaryWpisywanePrzezOperatora
        {
            get
            {
                return wymiaryWpisywanePrzezOperatora;
            }
            set
            {
                if (this.wymiaryWpisywanePrzezOperatora == value) return;
                wymiaryWpisywanePrzezOperatora = value;
                NotifyPropertyChanged(PropertyNazwa.WymiaryWpisywanePrzezOperatora);
            }
        }

        /// <summary>
        /// Domyślny sposób nadania przesyłki - domyślnie dropoff
        /// </summary>
        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki
        {
            get
            {
                return domyslnySposobNadaniaPrzesylki;
            }
            set
            {
                if (this.domyslnySposobNadaniaPrzesylki == value) return;
                domyslnySposobNadaniaPrzesylki = value;
                NotifyPropertyChanged(PropertyNazwa.DomyslnySposobNadaniaPrzesylki);
            }
        }

        /// <summary>
        /// Returns the current value of the static NAZWA_PLIKU, so every instance reports the same
        /// file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion INTERFEJS IUstawienieZapisywalneDoPliku

        #region IUstawienieZapisywalneDoPliku

        /// <summary>
        /// Backing fields for the properties above; each getter reads its field directly, and each
        /// setter writes it and raises the event with the matching PropertyNazwa entry.
        /// </summary>
        private bool autoLabels;
        private bool wstawiajDomyslnyTypPaczkiPaczkomat;
        private TypPaczkiPaczkomat typPaczki;
        private bool typPaczkiPaczkomatWpisywanyPrzezOperatora;
        private bool paczkomatyUbezpieczenieZWartosci;
        private bool paczkomatyWstawiajDomyslneUbezpieczenie;
        private decimal paczkomatyDomyslneUbezpieczenie;
        private bool symbolPaczkomatuZOpisu;
        private string symbolPaczkomatuZOpisuRegex;
        private bool symbolPaczkomatuZNazwy;
        private string symbolPaczkomatuZNazwyDoUsuniecia;
        private bool symbolPaczkomatuZPolaWlasnego;
        private List<PoleWlasneSubiektNexo> polaWlasneDoSymboluPaczkomatu;
        private bool symbolPaczkomatuZPolaWlasnego2;
        private List<PoleWlasne2Nexo> symbolPaczkomatuZPolaWlasnego2Pola;
        private bool miniPaczkaUbezpieczenieZWartosci;
        private bool miniPaczkaWstawiajDomyslneUbezpieczenie;
        private decimal miniPaczkaDomyslneUbezpieczenie;
        private bool numerKartyPlatnosciZOpisu;
        private string numerKartyPlatnosciZOpisuRegex;
        private bool numerKartyPlatnosciZPolaWlasnego;
        private List<PoleWlasneSubiektNexo> polaWlasneDoNumerKartyPlatnosci;
        private bool numerKartyPlatnosciZPolaWlasnego2;
        private List<PoleWlasne2Nexo> numerKartyPlatnosciZPolaWlasnego2Pola;
        private bool idUzytkownikaZUstawienKonta;
        private bool idUzytkownikaZOpisu;
        private string idUzytkownikaZOpisuRegex;
        private bool idUzytkownikaZPolaWlasnego;
        private List<PoleWlasneSubiektNexo> polaWlasneDoIdUzytkownika;
        private bool idUzytkownikaZPolaWlasnego2;
        private List<PoleWlasne2Nexo> idUzytkownikaZPolaWlasnego2Pola;
        private bool dodajNumerDoNrZewn;
        private bool dodajNumerOryginaluDoNrZewn;
        /// <summary>
        /// Set to "PLN" by the constructor, while the other string fields start as null.
        /// </summary>
        private string domyslnaWaluta;
        private bool wagaZPozycjiDokumentu;
        private decimal domyslnaWagaPaczki;
        private bool wagaWpisywanaPrzezOperatora;
        private decimal domyslnaDlugosc;
        private decimal domyslnaWysokosc;
        private decimal domyslnaSzerokosc;
        private bool wstawiajDomyslneWymiary;
        private bool wymiaryWpisywanePrzezOperatora;
        private SposobNadaniaPrzesylki domyslnySposobNadaniaPrzesylki;

        /// <summary>
        /// The field: target puts NonSerialized on the delegate field behind the event, so
        /// serializing the settings does not try to serialize the handlers attached to it, such as
        /// bound views.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can raise the event too; it forwards the given args
        /// unchanged, with this object as sender.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call skips raising when no handler is attached. That holds
            // during construction, and also after deserialization, because the handler field is
            // excluded from serialization.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion IUstawienieZapisywalneDoPliku
    }
}
