/*
 * Holds one shipment record in the DELTA_KURIER namespace: its sender, recipient, payer, services
 * and parcel list, with change notifications raised from each setter. Data leaves the object in
 * two ways. GetRekordHistorii flattens it into a RekordHistorii, and GetInsertQueryList and
 * GetInsertQueryPodpaczki build SQL INSERT text for the DELTA_LIST and DELTA_PACZKA tables.
 * Konwertuj goes the other way and refills the object from a DELTA_LIST row, reading the same
 * column names the insert writes. The two insert builders must be given the same noweId, because
 * the parcel rows point at the list row through LIST_ID.
 */
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
    [Serializable]
    public partial class ListDelta : ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase, IZapytanieHistorii
    {
        private string _mpk;
        private FormaPlatnosciDelta _formaPlatnosci;
        private RodzajPrzesylkiDelta _rodzajPrzesylki;
        private RodzajPlatnikaDelta _placi;
        private NadawcaDelta _nadawca;
        private OdbiorcaDelta _odbiorca;
        private PlatnikDelta _platnik;
        private List<PodpaczkaDelta> _paczki;
        private DateTime _dataNadania;
        /// <summary>
        /// Stored in the PODPIS_NADAWCY column on insert and read back from it in Konwertuj.
        /// </summary>
        private string _podpisNadawcy;
        /// <summary>
        /// Backing field for NumerZewnetrzny, not for a property of its own name; it maps to the
        /// NUMER_EXT column.
        /// </summary>
        private string _numerZPliku;
        private string _numerKuriera;
        private string _uwagi;
        private UslugiDelta _uslugi;

        public ListDelta() : base()
        {
            // Nadawca, Odbiorca, Platnik and Uslugi are created here so GetRekordHistorii and
            // GetInsertQueryList can read their members directly; Podpaczki starts as an empty
            // list, so the count and weight sum give 0 rather than failing.
            Nadawca = new NadawcaDelta();
            Odbiorca = new OdbiorcaDelta();
            Platnik = new PlatnikDelta();
            Uslugi = new UslugiDelta();
            this.Podpaczki = new List<PodpaczkaDelta>();
        }
        
        public string Mpk { get => this._mpk; set
            {
                // The comparison is ordinal, so a change of letter case, or a switch between null
                // and an empty string, counts as a change and raises the notification.
                if (!String.Equals(_mpk, value, StringComparison.Ordinal))
                {
                    _mpk = value;
                    OnPropertyChanged(nameof(Mpk));
                }
            }
        }
        public FormaPlatnosciDelta FormaPlatnosci
        {
            get => this._formaPlatnosci;
            set
            {
                // Enum values compare by their underlying number, so assigning the current value
                // again raises nothing.
                if (_formaPlatnosci != value)
                {
                    _formaPlatnosci = value;
                    OnPropertyChanged(nameof(FormaPlatnosci));
                }
            }
        }
        public RodzajPrzesylkiDelta RodzajPrzesylki
        {
            get => this._rodzajPrzesylki;
            set
            {
                if (_rodzajPrzesylki != value)
                {
                    _rodzajPrzesylki = value;
                    OnPropertyChanged(nameof(RodzajPrzesylki));
                }
            }
        }
        public RodzajPlatnikaDelta Placi
        {
            get => this._placi;
            set
            {
                if (_placi != value)
                {
                    _placi = value;
                    OnPropertyChanged(nameof(Placi));
                }
            }
        }
        public NadawcaDelta Nadawca
        {
            get => _nadawca;
            set
            {
                // Static object.Equals uses reference equality unless NadawcaDelta overrides
                // Equals. Only replacing the instance notifies; editing fields of the current
                // sender raises nothing from this class.
                if (!Equals(_nadawca, value))
                {
                    _nadawca = value;
                    OnPropertyChanged(nameof(Nadawca));
                }
            }
        }
        public OdbiorcaDelta Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (!Equals(_odbiorca, value))
                {
                    _odbiorca = value;
                    OnPropertyChanged(nameof(Odbiorca));
                }
            }
        }
        public PlatnikDelta Platnik
        {
            get => _platnik;
            set
            {
                if (!Equals(_platnik, value))
                {
                    _platnik = value;
                    OnPropertyChanged(nameof(Platnik));
                }
            }
        }
        /// <summary>
        /// Notification fires only when a different list reference is assigned; adding or removing
        /// parcels in the existing list does not raise it here.
        /// </summary>
        public List<PodpaczkaDelta> Podpaczki
        {
            get => this._paczki;
            set
            {
                if (!Equals(_paczki, value))
                {
                    _paczki = value;
                    OnPropertyChanged(nameof(Podpaczki));
                }
            }
        }
        public DateTime DataNadania
        {
            get => this._dataNadania;
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ only in
                // DateTimeKind count as equal and do not notify.
                if (!DateTime.Equals(_dataNadania, value))
                {
                    _dataNadania = value;
                    OnPropertyChanged(nameof(DataNadania));
                }
            }
        }
        public string PodpisNadawcy
        {
            get => this._podpisNadawcy;
            set
            {
                if (!String.Equals(_podpisNadawcy, value, StringComparison.Ordinal))
                {
                    _podpisNadawcy = value;
                    OnPropertyChanged(nameof(PodpisNadawcy));
                }
            }
        }
        public string NumerKuriera
        {
            get => this._numerKuriera;
            set
            {
                if (!String.Equals(_numerKuriera, value, StringComparison.Ordinal))
                {
                    _numerKuriera = value;
                    OnPropertyChanged(nameof(NumerKuriera));
                }
            }
        }
        public UslugiDelta Uslugi
        {
            get => this._uslugi;
            set
            {
                if (!Equals(_uslugi, value))
                {
                    _uslugi = value;
                    OnPropertyChanged(nameof(Uslugi));
                }
            }
        }
        public string Uwagi
        {
            get => this._uwagi;
            set
            {
                if (!String.Equals(_uwagi, value, StringComparison.Ordinal))
                {
                    _uwagi = value;
                    OnPropertyChanged(nameof(Uwagi));
                }
            }
        }
        /// <summary>
        /// Maps to the NUMER_EXT column in both Konwertuj and GetInsertQueryList.
        /// </summary>
        public string NumerZewnetrzny
        {
            get => this._numerZPliku;
            set
            {
                if (!String.Equals(_numerZPliku, value, StringComparison.Ordinal))
                {
                    _numerZPliku = value;
                    OnPropertyChanged(nameof(NumerZewnetrzny));
                }
            }
        }

        public void SetPaczki(List<PodpaczkaDelta> paczki)
        {
            // Goes through the Podpaczki setter, so a new list reference raises the change
            // notification.
            this.Podpaczki = paczki;
        }

        public void UstawJakoWyeksportowany(string numerListu)
        {
            // NumerListu belongs to the base class; any notification it raises is decided there.
            this.NumerListu = numerListu;
        }

        /// <summary>
        /// Metoda zwraca uproszczony obiekt przekształcający dane o liście do bazy historii
        /// </summary>
        public RekordHistorii GetRekordHistorii(ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slokraje)
        {
            // Base-class identity, export and closing fields are copied one to one; the rest is
            // flattened from the sub-objects.
            RekordHistorii rekordHistorii = new RekordHistorii()
            {
                ID = this.ID,
                IdPms = this.IdPms,
                Pms = this.Pms,
                NumerPms = this.NumerPms,
                MetodaEksportu = this.MetodaEksportu,
                NazwaBazy = this.NazwaBazy,
                GuidKonta = this.GuidKonta,
                NumerListu = this.NumerListu,
                NumerZamkniecia = this.NumerZamkniecia,
                DataEksportu = this.DataEksportu,
                DataImportu = this.DataImportu,
                DataZamkniecia = this.DataZamkniecia,
          
                CzyIgnorowany = false,

                KwotaPobrania = Uslugi.Pobranie != null ? Uslugi.Pobranie.Kwota : 0,
                KwotaUbezpieczenia = Uslugi.KwotaUbezpieczenia,

                OpisZawartosci = Uslugi.OpisZawartosci,
                Uwagi = this.Uwagi,

                LiczbaPaczek = this.Podpaczki.Count,
                WagaPaczek = Podpaczki.Sum(x => x.Waga),

                Status = this.Status,

                NazwaOdbiorcy = Odbiorca.Nazwa,
                NumerNIPOdbiorcy = Odbiorca.Nip,
                ImieOdbiorcy = Odbiorca.Imie,
                NazwiskoOdbiorcy = Odbiorca.Nazwisko,
                KodKrajuOdbiorcy = Odbiorca.KodKraju,
                NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(Odbiorca.KodKraju),
                KodPocztowyOdbiorcy = Odbiorca.KodPocztowy,
                MiastoOdbiorcy = Odbiorca.Miasto,
                UlicaOdbiorcy = Odbiorca.Ulica,
                NumerDomuOdbiorcy = Odbiorca.NumerDomu,
                NumerLokaluOdbiorcy = Odbiorca.NumerLokalu,
                EmailOdbiorcy = Odbiorca.Email,
                TelefonOdbiorcy = Odbiorca.Telefon,
                CzyFirma = Odbiorca.CzyFirma
            };

            return rekordHistorii;
        }

        /// <summary>
        /// Reads a row using the same column names GetInsertQueryList writes. Each assignment goes
        /// through a property setter, so changed values raise notifications. Parcels are not read
        /// here, so Podpaczki keeps whatever list it already had.
        /// </summary>
        public void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty)
        {
            // A database null becomes DateTime.MinValue; any other value is parsed as text using
            // kultura.
            this.DataNadania = wierszZBazyHistorii["DATA_NADANIA"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(wierszZBazyHistorii["DATA_NADANIA"].ToString(), kultura);
            // Enum columns are read as text, converted to int and cast without a range check. An
            // empty or null column makes Convert.ToInt32 throw FormatException, so these columns
            // must hold a number.
            this.FormaPlatnosci = (FormaPlatnosciDelta)Convert.ToInt32(wierszZBazyHistorii["FORMA_PLATNOSCI"].ToString());
            this.ID = Convert.ToInt32(wierszZBazyHistorii["ID"].ToString());
            this.Mpk = wierszZBazyHistorii["MPK"].ToString();
            // A fresh sender object replaces the old one, so sender fields not read from the row
            // end up with their defaults rather than stale values.
            this.Nadawca = new NadawcaDelta();
            this.Nadawca.Email = wierszZBazyHistorii["NADAWCA_EMAIL"].ToString();
            this.Nadawca.Imie = wierszZBazyHistorii["NADAWCA_IMIE"].ToString();
            this.Nadawca.Nazwa = wierszZBazyHistorii["NADAWCA_NAZWA"].ToString();
            this.Nadawca.Nazwisko = wierszZBazyHistorii["NADAWCA_NAZWISKO"].ToString();
            this.Nadawca.Numer = wierszZBazyHistorii["NADAWCA_NUMER"].ToString();
            this.Nadawca.Telefon = wierszZBazyHistorii["NADAWCA_TELEFON"].ToString();
            this.NumerKuriera = wierszZBazyHistorii["NUMER_KURIERA"].ToString();
            this.NumerListu = wierszZBazyHistorii["NUMER_LP"].ToString();
            this.NumerZewnetrzny = wierszZBazyHistorii["NUMER_EXT"].ToString();
            this.Odbiorca = new OdbiorcaDelta();
            string czyFirma = wierszZBazyHistorii["ODBIORCA_CZY_FIRMA"].ToString();
            // Stored as a number; any non-zero value becomes true, so "1" gives true and "0" gives
            // false.
            this.Odbiorca.CzyFirma = Convert.ToBoolean(Convert.ToInt32(czyFirma));
            this.Odbiorca.Email = wierszZBazyHistorii["ODBIORCA_EMAIL_KONTAKTOWY"].ToString();
            this.Odbiorca.Imie = wierszZBazyHistorii["ODBIORCA_IMIE"].ToString();
            this.Odbiorca.KodKraju = wierszZBazyHistorii["ODBIORCA_KOD_KRAJU"].ToString();
            this.Odbiorca.KodPocztowy = wierszZBazyHistorii["ODBIORCA_KOD_POCZTOWY"].ToString();
            this.Odbiorca.Miasto = wierszZBazyHistorii["ODBIORCA_MIASTO"].ToString();
            this.Odbiorca.Nazwa = wierszZBazyHistorii["ODBIORCA_NAZWA"].ToString();
            this.Odbiorca.Nazwisko = wierszZBazyHistorii["ODBIORCA_NAZWISKO"].ToString();
            this.Odbiorca.Nip = wierszZBazyHistorii["ODBIORCA_NIP"].ToString();
            this.Odbiorca.Numer = wierszZBazyHistorii["ODBIORCA_NUMER"].ToString();
            this.Odbiorca.NumerDomu = wierszZBazyHistorii["ODBIORCA_NUMER_DOMU"].ToString();
            this.Odbiorca.NumerLokalu = wierszZBazyHistorii["ODBIORCA_NR_LOKALU"].ToString();
            this.Odbiorca.NumerZewnetrzny = wierszZBazyHistorii["ODBIORCA_NR_EXT"].ToString();
            this.Odbiorca.Telefon = wierszZBazyHistorii["ODBIORCA_TEL_KONTAKTOWY"].ToString();
            this.Odbiorca.Ulica = wierszZBazyHistorii["ODBIORCA_ULICA"].ToString();
            this.Placi = (RodzajPlatnikaDelta)Convert.ToInt32(wierszZBazyHistorii["RODZAJ_PLATNIKA"].ToString());
            // Only the payer's number and phone are stored, so these are the only fields restored.
            this.Platnik = new PlatnikDelta();
            this.Platnik.Numer = wierszZBazyHistorii["PLATNIK_NUMER"].ToString();
            this.Platnik.Telefon = wierszZBazyHistorii["PLATNIK_TEL_KONTAKTOWY"].ToString();
            this.PodpisNadawcy = wierszZBazyHistorii["PODPIS_NADAWCY"].ToString();
            this.RodzajPrzesylki = (RodzajPrzesylkiDelta)Convert.ToInt32(wierszZBazyHistorii["RODZAJ_PRZESYLKI"].ToString());
            this.Uslugi = new UslugiDelta();
            this.Uslugi.DoreczenieDoSieciHandlowej = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii["USLUGI_SIEC_HANDLOWA"].ToString()));
            this.Uslugi.DoreczenieNaAdresPrywatny = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii["USLUGI_ADRES_PRYWATNY"].ToString()));
            // decimal.Parse without a culture uses the current thread culture, unlike the date
            // above, which uses kultura.
            this.Uslugi.KwotaUbezpieczenia = decimal.Parse(wierszZBazyHistorii["UBEZPIECZENIE_KWOTA"].ToString());
            this.Uslugi.OpisZawartosci = wierszZBazyHistorii["UBEZPIECZENIE_OPIS"].ToString();
            // A cash-on-delivery object is always created, even for a zero amount. After loading,
            // Pobranie is never null, whereas the insert and history code also handle the null
            // case.
            this.Uslugi.Pobranie = new PobranieDelta();
            this.Uslugi.Pobranie.Kwota = decimal.Parse(wierszZBazyHistorii["POBRANIE_KWOTA"].ToString());
            this.Uslugi.Pobranie.FormaZwrotu = (FormaZwrotuPobraniaDelta)Convert.ToInt32(wierszZBazyHistorii["POBRANIE_FORMA"].ToString());
            this.Uslugi.Pobranie.NumerKonta = wierszZBazyHistorii["POBRANIE_NR_KONTA"].ToString();
            this.Uslugi.Zastrzezenie = new ZastrzezenieDoreczeniaDelta();
            this.Uslugi.Zastrzezenie.DoGodziny = (ZastrzezenieDoreczeniaDoGodzDelta)Convert.ToInt32(wierszZBazyHistorii["USLUGI_ZASTRZ_DOR_DO_GODZ"].ToString());
            this.Uslugi.Zastrzezenie.NaDzien = (ZastrzezenieDoreczeniaNaDzienDelta)Convert.ToInt32(wierszZBazyHistorii["USLUGI_ZASTRZ_DOR_NA_DZIEN"].ToString());
            this.Uslugi.ZwrotDokumentow = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii["USLUGI_ZWROT_DOKUMENTOW"].ToString()));
            this.Uslugi.ZwrotKopiiListu = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii["USLUGI_ZWROT_KOPI_LISTU"].ToString()));

            // These two flags are compared to the exact text "1", so null, empty or any other
            // value gives false without throwing, unlike the Convert-based flags above.
            this.Uslugi.PotwierdzenieDorNaEmail = wierszZBazyHistorii["USLUGI_POTWIERDZENIE_DOR_EMAIL"].ToString() == "1";
            this.Uslugi.PotwierdzenieNadaniaEmail = wierszZBazyHistorii["USLUGI_POTW_NAD_EMAIL"].ToString() == "1";

            this.Uwagi = wierszZBazyHistorii["UWAGI"].ToString();
        }

        /// <summary>
        /// Metoda zwraca zapytanie insert w celu wrzucenia nowego rekordu na listę
        /// </summary>
        public string GetInsertQueryList(int noweId, CultureInfo kultura, string formatDaty)
        {
            StringBuilder insert = new StringBuilder();
            // The column list and the VALUES lines below must stay in the same order. Adding,
            // removing or moving a column means editing both, or values land in the wrong columns.
            insert.AppendLine("INSERT INTO DELTA_LIST (Id, NUMER_LP, NUMER_EXT, NADAWCA_NUMER, ODBIORCA_NUMER, ODBIORCA_NR_EXT, " +
                " ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NIP, ODBIORCA_IMIE, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, " +
                " ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_NUMER_DOMU, ODBIORCA_NR_LOKALU, ODBIORCA_TEL_KONTAKTOWY, ODBIORCA_EMAIL_KONTAKTOWY, " +
                " PLATNIK_NUMER, PLATNIK_TEL_KONTAKTOWY, PODPIS_NADAWCY, NUMER_KURIERA, DATA_NADANIA, POBRANIE_KWOTA, POBRANIE_NR_KONTA, " +
                " UBEZPIECZENIE_KWOTA, UBEZPIECZENIE_OPIS, USLUGI_ADRES_PRYWATNY, USLUGI_SIEC_HANDLOWA, " +
                " UWAGI, MPK, FORMA_PLATNOSCI, RODZAJ_PRZESYLKI, RODZAJ_PLATNIKA, POBRANIE_FORMA, USLUGI_ZASTRZ_DOR_DO_GODZ, " +
                " USLUGI_ZASTRZ_DOR_NA_DZIEN, USLUGI_POTWIERDZENIE_DOR_EMAIL, " +
                " USLUGI_ZWROT_DOKUMENTOW, NADAWCA_IMIE, NADAWCA_NAZWISKO, NADAWCA_NAZWA, " +
                " NADAWCA_EMAIL, NADAWCA_TELEFON, USLUGI_ZWROT_KOPI_LISTU, USLUGI_POTW_NAD_EMAIL ) "); insert.AppendLine(" VALUES ( ");
            // The new list Id is written unquoted; the same number must be passed to
            // GetInsertQueryPodpaczki so the parcel rows' LIST_ID matches.
            insert.AppendLine($" { noweId }, ");
            // Text values go through base.Escape and are then wrapped in single quotes.
            insert.AppendLine($" '{base.Escape(NumerListu)}', ");
            insert.AppendLine($" '{base.Escape(NumerZewnetrzny)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Numer)}', ");
            insert.AppendLine($" '{base.Escape(Odbiorca.Numer)}', ");
            insert.AppendLine($" '{base.Escape(Odbiorca.NumerZewnetrzny)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Nazwa)}',");
            // Booleans are written as quoted '0' or '1', which Konwertuj reads back with
            // Convert.ToInt32.
            insert.AppendLine($" '{Convert.ToInt32(Odbiorca.CzyFirma)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Nip)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Imie)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Nazwisko)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Miasto)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.KodPocztowy)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.KodKraju)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Ulica)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.NumerDomu)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.NumerLokalu)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Telefon)}',");
            insert.AppendLine($" '{base.Escape(Odbiorca.Email)}',");
            // A null payer writes empty strings instead of failing.
            insert.AppendLine($" '{base.Escape(Platnik != null ? Platnik.Numer : String.Empty)}',");
            insert.AppendLine($" '{base.Escape(Platnik != null ? Platnik.Telefon : String.Empty)}',");
            insert.AppendLine($" '{base.Escape(PodpisNadawcy)}',");
            insert.AppendLine($" '{base.Escape(NumerKuriera)}',");
            // The date is written with the caller's format string and culture, quoted as text.
            insert.AppendLine($" '{DataNadania.ToString(formatDaty, kultura)}',");

            // The comma that separates this value from the next is inside the format string, so no
            // quotes are added. With the invariant culture, an amount of 12.5 is written as 12.50
            // followed by a comma. A missing cash-on-delivery object writes 0.00.
            insert.AppendLine($"{String.Format(kultura, "{0:0.00},",  Uslugi.Pobranie != null ? Uslugi.Pobranie.Kwota : 0)}");
            insert.AppendLine($" '{base.Escape(Uslugi.Pobranie != null ? Uslugi.Pobranie.NumerKonta : String.Empty)}',");

            // Formatted the same way as the cash-on-delivery amount: two decimal places using
            // kultura, with the comma separator taken from the format string.
            insert.AppendLine($"{String.Format(kultura, "{0:0.00},", Uslugi.KwotaUbezpieczenia)}");
            insert.AppendLine($" '{base.Escape(Uslugi.OpisZawartosci)}',");

            insert.AppendLine($" '{Convert.ToString(Convert.ToInt32(Uslugi.DoreczenieNaAdresPrywatny))}', ");
            insert.AppendLine($" '{Convert.ToString(Convert.ToInt32(Uslugi.DoreczenieDoSieciHandlowej))}', ");

            insert.AppendLine($" '{base.Escape(Uwagi)}',");
            insert.AppendLine($" '{base.Escape(Mpk)}',");
            // Enums are written unquoted as their underlying integer values, which Konwertuj casts
            // back.
            insert.AppendLine($"{(int)FormaPlatnosci},");
            insert.AppendLine($"{(int)RodzajPrzesylki}, ");
            insert.AppendLine($"{(int)Placi}, ");
            // Without cash-on-delivery, the return method is written as 0.
            insert.AppendLine($"{(Uslugi.Pobranie != null ? (int)Uslugi.Pobranie.FormaZwrotu : 0)}, ");
            insert.AppendLine($"{(int)Uslugi.Zastrzezenie.DoGodziny}, ");
            insert.AppendLine($"{(int)Uslugi.Zastrzezenie.NaDzien}, ");
            insert.AppendLine($" '{Convert.ToInt32(Uslugi.PotwierdzenieDorNaEmail)}',");
            insert.AppendLine($" '{Convert.ToInt32(Uslugi.ZwrotDokumentow)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Imie)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Nazwisko)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Nazwa)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Email)}', ");
            insert.AppendLine($" '{base.Escape(Nadawca.Telefon)}', ");
            // Convert.ToInt16 writes the same '0' or '1' text as the Int32 conversions used for
            // the other flags.
            insert.AppendLine($" '{Convert.ToInt16(Uslugi.ZwrotKopiiListu)}', ");
            // The last value has no trailing comma before the closing parenthesis.
            insert.AppendLine($" '{Convert.ToInt16(Uslugi.PotwierdzenieNadaniaEmail)}'");
            insert.AppendLine(");");

            return insert.ToString();
        }


        /// <summary>
        /// Metoda zwraca zapytanie insert w celu wrzucenia nowych paczek dla podanego identyfikatora listu
        /// </summary>
        /// <param name="noweId"></param>
        public string GetInsertQueryPodpaczki(int noweId, CultureInfo kultura, string formatDaty)
        {
            // Builds one INSERT statement per parcel and joins them into a single string; an empty
            // parcel list gives an empty string.
            StringBuilder insertPodpaczki = new StringBuilder();
            foreach (PodpaczkaDelta b in this.Podpaczki)
            {
                insertPodpaczki.AppendLine($"INSERT INTO DELTA_PACZKA (Id, LIST_ID, NUMER_PP, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CZY_KSZTALT, WAGA_GABARYTOWA, NR_EXT) VALUES (");
                // Each parcel's own Id comes from the GEN_DELTA_PACZKA_ID generator via gen_id,
                // incremented by one, so only the list Id has to be supplied by the caller.
                insertPodpaczki.AppendLine(@"gen_id(GEN_DELTA_PACZKA_ID, 1), ");
                // Links the parcel to the list row inserted with the same noweId.
                insertPodpaczki.AppendLine($"{noweId},");
                insertPodpaczki.AppendLine(@"'" + base.Escape(b.NumerPodpaczki) + "', ");
                // The parcel type is written as its integer enum value.
                insertPodpaczki.AppendLine($"{(int)b.Rodzaj}, ");
                // Weight, dimensions and dimensional weight each use two decimal places in
                // kultura, with the separating comma included in the format. A weight of 3 is
                // written as 3.00 followed by a comma under the invariant culture.
                insertPodpaczki.AppendLine($"{String.Format(kultura, "{0:0.00},", b.Waga)}");
                insertPodpaczki.AppendLine($"{String.Format(kultura, "{0:0.00},", b.Dlugosc)}");
                insertPodpaczki.AppendLine($"{String.Format(kultura, "{0:0.00},", b.Szerokosc)}");
                insertPodpaczki.AppendLine($"{String.Format(kultura, "{0:0.00},", b.Wysokosc)}");
                // The shape flag is written as quoted '0' or '1', like the boolean columns in the
                // list insert.
                insertPodpaczki.AppendLine($"'{Convert.ToInt32(b.CzyKsztalt)}', ");
                insertPodpaczki.AppendLine($"{String.Format(kultura, "{0:0.00},", b.WagaGabarytowa)}");
                insertPodpaczki.AppendLine(@" '" + base.Escape(b.NumerZewnetrzny) + "'");
                insertPodpaczki.AppendLine(");");
            }
            return insertPodpaczki.ToString();
        }
    }
}
