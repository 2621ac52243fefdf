/*
 * Holds one FedEx shipment record, with its sender, recipient, payer, services and packages, and
 * converts it between three forms. Those forms are a history entry with per-package rows, a
 * DataRow read back from the history database, and SQL INSERT text for the FEDEX_LIST and
 * FEDEX_PACZKA tables. Every property setter declared here compares the new value with the stored
 * one and raises a change notification through the base class only when they differ. Package
 * history ids are stored by position in ZapiszIdPodpaczek and read back in GetPodpaczkaHistorii
 * and GetInsertQueryPodpaczki, so the package list order must not change between those calls.
 * Packages can also be rebuilt from Opakowanie objects through PaczkaFedExKonwerter.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    /// <summary>
    /// Marked serializable, so every field, including the nested sender, recipient, payer, package
    /// and service objects, takes part in binary serialization of the record.
    /// </summary>
    [Serializable]
    public class RekordListuFedEx : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Forwards a prebuilt PropertyChangedEventArgs from NazwyWlasciwosci to the base
        /// OnPropertyChanged, so setters never allocate new event arguments per change.
        /// </summary>
        private void ZglosZmiane(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Backing fields for the properties below. _paczki has no initializer here, so it stays
        /// null until Paczki or SetPaczki assigns a list.
        /// </summary>
        private string _mpk;
        private FormaPlatnosci _formaPlatnosci;
        private RodzajPrzesylki _rodzajPrzesylki;
        private RodzajPlatnika _placi;
        private RekordNadawcyFedEx _nadawca;
        private RekordOdbiorcyFedEx _odbiorca;
        private RekordPlatnikaFedEx _platnik;
        private List<RekordPaczkiFedEx> _paczki;
        private DateTime _dataNadania;
        private string _podpisNadawcy;
        private string _numerKuriera;
        private Uslugi _uslugi;
        private string _uwagi;
        private string _numerZewnetrzny;
       
        /// <summary>
        /// Creates an empty payer so code reading Platnik after default construction finds an
        /// object. Paczki, Nadawca, Odbiorca and Uslugi are left null.
        /// </summary>
        public RekordListuFedEx() : base()
        {
            this.Platnik = new RekordPlatnikaFedEx();
        }

        /// <summary>
        /// Fills the record through the property setters, so each assignment that differs from the
        /// default raises a change notification. Paczki is not set here and stays null, and platnik
        /// is stored as given, including null.
        /// </summary>
        public RekordListuFedEx(DateTime dataEksportu, DateTime dataimportu, DateTime dataNadania, DateTime dataZamkniecia, FormaPlatnosci formaPlatnosci, int id, string idPMS, string mpk, string nazwaBazyDanychPMS, string numerKuriera, string numerPrzesylki, string numerZamkniecia, string numerZewnetrzny, RekordOdbiorcyFedEx odbiorca, RodzajPlatnika placi, RekordPlatnikaFedEx platnik, Zrodlo pms, string podpisNadawcy, RodzajPrzesylki rodzajPrzesylki, RekordStatusu status, Uslugi uslugi, RekordNadawcyFedEx nadawca, string uwagi, string numerDokumentuZrodlowego, DateTime dataWystawieniaDokumentuZrodlowego)
        {
            // Fixes the export method to FedEx regardless of the arguments, tagging the record for
            // the base class.
            this.MetodaEksportu = MetodaEksportuEnum.FedEx;
            this.DataEksportu = dataEksportu;
            this.DataImportu = dataimportu;
            this.DataNadania = dataNadania;
            this.DataZamkniecia = dataZamkniecia;
            this.FormaPlatnosci = formaPlatnosci;
            this.ID = id;
            this.IdPms = idPMS;
            this.Mpk = mpk;
            this.Nadawca = nadawca;
            this.NazwaBazy = nazwaBazyDanychPMS;
            this.NumerPms = numerDokumentuZrodlowego;
            this.NumerKuriera = numerKuriera;
            this.NumerListu = numerPrzesylki;
            this.NumerZamkniecia = numerZamkniecia;
            this.NumerZewnetrzny = numerZewnetrzny;
            this.Odbiorca = odbiorca;
            this.Placi = placi;
            this.Platnik = platnik;
            this.Pms = pms;
            this.PodpisNadawcy = podpisNadawcy;
            this.RodzajPrzesylki = rodzajPrzesylki;
            this.Status = status;
            this.Uslugi = uslugi;
            this.Uwagi = uwagi;
        }

        public string Mpk
        {
            get => this._mpk;
            set
            {
                // Ordinal comparison means a value that differs only in letter case still counts
                // as a change and raises a notification. Two nulls count as equal.
                if (string.Equals(this._mpk, value, StringComparison.Ordinal)) return;
                this._mpk = value;
                this.ZglosZmiane(NazwyWlasciwosci.Mpk);
            }
        }

        public FormaPlatnosci FormaPlatnosci
        {
            get => this._formaPlatnosci;
            set
            {
                if (this._formaPlatnosci == value) return;
                this._formaPlatnosci = value;
                this.ZglosZmiane(NazwyWlasciwosci.FormaPlatnosci);
            }
        }

        public RodzajPrzesylki RodzajPrzesylki
        {
            get => this._rodzajPrzesylki;
            set
            {
                if (this._rodzajPrzesylki == value) return;
                this._rodzajPrzesylki = value;
                this.ZglosZmiane(NazwyWlasciwosci.RodzajPrzesylki);
            }
        }

        public RodzajPlatnika Placi
        {
            get => this._placi;
            set
            {
                if (this._placi == value) return;
                this._placi = value;
                this.ZglosZmiane(NazwyWlasciwosci.Placi);
            }
        }

        public RekordNadawcyFedEx Nadawca
        {
            get => this._nadawca;
            set
            {
                // Object.Equals returns true for the same instance before calling Equals, so
                // reassigning the same sender object after editing its fields raises no
                // notification.
                if (Object.Equals(this._nadawca, value)) return;
                this._nadawca = value;
                this.ZglosZmiane(NazwyWlasciwosci.Nadawca);
            }
        }

        public RekordOdbiorcyFedEx Odbiorca
        {
            get => this._odbiorca;
            set
            {
                if (Object.Equals(this._odbiorca, value)) return;
                this._odbiorca = value;
                this.ZglosZmiane(NazwyWlasciwosci.Odbiorca);
            }
        }

        public RekordPlatnikaFedEx Platnik
        {
            get => this._platnik;
            set
            {
                if (Object.Equals(this._platnik, value)) return;
                this._platnik = value;
                this.ZglosZmiane(NazwyWlasciwosci.Platnik);
            }
        }

        /// <summary>
        /// The setter replaces the list reference only. Adding or removing packages on the existing
        /// list, as NadpiszPaczkiOpakowaniami does, raises no notification.
        /// </summary>
        public List<RekordPaczkiFedEx> Paczki
        {
            get => this._paczki;
            set
            {
                if (Object.Equals(this._paczki, value)) return;
                this._paczki = value;
                this.ZglosZmiane(NazwyWlasciwosci.Paczki);
            }
        }

        public DateTime DataNadania
        {
            get => this._dataNadania;
            set
            {
                // DateTime.Equals compares ticks only, so two values at the same instant but with
                // different Kind are treated as equal and raise nothing.
                if (DateTime.Equals(this._dataNadania, value)) return;
                this._dataNadania = value;
                this.ZglosZmiane(NazwyWlasciwosci.DataNadania);
            }
        }

        public string PodpisNadawcy
        {
            get => this._podpisNadawcy;
            set
            {
                if (string.Equals(this._podpisNadawcy, value, StringComparison.Ordinal)) return;
                this._podpisNadawcy = value;
                this.ZglosZmiane(NazwyWlasciwosci.PodpisNadawcy);
            }
        }

        public string NumerKuriera
        {
            get => this._numerKuriera;
            set
            {
                if (string.Equals(this._numerKuriera, value, StringComparison.Ordinal)) return;
                this._numerKuriera = value;
                this.ZglosZmiane(NazwyWlasciwosci.NumerKuriera);
            }
        }

        /// <summary>
        /// Many members read Uslugi and its Zastrzezenie without null checks, so both must be set
        /// before building history or SQL text.
        /// </summary>
        public Uslugi Uslugi
        {
            get => this._uslugi;
            set
            {
                if (Object.Equals(this._uslugi, value)) return;
                this._uslugi = value;
                this.ZglosZmiane(NazwyWlasciwosci.Uslugi);
            }
        }

        public string Uwagi
        {
            get => this._uwagi;
            set
            {
                if (string.Equals(this._uwagi, value, StringComparison.Ordinal)) return;
                this._uwagi = value;
                this.ZglosZmiane(NazwyWlasciwosci.Uwagi);
            }
        }

        public string NumerZewnetrzny
        {
            get => this._numerZewnetrzny;
            set
            {
                if (String.Equals(this._numerZewnetrzny, value, StringComparison.Ordinal)) return;
                this._numerZewnetrzny = value;
                this.ZglosZmiane(NazwyWlasciwosci.NumerZewnetrzny);
            }
        }

        /// <summary>
        /// Plain method form of the Paczki setter, with the same change check and notification.
        /// </summary>
        public void SetPaczki(List<RekordPaczkiFedEx> paczki)
        {
            this.Paczki = paczki;
        }

        /// <summary>
        /// Stores the carrier-assigned consignment number in the base NumerListu property once the
        /// shipment has been exported.
        /// </summary>
        public void UstawJakoWyeksportowany(string numerListu)
        {
            this.NumerListu = numerListu;
        }

        /// <summary>
        /// Builds a flat history entry from the source data, the services, the package list and the
        /// recipient. It needs non-null Uslugi, Paczki and Odbiorca, and sloKraje turns the
        /// recipient country code into a display name.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            RekordHistorii rekord =new RekordHistorii();
            rekord.ZapiszDaneZrodla(this);
            rekord.CzyIgnorowany = false;
            // Without cash on delivery the amount is recorded as 0 rather than left unset.
            rekord.KwotaPobrania = (this.Uslugi.Pobranie != null ? this.Uslugi.Pobranie.Kwota : 0);
            rekord.KwotaUbezpieczenia = this.Uslugi.KwotaUbezpieczenia;
            rekord.OpisZawartosci = this.Uslugi.OpisZawartosci;
            rekord.Uwagi = this.Uwagi;
            // The package count and the total weight both come from the current Paczki list. For
            // example, packages of 2.5 and 4 give a count of 2 and a weight of 6.5.
            rekord.LiczbaPaczek = this.Paczki.Count;
            rekord.WagaPaczek = this.Paczki.Sum(x => x.Waga);
            rekord.NazwaOdbiorcy = this.Odbiorca.Nazwa;
            rekord.NumerNIPOdbiorcy = this.Odbiorca.Nip;
            rekord.ImieOdbiorcy = this.Odbiorca.Imie;
            rekord.NazwiskoOdbiorcy = this.Odbiorca.Nazwisko;
            rekord.KodKrajuOdbiorcy = this.Odbiorca.KodKraju;
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca.KodKraju);
            rekord.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
            rekord.MiastoOdbiorcy = this.Odbiorca.Miasto;
            rekord.UlicaOdbiorcy = this.Odbiorca.Ulica;
            rekord.NumerDomuOdbiorcy = this.Odbiorca.NumerDomu;
            rekord.NumerLokaluOdbiorcy = this.Odbiorca.NumerLokalu;
            rekord.EmailOdbiorcy = this.Odbiorca.Email;
            rekord.TelefonOdbiorcy = this.Odbiorca.Telefon;
            rekord.CzyFirma = Odbiorca.CzyFirma;
            return rekord;
        }

        /// <summary>
        /// Null-safe package count: a null list reports 0 instead of throwing.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return this.Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Writes history ids into packages by position, so identyfikatory[i] goes to Paczki[i].
        /// Extra ids are ignored, too few make the indexer throw ArgumentOutOfRangeException, and a
        /// null or empty package list makes this a no-op.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (this.Paczki?.Any() ?? false)
            {
                for (int i = 0; i < this.Paczki.Count; i++)
                {
                    this.Paczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Turns each package into a history sub-row in list order and returns an empty list, not
        /// null, when there are no packages.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> rekordyHistorii = new List<PodpaczkaHistorii>();
            if (this.Paczki != null && this.Paczki.Any())
            {
                foreach (var paczka in this.Paczki)
                {
                    PodpaczkaHistorii rekord = new PodpaczkaHistorii();
                    rekord.IdListu = paczka.IdListu;
                    rekord.Id = paczka.IdHistorii;
                    rekord.Numer = paczka.NumerPodpaczki;
                    // The package type is stored as the enum member name text, while the SQL
                    // insert writes its integer value.
                    rekord.Typ = paczka.Rodzaj.ToString();
                    // Dimensions are cast to decimal for the history row, and weight is copied as
                    // is.
                    rekord.Dlugosc = (decimal)paczka.Dlugosc;
                    rekord.Szerokosc = (decimal)paczka.Szerokosc;
                    rekord.Wysokosc = (decimal)paczka.Wysokosc;
                    rekord.Waga = paczka.Waga;
                    rekord.Niestandard = paczka.CzyKsztalt;
                    // Non-standard packages get the Niestandard member name as a description
                    // entry, added before any reference entry.
                    if (paczka.CzyKsztalt)
                    {
                        rekord.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                    }

                    // A package reference is written as name=value. For example, NumerZewnetrzny
                    // "X1" adds "Referencja=X1", and blank or whitespace-only numbers add nothing.
                    if (!string.IsNullOrWhiteSpace(paczka.NumerZewnetrzny))
                    {
                        rekord.DodajOpis(string.Format("{0}={1}", DodatkowePolaPodpaczki.Referencja, paczka.NumerZewnetrzny));
                    }

                    rekordyHistorii.Add(rekord);
                }
            }

            return rekordyHistorii;
        }

        /// <summary>
        /// Rebuilds the whole record from one history database row, replacing the sender,
        /// recipient, payer and services with new objects. Paczki is left untouched, and formatDaty
        /// is not used by this method.
        /// </summary>
        public void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty)
        {
            // A NULL shipping date becomes DateTime.MinValue, and any other value is parsed as
            // text using the given culture.
            DataNadania = wierszZBazyHistorii[KLFedEx.DATA_NADANIA]== DBNull.Value ? DateTime.MinValue :  DateTime.Parse(wierszZBazyHistorii[KLFedEx.DATA_NADANIA].ToString(), kultura);
            // Integer and enum columns are read as text and passed to Convert.ToInt32, so a NULL
            // there becomes an empty string and throws FormatException. These columns must hold
            // values.
            FormaPlatnosci = (FormaPlatnosci)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.FORMA_PLATNOSCI].ToString());
            ID = Convert.ToInt32(wierszZBazyHistorii[KLFedEx.ID].ToString());
            Mpk = wierszZBazyHistorii[KLFedEx.MPK].ToString();
            // Nadawca is assigned before its fields are filled, so listeners notified of the
            // change see an empty sender. Later edits to its fields raise no notification on this
            // record.
            Nadawca = new RekordNadawcyFedEx();
            Nadawca.Email = wierszZBazyHistorii[KLFedEx.NADAWCA_EMAIL].ToString();
            Nadawca.Imie = wierszZBazyHistorii[KLFedEx.NADAWCA_IMIE].ToString();
            Nadawca.Nazwa = wierszZBazyHistorii[KLFedEx.NADAWCA_NAZWA].ToString();
            Nadawca.Nazwisko = wierszZBazyHistorii[KLFedEx.NADAWCA_NAZWISKO].ToString();
            Nadawca.Numer = wierszZBazyHistorii[KLFedEx.NADAWCA_NUMER].ToString();
            Nadawca.Telefon = wierszZBazyHistorii[KLFedEx.NADAWCA_TELEFON].ToString();
            NumerKuriera = wierszZBazyHistorii[KLFedEx.NUMER_KURIERA].ToString();
            NumerListu = wierszZBazyHistorii[KLFedEx.NUMER_LP].ToString();
            NumerZewnetrzny = wierszZBazyHistorii[KLFedEx.NUMER_EXT].ToString();
            Odbiorca = new RekordOdbiorcyFedEx();
            string czyFirma = wierszZBazyHistorii[KLFedEx.ODBIORCA_CZY_FIRMA].ToString();
            // Flag columns stored as numbers become booleans by way of an integer, so any non-zero
            // value, such as 2, reads as true.
            Odbiorca.CzyFirma = Convert.ToBoolean(Convert.ToInt32(czyFirma));
            Odbiorca.Email = wierszZBazyHistorii[KLFedEx.ODBIORCA_EMAIL_KONTAKTOWY].ToString();
            Odbiorca.Imie = wierszZBazyHistorii[KLFedEx.ODBIORCA_IMIE].ToString();
            Odbiorca.KodKraju = wierszZBazyHistorii[KLFedEx.ODBIORCA_KOD_KRAJU].ToString();
            Odbiorca.KodPocztowy = wierszZBazyHistorii[KLFedEx.ODBIORCA_KOD_POCZTOWY].ToString();
            Odbiorca.Miasto = wierszZBazyHistorii[KLFedEx.ODBIORCA_MIASTO].ToString();
            Odbiorca.Nazwa = wierszZBazyHistorii[KLFedEx.ODBIORCA_NAZWA].ToString();
            Odbiorca.Nazwisko = wierszZBazyHistorii[KLFedEx.ODBIORCA_NAZWISKO].ToString();
            Odbiorca.Nip = wierszZBazyHistorii[KLFedEx.ODBIORCA_NIP].ToString();
            Odbiorca.Numer = wierszZBazyHistorii[KLFedEx.ODBIORCA_NUMER].ToString();
            Odbiorca.NumerDomu = wierszZBazyHistorii[KLFedEx.ODBIORCA_NUMER_DOMU].ToString();
            Odbiorca.NumerLokalu = wierszZBazyHistorii[KLFedEx.ODBIORCA_NR_LOKALU].ToString();
            Odbiorca.NumerZewnetrzny = wierszZBazyHistorii[KLFedEx.ODBIORCA_NR_EXT].ToString();
            Odbiorca.Telefon = wierszZBazyHistorii[KLFedEx.ODBIORCA_TEL_KONTAKTOWY].ToString();
            Odbiorca.Ulica = wierszZBazyHistorii[KLFedEx.ODBIORCA_ULICA].ToString();
            Placi = (RodzajPlatnika)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.RODZAJ_PLATNIKA].ToString());
            string platnikNumer = wierszZBazyHistorii[KLFedEx.PLATNIK_NUMER].ToString();
            string platnikTel = wierszZBazyHistorii[KLFedEx.PLATNIK_TEL_KONTAKTOWY].ToString();
            // The payer is created from only its number and telephone columns.
            Platnik = new RekordPlatnikaFedEx(platnikNumer, platnikTel);
            PodpisNadawcy = wierszZBazyHistorii[KLFedEx.PODPIS_NADAWCY].ToString();
            RodzajPrzesylki = (RodzajPrzesylki)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.RODZAJ_PRZESYLKI].ToString());
            Uslugi = new Uslugi();
            Uslugi.DoreczenieDoRakWlasnych = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_DOR_DO_RAK_WLASNYCH].ToString()));
            Uslugi.DoreczenieDoSieciHandlowej = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_SIEC_HANDLOWA].ToString()));
            Uslugi.DoreczenieNaAdresPrywatny = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ADRES_PRYWATNY].ToString()));
            Uslugi.IloscPaletEP = Convert.ToInt32(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ILOSC_PALET_EP].ToString()));
            Uslugi.IloscPaletEU = Convert.ToInt32(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ILOSC_PALET_EU].ToString()));
            // decimal.Parse without a culture argument uses the current thread culture, not the
            // kultura parameter, to read the insurance and COD amounts.
            Uslugi.KwotaUbezpieczenia = decimal.Parse(wierszZBazyHistorii[KLFedEx.UBEZPIECZENIE_KWOTA].ToString());
            Uslugi.OpisZawartosci = wierszZBazyHistorii[KLFedEx.UBEZPIECZENIE_OPIS].ToString();
            // A Pobranie object is always created here, even when the stored amount is 0, so after
            // loading, GetRekordHistorii never takes its zero branch.
            Uslugi.Pobranie = new RekordPobrania();
            Uslugi.Pobranie.Kwota = decimal.Parse(wierszZBazyHistorii[KLFedEx.POBRANIE_KWOTA].ToString());
            Uslugi.Pobranie.FormaZwrotu = (FormaZwrotuPobrania)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.POBRANIE_FORMA].ToString());
            Uslugi.Pobranie.NumerKonta = wierszZBazyHistorii[KLFedEx.POBRANIE_NR_KONTA].ToString();
            Uslugi.PotwierdzenieDorNaEmail = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_POTWIERDZENIE_DOR_EMAIL].ToString()));
            Uslugi.PotwierdzenieNadNaEmail = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_POTWIERDZENIE_NAD_EMAIL].ToString()));
            Uslugi.Zastrzezenie = new ZastrzezenieDoreczenia();
            Uslugi.Zastrzezenie.DoGodziny = (ZastrzezenieDoreczeniaDoGodz)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZASTRZ_DOR_DO_GODZ].ToString());
            Uslugi.Zastrzezenie.NaDzien = (ZastrzezenieDoreczeniaNaDzien)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZASTRZ_DOR_NA_DZIEN].ToString());
            Uslugi.Zastrzezenie.NaGodzine = (ZastrzezenieDoreczeniaNaGodz)Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZASTRZ_DOR_NA_GODZ].ToString());
            Uslugi.ZwrotDokumentow = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZWROT_DOKUMENTOW].ToString()));
            Uslugi.ZwrotKopiiListu = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZWROT_KOPI_LISTU].ToString()));
            Uslugi.ZwrotPalet = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLFedEx.USLUGI_ZWROT_PALET].ToString()));
            // These flags use an exact text comparison with "1", so any other text, including "2"
            // or an empty NULL, reads as false.
            Uslugi.PakietZwrotny = wierszZBazyHistorii[KLFedEx.USLUGI_PAKIET_ZWROTNY].ToString() == "1";
            Uslugi.Wniesienie = wierszZBazyHistorii[KLFedEx.USLUGI_WNIESIENIE].ToString() == "1";
            Uslugi.ZniesienieNad = wierszZBazyHistorii[KLFedEx.USLUGI_ZNIES_NAD].ToString() == "1";
            Uslugi.ZniesienieOdb = wierszZBazyHistorii[KLFedEx.USLUGI_ZNIES_ODB].ToString() == "1";
            Uslugi.Telefon = wierszZBazyHistorii[KLFedEx.USLUGI_TELEFON].ToString() == "1";
            // The SMS and e-mail notification columns accept NULL, which becomes 0, and other
            // values are converted to short and cast to the enum.
            Uslugi.PowiadomieniaSms = (RodzajPowiadomieniaFedEx)(wierszZBazyHistorii[KLFedEx.USLUGI_SMS] == DBNull.Value ? 0 : Convert.ToInt16(wierszZBazyHistorii[KLFedEx.USLUGI_SMS]));
            Uslugi.PowiadomieniaEmail = (RodzajPowiadomieniaFedEx)(wierszZBazyHistorii[KLFedEx.USLUGI_EMAIL] == DBNull.Value ? 0 : Convert.ToInt16(wierszZBazyHistorii[KLFedEx.USLUGI_EMAIL]));
            Uslugi.Zaladunek = wierszZBazyHistorii[KLFedEx.USLUGI_ZALADUNEK].ToString() == "1";
            Uslugi.Rozladunek = wierszZBazyHistorii[KLFedEx.USLUGI_ROZLADUNEK].ToString() == "1";
            Uwagi = wierszZBazyHistorii[KLFedEx.UWAGI].ToString();
        }

        /// <summary>
        /// Builds one INSERT statement for FEDEX_LIST. The column list and the value lines must
        /// stay in the same order and count, so adding a column means changing both at the same
        /// position.
        /// </summary>
        public string GetInsertQueryList(int noweId, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("INSERT INTO FEDEX_LIST (Id,  NUMER_LP, NUMER_EXT, NADAWCA_NUMER, ODBIORCA_NUMER, ODBIORCA_NR_EXT,  ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NIP, ODBIORCA_IMIE, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY,  ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_NUMER_DOMU, ODBIORCA_NR_LOKALU, ODBIORCA_TEL_KONTAKTOWY, ODBIORCA_EMAIL_KONTAKTOWY,  PLATNIK_NUMER, PLATNIK_TEL_KONTAKTOWY, PODPIS_NADAWCY, NUMER_KURIERA, DATA_NADANIA, POBRANIE_KWOTA, POBRANIE_NR_KONTA,  UBEZPIECZENIE_KWOTA, UBEZPIECZENIE_OPIS, USLUGI_ADRES_PRYWATNY, USLUGI_SIEC_HANDLOWA, USLUGI_ZWROT_PALET,  USLUGI_DOR_DO_RAK_WLASNYCH, USLUGI_ILOSC_PALET_EP, USLUGI_ILOSC_PALET_EU, UWAGI, MPK,   FORMA_PLATNOSCI, RODZAJ_PRZESYLKI, RODZAJ_PLATNIKA, POBRANIE_FORMA, USLUGI_ZASTRZ_DOR_NA_GODZ, USLUGI_ZASTRZ_DOR_DO_GODZ,  USLUGI_ZASTRZ_DOR_NA_DZIEN,USLUGI_POTWIERDZENIE_DOR_EMAIL, USLUGI_POTWIERDZENIE_NAD_EMAIL,  USLUGI_ZWROT_DOKUMENTOW, USLUGI_ZWROT_KOPI_LISTU, NADAWCA_IMIE, NADAWCA_NAZWISKO, NADAWCA_NAZWA,  NADAWCA_EMAIL, NADAWCA_TELEFON, USLUGI_PAKIET_ZWROTNY, USLUGI_WNIESIENIE, USLUGI_ZNIES_NAD, USLUGI_ZNIES_ODB, USLUGI_TELEFON, USLUGI_SMS, USLUGI_EMAIL, USLUGI_ZALADUNEK, USLUGI_ROZLADUNEK ) ");
            sb.AppendLine(" VALUES ( ");
            // The list id comes from the caller rather than from a database generator.
            sb.AppendLine($" {noweId}, ");
            sb.AppendLine($" '{Escape(this.NumerListu)}', ");
            sb.AppendLine($" '{Escape(this.NumerZewnetrzny)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Numer)}', ");
            // Escape is given a numeric limit for most text fields. The number, the payer fields
            // and the package numbers pass only the value.
            sb.AppendLine($" '{Escape(this.Odbiorca.Numer, 20)}', ");
            sb.AppendLine($" '{Escape(this.Odbiorca.NumerZewnetrzny, 100)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Nazwa, 200)}',");
            // Booleans are written as quoted '0' or '1' text, matching how Konwertuj reads them
            // back.
            sb.AppendLine($" '{Convert.ToInt32(this.Odbiorca.CzyFirma)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Nip, 20)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Imie, 100)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Nazwisko, 200)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Miasto, 150)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.KodPocztowy, 20)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.KodKraju, 3)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Ulica, 200)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.NumerDomu, 100)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.NumerLokalu, 100)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Telefon, 80)}',");
            sb.AppendLine($" '{Escape(this.Odbiorca.Email, 200)}',");
            // A null payer writes empty number and telephone fields instead of throwing.
            sb.AppendLine($" '{Escape(this.Platnik!=null? this.Platnik.Numer:string.Empty)}',");
            sb.AppendLine($" '{Escape(this.Platnik != null? this.Platnik.Telefon:string.Empty)}',");
            sb.AppendLine($" '{Escape(this.PodpisNadawcy, 100)}',");
            sb.AppendLine($" '{Escape(this.NumerKuriera, 20)}',");
            // The date text depends entirely on formatDaty and kultura, which must match what the
            // database expects for a date literal.
            sb.AppendLine($" '{this.DataNadania.ToString(formatDaty, kultura)}',");
            // Amounts use the 0.00 format with the given culture's decimal separator. For example,
            // 12.5 under the invariant culture gives 12.50, and a missing Pobranie gives 0.00.
            sb.AppendLine(string.Format(kultura, "{0:0.00},", this.Uslugi.Pobranie != null ? this.Uslugi.Pobranie.Kwota : 0));
            sb.AppendLine($" '{Escape(this.Uslugi.Pobranie != null ? this.Uslugi.Pobranie.NumerKonta : string.Empty, 40)}',");
            sb.AppendLine(string.Format(kultura, "{0:0.00},", this.Uslugi.KwotaUbezpieczenia));
            sb.AppendLine($" '{Escape(this.Uslugi.OpisZawartosci, 300)}',");
            sb.AppendLine($" '{Convert.ToString(Convert.ToInt32(this.Uslugi.DoreczenieNaAdresPrywatny))}', ");
            sb.AppendLine($" '{Convert.ToString(Convert.ToInt32(this.Uslugi.DoreczenieDoSieciHandlowej))}', ");
            sb.AppendLine($" '{Convert.ToString(Convert.ToInt32(this.Uslugi.ZwrotPalet))}', ");
            sb.AppendLine($" '{Convert.ToString(Convert.ToInt32(this.Uslugi.DoreczenieDoRakWlasnych))}', ");
            sb.AppendLine($" {this.Uslugi.IloscPaletEP},");
            sb.AppendLine($" {this.Uslugi.IloscPaletEU},");
            sb.AppendLine($" '{Escape(this.Uwagi, 200)}',");
            sb.AppendLine($" '{Escape(this.Mpk,100)}',");
            // Enums are written unquoted as their integer values, which Konwertuj casts back to
            // the same enums.
            sb.AppendLine($"{(int)this.FormaPlatnosci },");
            sb.AppendLine($"{(int)this.RodzajPrzesylki}, ");
            sb.AppendLine($"{(int)this.Placi}, ");
            // Without cash on delivery the refund form is written as 0.
            sb.AppendLine($"{((this.Uslugi.Pobranie != null) ? (int)this.Uslugi.Pobranie.FormaZwrotu : 0)}, ");
            // Zastrzezenie is read without a null check, so it must be set on Uslugi.
            sb.AppendLine($"{(int)this.Uslugi.Zastrzezenie.NaGodzine}, ");
            sb.AppendLine($"{(int)this.Uslugi.Zastrzezenie.DoGodziny}, ");
            sb.AppendLine($"{(int)this.Uslugi.Zastrzezenie.NaDzien}, ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.PotwierdzenieDorNaEmail)}',");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.PotwierdzenieNadNaEmail)}',");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.ZwrotDokumentow)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.ZwrotKopiiListu)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Imie, 100)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Nazwisko, 100)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Nazwa, 200)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Email, 200)}', ");
            sb.AppendLine($" '{Escape(this.Nadawca.Telefon, 100)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.PakietZwrotny)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.Wniesienie)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.ZniesienieNad)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.ZniesienieOdb)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.Telefon)}', ");
            sb.AppendLine($" {(int)this.Uslugi.PowiadomieniaSms}, ");
            sb.AppendLine($" {(int)this.Uslugi.PowiadomieniaEmail}, ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.Zaladunek)}', ");
            sb.AppendLine($" '{Convert.ToInt32(this.Uslugi.Rozladunek)}' ");
            sb.AppendLine($");");
            return sb.ToString();
        }

        /// <summary>
        /// Builds one INSERT statement per package for FEDEX_PACZKA, all linked to the list through
        /// noweId. An empty list returns an empty string, and a null Paczki throws. formatDaty is
        /// not used here.
        /// </summary>
        public string GetInsertQueryPodpaczki(int noweId, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var paczka in this.Paczki)
            {
                sb.AppendLine("INSERT INTO FEDEX_PACZKA (Id, LIST_ID, NUMER_PP, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CZY_KSZTALT, WAGA_GABARYTOWA, NR_EXT, ID_LIST_PACZKA) VALUES (");
                // Each package row id comes from the database generator GEN_FEDEX_PACZKA_ID,
                // advanced by 1 per row.
                sb.AppendLine($"gen_id(GEN_FEDEX_PACZKA_ID, 1), ");
                sb.AppendLine($"{noweId},");
                sb.AppendLine($"'{Escape(paczka.NumerPodpaczki)}', ");
                sb.AppendLine($"{(int)paczka.Rodzaj}, ");
                // Weights and dimensions use the same culture-dependent 0.00 format as the list
                // amounts.
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Dlugosc));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Szerokosc));
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wysokosc));
                sb.AppendLine($"'{Convert.ToInt32(paczka.CzyKsztalt)}', ");
                sb.AppendLine(string.Format(kultura, "{0:0.00},", paczka.WagaGabarytowa));
                sb.AppendLine($" '{Escape(paczka.NumerZewnetrzny)}',");
                // ID_LIST_PACZKA gets the package's IdHistorii, which holds what ZapiszIdPodpaczek
                // stored or the default value otherwise.
                sb.AppendLine($"{paczka.IdHistorii} );");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Replaces all packages with ones converted from opakowania, reusing the same list
        /// instance. Paczki must already be non-null, and opakowania must be non-null.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            // Clearing in place keeps the list reference, so the Paczki setter is not involved and
            // no change notification is raised.
            this.Paczki.Clear();
            foreach (var opakowanie in opakowania)
            {
                this.DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// Converts one Opakowanie into a FedEx package using the type mappings and appends it to
        /// the end of Paczki, which must be non-null.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            // A null Opakowanie is skipped silently, so the package count can end up lower than
            // the number of entries passed in.
            if (opakowanie == null) return;
            RekordPaczkiFedEx paczka = PaczkaFedExKonwerter.KonwertujOpakowanie(opakowanie,mapowania);
            this.Paczki.Add(paczka);
        }
    }
}
