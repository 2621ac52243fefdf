/*
 * Turns a full order (ZleceniePelne) into a GLS shipment (ListGls), with ZlecenieDoGlsUstawienia
 * holding the user's export choices. Konwertuj is the single entry point. It copies the order's
 * source identifiers and fills every other part through a private helper, each reading the order
 * and, where needed, the settings. The sender and the recipient each fall back through three
 * sources in a fixed order, so a missing address does not stop the conversion. The settings class
 * raises PropertyChanged on each real change so a bound view stays in sync, and it keeps its
 * subscribers out of serialization.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_GLS
{
    public class ZlecenieDoGls
    {
        /// <summary>
        /// Builds the shipment in one object initializer. The settings object is read directly for
        /// DomyslneMpk and by most helpers. adresNadawcyZUstawienKonta is only used when the order
        /// has neither a filled loading place nor a principal.
        /// </summary>
        public static ListGls Konwertuj(ZleceniePelne zlecenie, ZlecenieDoGlsUstawienia ustawienia, AdresGls adresNadawcyZUstawienKonta)
        {
            return new ListGls()
            {
                Pms = zlecenie.GetZrodlo(),
                IdPms = zlecenie.GetIdPms(),
                NumerPms = zlecenie.GetNumerPms(),
                NazwaBazy = zlecenie.GetNazwaBazy(),
                AdresNadawcy = GetNadawca(zlecenie, adresNadawcyZUstawienKonta),
                AdresOdbiorcy = GetOdbiorca(zlecenie),
                Podpaczki = GetPaczki(zlecenie, ustawienia),
                NumerReferencyjny = GetRef(zlecenie, ustawienia),
                Uwagi = GetUwagi(zlecenie, ustawienia),
                Mpk = ustawienia.DomyslneMpk,
                Uslugi = GetUslugi(zlecenie, ustawienia)
            };
        }

        /// <summary>
        /// Picks the sender in this order: a filled loading place, then the principal's registered
        /// seat, and only then the account's stored sender address.
        /// </summary>
        private static AdresZKontaktemGls GetNadawca(ZleceniePelne zlecenie, AdresGls adresNadawcyZUstawienKonta)
        {
            // JestWypelnione guards against a loading place object that exists but is blank;
            // without this check a blank place would be chosen over the principal.
            if (zlecenie.MiejsceZaladunku != null && zlecenie.MiejsceZaladunku.JestWypelnione)
            {
                var adres = zlecenie.MiejsceZaladunku;

                // The contact person is surname, a space, then first name; when both are empty the
                // result is a single space, not an empty string.
                return new AdresZKontaktemGls()
                {
                    Nazwa1 = adres.GetNazwa(),
                    KodKraju = adres.Kraj.Kod,
                    KodPocztowy = adres.KodPocztowy,
                    Miasto = adres.Miasto,
                    Ulica = adres.GetUlicaDomLokal(),
                    Telefon = adres.Telefon,
                    OsobaKontaktowa = adres.Nazwisko + " " + adres.Imie
                };
            }
            else if (zlecenie.Zleceniodawca != null)
            {
                // This branch reads AdresSiedziby and its Kraj without null checks, so a principal
                // reaching here must carry a seat address with a country.
                var kontrahent = zlecenie.Zleceniodawca;

                return new AdresZKontaktemGls()
                {
                    Nazwa1 = kontrahent.Nazwa,
                    KodKraju = kontrahent.AdresSiedziby.Kraj.Kod,
                    KodPocztowy = kontrahent.AdresSiedziby.KodPocztowy,
                    Miasto = kontrahent.AdresSiedziby.Miasto,
                    Ulica = kontrahent.AdresSiedziby.GetUlicaDomLokal(),
                    Telefon = kontrahent.Telefon,
                    OsobaKontaktowa = kontrahent.Nazwisko + " " + kontrahent.Imie
                };
            }
            else
            {
                // Last resort: the sender is built from the address taken from the account
                // settings.
                return AdresZKontaktemGls.UtworzNaPodstawie(adresNadawcyZUstawienKonta);
            }
        }

        /// <summary>
        /// The cash-on-delivery amount comes from the order. Its currency and the three delivery
        /// flags come from the settings only, so they are the same for every order exported with
        /// one settings object.
        /// </summary>
        private static UslugiGls GetUslugi(ZleceniePelne zlecenie, ZlecenieDoGlsUstawienia ustawienia)
        {
            return new UslugiGls()
            {
                KwotaPobrania = zlecenie.KwotaPobrania,
                WalutaPobrania = ustawienia.DomyslnaWalutaPobrania,
                DoreczenieDo10 = ustawienia.ZaznaczajDorDo10,
                DoreczenieDo12 = ustawienia.ZaznaczajDorDo12,
                DostawaWSobote = ustawienia.ZaznaczajDostWSobote
            };
        }

        /// <summary>
        /// Builds the notes text from the order numbers the settings ask for, full number first,
        /// then external, joined with "; ". With the constructor defaults both are on, so numbers
        /// "A" and "B" give "A; B".
        /// </summary>
        private static string GetUwagi(ZleceniePelne zlecenie, ZlecenieDoGlsUstawienia ustawienia)
        {
            List<string> l = new List<string>();

            if (ustawienia.DodajNrPelnyDoUwag)
                l.Add(zlecenie.NumerPelny);

            if (ustawienia.DodajNrZewnetrznyDoUwag)
                l.Add(zlecenie.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(l, "; ");
        }

        /// <summary>
        /// Same scheme as GetUwagi but driven by the reference flags. With the constructor defaults
        /// only the full number is on, so the reference is just that number with no separator.
        /// </summary>
        private static string GetRef(ZleceniePelne zlecenie, ZlecenieDoGlsUstawienia ustawienia)
        {
            List<string> l = new List<string>();

            if (ustawienia.DodajNrPelnyDoRef)
                l.Add(zlecenie.NumerPelny);

            if (ustawienia.DodajNrZewnetrznyDoRef)
                l.Add(zlecenie.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(l, "; ");
        }

        /// <summary>
        /// Always returns a list with exactly one parcel. Its weight is either the sum of the
        /// order's item weights or the fixed default weight.
        /// </summary>
        private static List<PodpaczkaGls> GetPaczki(ZleceniePelne zlecenie, ZlecenieDoGlsUstawienia ustawienia)
        {
            // ?? binds tighter than ?:, so when WagaZPozycji is set, items weighing 1.5 and 2 give
            // 3.5, and a null item list gives 0 rather than DomyslnaWaga. When WagaZPozycji is not
            // set, DomyslnaWaga is used whatever the items weigh.
            var paczka = new PodpaczkaGls()
            {
                Waga = ustawienia.WagaZPozycji ? zlecenie.Pozycje?.Sum(x => x.Waga) ?? 0 : ustawienia.DomyslnaWaga
            };
            return new List<PodpaczkaGls> { paczka };
        }

        /// <summary>
        /// Picks the recipient: a filled delivery place, then the recipient party's registered
        /// seat, and otherwise an empty address object that the caller still receives.
        /// </summary>
        private static AdresZKontaktemGls GetOdbiorca(ZleceniePelne zlecenie)
        {
            if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.JestWypelnione)
            {
                // Unlike the sender, the name here is the company name when it has non-whitespace
                // text, otherwise "surname first name". The contact person is the surname alone,
                // and the street line is assembled from street, house number and flat number.
                return new AdresZKontaktemGls()
                {
                    Nazwa1 = !string.IsNullOrWhiteSpace(zlecenie.MiejsceDostawy.NazwaFirmy) ? zlecenie.MiejsceDostawy.NazwaFirmy : zlecenie.MiejsceDostawy.Nazwisko + " " + zlecenie.MiejsceDostawy.Imie,
                    KodKraju = zlecenie.MiejsceDostawy.Kraj.Kod,
                    KodPocztowy = zlecenie.MiejsceDostawy.KodPocztowy,
                    Miasto = zlecenie.MiejsceDostawy.Miasto,
                    Ulica = UTILS.StringUtils.GetUlicaZNumerem(zlecenie.MiejsceDostawy.Ulica, zlecenie.MiejsceDostawy.NrDomu, zlecenie.MiejsceDostawy.NrLokalu),
                    Telefon = zlecenie.MiejsceDostawy.Telefon,
                    OsobaKontaktowa = zlecenie.MiejsceDostawy.Nazwisko
                };
            }
            else if (zlecenie.Odbiorca != null)
            {
                return new AdresZKontaktemGls()
                {
                    Nazwa1 = zlecenie.Odbiorca.Nazwa,
                    KodKraju = zlecenie.Odbiorca.AdresSiedziby.Kraj.Kod,
                    KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy,
                    Miasto = zlecenie.Odbiorca.AdresSiedziby.Miasto,
                    Ulica = UTILS.StringUtils.GetUlicaZNumerem(zlecenie.Odbiorca.AdresSiedziby.Ulica, zlecenie.Odbiorca.AdresSiedziby.NrDomu, zlecenie.Odbiorca.AdresSiedziby.NrLokalu),
                    Telefon = zlecenie.Odbiorca.Telefon,
                    OsobaKontaktowa = zlecenie.Odbiorca.Nazwisko
                };
            }
            else
            {
                // When there is no delivery place and no recipient, every field keeps its default,
                // so the shipment carries a blank recipient.
                return new AdresZKontaktemGls();
            }
        }
    }


    /// <summary>
    /// Export settings for GLS. Each property setter returns early on an equal value, so
    /// PropertyChanged fires only on a real change.
    /// </summary>
    [Serializable]
    public class ZlecenieDoGlsUstawienia : System.ComponentModel.INotifyPropertyChanged
    {
        private const string NAZWA_PLIKU = "zlecenia_gls_ustawienia.xml";

        /// <summary>
        /// Defaults: weight taken from items, full number in both reference and notes, external
        /// number in notes, and cash-on-delivery currency PLN. Every other flag starts false, and
        /// the MPK and default weight start at their type defaults.
        /// </summary>
        public ZlecenieDoGlsUstawienia()
        {
            WagaZPozycji = true;
            DodajNrPelnyDoRef = true;
            DodajNrPelnyDoUwag = true;
            DodajNrZewnetrznyDoUwag = true;
            DomyslnaWalutaPobrania = "PLN";
        } 

        private string domyslneMpk;
        /// <summary>
        /// Konwertuj copies this value unchanged into every shipment it builds.
        /// </summary>
        public string DomyslneMpk
        {
            get { return domyslneMpk; }
            set
            {
                if (domyslneMpk == value)
                    return;
                domyslneMpk = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslneMpk);
            }
        }

        private bool wagaZPozycji;
        public bool WagaZPozycji
        {
            get { return wagaZPozycji; }
            set
            {
                if (wagaZPozycji == value)
                    return;
                wagaZPozycji = value;
                OnPropertyChanged(JakaWlasnoscZ.WagaZPozycji);
            }
        }

        private decimal domyslnaWaga;
        /// <summary>
        /// Konwertuj uses this as the parcel weight only when WagaZPozycji is false.
        /// </summary>
        public decimal DomyslnaWaga
        {
            get { return domyslnaWaga; }
            set
            {
                if (DomyslnaWaga == value)
                    return;
                domyslnaWaga = value;
                OnPropertyChanged(JakaWlasnoscZ.DomyslnaWaga);
            }
        }

        private bool dodajNrPelnyDoRef;
        public bool DodajNrPelnyDoRef
        {
            get { return dodajNrPelnyDoRef; }
            set
            {
                if (dodajNrPelnyDoRef == value)
                    return;
                dodajNrPelnyDoRef = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNrPelnyDoRef);
            }
        }

        private bool dodajNrZewnetrznyDoRef;
        public bool DodajNrZewnetrznyDoRef
        {
            get { return dodajNrZewnetrznyDoRef; }
            set
            {
                if (dodajNrZewnetrznyDoRef == value)
                    return;
                dodajNrZewnetrznyDoRef = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNrZewnetrznyDoRef);
            }
        }

        private bool dodajNrPelnyDoUwag;
        public bool DodajNrPelnyDoUwag
        {
            get { return dodajNrPelnyDoUwag; }
            set
            {
                if (dodajNrPelnyDoUwag == value)
                    return;
                dodajNrPelnyDoUwag = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNrPelnyDoUwag);
            }
        }

        private bool dodajNrZewnetrznyDoUwag;
        public bool DodajNrZewnetrznyDoUwag
        {
            get { return dodajNrZewnetrznyDoUwag; }
            set
            {
                if (dodajNrZewnetrznyDoUwag == value)
                    return;
                dodajNrZewnetrznyDoUwag = value;
                OnPropertyChanged(JakaWlasnoscZ.DodajNrZewnetrznyDoUwag);
            }
        }

        private bool zaznaczajDorDo10;
        public bool ZaznaczajDorDo10
        {
            get { return zaznaczajDorDo10; }
            set
            {
                if (zaznaczajDorDo10 == value)
                    return;
                zaznaczajDorDo10 = value;

                OnPropertyChanged(JakaWlasnoscZ.ZaznaczajDorDo10);
            }
        }

        private bool zaznaczajDorDo12;
        public bool ZaznaczajDorDo12
        {
            get { return zaznaczajDorDo12; }
            set
            {
                if (zaznaczajDorDo12 == value)
                    return;
                zaznaczajDorDo12 = value;

                OnPropertyChanged(JakaWlasnoscZ.ZaznaczajDorDo12);
            }
        }

        private bool zaznaczajDostWSobote;
        public bool ZaznaczajDostWSobote
        {
            get { return zaznaczajDostWSobote; }
            set
            {
                if (zaznaczajDostWSobote == value)
                    return;
                zaznaczajDostWSobote = value;

                OnPropertyChanged(JakaWlasnoscZ.ZaznaczajDostWSobote);
            }
        }

        private bool zaznaczajSerwisWewnetrzny;
        public bool ZaznaczajSerwisWewnetrzny
        {
            get { return zaznaczajSerwisWewnetrzny; }
            set
            {
                if (zaznaczajSerwisWewnetrzny == value)
                    return;
                zaznaczajSerwisWewnetrzny = value;

                OnPropertyChanged(JakaWlasnoscZ.ZaznaczajSerwisWewnetrzny);
            }
        }


        private string domyslnaWalutaPobrania; 
        public string DomyslnaWalutaPobrania
        {
            get { return domyslnaWalutaPobrania; }
            set
            {
                if (domyslnaWalutaPobrania == value)
                    return;
                domyslnaWalutaPobrania = value;

                OnPropertyChanged(JakaWlasnoscZ.DomyslnaWalutaPobrania);
            }
        }

        /// <summary>
        /// The field target places NonSerialized on the event's backing delegate. Subscribed
        /// handlers, such as a view's, are therefore not written with the settings and need not be
        /// serializable themselves.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local before the null check. An unsubscribe on another
        /// thread between the check and the call then cannot lead to invoking null.
        /// </summary>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var tmp = PropertyChanged;
            if (tmp != null) tmp(this, eventArgs);
        }
    }

}
