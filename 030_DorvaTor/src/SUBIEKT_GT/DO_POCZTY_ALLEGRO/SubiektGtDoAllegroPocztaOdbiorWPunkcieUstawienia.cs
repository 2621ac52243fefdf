/*
 * Holds one configuration object as a plain property bag that can be saved to a file and bound to
 * a change-aware view. Every property has a private backing field, and its setter returns early
 * when the new value equals the stored one; otherwise it stores the value and raises
 * PropertyChanged with the property's name. The constructor fills in defaults and non-null
 * collections, and every field it does not touch starts at its language default. GetNazwaPliku,
 * from IUstawienieZapisywalneDoPliku, returns the shared static file name, so every instance
 * reports the same name. Nothing here links one property to another, so any mix of values can be
 * stored.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// The Serializable attribute puts every instance field into runtime serialization, including
    /// the lists and the nested WstawAdresGlownyGdy object. The one exception is the event's
    /// backing field, which is marked NonSerialized further down.
    /// </summary>
    [Serializable]
    public class SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is a public static field that is not readonly, so all instances share one value. If
        /// any code reassigns it, every later call to GetNazwaPliku on every instance returns the
        /// new name.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_allegroPocztaOdbiorWPunkcie_ustawienia.xml";

        /// <summary>
        /// The constructor's assignments go through the property setters, so each one calls
        /// OnPropertyChanged. No handler can be attached yet, so the null-conditional invoke does
        /// nothing. Properties not assigned here keep their defaults: false for bools, 0 for
        /// DomyslnaWaga and both decimals, and null for every string.
        /// </summary>
        public SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia()
        {
            UstawiajGabaryt = true;
            DomyslnyGabaryt = GabarytBiznesowaType.S;
            WstawiajWageZDokumentu = true;
            RodzajUbezpieczenia = RodzajUbezpieczeniaType.STANDARD;
            DodajNumerDokumentuDoOpisu = true;
            DodajNumerDokumentuDoTytulu = true;
            // All five lists and WstawAdresGlownyGdy are created here, so their getters return
            // non-null objects unless a caller later assigns null. The setters accept null without
            // a check.
            SzukajIdPunktuWDokumencieAtrybuty = new List<AtrybutSubiektGtBase>();
            PolaWlasneZPunktemOdbioru = new List<PoleWlasneSubiektGT>();
            SzukajIdPunktuOdbioruWPoluWlasnymPola = new List<PoleWlasneSubiektGT>();
            AtrybutyDoTytulu = new List<AtrybutSubiektGtBase>();
            AtrybutyDoOpisu = new List<AtrybutSubiektGtBase>();
            WstawAdresGlownyGdy = new BoolWarunkowySubiektGtUstawienia();
        }

        private bool ustawiajGabaryt;

        public bool UstawiajGabaryt
        {
            get => ustawiajGabaryt;
            set
            {
                // This guard is the pattern every setter follows: the event fires only on a real
                // change. For example, the constructor leaves UstawiajGabaryt true, so setting it
                // to true again raises nothing, while setting it to false stores false and raises
                // one event.
                if (ustawiajGabaryt == value) return;
                ustawiajGabaryt = value;
                OnPropertyChanged(nameof(UstawiajGabaryt));
            }
        }

        private GabarytBiznesowaType domyslnyGabaryt;

        public GabarytBiznesowaType DomyslnyGabaryt
        {
            get => domyslnyGabaryt;
            set
            {
                if (domyslnyGabaryt == value) return;
                domyslnyGabaryt = value;
                OnPropertyChanged(nameof(DomyslnyGabaryt));
            }
        }

        /// <summary>
        /// WstawiajWageZDokumentu, UstawiajWageDomyslna and NieUstawiajWagi are independent flags.
        /// Nothing in this class stops two or all three from being true at once, so any code that
        /// reads them must choose its own precedence.
        /// </summary>
        private bool wstawiajWageZDokumentu;

        public bool WstawiajWageZDokumentu
        {
            get => wstawiajWageZDokumentu;
            set
            {
                if (wstawiajWageZDokumentu == value) return;
                wstawiajWageZDokumentu = value;
                OnPropertyChanged(nameof(WstawiajWageZDokumentu));
            }
        }

        private bool ustawiajWageDomyslna;

        public bool UstawiajWageDomyslna
        {
            get => ustawiajWageDomyslna;
            set
            {
                if (ustawiajWageDomyslna == value) return;
                ustawiajWageDomyslna = value;
                OnPropertyChanged(nameof(UstawiajWageDomyslna));
            }
        }

        /// <summary>
        /// DomyslnaWaga is not set in the constructor, so it starts at 0. The setter has no range
        /// check, so negative values are stored as given.
        /// </summary>
        private int domyslnaWaga;

        public int DomyslnaWaga
        {
            get => domyslnaWaga;
            set
            {
                if (domyslnaWaga == value) return;
                domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        private bool nieUstawiajWagi;

        public bool NieUstawiajWagi
        {
            get => nieUstawiajWagi;
            set
            {
                if (nieUstawiajWagi == value) return;
                nieUstawiajWagi = value;
                OnPropertyChanged(nameof(NieUstawiajWagi));
            }
        }

        private bool zaznaczOstroznie;

        public bool ZaznaczOstroznie
        {
            get => zaznaczOstroznie;
            set
            {
                if (zaznaczOstroznie == value) return;
                zaznaczOstroznie = value;
                OnPropertyChanged(nameof(ZaznaczOstroznie));
            }
        }

        private RodzajUbezpieczeniaType rodzajUbezpieczenia;

        public RodzajUbezpieczeniaType RodzajUbezpieczenia
        {
            get => rodzajUbezpieczenia;
            set
            {
                if (rodzajUbezpieczenia == value) return;
                rodzajUbezpieczenia = value;
                OnPropertyChanged(nameof(RodzajUbezpieczenia));
            }
        }

        /// <summary>
        /// StalyOpisZawartosci starts as null, not as an empty string.
        /// </summary>
        private string stalyOpisZawartosci;

        public string StalyOpisZawartosci
        {
            get => stalyOpisZawartosci;
            set
            {
                // The ordinal comparison treats null and "" as different, so changing null to ""
                // stores the empty string and raises the event. Two nulls compare equal, so
                // setting null again raises nothing, and a change of letter case alone counts as a
                // change.
                if (string.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal)) return;
                stalyOpisZawartosci = value;
                OnPropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        /// <summary>
        /// DodajNumerDokumentuDoOpisu defaults to true. The three flags that follow default to
        /// false, and none of the four excludes the others.
        /// </summary>
        private bool dodajNumerDokumentuDoOpisu;

        public bool DodajNumerDokumentuDoOpisu
        {
            get => dodajNumerDokumentuDoOpisu;
            set
            {
                if (dodajNumerDokumentuDoOpisu == value) return;
                dodajNumerDokumentuDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu));
            }
        }

        private bool dodajNumerZrodlowyDoOpisu;

        public bool DodajNumerZrodlowyDoOpisu
        {
            get => dodajNumerZrodlowyDoOpisu;
            set
            {
                if (dodajNumerZrodlowyDoOpisu == value) return;
                dodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu));
            }
        }

        private bool dodajNumerKoncowyDoOpisu;

        public bool DodajNumerKoncowyDoOpisu
        {
            get => dodajNumerKoncowyDoOpisu;
            set
            {
                if (dodajNumerKoncowyDoOpisu == value) return;
                dodajNumerKoncowyDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisu));
            }
        }

        private bool dodajNumerOryginaluDoOpisu;

        public bool DodajNumerOryginaluDoOpisu
        {
            get => dodajNumerOryginaluDoOpisu;
            set
            {
                if (dodajNumerOryginaluDoOpisu == value) return;
                dodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged(nameof(DodajNumerOryginaluDoOpisu));
            }
        }

        /// <summary>
        /// The static object.Equals call with two List instances compares references, because List
        /// does not override Equals. Assigning a new list with the same items still raises the
        /// event. Adding to or removing from the current list in place changes its contents without
        /// any PropertyChanged notification.
        /// </summary>
        private List<AtrybutSubiektGtBase> atrybutyDoOpisu;

        public List<AtrybutSubiektGtBase> AtrybutyDoOpisu
        {
            get => atrybutyDoOpisu;
            set
            {
                if (Equals(atrybutyDoOpisu, value)) return;
                atrybutyDoOpisu = value;
                OnPropertyChanged(nameof(AtrybutyDoOpisu));
            }
        }




        /// <summary>
        /// WartoscZWartosci is left at false by the constructor.
        /// </summary>
        private bool wartoscZWartosci;

        public bool WartoscZWartosci
        {
            get => wartoscZWartosci;
            set
            {
                if (wartoscZWartosci == value) return;
                wartoscZWartosci = value;
                OnPropertyChanged(nameof(WartoscZWartosci));
            }
        }

        /// <summary>
        /// DomyslnaWartoscListu starts at 0m, and there is no check against negative amounts.
        /// </summary>
        private decimal domyslnaWartoscListu;

        public decimal DomyslnaWartoscListu
        {
            get => domyslnaWartoscListu;
            set
            {
                // Object.Equals boxes both decimals and compares them by numeric value, so scale
                // is ignored. If 10.0m is stored and 10.00m is assigned, the guard returns early
                // and the stored value keeps its one-digit scale.
                if (Equals(domyslnaWartoscListu, value)) return;
                domyslnaWartoscListu = value;
                OnPropertyChanged(nameof(DomyslnaWartoscListu));
            }
        }

        private bool zwiekszajWartoscDoKwotyPobrania;

        public bool ZwiekszajWartoscDoKwotyPobrania
        {
            get => zwiekszajWartoscDoKwotyPobrania;
            set
            {
                if (zwiekszajWartoscDoKwotyPobrania == value) return;
                zwiekszajWartoscDoKwotyPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajWartoscDoKwotyPobrania));
            }
        }

        /// <summary>
        /// UbezpieczenieZWartosci and DomyslnaKwotaUbezpieczenia are stored independently of
        /// RodzajUbezpieczenia, which the constructor sets to STANDARD. No combination is rejected
        /// here.
        /// </summary>
        private bool ubezpieczenieZWartosci;

        public bool UbezpieczenieZWartosci
        {
            get => ubezpieczenieZWartosci;
            set
            {
                if (ubezpieczenieZWartosci == value) return;
                ubezpieczenieZWartosci = value;
                OnPropertyChanged(nameof(UbezpieczenieZWartosci));
            }
        }

        private decimal domyslnaKwotaUbezpieczenia;

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get => domyslnaKwotaUbezpieczenia;
            set
            {
                // This uses the same boxed decimal comparison as DomyslnaWartoscListu: values that
                // differ only in trailing zeros count as equal and raise no event.
                if (Equals(domyslnaKwotaUbezpieczenia, value)) return;
                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(DomyslnaKwotaUbezpieczenia));
            }
        }

        private bool zwiekszajUbezpieczenieDoKwotyPobrania;

        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get => zwiekszajUbezpieczenieDoKwotyPobrania;
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value) return;
                zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(nameof(ZwiekszajUbezpieczenieDoKwotyPobrania));
            }
        }

        /// <summary>
        /// StalyTekstTytulu starts as null. DodajNumerDokumentuDoTytulu, just below, is set to true
        /// in the constructor.
        /// </summary>
        private string stalyTekstTytulu;

        public string StalyTekstTytulu
        {
            get => stalyTekstTytulu;
            set
            {
                if (string.Equals(stalyTekstTytulu, value, StringComparison.Ordinal)) return;
                stalyTekstTytulu = value;
                OnPropertyChanged(nameof(StalyTekstTytulu));
            }
        }

        private bool dodajNumerDokumentuDoTytulu;

        public bool DodajNumerDokumentuDoTytulu
        {
            get => dodajNumerDokumentuDoTytulu;
            set
            {
                if (dodajNumerDokumentuDoTytulu == value) return;
                dodajNumerDokumentuDoTytulu = value;
                OnPropertyChanged(nameof(DodajNumerDokumentuDoTytulu));
            }
        }

        /// <summary>
        /// The account number is kept as raw text. Its format, spacing and length are not checked.
        /// </summary>
        private string numerKontaBankowego;

        public string NumerKontaBankowego
        {
            get => numerKontaBankowego;
            set
            {
                if (string.Equals(numerKontaBankowego, value, StringComparison.Ordinal)) return;
                numerKontaBankowego = value;
                OnPropertyChanged(nameof(NumerKontaBankowego));
            }
        }

        private bool sprawdzanieZawartosciPrzezOdbiorce;

        public bool SprawdzanieZawartosciPrzezOdbiorce
        {
            get => sprawdzanieZawartosciPrzezOdbiorce;
            set
            {
                if (sprawdzanieZawartosciPrzezOdbiorce == value) return;
                sprawdzanieZawartosciPrzezOdbiorce = value;
                OnPropertyChanged(nameof(SprawdzanieZawartosciPrzezOdbiorce));
            }
        }

        private List<AtrybutSubiektGtBase> atrybutyDoTytulu;

        public List<AtrybutSubiektGtBase> AtrybutyDoTytulu
        {
            get => atrybutyDoTytulu;
            set
            {
                if (Equals(atrybutyDoTytulu, value)) return;
                atrybutyDoTytulu = value;
                OnPropertyChanged(nameof(AtrybutyDoTytulu));
            }
        }

        /// <summary>
        /// NieSzukajPunktuOdbioru and the search flags below (uwagi, delivery address, own field,
        /// document) are separate booleans that all default to false. This class does not enforce a
        /// rule such as "disabled means all search flags off".
        /// </summary>
        private bool nieSzukajPunktuOdbioru;

        public bool NieSzukajPunktuOdbioru
        {
            get => nieSzukajPunktuOdbioru;
            set
            {
                if (nieSzukajPunktuOdbioru == value) return;
                nieSzukajPunktuOdbioru = value;
                OnPropertyChanged(nameof(NieSzukajPunktuOdbioru));
            }
        }

        private bool szukajPunktuOdbioruWUwagach;

        public bool SzukajPunktuOdbioruWUwagach
        {
            get => szukajPunktuOdbioruWUwagach;
            set
            {
                if (szukajPunktuOdbioruWUwagach == value) return;
                szukajPunktuOdbioruWUwagach = value;
                OnPropertyChanged(nameof(SzukajPunktuOdbioruWUwagach));
            }
        }

        /// <summary>
        /// IdentyfikatorPunktuOdbioru is a free-text string with a null default, compared ordinally
        /// like the other strings.
        /// </summary>
        private string identyfikatorPunktuOdbioru;

        public string IdentyfikatorPunktuOdbioru
        {
            get => identyfikatorPunktuOdbioru;
            set
            {
                if (string.Equals(identyfikatorPunktuOdbioru, value, StringComparison.Ordinal)) return;
                identyfikatorPunktuOdbioru = value;
                OnPropertyChanged(nameof(IdentyfikatorPunktuOdbioru));
            }
        }

        /// <summary>
        /// All the Regex-named properties hold pattern text only. Nothing here compiles or
        /// validates them, so an empty, null or malformed pattern is stored as given.
        /// </summary>
        private string regexNazwyPunktuOdbioruZUwag;

        public string RegexNazwyPunktuOdbioruZUwag
        {
            get => regexNazwyPunktuOdbioruZUwag;
            set
            {
                if (string.Equals(regexNazwyPunktuOdbioruZUwag, value, StringComparison.Ordinal)) return;
                regexNazwyPunktuOdbioruZUwag = value;
                OnPropertyChanged(nameof(RegexNazwyPunktuOdbioruZUwag));
            }
        }

        private string regexAdresuPunktuOdbioruZUwag;

        public string RegexAdresuPunktuOdbioruZUwag
        {
            get => regexAdresuPunktuOdbioruZUwag;
            set
            {
                if (string.Equals(regexAdresuPunktuOdbioruZUwag, value, StringComparison.Ordinal)) return;
                regexAdresuPunktuOdbioruZUwag = value;
                OnPropertyChanged(nameof(RegexAdresuPunktuOdbioruZUwag));
            }
        }

        private string regexKoduPlacowkiOdbioruZUwag;

        public string RegexKoduPlacowkiOdbioruZUwag
        {
            get => regexKoduPlacowkiOdbioruZUwag;
            set
            {
                if (string.Equals(regexKoduPlacowkiOdbioruZUwag, value, StringComparison.Ordinal)) return;
                regexKoduPlacowkiOdbioruZUwag = value;
                OnPropertyChanged(nameof(RegexKoduPlacowkiOdbioruZUwag));
            }
        }

        private string regexMiastaPlacowkiOdbioruZUwag;

        public string RegexMiastaPlacowkiOdbioruZUwag
        {
            get => regexMiastaPlacowkiOdbioruZUwag;
            set
            {
                if (string.Equals(regexMiastaPlacowkiOdbioruZUwag, value, StringComparison.Ordinal)) return;
                regexMiastaPlacowkiOdbioruZUwag = value;
                OnPropertyChanged(nameof(RegexMiastaPlacowkiOdbioruZUwag));
            }
        }

        private bool szukajPunktuOdbioruWAdresieDostawy;

        public bool SzukajPunktuOdbioruWAdresieDostawy
        {
            get => szukajPunktuOdbioruWAdresieDostawy;
            set
            {
                if (szukajPunktuOdbioruWAdresieDostawy == value) return;
                szukajPunktuOdbioruWAdresieDostawy = value;
                OnPropertyChanged(nameof(SzukajPunktuOdbioruWAdresieDostawy));
            }
        }

        /// <summary>
        /// This setter keeps the ordinal guard, so whitespace or case differences in the stored
        /// text count as changes and raise the event.
        /// </summary>
        private string identyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag;

        public string IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag
        {
            get => identyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag;
            set
            {
                if (string.Equals(identyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag, value, StringComparison.Ordinal)) return;
                identyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag = value;
                OnPropertyChanged(nameof(IdentyfikatorPunktuOdbioruZAdresuDostawyPobranyZUwag));
            }
        }
        /// <summary>
        /// SzukajPunktuOdbioruWPoluWlasnym pairs with the four RegexXxxZPolaWlasnego patterns and
        /// the PolaWlasneZPunktemOdbioru list below. They are stored separately, so enabling the
        /// flag does not require the patterns or the list to be filled.
        /// </summary>
        private bool szukajPunktuOdbioruWPoluWlasnym;

        public bool SzukajPunktuOdbioruWPoluWlasnym
        {
            get => szukajPunktuOdbioruWPoluWlasnym;
            set
            {
                if (szukajPunktuOdbioruWPoluWlasnym == value) return;
                szukajPunktuOdbioruWPoluWlasnym = value;
                OnPropertyChanged(nameof(SzukajPunktuOdbioruWPoluWlasnym));
            }
        }

        private string regexNazwyPunktuOdbioruZPolaWlasnego;

        public string RegexNazwyPunktuOdbioruZPolaWlasnego
        {
            get => regexNazwyPunktuOdbioruZPolaWlasnego;
            set
            {
                if (string.Equals(regexNazwyPunktuOdbioruZPolaWlasnego, value, StringComparison.Ordinal)) return;
                regexNazwyPunktuOdbioruZPolaWlasnego = value;
                OnPropertyChanged(nameof(RegexNazwyPunktuOdbioruZPolaWlasnego));
            }
        }

        private string regexAdresuPunktuOdbioruZPolaWlasnego;

        public string RegexAdresuPunktuOdbioruZPolaWlasnego
        {
            get => regexAdresuPunktuOdbioruZPolaWlasnego;
            set
            {
                if (string.Equals(regexAdresuPunktuOdbioruZPolaWlasnego, value, StringComparison.Ordinal)) return;
                regexAdresuPunktuOdbioruZPolaWlasnego = value;
                OnPropertyChanged(nameof(RegexAdresuPunktuOdbioruZPolaWlasnego));
            }
        }

        private string regexKoduPlacowkiOdbioruZPolaWlasnego;

        public string RegexKoduPlacowkiOdbioruZPolaWlasnego
        {
            get => regexKoduPlacowkiOdbioruZPolaWlasnego;
            set
            {
                if (string.Equals(regexKoduPlacowkiOdbioruZPolaWlasnego, value, StringComparison.Ordinal)) return;
                regexKoduPlacowkiOdbioruZPolaWlasnego = value;
                OnPropertyChanged(nameof(RegexKoduPlacowkiOdbioruZPolaWlasnego));
            }
        }

        private string regexMiastaPlacowkiOdbioruZPolaWlasnego;

        public string RegexMiastaPlacowkiOdbioruZPolaWlasnego
        {
            get => regexMiastaPlacowkiOdbioruZPolaWlasnego;
            set
            {
                if (string.Equals(regexMiastaPlacowkiOdbioruZPolaWlasnego, value, StringComparison.Ordinal)) return;
                regexMiastaPlacowkiOdbioruZPolaWlasnego = value;
                OnPropertyChanged(nameof(RegexMiastaPlacowkiOdbioruZPolaWlasnego));
            }
        }

        /// <summary>
        /// This list is created empty in the constructor. Like the other lists, it is compared by
        /// reference, so only replacing the whole list raises PropertyChanged.
        /// </summary>
        private List<PoleWlasneSubiektGT> polaWlasneZPunktemOdbioru;

        public List<PoleWlasneSubiektGT> PolaWlasneZPunktemOdbioru
        {
            get => polaWlasneZPunktemOdbioru;
            set
            {
                if (Equals(polaWlasneZPunktemOdbioru, value)) return;
                polaWlasneZPunktemOdbioru = value;
                OnPropertyChanged(nameof(PolaWlasneZPunktemOdbioru));
            }
        }

        /// <summary>
        /// SzukajIdPunktuOdbioruWPoluWlasnym, its regex string and its field list form a second
        /// own-field search group. It is independent of the group above, and both groups may be
        /// enabled together.
        /// </summary>
        private bool szukajIdPunktuOdbioruWPoluWlasnym;

        public bool SzukajIdPunktuOdbioruWPoluWlasnym
        {
            get => szukajIdPunktuOdbioruWPoluWlasnym;
            set
            {
                if (szukajIdPunktuOdbioruWPoluWlasnym == value) return;
                szukajIdPunktuOdbioruWPoluWlasnym = value;
                OnPropertyChanged(nameof(SzukajIdPunktuOdbioruWPoluWlasnym));
            }
        }

        private string szukajIdPunktuOdbioruWPoluWlasnymRegex;

        public string SzukajIdPunktuOdbioruWPoluWlasnymRegex
        {
            get => szukajIdPunktuOdbioruWPoluWlasnymRegex;
            set
            {
                if (string.Equals(szukajIdPunktuOdbioruWPoluWlasnymRegex, value, StringComparison.Ordinal)) return;
                szukajIdPunktuOdbioruWPoluWlasnymRegex = value;
                OnPropertyChanged(nameof(SzukajIdPunktuOdbioruWPoluWlasnymRegex));
            }
        }

        private List<PoleWlasneSubiektGT> szukajIdPunktuOdbioruWPoluWlasnymPola;

        public List<PoleWlasneSubiektGT> SzukajIdPunktuOdbioruWPoluWlasnymPola
        {
            get => szukajIdPunktuOdbioruWPoluWlasnymPola;
            set
            {
                if (Equals(szukajIdPunktuOdbioruWPoluWlasnymPola, value)) return;
                szukajIdPunktuOdbioruWPoluWlasnymPola = value;
                OnPropertyChanged(nameof(SzukajIdPunktuOdbioruWPoluWlasnymPola));
            }
        }

        private bool szukajIdPunktuWDokumencie;

        public bool SzukajIdPunktuWDokumencie
        {
            get => szukajIdPunktuWDokumencie;
            set
            {
                if (szukajIdPunktuWDokumencie == value) return;
                szukajIdPunktuWDokumencie = value;
                OnPropertyChanged(nameof(SzukajIdPunktuWDokumencie));
            }
        }

        /// <summary>
        /// SzukajIdPunktuWDokumencieAtrybuty is created empty by the constructor and holds
        /// AtrybutSubiektGtBase items, the same element type as AtrybutyDoOpisu and
        /// AtrybutyDoTytulu.
        /// </summary>
        private List<AtrybutSubiektGtBase> szukajIdPunktuWDokumencieAtrybuty;

        public List<AtrybutSubiektGtBase> SzukajIdPunktuWDokumencieAtrybuty
        {
            get => szukajIdPunktuWDokumencieAtrybuty;
            set
            {
                if (Equals(szukajIdPunktuWDokumencieAtrybuty, value)) return;
                szukajIdPunktuWDokumencieAtrybuty = value;
                OnPropertyChanged(nameof(SzukajIdPunktuWDokumencieAtrybuty));
            }
        }

        /// <summary>
        /// The constructor assigns a fresh BoolWarunkowySubiektGtUstawienia. Changes made inside
        /// that object do not pass through this setter, so they raise no PropertyChanged on this
        /// class.
        /// </summary>
        private BoolWarunkowySubiektGtUstawienia wstawAdresGlownyGdy;

        public BoolWarunkowySubiektGtUstawienia WstawAdresGlownyGdy
        {
            get => wstawAdresGlownyGdy;
            set
            {
                // The static object.Equals handles null on either side. For two non-null objects,
                // whether this is a reference or value comparison depends on
                // BoolWarunkowySubiektGtUstawienia's own Equals.
                if (Equals(wstawAdresGlownyGdy, value)) return;
                wstawAdresGlownyGdy = value;
                OnPropertyChanged(nameof(WstawAdresGlownyGdy));
            }
        }

        /// <summary>
        /// This satisfies IUstawienieZapisywalneDoPliku by reading the static field at call time.
        /// Nothing per-instance affects the result.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field behind
        /// the event. Attached handlers, and the objects they reference, are therefore left out
        /// when the instance is serialized, and a deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this private string overload, which wraps the name in a new
        /// PropertyChangedEventArgs for each call.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This overload is protected, so a derived class can raise the event with its own
        /// PropertyChangedEventArgs instance without going through the string overload.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local fixes the invocation list once. A handler removed on
            // another thread after this read still runs for this raise, and a null list simply
            // skips the call.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
