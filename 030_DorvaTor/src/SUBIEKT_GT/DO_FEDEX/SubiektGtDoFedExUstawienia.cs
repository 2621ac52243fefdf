/*
 * Keeps a set of options (flags, texts, numbers and three enum choices) in one object that raises
 * PropertyChanged only when a property really changes value, so anything bound to it can refresh.
 * Every setter has the same shape: compare the incoming value with the stored field, return early
 * when they are equal, otherwise store it and pass the matching member of
 * ArgumentyZmianyWlasciwosci to OnPropertyChanged. Odczytaj builds an instance through
 * Serializacja from the file named by NAZWA_PLIKU in the MiejsceZapisu.Ustawienia location,
 * falling back to constructor defaults. Zapisz writes the current instance back under the same
 * name and location.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.DO_FEDEX
{
    /// <summary>
    /// The attribute lets formatters that honour it serialize the object; the event's delegate
    /// field is excluded further down so handler objects are not pulled into a serialized graph.
    /// </summary>
    [Serializable]
    public class SubiektGtDoFedExUstawienia : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz; both must use the same name, or Zapisz would write a file
        /// that Odczytaj never reads back.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_gt_fedex_ustawienia.xml";

        /// <summary>
        /// Gives five options non-default starting values; every other field keeps its language
        /// default: false for flags, null for strings, 0 for numbers and the zero value of
        /// RodzajPowiadomieniaFedEx for both notification choices. The assignments go through the
        /// setters, and since no handler can be attached yet inside the constructor,
        /// OnPropertyChanged finds PropertyChanged null and does nothing.
        /// </summary>
        public SubiektGtDoFedExUstawienia()
        {
            DodajNumerDokumentuDoUwag = true;
            ZwiekszajUbezpieczenieDoKwotyPobrania = true;
            DodajNumerDokumentuDoNrZewnetrznego = true;
            DodajNumerDokumentuDoOpisuZawartosci = true;
            // Set explicitly so the starting package kind is Paczka rather than whatever member of
            // RodzajPaczki has the zero value.
            DomyslnyRodzajPaczki = RodzajPaczki.Paczka;

        }

        private string staleUwagi;
        /// <summary>
        /// Null by default. Stored exactly as given, with no trimming or length check.
        /// </summary>
        public string StaleUwagi
        {
            get { return staleUwagi; }
            set
            {
                // Ordinal comparison looks at raw characters: changing "abc" to "ABC" raises the
                // event, assigning null over null does not, and going from null to "" counts as a
                // change.
                if (String.Equals(staleUwagi, value, System.StringComparison.Ordinal))
                    return;

                staleUwagi = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.StaleUwagi);
            }
        }

        private bool dodajNumerDokumentuDoUwag;
        /// <summary>
        /// Starts true from the constructor, while the three sibling ...DoUwag flags below start
        /// false; the class enforces no rule between them, so any combination can be stored.
        /// </summary>
        public bool DodajNumerDokumentuDoUwag
        {
            get { return dodajNumerDokumentuDoUwag; }
            set
            {
                if (dodajNumerDokumentuDoUwag == value)
                    return;

                dodajNumerDokumentuDoUwag = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerDokumentuDoUwag);
            }
        }

        private bool dodajNumerZrodlowyDoUwag;
        public bool DodajNumerZrodlowyDoUwag
        {
            get { return dodajNumerZrodlowyDoUwag; }
            set
            {
                if (dodajNumerZrodlowyDoUwag == value)
                    return;

                dodajNumerZrodlowyDoUwag = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerZrodlowyDoUwag);
            }
        }

        private bool dodajNumerKoncowyDoUwag;
        public bool DodajNumerKoncowyDoUwag
        {
            get { return dodajNumerKoncowyDoUwag; }
            set
            {
                if (dodajNumerKoncowyDoUwag == value)
                    return;

                dodajNumerKoncowyDoUwag = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerKoncowyDoUwag);
            }
        }

        private bool dodajNumerOryginaluDoUwag;

        public bool DodajNumerOryginaluDoUwag
        {
            get { return dodajNumerOryginaluDoUwag; }
            set
            {
                if (dodajNumerOryginaluDoUwag == value)
                    return;

                dodajNumerOryginaluDoUwag = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerOryginaluDoUwag);
            }
        }

        /// <summary>
        /// The Zaznaczaj flags are independent bools that all start false; nothing here stops
        /// several being true at once or makes one depend on another.
        /// </summary>
        private bool zaznaczajDoreczenieDoRakWlasnych;
        public bool ZaznaczajDoreczenieDoRakWlasnych
        {
            get { return zaznaczajDoreczenieDoRakWlasnych; }
            set
            {
                if (zaznaczajDoreczenieDoRakWlasnych == value)
                    return;

                zaznaczajDoreczenieDoRakWlasnych = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajDoreczenieDoRakWlasnych);
            }
        }

        private bool zaznaczajDoreczenieDoSieciHandlowych;
        public bool ZaznaczajDoreczenieDoSieciHandlowych
        {
            get { return zaznaczajDoreczenieDoSieciHandlowych; }
            set
            {
                if (zaznaczajDoreczenieDoSieciHandlowych == value)
                    return;

                zaznaczajDoreczenieDoSieciHandlowych = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajDoreczenieDoSieciHandlowych);
            }
        }

        private bool zaznaczajDoreczenieNaAdresPrywatny;
        public bool ZaznaczajDoreczenieNaAdresPrywatny
        {
            get { return zaznaczajDoreczenieNaAdresPrywatny; }
            set
            {
                if (zaznaczajDoreczenieNaAdresPrywatny == value)
                    return;

                zaznaczajDoreczenieNaAdresPrywatny = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajDoreczenieNaAdresPrywatny);
            }
        }

        private bool zaznaczajPotwierdzenieDorNaEmail;
        public bool ZaznaczajPotwierdzenieDorNaEmail
        {
            get { return zaznaczajPotwierdzenieDorNaEmail; }
            set
            {
                if (zaznaczajPotwierdzenieDorNaEmail == value)
                    return;

                zaznaczajPotwierdzenieDorNaEmail = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajPotwierdzenieDorNaEmail);
            }
        }

        private bool zaznaczajPotwierdzenieNadNaEmail;
        public bool ZaznaczajPotwierdzenieNadNaEmail
        {
            get { return zaznaczajPotwierdzenieNadNaEmail; }
            set
            {
                if (zaznaczajPotwierdzenieNadNaEmail == value)
                    return;

                zaznaczajPotwierdzenieNadNaEmail = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajPotwierdzenieNadNaEmail);
            }
        }

        private bool zaznaczajZwrotDokumentow;
        public bool ZaznaczajZwrotDokumentow
        {
            get { return zaznaczajZwrotDokumentow; }
            set
            {
                if (zaznaczajZwrotDokumentow == value)
                    return;

                zaznaczajZwrotDokumentow = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajZwrotDokumentow);
            }
        }

        private bool zaznaczajZwrotPalet;
        public bool ZaznaczajZwrotPalet
        {
            get { return zaznaczajZwrotPalet; }
            set
            {
                if (zaznaczajZwrotPalet == value)
                    return;

                zaznaczajZwrotPalet = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajZwrotPalet);
            }
        }

        private bool zaznaczajTelefon;
        public bool ZaznaczajTelefon
        {
            get { return zaznaczajTelefon; }
            set
            {
                if (zaznaczajTelefon == value)
                    return;

                zaznaczajTelefon = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajTelefon);
            }
        }

        private bool zaznaczajAlertSms;
        /// <summary>
        /// Independent of WybranyRodzajPowiadomieniaSms: turning this flag off does not reset the
        /// chosen kind, and turning it on does not set one, so the kind stays at the enum's zero
        /// value until assigned.
        /// </summary>
        public bool ZaznaczajAlertSms
        {
            get { return zaznaczajAlertSms; }
            set
            {
                if (zaznaczajAlertSms == value)
                    return;

                zaznaczajAlertSms = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajAlertSms);
            }
        }

        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaSms;
        /// <summary>
        /// Not set by the constructor, so a fresh instance holds the zero value of
        /// RodzajPowiadomieniaFedEx.
        /// </summary>
        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaSms
        {
            get { return wybranyRodzajPowiadomieniaSms; }
            set
            {
                // Enum equality compares underlying numbers, and there is no check that the value
                // is a defined member, so a number cast to RodzajPowiadomieniaFedEx is stored and
                // announced like any other.
                if (wybranyRodzajPowiadomieniaSms == value)
                    return;

                wybranyRodzajPowiadomieniaSms = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.WybranyRodzajPowiadomieniaSms);
            }
        }

        private bool zaznaczajAlertEmail;
        /// <summary>
        /// Same pairing as the SMS flag: this flag and WybranyRodzajPowiadomieniaEmail are stored
        /// separately and never update each other.
        /// </summary>
        public bool ZaznaczajAlertEmail
        {
            get { return zaznaczajAlertEmail; }
            set
            {
                if (zaznaczajAlertEmail == value)
                    return;

                zaznaczajAlertEmail = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajAlertEmail);
            }
        }

        private RodzajPowiadomieniaFedEx wybranyRodzajPowiadomieniaEmail;
        public RodzajPowiadomieniaFedEx WybranyRodzajPowiadomieniaEmail
        {
            get { return wybranyRodzajPowiadomieniaEmail; }
            set
            {
                if (wybranyRodzajPowiadomieniaEmail == value)
                    return;

                wybranyRodzajPowiadomieniaEmail = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.WybranyRodzajPowiadomieniaEmail);
            }
        }

        private bool ubezpieczenieZWartosciDokumentu;
        /// <summary>
        /// UbezpieczenieZWartosciDokumentu, UstawDomyslneUbezpieczenie and
        /// ZwiekszajUbezpieczenieDoKwotyPobrania may all be true together; of the three only
        /// ZwiekszajUbezpieczenieDoKwotyPobrania starts true.
        /// </summary>
        public bool UbezpieczenieZWartosciDokumentu
        {
            get { return ubezpieczenieZWartosciDokumentu; }
            set
            {
                if (ubezpieczenieZWartosciDokumentu == value)
                    return;

                ubezpieczenieZWartosciDokumentu = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.UbezpieczenieZWartosciDokumentu);
            }
        }

        private bool ustawDomyslneUbezpieczenie;
        public bool UstawDomyslneUbezpieczenie
        {
            get { return ustawDomyslneUbezpieczenie; }
            set
            {
                if (ustawDomyslneUbezpieczenie == value)
                    return;

                ustawDomyslneUbezpieczenie = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.UstawDomyslneUbezpieczenie);
            }
        }

        private decimal domyslneUbezpieczenie;
        /// <summary>
        /// No range check: zero and negative amounts are stored as given.
        /// </summary>
        public decimal DomyslneUbezpieczenie
        {
            get { return domyslneUbezpieczenie; }
            set
            {
                // Decimal.Equals compares by value, ignoring scale: with 100m stored, assigning
                // 100.00m returns early, so the field keeps scale 0 and later formats as "100"
                // rather than "100.00", and no event is raised.
                if (Decimal.Equals(domyslneUbezpieczenie, value))
                    return;

                domyslneUbezpieczenie = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslneUbezpieczenie);
            }
        }

        private bool zwiekszajUbezpieczenieDoKwotyPobrania;
        public bool ZwiekszajUbezpieczenieDoKwotyPobrania
        {
            get { return zwiekszajUbezpieczenieDoKwotyPobrania; }
            set
            {
                if (zwiekszajUbezpieczenieDoKwotyPobrania == value)
                    return;

                zwiekszajUbezpieczenieDoKwotyPobrania = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZwiekszajUbezpieczenieDoKwotyPobrania);
            }
        }

        private string numerRachunkuBankowego;
        /// <summary>
        /// Stored as typed, with no format or checksum validation; a value differing only by spaces
        /// counts as a change and raises the event.
        /// </summary>
        public string NumerRachunkuBankowego
        {
            get { return numerRachunkuBankowego; }
            set
            {
                if (String.Equals(numerRachunkuBankowego, value, System.StringComparison.Ordinal))
                    return;

                numerRachunkuBankowego = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.NumerRachunkuBankowego);
            }
        }

        private string domyslnyOpisZawartosci;
        /// <summary>
        /// Null by default; DodajNumer...DoOpisuZawartosci flags below are kept apart from it, and
        /// of them only DodajNumerDokumentuDoOpisuZawartosci starts true.
        /// </summary>
        public string DomyslnyOpisZawartosci
        {
            get { return domyslnyOpisZawartosci; }
            set
            {
                if (String.Equals(domyslnyOpisZawartosci, value, System.StringComparison.Ordinal))
                    return;

                domyslnyOpisZawartosci = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnyOpisZawartosci);
            }
        }

        private bool dodajNumerDokumentuDoOpisuZawartosci;
        public bool DodajNumerDokumentuDoOpisuZawartosci
        {
            get { return dodajNumerDokumentuDoOpisuZawartosci; }
            set
            {
                if (dodajNumerDokumentuDoOpisuZawartosci == value)
                    return;

                dodajNumerDokumentuDoOpisuZawartosci = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerDokumentuDoOpisuZawartosci);
            }
        }

        private bool dodajNumerZrodlowyDoOpisuZawartosci;
        public bool DodajNumerZrodlowyDoOpisuZawartosci
        {
            get { return dodajNumerZrodlowyDoOpisuZawartosci; }
            set
            {
                if (dodajNumerZrodlowyDoOpisuZawartosci == value)
                    return;

                dodajNumerZrodlowyDoOpisuZawartosci = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerZrodlowyDoOpisuZawartosci);
            }
        }

        private bool dodajNumerKoncowyDoOpisuZawartosci;
        public bool DodajNumerKoncowyDoOpisuZawartosci
        {
            get { return dodajNumerKoncowyDoOpisuZawartosci; }
            set
            {
                if (dodajNumerKoncowyDoOpisuZawartosci == value)
                    return;

                dodajNumerKoncowyDoOpisuZawartosci = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerKoncowyDoOpisuZawartosci);
            }
        }

        private bool dodajNumerOryginaluDoOpisuZawartosci;
        public bool DodajNumerOryginaluDoOpisuZawartosci
        {
            get { return dodajNumerOryginaluDoOpisuZawartosci; }
            set
            {
                if (dodajNumerOryginaluDoOpisuZawartosci == value)
                    return;

                dodajNumerOryginaluDoOpisuZawartosci = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerOryginaluDoOpisuZawartosci);
            }
        }

        private bool paczkiZDefinicji;
        /// <summary>
        /// Plain flag, false by default; it does not clear or override the default dimensions or
        /// package kind below.
        /// </summary>
        public bool PaczkiZDefinicji
        {
            get { return paczkiZDefinicji; }
            set
            {
                if (paczkiZDefinicji == value)
                    return;

                paczkiZDefinicji = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.PaczkiZDefinicji);
            }
        }

        private bool zaznaczajKsztalt;
        public bool ZaznaczajKsztalt
        {
            get { return zaznaczajKsztalt; }
            set
            {
                if (zaznaczajKsztalt == value)
                    return;

                zaznaczajKsztalt = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.ZaznaczajKsztalt);
            }
        }

        private int domyslnaDlugosc;
        /// <summary>
        /// The three default dimensions are ints starting at 0 with no range check, so zero or
        /// negative sizes are accepted; the class does not fix a unit.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set
            {
                if (domyslnaDlugosc == value)
                    return;

                domyslnaDlugosc = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnaDlugosc);
            }
        }

        private int domyslnaSzerokosc;
        public int DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set
            {
                if (domyslnaSzerokosc == value)
                    return;

                domyslnaSzerokosc = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnaSzerokosc);
            }
        }

        private int domyslnaWysokosc;
        public int DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set
            {
                if (domyslnaWysokosc == value)
                    return;

                domyslnaWysokosc = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnaWysokosc);
            }
        }

        private RodzajPaczki domyslnyRodzajPaczki;
        public RodzajPaczki DomyslnyRodzajPaczki
        {
            get { return domyslnyRodzajPaczki; }
            set
            {
                if (domyslnyRodzajPaczki == value)
                    return;

                domyslnyRodzajPaczki = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnyRodzajPaczki);
            }
        }

        private bool wstawiajWageZDokumentu;
        /// <summary>
        /// WstawiajWageZDokumentu and WstawiajWageDomyslna both start false and can both be true at
        /// once; the class does not decide which wins.
        /// </summary>
        public bool WstawiajWageZDokumentu
        {
            get { return wstawiajWageZDokumentu; }
            set
            {
                if (wstawiajWageZDokumentu == value)
                    return;

                wstawiajWageZDokumentu = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.WstawiajWageZDokumentu);
            }
        }

        private bool wstawiajWageDomyslna;

        public bool WstawiajWageDomyslna
        {
            get { return wstawiajWageDomyslna; }
            set
            {
                if (wstawiajWageDomyslna == value)
                    return;

                wstawiajWageDomyslna = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.WstawiajWageDomyslna);
            }
        }

        private decimal domyslnaWaga;
        /// <summary>
        /// Same value-only decimal comparison as DomyslneUbezpieczenie: 2.5m over a stored 2.50m is
        /// treated as no change. Negative weights are not rejected.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (Decimal.Equals(domyslnaWaga, value))
                    return;

                domyslnaWaga = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DomyslnaWaga);
            }
        }

        private bool dodajNumerDokumentuDoNrZewnetrznego;
        /// <summary>
        /// Of the four ...DoNrZewnetrznego flags only this one starts true; as with the other
        /// number groups, any mix of them can be stored.
        /// </summary>
        public bool DodajNumerDokumentuDoNrZewnetrznego
        {
            get { return dodajNumerDokumentuDoNrZewnetrznego; }
            set
            {
                if (dodajNumerDokumentuDoNrZewnetrznego == value)
                    return;

                dodajNumerDokumentuDoNrZewnetrznego = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerDokumentuDoNrZewnetrznego);
            }
        }

        private bool dodajNumerZrodlowyDoNrZewnetrznego;

        public bool DodajNumerZrodlowyDoNrZewnetrznego
        {
            get { return dodajNumerZrodlowyDoNrZewnetrznego; }
            set
            {
                if (dodajNumerZrodlowyDoNrZewnetrznego == value)
                    return;

                dodajNumerZrodlowyDoNrZewnetrznego = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerZrodlowyDoNrZewnetrznego);
            }
        }

        private bool dodajNumerKoncowyDoNrZewnetrznego;

        public bool DodajNumerKoncowyDoNrZewnetrznego
        {
            get { return dodajNumerKoncowyDoNrZewnetrznego; }
            set
            {
                if (dodajNumerKoncowyDoNrZewnetrznego == value)
                    return;

                dodajNumerKoncowyDoNrZewnetrznego = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerKoncowyDoNrZewnetrznego);
            }
        }

        private bool dodajNumerOryginaluDoNrZewnetrznego;
        public bool DodajNumerOryginaluDoNrZewnetrznego
        {
            get { return dodajNumerOryginaluDoNrZewnetrznego; }
            set
            {
                if (dodajNumerOryginaluDoNrZewnetrznego == value)
                    return;

                dodajNumerOryginaluDoNrZewnetrznego = value;
                OnPropertyChanged(ArgumentyZmianyWlasciwosci.DodajNumerOryginaluDoNrZewnetrznego);
            }
        }

        /// <summary>
        /// Whatever Serializacja returns is used as is; a null result is replaced by a fresh
        /// instance with constructor defaults, so callers never get null here. The fallback object
        /// is not written back, so the file exists only after Zapisz is called.
        /// </summary>
        public static SubiektGtDoFedExUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoFedExUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoFedExUstawienia();
        }

        /// <summary>
        /// Writes the whole instance each time, whether or not any property changed, replacing what
        /// was stored under the same name and location.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject<SubiektGtDoFedExUstawienia>(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The attribute applies to the field behind the event, keeping attached handlers and their
        /// targets out of serialization under [Serializable].
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so a derived class can raise the same notification with its own event-args
        /// object; callers pass the ready-made instance rather than a property name.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once into a local so that a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
