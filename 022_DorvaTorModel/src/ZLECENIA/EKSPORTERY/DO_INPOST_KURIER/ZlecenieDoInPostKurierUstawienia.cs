/*
 * Holds the user's defaults for exporting orders to the InPost courier: insurance, weight,
 * dimensions, package kind, content description, bank account number, service and extra-service
 * flags. Each property setter ignores an equal value and otherwise raises PropertyChanged with the
 * event args for that property, so bound views refresh only on real changes. Odczytaj loads the
 * stored instance from the settings location under NAZWA_PLIKU, and Zapisz writes the current
 * instance back under the same name. Saved settings survive between runs only while both methods
 * use that one constant.
 */
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.Model.COMON;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_INPOST_KURIER
{
     [Serializable]
    public class ZlecenieDoInPostKurierUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// The file name is shared by Odczytaj and Zapisz; changing it leaves previously saved
        /// settings unread.
        /// </summary>
        private const string NAZWA_PLIKU = "zlecenia_inpost_kurier_ustawinia.xml";

        /// <summary>
        /// Defaults for a fresh instance: standard package kind, the first courier service offered,
        /// weight taken from items, and both order numbers added to the content description. Every
        /// other flag starts false, every decimal starts at zero and the fixed description starts
        /// null.
        /// </summary>
        public ZlecenieDoInPostKurierUstawienia()
        {
            DomyslnyRodzajPaczki = RodzajPaczkiInPost.Paczka;
            // FirstOrDefault makes the default service depend on the order of
            // GetUslugiKurierskie's result, and gives the type's default value when that list is
            // empty.
            DomyslnySerwis = SerwisInPost.GetUslugiKurierskie().FirstOrDefault();
            PobierajWageZPozycji = true;
            DodajNumerZleceniaDoOpisuZawartosci = true;
            DodajNumerZewnetrznyDoOpisuZawartosci = true;
        }

        private bool ubezpieczenieZWartosci;
        public bool UbezpieczenieZWartosci
        {
            get { return ubezpieczenieZWartosci; }
            set
            {
                if (ubezpieczenieZWartosci == value)
                    return;
                ubezpieczenieZWartosci = value;
                OnPropertyChanged(JakaWlasnoscZ.UbezpieczenieZWartosci);
            }
        }

        private bool domyslneUbezpieczenie;
        public bool DomyslneUbezpieczenie
        {
            get { return domyslneUbezpieczenie; }
            set
            {
                if (domyslneUbezpieczenie == value)
                    return;
                domyslneUbezpieczenie = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslneUbezpieczenie);
            }
        }

        private decimal domyslnaKwotaUbezpieczenia;
        public decimal DomyslnaKwotaUbezpieczenia
        {
            get { return domyslnaKwotaUbezpieczenia; }
            set
            {
                if (domyslnaKwotaUbezpieczenia == value)
                    return;
                domyslnaKwotaUbezpieczenia = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaKwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// This flag and WstawiajDomyslnaWage are independent properties. This class enforces no
        /// exclusion or priority between them, so both can be true at once.
        /// </summary>
        private bool pobierajWageZPozycji;
        public bool PobierajWageZPozycji
        {
            get { return pobierajWageZPozycji; }
            set
            {
                if (pobierajWageZPozycji == value)
                    return;
                pobierajWageZPozycji = value;
                OnPropertyChanged(JakaWlasnoscZ.PobierajWageZPozycji);
            }
        }

        private bool wstawiajDomyslnaWage;
        public bool WstawiajDomyslnaWage
        {
            get { return wstawiajDomyslnaWage; }
            set
            {
                if (wstawiajDomyslnaWage == value)
                    return;
                wstawiajDomyslnaWage = value;
                OnPropertyChanged(JakaWlasnoscZ.WstawiajDomyslnaWage);
            }
        }

        private decimal domyslnaWagaPaczki;
        public decimal DomyslnaWagaPaczki
        {
            get { return domyslnaWagaPaczki; }
            set
            {
                if (domyslnaWagaPaczki == value)
                    return;
                domyslnaWagaPaczki = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaWagaPaczki);
            }
        }

        private bool domyslnyNiestandard;
        public bool DomyslnyNiestandard
        {
            get { return domyslnyNiestandard; }
            set
            {
                if (domyslnyNiestandard == value)
                    return;
                domyslnyNiestandard = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnyNiestandard);
            }
        }

        /// <summary>
        /// Dimensions are stored with no range check. Negative or zero values are accepted and
        /// raise the change event like any other value.
        /// </summary>
        private decimal domyslnaDlugosc;
        public decimal DomyslnaDlugosc
        {
            get { return domyslnaDlugosc; }
            set
            {
                if (domyslnaDlugosc == value)
                    return;
                domyslnaDlugosc = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaDlugosc);
            }
        }

        private decimal domyslnaWysokosc;
        public decimal DomyslnaWysokosc
        {
            get { return domyslnaWysokosc; }
            set
            {
                if (domyslnaWysokosc == value)
                    return;
                domyslnaWysokosc = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaWysokosc);
            }
        }

        private decimal domyslnaSzerokosc;
        public decimal DomyslnaSzerokosc
        {
            get { return domyslnaSzerokosc; }
            set
            {
                if (domyslnaSzerokosc == value)
                    return;
                domyslnaSzerokosc = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaSzerokosc);
            }
        }

        private RodzajPaczkiInPost domyslnyRodzajPaczki;
        public RodzajPaczkiInPost DomyslnyRodzajPaczki
        {
            get { return domyslnyRodzajPaczki; }
            set
            {
                if (domyslnyRodzajPaczki == value)
                    return;
                domyslnyRodzajPaczki = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnyRodzajPaczki);
            }
        }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned or loaded from the
        /// saved file.
        /// </summary>
        private string stalyOpisZawartosci;
        public string StalyOpisZawartosci
        {
            get { return stalyOpisZawartosci; }
            set
            {
                if (stalyOpisZawartosci == value)
                    return;
                stalyOpisZawartosci = value;
                OnPropertyChanged(JakaWlasnoscZ.StalyOpisZawartosci);
            }
        }

        private bool dodajNumerZleceniaDoOpisuZawartosci;
        public bool DodajNumerZleceniaDoOpisuZawartosci
        {
            get { return dodajNumerZleceniaDoOpisuZawartosci; }
            set
            {
                if (dodajNumerZleceniaDoOpisuZawartosci == value)
                    return;
                dodajNumerZleceniaDoOpisuZawartosci = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNumerZleceniaDoOpisuZawartosci);
            }
        }

        private bool dodajNumerZewnetrznyDoOpisuZawartosci;
        public bool DodajNumerZewnetrznyDoOpisuZawartosci
        {
            get { return dodajNumerZewnetrznyDoOpisuZawartosci; }
            set
            {
                if (dodajNumerZewnetrznyDoOpisuZawartosci == value)
                    return;
                dodajNumerZewnetrznyDoOpisuZawartosci = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNumerZewnetrznyDoOpisuZawartosci);
            }
        }

        private decimal numerRachunkuBankowego;

        public decimal NumerRachunkuBankowego
        {
            get
            {
                return numerRachunkuBankowego;
            }
            set
            {
                // decimal.Equals compares by numeric value and ignores scale, so changing 1.0 to
                // 1.00 counts as equal and raises no event.
                if (decimal.Equals(numerRachunkuBankowego, value))
                    return;

                numerRachunkuBankowego = value;
                OnPropertyChanged(JakaWlasnoscZ.NumerRachunkuBankowego); ;
            }
        }

        private bool zwiekszajUbezpieczenieDoWartosciPobrania;
        public bool ZwiekszajUbezpieczenieDoWartosciPobrania
        {
            get
            {
                return zwiekszajUbezpieczenieDoWartosciPobrania;
            }
            set
            {
                if (zwiekszajUbezpieczenieDoWartosciPobrania == value)
                    return;
                zwiekszajUbezpieczenieDoWartosciPobrania = value;
                OnPropertyChanged(JakaWlasnoscZ.ZwiekszajUbezpieczenieDoWartosciPobrania);
            }
        }

        private SerwisInPost domyslnySerwis;

        public SerwisInPost DomyslnySerwis
        {
            get
            {
                return domyslnySerwis;
            }
            set
            {
                // object.Equals handles null on either side and otherwise uses SerwisInPost's own
                // Equals. Assigning a service equal to the current one raises no event, and
                // clearing an already null service is a no-op.
                if (object.Equals(domyslnySerwis, value))
                    return;
                domyslnySerwis = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnySerwis);
            }
        }

        /// <summary>
        /// The extra-service flags from here to ZaznaczZwrotDokumentow all start false, because the
        /// constructor leaves them unset.
        /// </summary>
        private bool zaznaczDoreczenieWSobote;
        public bool ZaznaczDoreczenieWSobote
        {
            get { return zaznaczDoreczenieWSobote; }
            set
            {
                if (zaznaczDoreczenieWSobote == value)
                    return;
                zaznaczDoreczenieWSobote = value;
                OnPropertyChanged(JakaWlasnoscZ.ZaznaczDoreczenieWSobote);
            }
        }

        private bool zaznaczSerwisEmail;
        public bool ZaznaczSerwisEmail
        {
            get { return zaznaczSerwisEmail; }
            set
            {
                if (zaznaczSerwisEmail == value)
                    return;
                zaznaczSerwisEmail = value;
                OnPropertyChanged(JakaWlasnoscZ.ZaznaczSerwisEmail);
            }
        }

        private bool zaznaczSerwisSms;
        public bool ZaznaczSerwisSms
        {
            get { return zaznaczSerwisSms; }
            set
            {
                if (zaznaczSerwisSms == value)
                    return;
                zaznaczSerwisSms = value;
                OnPropertyChanged(JakaWlasnoscZ.ZaznaczSerwisSms);
            }
        }

        private bool zaznaczZwrotDokumentow;
        public bool ZaznaczZwrotDokumentow
        {
            get { return zaznaczZwrotDokumentow; }
            set
            {
                if (zaznaczZwrotDokumentow == value)
                    return;
                zaznaczZwrotDokumentow = value;
                OnPropertyChanged(JakaWlasnoscZ.ZaznaczZwrotDokumentow);
            }
        }

        /// <summary>
        /// Returns the stored settings, or a new instance with the constructor defaults when
        /// deserialization yields null. Callers therefore get a non-null object either way.
        /// </summary>
        public static ZlecenieDoInPostKurierUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<ZlecenieDoInPostKurierUstawienia>(
                 NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ??
                 new ZlecenieDoInPostKurierUstawienia();
        }

        /// <summary>
        /// Writes this instance to the same file and location that Odczytaj reads. Property changes
        /// made in memory are not persisted until this is called.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// NonSerialized on the backing field keeps event subscribers out of the saved settings, so
        /// handlers do not have to be serializable.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the event into a local first means a handler removed on another thread after the
        /// null check cannot turn the call into a null invocation.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var tmp = PropertyChanged;
            if (tmp != null) tmp(this, eventArgs);
        }
    }
}
