/*
 * Holds a flat set of shipping options: default parcel type, insurance choices,
 * content-description flags, default currency and dispatch method, and default weights and
 * dimensions, with a parallel Mini-suffixed set. It persists them as one object under a fixed file
 * name. Every setter stores the value only when it differs and then raises PropertyChanged with
 * the property's name, so UI bindings refresh without redundant events. The constructor seeds the
 * defaults. Odczytaj loads the saved copy or falls back to those defaults, and Zapisz writes the
 * current state back, so callers edit the object they obtained and then call Zapisz to keep the
 * changes.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// Marked [Serializable] so formatters that honour this attribute accept the type; every
    /// instance field below is part of that state except the event's backing field, which is
    /// excluded further down.
    /// </summary>
    [System.Serializable]
    public class SelloDoAllegroInPostUstawienia : INotifyPropertyChanged
    {
        #region STALE
        /// <summary>
        /// Zapisz and Odczytaj both use this one file name; changing it makes the two methods look
        /// for a different file than the one already saved.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_allegro_inpost_ustawienia.xml";
        #endregion

        #region POLA
        /// <summary>
        /// Backing fields for the properties below; inside the class they are assigned only through
        /// their properties, so change notification is never bypassed. Fields the constructor does
        /// not seed start at false, zero or null.
        /// </summary>
        private bool autoLabels;
        private bool stosujDomyslnyTypPaczki;
        private TypPaczkiPaczkomat typPaczki;
        private bool typPaczkiWprowadzanyPrzezOperatora;
        private bool ubezpieczenieZSello;
        private bool ubezpieczenieZWartosciTransakcji;
        private bool ubezpieczenieStale;
        private decimal stalaKwotaUbezpieczenia;
        private bool ubezpieczenieZSelloMiniPaczka;
        private bool ubezpieczenieZWartosciTransakcjiMiniPaczka;
        private bool ubezpieczenieStaleMiniPaczka;
        private decimal stalaKwotaUbezpieczeniaMiniPaczka;
        private string stalyOpisZawartosci;
        private bool dodajNumerPaczkiDoOpisuZawartosci;
        private bool dodajNumerParagonuDoOpisuZawartosci;
        private bool dodajNickDoOpisuZawartosci;
        private bool dodajNumerAukcjiDoOpisuZawartosci;
        private bool dodajTytulAukcjiDoOpisuZawartosc;
        private bool dodajSymboleTowarowDoOpisuZawartosci;
        /// <summary>
        /// Nested settings objects are held by reference; changing members inside them does not
        /// pass through the setter, so this class raises no PropertyChanged for such edits.
        /// </summary>
        private UstawienaiRozpoznaniaTypuPaczkiPaczkomatu rozpoznanieTypuPaczki;
        private bool rozpoznanieTypuPaczkiZRozmiaru;
        private bool typPaczkiObliczanyZPolZewnetrznych;
        private string domyslnaWaluta;
        private SposobNadaniaPrzesylki domyslnySposobNadaniaPrzesylki;
        private bool wagaZPozycjiDokumenty;
        private bool wstawiajWageDomyslna;
        private decimal domyslnaWagaPaczki;
        private bool wagaWpisywanaPrzezOperatora;
        private decimal domyslnaDlugosc;
        private decimal domyslnaWysokosc;
        private decimal domyslnaSzerokosc;
        private bool wstawiajDomyslneWymiary;
        private bool wymiaryWpisywanePrzezOperatora;
        private bool wymiaryPobieranezSelloKurier;
        /// <summary>
        /// Weight and dimension fields with the Mini suffix repeat the group above as an
        /// independent second set; the constructor sets none of them, so they all start false or
        /// zero.
        /// </summary>
        private bool wagaZPozycjiDokumentyMini;
        private bool wstawiajWageDomyslnaMini;
        private decimal domyslnaWagaPaczkiMini;
        private bool wagaWpisywanaPrzezOperatoraMini;
        private decimal domyslnaDlugoscMini;
        private decimal domyslnaWysokoscMini;
        private decimal domyslnaSzerokoscMini;
        private bool wstawiajDomyslneWymiaryMini;
        private bool wymiaryWpisywanePrzezOperatoraMini;
        private bool wymiaryPobieranezSelloMini;
        /// <summary>
        /// The constructor does not create this object, so it stays null until assigned or loaded;
        /// readers must handle null.
        /// </summary>
        private UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat maksymalneWymiaryPaczki;
        private bool typZWagi;
        /// <summary>
        /// The constructor starts this list empty rather than null.
        /// </summary>
        private List<ZakresWagDlaGabarytu> typZWagiZakresy;
        #endregion

        #region KONSTRUKTOR

        /// <summary>
        /// Seeds the defaults used both for new configurations and when Odczytaj finds nothing
        /// saved. Assignments go through the properties, but no handler can be attached yet, so no
        /// PropertyChanged events fire here.
        /// </summary>
        public SelloDoAllegroInPostUstawienia()
        {
            TypPaczki = TypPaczkiPaczkomat.A;
            UbezpieczenieZSello = true;
            DodajNumerPaczkiDoOpisuZawartosci = true;
            // Created here so code reading RozpoznanieTypuPaczki on a new object gets an instance
            // rather than null.
            RozpoznanieTypuPaczki = new UstawienaiRozpoznaniaTypuPaczkiPaczkomatu();

            // Default dispatch is OdbiorPrzezKuriera and the currency code is PLN;
            // WstawiajDomyslneWymiary is turned on, while its Mini counterpart stays off.
            DomyslnySposobNadaniaPrzesylki = SposobNadaniaPrzesylki.OdbiorPrzezKuriera;
            DomyslnaWaluta = "PLN";
            WstawiajDomyslneWymiary = true;

            TypZWagiZakresy = new List<ZakresWagDlaGabarytu>();

        }
        #endregion

        #region W1

        public bool AutoLabels
        {
            get => autoLabels;
            set
            {
                // This setter pattern is shared by every property: an unchanged value returns
                // early, so setting true and then true again raises one event, not two.
                if (autoLabels == value) return;
                autoLabels = value;
                RaisePropertyChanged(nameof(AutoLabels));
            }
        }

        public bool StosujDomyslnyTypPaczki
        {
            get => stosujDomyslnyTypPaczki;
            set
            {
                if (stosujDomyslnyTypPaczki == value) return;
                stosujDomyslnyTypPaczki = value;
                RaisePropertyChanged(nameof(StosujDomyslnyTypPaczki));
            }
        }

        public TypPaczkiPaczkomat TypPaczki
        {
            get => typPaczki;
            set
            {
                if (typPaczki == value) return;
                typPaczki = value;
                RaisePropertyChanged(nameof(TypPaczki));
            }
        }
        /// <summary>
        /// The public name carries an extra Paczkomat segment compared with its field; bindings and
        /// the raised notification use this property name.
        /// </summary>
        public bool TypPaczkiPaczkomatWprowadzanyPrzezOperatora
        {
            get => typPaczkiWprowadzanyPrzezOperatora;
            set
            {
                if (typPaczkiWprowadzanyPrzezOperatora == value) return;
                typPaczkiWprowadzanyPrzezOperatora = value;
                RaisePropertyChanged(nameof(TypPaczkiPaczkomatWprowadzanyPrzezOperatora));
            }
        }

        public bool UbezpieczenieZSello
        {
            get => ubezpieczenieZSello;
            set
            {
                if (ubezpieczenieZSello == value) return;
                ubezpieczenieZSello = value;
                RaisePropertyChanged(nameof(UbezpieczenieZSello));
            }
        }
        public bool UbezpieczenieZWartosciTransakcji
        {
            get => ubezpieczenieZWartosciTransakcji;
            set
            {
                if (ubezpieczenieZWartosciTransakcji == value) return;
                ubezpieczenieZWartosciTransakcji = value;
                RaisePropertyChanged(nameof(UbezpieczenieZWartosciTransakcji));
            }
        }
        public bool UbezpieczenieStale
        {
            get => ubezpieczenieStale;
            set
            {
                if (ubezpieczenieStale == value) return;
                ubezpieczenieStale = value;
                RaisePropertyChanged(nameof(UbezpieczenieStale));
            }
        }
        /// <summary>
        /// Decimal comparison is by numeric value, so after 10 an assignment of 10.00 counts as
        /// equal and raises no event, and the stored value keeps the scale of the first assignment.
        /// </summary>
        public decimal StalaKwotaUbezpieczenia
        {
            get => stalaKwotaUbezpieczenia;
            set
            {
                if (stalaKwotaUbezpieczenia == value) return;
                stalaKwotaUbezpieczenia = value;
                RaisePropertyChanged(nameof(StalaKwotaUbezpieczenia));
            }
        }

        /// <summary>
        /// Insurance options for the mini package follow. None is seeded, so all four start false
        /// or zero, unlike UbezpieczenieZSello, which the constructor turns on.
        /// </summary>
        public bool UbezpieczenieZSelloMiniPaczka
        {
            get => ubezpieczenieZSelloMiniPaczka;
            set
            {
                if (ubezpieczenieZSelloMiniPaczka == value) return;
                ubezpieczenieZSelloMiniPaczka = value;
                RaisePropertyChanged(nameof(UbezpieczenieZSelloMiniPaczka));
            }
        }
        public bool UbezpieczenieZWartosciTransakcjiMiniPaczka
        {
            get => ubezpieczenieZWartosciTransakcjiMiniPaczka;
            set
            {
                if (ubezpieczenieZWartosciTransakcjiMiniPaczka == value) return;
                ubezpieczenieZWartosciTransakcjiMiniPaczka = value;
                RaisePropertyChanged(nameof(UbezpieczenieZWartosciTransakcjiMiniPaczka));
            }
        }
        public bool UbezpieczenieStaleMiniPaczka
        {
            get => ubezpieczenieStaleMiniPaczka;
            set
            {
                if (ubezpieczenieStaleMiniPaczka == value) return;
                ubezpieczenieStaleMiniPaczka = value;
                RaisePropertyChanged(nameof(UbezpieczenieStaleMiniPaczka));
            }
        }

        public decimal StalaKwotaUbezpieczeniaMiniPaczka
        {
            get => stalaKwotaUbezpieczeniaMiniPaczka;
            set
            {
                if (stalaKwotaUbezpieczeniaMiniPaczka == value) return;
                stalaKwotaUbezpieczeniaMiniPaczka = value;
                RaisePropertyChanged(nameof(StalaKwotaUbezpieczeniaMiniPaczka));
            }
        }

        /// <summary>
        /// String equality is ordinal by value, so identical text in a new string instance raises
        /// no event; null and an empty string count as different values.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get => stalyOpisZawartosci;
            set
            {
                if (stalyOpisZawartosci == value) return;
                stalyOpisZawartosci = value;
                RaisePropertyChanged(nameof(StalyOpisZawartosci));
            }
        }

        /// <summary>
        /// The flags from here to DodajSymboleTowarowDoOpisuZawartosci are independent booleans.
        /// Only DodajNumerPaczkiDoOpisuZawartosci is switched on by the constructor; the others
        /// start false, and StalyOpisZawartosci starts null.
        /// </summary>
        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get => dodajNumerPaczkiDoOpisuZawartosci;
            set
            {
                if (dodajNumerPaczkiDoOpisuZawartosci == value) return;
                dodajNumerPaczkiDoOpisuZawartosci = value;
                RaisePropertyChanged(nameof(DodajNumerPaczkiDoOpisuZawartosci));
            }
        }
        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get => dodajNumerParagonuDoOpisuZawartosci;
            set
            {
                if (dodajNumerParagonuDoOpisuZawartosci == value) return;
                dodajNumerParagonuDoOpisuZawartosci = value;
                RaisePropertyChanged(nameof(DodajNumerParagonuDoOpisuZawartosci));
            }
        }
        public bool DodajNickDoOpisuZawartosci
        {
            get => dodajNickDoOpisuZawartosci;
            set
            {
                if (dodajNickDoOpisuZawartosci == value) return;
                dodajNickDoOpisuZawartosci = value;
                RaisePropertyChanged(nameof(DodajNickDoOpisuZawartosci));
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get => dodajNumerAukcjiDoOpisuZawartosci;
            set
            {
                if (dodajNumerAukcjiDoOpisuZawartosci == value) return;
                dodajNumerAukcjiDoOpisuZawartosci = value;
                RaisePropertyChanged(nameof(DodajNumerAukcjiDoOpisuZawartosci));
            }
        }
        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get => dodajTytulAukcjiDoOpisuZawartosc;
            set
            {
                if (dodajTytulAukcjiDoOpisuZawartosc == value) return;
                dodajTytulAukcjiDoOpisuZawartosc = value;
                RaisePropertyChanged(nameof(DodajTytulAukcjiDoOpisuZawartosc));
            }
        }

        public bool DodajSymboleTowarowDoOpisuZawartosci
        {
            get => dodajSymboleTowarowDoOpisuZawartosci;
            set
            {
                if (dodajSymboleTowarowDoOpisuZawartosci == value) return;
                dodajSymboleTowarowDoOpisuZawartosci = value;
                RaisePropertyChanged(nameof(DodajSymboleTowarowDoOpisuZawartosci));
            }
        }

        /// <summary>
        /// Compared with static object.Equals, which returns true when both sides are null and does
        /// not throw when one side is null; whether two distinct instances count as equal depends
        /// on that type's own Equals.
        /// </summary>
        public UstawienaiRozpoznaniaTypuPaczkiPaczkomatu RozpoznanieTypuPaczki
        {
            get => rozpoznanieTypuPaczki;
            set
            {
                if (Equals(rozpoznanieTypuPaczki, value)) return;
                rozpoznanieTypuPaczki = value;
                RaisePropertyChanged(nameof(RozpoznanieTypuPaczki));
            }
        }
        public bool RozpoznanieTypuPaczkiZRozmiaru
        {
            get => rozpoznanieTypuPaczkiZRozmiaru;
            set 
            {
                if(rozpoznanieTypuPaczkiZRozmiaru == value) return;
                rozpoznanieTypuPaczkiZRozmiaru = value;
                RaisePropertyChanged(nameof(RozpoznanieTypuPaczkiZRozmiaru));
            } 
        }

        public bool TypPaczkiObliczanyZPolZewnetrznych
        {
            get => typPaczkiObliczanyZPolZewnetrznych;
            set 
            {
                if (typPaczkiObliczanyZPolZewnetrznych == value) return;
                typPaczkiObliczanyZPolZewnetrznych = value;
                RaisePropertyChanged(nameof(TypPaczkiObliczanyZPolZewnetrznych));
            }
        }

        /// <summary>
        /// Holds a currency code as free text; the setter does no validation, so any string,
        /// including null or empty, is stored.
        /// </summary>
        public string DomyslnaWaluta
        {
            get => domyslnaWaluta;
            set
            {
                if (domyslnaWaluta == value) return;
                domyslnaWaluta = value;
                RaisePropertyChanged(nameof(DomyslnaWaluta));
            }
        }

        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki
        {
            get => domyslnySposobNadaniaPrzesylki;
            set
            {
                if (domyslnySposobNadaniaPrzesylki == value) return;
                domyslnySposobNadaniaPrzesylki = value;
                RaisePropertyChanged(nameof(DomyslnySposobNadaniaPrzesylki));
            }
        }

        /// <summary>
        /// The property name differs from its field's spelling; the event carries the property
        /// name.
        /// </summary>
        public bool WagaZPozycjiDokumentu
        {
            get => wagaZPozycjiDokumenty;
            set
            {
                if (wagaZPozycjiDokumenty == value) return;
                wagaZPozycjiDokumenty = value;
                RaisePropertyChanged(nameof(WagaZPozycjiDokumentu));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get => wstawiajWageDomyslna;
            set
            {
                if (wstawiajWageDomyslna == value) return;
                wstawiajWageDomyslna = value;
                RaisePropertyChanged(nameof(WstawiajWageDomyslna));
            }
        }

        /// <summary>
        /// Decimal weight with no range check; it is zero until it is set or loaded.
        /// </summary>
        public decimal DomyslnaWagaPaczki
        {
            get => domyslnaWagaPaczki;
            set
            {
                if (domyslnaWagaPaczki == value) return;
                domyslnaWagaPaczki = value;
                RaisePropertyChanged(nameof(DomyslnaWagaPaczki));
            }
        }

        public bool WagaWpisywanaPrzezOperatora
        {
            get => wagaWpisywanaPrzezOperatora;
            set
            {
                if (wagaWpisywanaPrzezOperatora == value) return;
                wagaWpisywanaPrzezOperatora = value;
                RaisePropertyChanged(nameof(WagaWpisywanaPrzezOperatora));
            }
        }

        /// <summary>
        /// Length, height and width are independent decimals with no validation or ordering between
        /// them; they start at zero.
        /// </summary>
        public decimal DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc == value) return;
                domyslnaDlugosc = value;
                RaisePropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        public decimal DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc == value) return;
                domyslnaWysokosc = value;
                RaisePropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc == value) return;
                domyslnaSzerokosc = value;
                RaisePropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }
        public bool WstawiajDomyslneWymiary
        {
            get => wstawiajDomyslneWymiary;
            set
            {
                if (wstawiajDomyslneWymiary == value) return;
                wstawiajDomyslneWymiary = value;
                RaisePropertyChanged(nameof(WstawiajDomyslneWymiary));
            }
        }

        public bool WymiaryWpisywanePrzezOperatora
        {
            get => wymiaryWpisywanePrzezOperatora;
            set
            {
                if (wymiaryWpisywanePrzezOperatora == value) return;
                wymiaryWpisywanePrzezOperatora = value;
                RaisePropertyChanged(nameof(WymiaryWpisywanePrzezOperatora));
            }
        }

        public bool WymiaryPobieranezSelloKurier
        {
            get => wymiaryPobieranezSelloKurier;
            set
            {
                if (wymiaryPobieranezSelloKurier == value) return;
                wymiaryPobieranezSelloKurier = value;
                RaisePropertyChanged(nameof(WymiaryPobieranezSelloKurier));
            }
        }

        /// <summary>
        /// Start of the Mini weight and dimension properties. They follow the same guard-and-notify
        /// pattern and share no state with the unsuffixed ones, so each group must be set on its
        /// own.
        /// </summary>
        public bool WagaZPozycjiDokumentuMini
        {
            get => wagaZPozycjiDokumentyMini;
            set
            {
                if (wagaZPozycjiDokumentyMini == value) return;
                wagaZPozycjiDokumentyMini = value;
                RaisePropertyChanged(nameof(WagaZPozycjiDokumentuMini));
            }
        }

        public bool WstawiajWageDomyslnaMini
        {
            get => wstawiajWageDomyslnaMini;
            set
            {
                if (wstawiajWageDomyslnaMini == value) return;
                wstawiajWageDomyslnaMini = value;
                RaisePropertyChanged(nameof(WstawiajWageDomyslnaMini));
            }
        }

        public decimal DomyslnaWagaPaczkiMini
        {
            get => domyslnaWagaPaczkiMini;
            set
            {
                if (domyslnaWagaPaczkiMini == value) return;
                domyslnaWagaPaczkiMini = value;
                RaisePropertyChanged(nameof(DomyslnaWagaPaczkiMini));
            }
        }

        public bool WagaWpisywanaPrzezOperatoraMini
        {
            get => wagaWpisywanaPrzezOperatoraMini;
            set
            {
                if (wagaWpisywanaPrzezOperatoraMini == value) return;
                wagaWpisywanaPrzezOperatoraMini = value;
                RaisePropertyChanged(nameof(WagaWpisywanaPrzezOperatoraMini));
            }
        }

        public decimal DomyslnaDlugoscMini
        {
            get => domyslnaDlugoscMini;
            set
            {
                if (domyslnaDlugoscMini == value) return;
                domyslnaDlugoscMini = value;
                RaisePropertyChanged(nameof(DomyslnaDlugoscMini));
            }
        }

        public decimal DomyslnaWysokoscMini
        {
            get => domyslnaWysokoscMini;
            set
            {
                if (domyslnaWysokoscMini == value) return;
                domyslnaWysokoscMini = value;
                RaisePropertyChanged(nameof(DomyslnaWysokoscMini));
            }
        }

        public decimal DomyslnaSzerokoscMini
        {
            get => domyslnaSzerokoscMini;
            set
            {
                if (domyslnaSzerokoscMini == value) return;
                domyslnaSzerokoscMini = value;
                RaisePropertyChanged(nameof(DomyslnaSzerokoscMini));
            }
        }
        public bool WstawiajDomyslneWymiaryMini
        {
            get => wstawiajDomyslneWymiaryMini;
            set
            {
                if (wstawiajDomyslneWymiaryMini == value) return;
                wstawiajDomyslneWymiaryMini = value;
                RaisePropertyChanged(nameof(WstawiajDomyslneWymiaryMini));
            }
        }

        public bool WymiaryWpisywanePrzezOperatoraMini
        {
            get => wymiaryWpisywanePrzezOperatoraMini;
            set
            {
                if (wymiaryWpisywanePrzezOperatoraMini == value) return;
                wymiaryWpisywanePrzezOperatoraMini = value;
                RaisePropertyChanged(nameof(WymiaryWpisywanePrzezOperatoraMini));
            }
        }

        public bool WymiaryPobieranezSelloMini
        {
            get => wymiaryPobieranezSelloMini;
            set
            {
                if (wymiaryPobieranezSelloMini == value) return;
                wymiaryPobieranezSelloMini = value;
                RaisePropertyChanged(nameof(WymiaryPobieranezSelloMini));
            }
        }


        /// <summary>
        /// Uses the same null-tolerant Equals guard as RozpoznanieTypuPaczki; the starting value
        /// here is null.
        /// </summary>
        public UstawieniaDefinicjeMaksymalnychWymiarowPaczkiPaczkomat MaksymalneWymiaryPaczki
        {
            get => maksymalneWymiaryPaczki;
            set
            {
                if (Equals(maksymalneWymiaryPaczki, value)) return;
                maksymalneWymiaryPaczki = value;
                RaisePropertyChanged(nameof(MaksymalneWymiaryPaczki));
            }
        }

        /// <summary>
        /// Boolean switch stored alongside TypZWagiZakresy; the two are independent, and setting
        /// one does not change the other.
        /// </summary>
        public bool TypZWagi
        {
            get => typZWagi;
            set
            {
                if (typZWagi == value) return;
                typZWagi = value;
                RaisePropertyChanged(nameof(TypZWagi));
            }
        }

        public List<ZakresWagDlaGabarytu> TypZWagiZakresy
        {
            get => typZWagiZakresy;
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a
                // different list with the same ranges still raises the event, while adding or
                // removing items in the current list raises none, because only replacing the list
                // goes through this setter.
                if (Equals(typZWagiZakresy, value)) return;
                typZWagiZakresy = value;
                RaisePropertyChanged(nameof(TypZWagiZakresy));
            }
        }


        #endregion

        #region METODY
        /// <summary>
        /// Writes this whole instance under NAZWA_PLIKU in the Ustawienia storage location. It is
        /// an instance method, so callers save the object they edited.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
        }

        public static SelloDoAllegroInPostUstawienia Odczytaj()
        {
            // Reads from the same file name and location that Zapisz uses.
            var ustawienia = Serializacja.DeSerializeObject<SelloDoAllegroInPostUstawienia>(
                NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);

            // When deserialization yields null, a new instance with the constructor defaults is
            // returned, so callers never receive null from this method.
            return ustawienia ?? new SelloDoAllegroInPostUstawienia();
        }

        #endregion

        /// <summary>
        /// [field: NonSerialized] applies to the compiler-generated delegate field behind the
        /// event, keeping subscribed handlers out of the serialized state; a deserialized object
        /// starts with no subscribers.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #region PROPERTY_CHANGED

        /// <summary>
        /// The null-conditional call makes this a no-op when nothing is subscribed. It is
        /// protected, so a derived class can also notify for its own properties.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Convenience overload used by every setter; it wraps the name in a new
        /// PropertyChangedEventArgs on each call.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        #endregion

    }
}
