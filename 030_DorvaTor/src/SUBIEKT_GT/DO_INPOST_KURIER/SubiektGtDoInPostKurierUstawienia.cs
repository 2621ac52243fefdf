/*
 * Holds a set of settings (label format, insurance, reference and description flags, services,
 * weight, dimensions, currency and custom-field options) and keeps them in one file. Every
 * property setter follows one pattern: it returns early when the new value equals the stored one,
 * otherwise it stores it and raises PropertyChanged with the property's own name, so listeners see
 * only real changes. The constructor supplies defaults. The static Odczytaj loads the saved copy
 * or falls back to a freshly defaulted instance. Zapisz writes the current state back to the same
 * file name and location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_INPOST_KURIER
{
    /// <summary>
    /// Serializable and INotifyPropertyChanged are combined so one object can be bound to a view,
    /// edited, and then written out as is; the event's subscribers are excluded from serialization
    /// further down.
    /// </summary>
    [Serializable]
    public class SubiektGtDoInPostKurierUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj, Zapisz and GetNazwaPliku all read this public static, non-readonly field at
        /// call time, so assigning it redirects reads and writes for every instance, and a file
        /// saved under an earlier name is no longer found by Odczytaj.
        /// </summary>
        public static String NAZWA_PLIKU = "subiekt_gt_inpost_kurier_ustawienia.xml";

        // INPOST
        private FormatEtykietyInPost _formatEtykiety;
        /// <summary>
        /// These fields start as false and 0 because the constructor does not set them.
        /// </summary>
        private Boolean ubezpieczenieZWartosci;
        private Boolean domyslneUbezpieczenie;
        private decimal domyslnaKwotaUbezpieczenia;
        private decimal numerRachunkuBankowego;
        private Boolean zwiekszajUbezpieczenieDoWartosciPobrania;


        /// <summary>
        /// Of these four flags, the constructor sets only dodajNumerDOkumentuDoNrZew to true; the
        /// other three stay false until changed.
        /// </summary>
        private Boolean dodajNumerDOkumentuDoNrZew;
        private Boolean dodajNumerZrodlowyDoNrZew;
        private Boolean dodajNumerKoncowyDoNrZew;
        private Boolean dodajNumerOryginaluDoNrZew;

        /// <summary>
        /// Starts as null because the constructor leaves it unset; the setter treats null and a
        /// null value as equal and raises nothing.
        /// </summary>
        private string stalyOpisZawartosci;

        /// <summary>
        /// This group mirrors the one above: the constructor sets only dodajNumerDOkumentuDoOpisu
        /// to true.
        /// </summary>
        private Boolean dodajNumerDOkumentuDoOpisu;
        private Boolean dodajNumerZrodlowyDoOpisu;
        private Boolean dodajNumerKoncowyDoOpisu;
        private Boolean dodajNumerOryginaluDoOpisu;

        /// <summary>
        /// Initialised from the first entry of SerwisInPost.GetUslugiKurierskie(), or the type's
        /// default when that sequence is empty.
        /// </summary>
        private SerwisInPost domyslnySerwis;
        private bool zaznaczDoreczenieWSobote;
        private bool zaznaczSerwisEmail;
        private bool zaznaczZwrotDokumentow;
        private bool zaznaczSerwisSms;

        private bool paczkiZDefinicji;

        /// <summary>
        /// Numeric defaults here and in the dimensions group below stay 0 unless set, while
        /// wstawiajDomyslneWymiary alone is switched on by the constructor.
        /// </summary>
        private bool wstawiajWageDomyslna;
        private Decimal domyslnaWagaPaczki;
        private bool wagaZPozycjiDokumentu;
        private bool wagaWpisywanaPrzezOperatora;

        /// <summary>
        /// Created empty by the constructor, so callers can add entries without a null check on a
        /// freshly built instance.
        /// </summary>
        private List<AtrybutSubiektGtBase> liczbaPaczek;

        private bool domyslnyNiestandard;

        private bool wstawiajDomyslneWymiary;
        private decimal domyslnaDlugosc;
        private decimal domyslnaWysokosc;
        private decimal domyslnaSzerokosc;
        private bool wymiaryWpisywanePrzezOperatora;

        private RodzajPaczkiInPost domyslnyRodzajPaczki;

        /// <summary>
        /// Set to "PLN" by the constructor; compared ordinally, so "pln" counts as a different
        /// value and raises a change.
        /// </summary>
        private String domyslnaWaluta;

        private Boolean wstawiajZawartoscPolaWlasnegoDoOpisu;
        /// <summary>
        /// Like liczbaPaczek, this list is created empty in the constructor.
        /// </summary>
        private List<PoleWlasneSubiektGT> polaWlasneWstawianeDoOpisu;

        /// <summary>
        /// Paired with the text field below, which the constructor sets to "." while the flag
        /// itself stays false.
        /// </summary>
        private Boolean domyslneNazwiskoOdbiorcyJednorazowego;
        private string domyslneNazwiskoOdbiorcyJednorazowegoTekst;

        /// <summary>
        /// Defaults are assigned through the properties, not the fields, so the same equality
        /// checks apply; no handler can be attached yet, so nothing is notified.
        /// </summary>
        public SubiektGtDoInPostKurierUstawienia()
        {
            FormatEtykiety = default(FormatEtykietyInPost);
            // Enumerable.FirstOrDefault is called in static form; with an empty service list the
            // result is the default of SerwisInPost rather than an exception.
            DomyslnySerwis = Enumerable.FirstOrDefault(SerwisInPost.GetUslugiKurierskie());

            DodajNumerDOkumentuDoNrZew = true;
            DodajNumerDOkumentuDoOpisu = true;

            DomyslnyRodzajPaczki = RodzajPaczkiInPost.Paczka;
            // Both lists are new, separate instances, so two defaulted settings objects never
            // share list contents.
            LiczbaPaczek = new List<AtrybutSubiektGtBase>();
            DomyslnaWaluta = "PLN";

            PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>();
            WstawiajDomyslneWymiary = true;
            DomyslneNazwiskoOdbiorcyJednorazowegoTekst = ".";
        }
        public FormatEtykietyInPost FormatEtykiety
        {
            get { return _formatEtykiety; }
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // triggers the event.
                if (_formatEtykiety == value)
                    return;
                _formatEtykiety = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety)));
            }
        }

        public Boolean UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }
            set
            {
                if (ubezpieczenieZWartosci == value)
                    return;
                ubezpieczenieZWartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(UbezpieczenieZWartosci)));
            }
        }

        public Boolean DomyslneUbezpieczenie
        {
            get { return domyslneUbezpieczenie; }
            set
            {
                if (domyslneUbezpieczenie == value)
                    return;
                domyslneUbezpieczenie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneUbezpieczenie)));
            }
        }

        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            set
            {
                // object.Equals on two boxed decimals compares numerically, so setting 5.00 over a
                // stored 5.0 returns here and the stored value keeps its old scale.
                if (Equals(domyslnaKwotaUbezpieczenia, value))
                    return;
                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaKwotaUbezpieczenia)));
            }
        }

        public decimal NumerRachunkuBankowego
        {
            get { return numerRachunkuBankowego; }
            set
            {
                // Same numeric comparison as above: 0 and 0.0 count as equal and raise nothing.
                if (Equals(numerRachunkuBankowego, value))
                    return;
                numerRachunkuBankowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerRachunkuBankowego)));
            }
        }

        public Boolean ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get { return zwiekszajUbezpieczenieDoWartosciPobrania; }
            set
            {
                if (zwiekszajUbezpieczenieDoWartosciPobrania == value)
                    return;
                zwiekszajUbezpieczenieDoWartosciPobrania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwiekszajUbezpieczenieDoWartosciPobrania)));
            }
        }

        public Boolean DodajNumerDOkumentuDoNrZew
        {
            get { return dodajNumerDOkumentuDoNrZew; }
            set
            {
                if (dodajNumerDOkumentuDoNrZew == value)
                    return;
                dodajNumerDOkumentuDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoNrZew)));
            }
        }

        public Boolean DodajNumerZrodlowyDoNrZew
        {
            get { return dodajNumerZrodlowyDoNrZew; }
            set
            {
                if (dodajNumerZrodlowyDoNrZew == value)
                    return;
                dodajNumerZrodlowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoNrZew)));
            }
        }

        public Boolean DodajNumerKoncowyDoNrZew
        {
            get { return dodajNumerKoncowyDoNrZew; }
            set
            {
                if (dodajNumerKoncowyDoNrZew == value)
                    return;
                dodajNumerKoncowyDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoNrZew)));
            }
        }

        public Boolean DodajNumerOryginaluDoNrZew
        {
            get { return dodajNumerOryginaluDoNrZew; }
            set
            {
                if (dodajNumerOryginaluDoNrZew == value)
                    return;
                dodajNumerOryginaluDoNrZew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoNrZew)));
            }
        }

        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                // Ordinal comparison is case- and culture-sensitive by code point, so "Opis" over
                // "opis" counts as a change; two nulls are equal.
                if (String.Equals(stalyOpisZawartosci, value, StringComparison.Ordinal))
                    return;
                stalyOpisZawartosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        public Boolean DodajNumerDOkumentuDoOpisu
        {
            get { return dodajNumerDOkumentuDoOpisu; }
            set
            {
                if (dodajNumerDOkumentuDoOpisu == value)
                    return;
                dodajNumerDOkumentuDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerDOkumentuDoOpisu)));
            }
        }

        public Boolean DodajNumerZrodlowyDoOpisu
        {
            get { return dodajNumerZrodlowyDoOpisu; }
            set
            {
                if (dodajNumerZrodlowyDoOpisu == value)
                    return;
                dodajNumerZrodlowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerZrodlowyDoOpisu)));
            }
        }

        public Boolean DodajNumerKoncowyDoOpisu
        {
            get { return dodajNumerKoncowyDoOpisu; }
            set
            {
                if (dodajNumerKoncowyDoOpisu == value)
                    return;
                dodajNumerKoncowyDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoOpisu)));
            }
        }

        public Boolean DodajNumerOryginaluDoOpisu
        {
            get { return dodajNumerOryginaluDoOpisu; }
            set
            {
                if (dodajNumerOryginaluDoOpisu == value)
                    return;
                dodajNumerOryginaluDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerOryginaluDoOpisu)));
            }
        }

        public SerwisInPost DomyslnySerwis
        {
            get { return domyslnySerwis; }
            set
            {
                // The static object.Equals defers to SerwisInPost's own Equals; if that type does
                // not override it, two instances with identical data count as different and the
                // event fires.
                if (Equals(domyslnySerwis, value))
                    return;
                domyslnySerwis = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnySerwis)));
            }
        }

        public bool ZaznaczDoreczenieWSobote
        {
            get { return zaznaczDoreczenieWSobote; }
            set
            {
                if (zaznaczDoreczenieWSobote == value)
                    return;
                zaznaczDoreczenieWSobote = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczDoreczenieWSobote)));
            }
        }

        public bool ZaznaczSerwisEmail
        {
            get { return zaznaczSerwisEmail; }
            set
            {
                if (zaznaczSerwisEmail == value)
                    return;
                zaznaczSerwisEmail = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczSerwisEmail)));
            }
        }

        public bool ZaznaczZwrotDokumentow
        {
            get { return zaznaczZwrotDokumentow; }
            set
            {
                if (zaznaczZwrotDokumentow == value)
                    return;
                zaznaczZwrotDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczZwrotDokumentow)));
            }
        }

        public bool ZaznaczSerwisSms
        {
            get { return zaznaczSerwisSms; }
            set
            {
                if (zaznaczSerwisSms == value)
                    return;
                zaznaczSerwisSms = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczSerwisSms)));
            }
        }

        public bool PaczkiZDefinicji
        {
            get { return paczkiZDefinicji; }
            set
            {
                if (paczkiZDefinicji == value)
                    return;
                paczkiZDefinicji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PaczkiZDefinicji)));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get { return wstawiajWageDomyslna; }
            set
            {
                if (wstawiajWageDomyslna == value)
                    return;
                wstawiajWageDomyslna = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
            }
        }

        public decimal DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }
            set
            {
                if (Equals(domyslnaWagaPaczki, value))
                    return;
                domyslnaWagaPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWagaPaczki)));
            }
        }

        public bool WagaZPozycjiDokumentu
        {
            get { return wagaZPozycjiDokumentu; }
            set
            {
                if (wagaZPozycjiDokumentu == value)
                    return;
                wagaZPozycjiDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZPozycjiDokumentu)));
            }
        }

        public bool WagaWpisywanaPrzezOperatora
        {
            get { return wagaWpisywanaPrzezOperatora; }
            set
            {
                if (wagaWpisywanaPrzezOperatora == value)
                    return;
                wagaWpisywanaPrzezOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaWpisywanaPrzezOperatora)));
            }
        }

        public List<AtrybutSubiektGtBase> LiczbaPaczek
        {
            get { return liczbaPaczek; }
            set
            {
                // List<T> does not override Equals, so this is a reference check: assigning a
                // different list with the same items raises the event, while adding to or removing
                // from the current list raises nothing.
                if (Equals(liczbaPaczek, value))
                    return;
                liczbaPaczek = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaPaczek)));
            }
        }

        public bool DomyslnyNiestandard
        {
            get { return domyslnyNiestandard; }
            set
            {
                if (domyslnyNiestandard == value)
                    return;
                domyslnyNiestandard = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyNiestandard)));
            }
        }

        public bool WstawiajDomyslneWymiary
        {
            get { return wstawiajDomyslneWymiary; }
            set
            {
                if (wstawiajDomyslneWymiary == value)
                    return;
                wstawiajDomyslneWymiary = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslneWymiary)));
            }
        }

        public decimal DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set
            {
                if (Equals(domyslnaDlugosc, value))
                    return;
                domyslnaDlugosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        public decimal DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set
            {
                if (Equals(domyslnaWysokosc, value))
                    return;
                domyslnaWysokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        public decimal DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set
            {
                if (Equals(domyslnaSzerokosc, value))
                    return;
                domyslnaSzerokosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        public bool WymiaryWpisywanePrzezOperatora
        {
            get { return wymiaryWpisywanePrzezOperatora; }
            set
            {
                if (wymiaryWpisywanePrzezOperatora == value)
                    return;
                wymiaryWpisywanePrzezOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WymiaryWpisywanePrzezOperatora)));
            }
        }

        public RodzajPaczkiInPost DomyslnyRodzajPaczki
        {
            get { return domyslnyRodzajPaczki; }
            set
            {
                if (domyslnyRodzajPaczki == value)
                    return;
                domyslnyRodzajPaczki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyRodzajPaczki)));
            }
        }

        public string DomyslnaWaluta
        {
            get { return domyslnaWaluta; }
            set
            {
                if (String.Equals(domyslnaWaluta, value, StringComparison.Ordinal))
                    return;
                domyslnaWaluta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaluta)));
            }
        }

        public Boolean WstawiajZawartoscPolaWlasnegoDoOpisu
        {
            get { return wstawiajZawartoscPolaWlasnegoDoOpisu; }
            set
            {
                if (wstawiajZawartoscPolaWlasnegoDoOpisu == value)
                    return;
                wstawiajZawartoscPolaWlasnegoDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajZawartoscPolaWlasnegoDoOpisu)));
            }
        }

        public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
        {
            get { return polaWlasneWstawianeDoOpisu; }
            set
            {
                // Reference comparison as with LiczbaPaczek; changes made inside the existing list
                // are not announced by this setter.
                if (Equals(polaWlasneWstawianeDoOpisu, value))
                    return;
                polaWlasneWstawianeDoOpisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PolaWlasneWstawianeDoOpisu)));
            }
        }

        public Boolean DomyslneNazwiskoOdbiorcyJednorazowego
        {
            get { return domyslneNazwiskoOdbiorcyJednorazowego; }
            set
            {
                if (domyslneNazwiskoOdbiorcyJednorazowego == value)
                    return;
                domyslneNazwiskoOdbiorcyJednorazowego = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneNazwiskoOdbiorcyJednorazowego)));
            }
        }

        public string DomyslneNazwiskoOdbiorcyJednorazowegoTekst
        {
            get { return domyslneNazwiskoOdbiorcyJednorazowegoTekst; }
            set
            {
                // Ordinal check as for the other strings; setting "." again after construction
                // raises nothing.
                if (String.Equals(domyslneNazwiskoOdbiorcyJednorazowegoTekst, value, StringComparison.Ordinal))
                    return;
                domyslneNazwiskoOdbiorcyJednorazowegoTekst = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslneNazwiskoOdbiorcyJednorazowegoTekst)));
            }
        }

        /// <summary>
        /// Marked Obsolete with a message pointing to reading through an interface, but it still
        /// works and shares NAZWA_PLIKU with Zapisz.
        /// </summary>
        [Obsolete("Użyj odczytywanie z interfejsu")]
        public static SubiektGtDoInPostKurierUstawienia Odczytaj()
        {
            // If the deserializer returns null, the caller gets a new instance carrying the
            // constructor defaults instead of null, so callers need no null check.
            return Serializacja.DeSerializeObject<SubiektGtDoInPostKurierUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
                   new SubiektGtDoInPostKurierUstawienia();
        }

        /// <summary>
        /// Writes the whole object, including both lists, to the location Odczytaj reads from;
        /// PropertyChanged subscribers are not part of what is stored.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// Exposes the shared file name through an instance member, reading the static field at
        /// each call.
        /// </summary>
        public string GetNazwaPliku() => NAZWA_PLIKU;
        #region Property Changed Handling

        /// <summary>
        /// The attribute targets the event's backing delegate field, so attached handlers are left
        /// out of binary serialization and a restored object starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;



        /// <summary>
        /// Every setter in the class calls this after storing its new value, passing its own name
        /// through nameof, so renaming a property keeps the event name in step.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
