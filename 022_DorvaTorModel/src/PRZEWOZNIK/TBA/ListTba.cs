/*
 * Holds one shipment record for the TBA export method and moves it between three forms: properties
 * set by the constructor or one at a time, a history database row read back by Konwertuj, and
 * INSERT text built by GetInsertQueryList and GetInsertQueryPodpaczki. Every property setter
 * declared here compares the new value with the stored one and calls OnPropertyChanged only when
 * they differ. Parcels live in Paczki, while their history ids sit in a separate list filled by
 * ZapiszIdPodpaczek and matched back by position in GetPodpaczkaHistorii. GetRekordHistorii
 * flattens recipient, service and parcel data into a RekordHistorii, reading the nested objects
 * directly.
 */
using Newtonsoft.Json;
using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;


namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    [Serializable]
    public class ListTba : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Leaves every field at its default, so Paczki, Nadawca, Odbiorca, Platnik and Uslugi stay
        /// null until assigned; Konwertuj fills all of these except Paczki.
        /// </summary>
        public ListTba()
        {
        }
        /// <summary>
        /// MetodaEksportu is fixed to TBA whatever the other arguments are. numerPrzesylki lands in
        /// NumerListu and numerDokumentuZrodlowego in NumerPms. The properties declared in this
        /// class go through their change-checking setters, so each one that moves off its default
        /// raises OnPropertyChanged during construction. Paczki is not set here; call SetPaczki
        /// afterwards.
        /// </summary>
        public ListTba(DateTime dataEksportu, DateTime dataimportu, DateTime dataNadania, DateTime dataZamkniecia, FormaPlatnosciTba formaPlatnosci, int id, string idPMS, string mpk, string nazwaBazyDanychPMS, string numerKuriera, string numerPrzesylki, string numerZamkniecia, string numerZewnetrzny, OdbiorcaTba odbiorca, RodzajPlatnikaTba placi, PlatnikTba platnik, Zrodlo pms, string podpisNadawcy, RodzajPrzesylkiTba rodzajPrzesylki, RekordStatusu status, UslugiTba uslugi, NadawcaTba nadawca, string uwagi, string numerDokumentuZrodlowego, DateTime dataWystawieniaDokumentuZrodlowego)
        {
            MetodaEksportu = MetodaEksportuEnum.TBA;
            DataEksportu = dataEksportu;
            DataImportu = dataimportu;
            DataNadania = dataNadania;
            DataZamkniecia = dataZamkniecia;
            FormaPlatnosci = formaPlatnosci;
            ID = id;
            IdPms = idPMS;
            Mpk = mpk;
            Nadawca = nadawca;
            NazwaBazy = nazwaBazyDanychPMS;
            NumerPms = numerDokumentuZrodlowego;
            NumerKuriera = numerKuriera;
            NumerListu = numerPrzesylki;
            NumerZamkniecia = numerZamkniecia;
            NumerZewnetrzny = numerZewnetrzny;
            Odbiorca = odbiorca;
            Placi = placi;
            Platnik = platnik;
            Pms = pms;
            PodpisNadawcy = podpisNadawcy;
            RodzajPrzesylki = rodzajPrzesylki;
            Status = status;
            Uslugi = uslugi;
            Uwagi = uwagi;
        }
        /// <summary>
        /// Backing fields for the notifying properties below; read and write them only through
        /// those properties, or no change notification is raised.
        /// </summary>
        private string mpk;
        private FormaPlatnosciTba formaPlatnosci;
        private RodzajPrzesylkiTba rodzajPrzesylki;
        private RodzajPlatnikaTba placi;
        private NadawcaTba nadawca;
        private OdbiorcaTba odbiorca;
        private PlatnikTba platnik;
        private List<PaczkaTba> paczki;
        private DateTime dataNadania;
        private string podpisNadawcy;
        private string numerKuriera;
        private UslugiTba uslugi;
        private string uwagi;
        private string numerZewnetrzny;

        public string Mpk
        {
            get { return mpk; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" counts as a
                // change and notifies, while null to null does not.
                if (string.Equals(mpk, value, StringComparison.Ordinal)) { return; }
                mpk = value;
                OnPropertyChanged(nameof(Mpk));
            }
        }
        public FormaPlatnosciTba FormaPlatnosci
        {
            get { return formaPlatnosci; }
            set
            {
                // Enum values compare by their underlying number, so reassigning the current value
                // raises nothing.
                if (formaPlatnosci == value) { return; }
                formaPlatnosci = value;
                OnPropertyChanged(nameof(FormaPlatnosci));
            }
        }
        public RodzajPrzesylkiTba RodzajPrzesylki
        {
            get { return rodzajPrzesylki; }
            set
            {
                if (rodzajPrzesylki == value) { return; }
                rodzajPrzesylki = value;
                OnPropertyChanged(nameof(RodzajPrzesylki));
            }
        }
        public RodzajPlatnikaTba Placi
        {
            get { return placi; }
            set
            {
                if (placi == value) { return; }
                placi = value;
                OnPropertyChanged(nameof(Placi));
            }
        }

        public NadawcaTba Nadawca
        {
            get { return nadawca; }
            set
            {
                // Object.Equals accepts null on either side and otherwise uses the type's own
                // Equals, so an equal but separate NadawcaTba suppresses the event only if that
                // type defines value equality.
                if (Object.Equals(nadawca, value)) { return; }
                nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }
        public OdbiorcaTba Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if (Object.Equals(odbiorca, value)) { return; }
                odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }
        public PlatnikTba Platnik
        {
            get { return platnik; }
            set
            {
                if (Object.Equals(platnik, value)) { return; }
                platnik = value;
                OnPropertyChanged(nameof(Platnik));
            }
        }
        public List<PaczkaTba> Paczki
        {
            get { return paczki; }
            set
            {
                // List<T> compares by reference, so assigning a new list with the same items
                // notifies, while adding to or removing from the current list raises no event at
                // all.
                if (Object.Equals(paczki, value)) { return; }
                paczki = value;
                OnPropertyChanged(nameof(Paczki));
            }
        }
        public DateTime DataNadania
        {
            get { return dataNadania; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind (local
                // versus UTC) with the same ticks is not treated as a change.
                if (DateTime.Equals(dataNadania, value)) { return; }
                dataNadania = value;
                OnPropertyChanged(nameof(DataNadania));
            }
        }
        public string PodpisNadawcy
        {
            get { return podpisNadawcy; }
            set
            {
                if (string.Equals(podpisNadawcy, value, StringComparison.Ordinal)) { return; }
                podpisNadawcy = value;
                OnPropertyChanged(nameof(PodpisNadawcy));
            }
        }
        public string NumerKuriera
        {
            get { return numerKuriera; }
            set
            {
                if (string.Equals(numerKuriera, value, StringComparison.Ordinal)) { return; }
                numerKuriera = value;
                OnPropertyChanged(nameof(NumerKuriera));
            }
        }
        public UslugiTba Uslugi
        {
            get { return uslugi; }
            set
            {
                if (Object.Equals(uslugi, value)) { return; }
                uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }
        public string Uwagi
        {
            get { return uwagi; }
            set
            {
                if (string.Equals(uwagi, value, StringComparison.Ordinal)) { return; }
                uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }
        public string NumerZewnetrzny
        {
            get { return numerZewnetrzny; }
            set
            {
                if (string.Equals(numerZewnetrzny, value, StringComparison.Ordinal)) { return; }
                numerZewnetrzny = value;
                OnPropertyChanged(nameof(NumerZewnetrzny));
            }
        }
        /// <summary>
        /// Stores the caller's list itself, not a copy, so later edits to that list show up in
        /// Paczki without any change notification.
        /// </summary>
        public void SetPaczki(List<PaczkaTba> paczki)
        {
            Paczki = paczki;
        }

        /// <summary>
        /// History ids of the parcels, in the order of Paczki, as given by ZapiszIdPodpaczek.
        /// </summary>
        private List<long> _idPodpaczekHistorii = new List<long>();

        public int GetLiczbaPodpaczek()
        {
            // Gives 0 when Paczki has never been set, instead of throwing.
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Identifiers are matched to parcels by position, like the parcels written to history.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // Copies the list so later edits by the caller cannot shift the ids; null clears them.
            // Calling it again replaces all earlier ids.
            _idPodpaczekHistorii = identyfikatory != null ? new List<long>(identyfikatory) : new List<long>();
        }

        /// <summary>
        /// One history parcel per parcel, with the history id saved for its position. A null or
        /// empty parcel list gives an empty result.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            // A fresh list is returned on each call, so callers may change it without touching
            // this record.
            var lista = new List<PodpaczkaHistorii>();
            if (Paczki == null)
            {
                return lista;
            }

            for (int i = 0; i < Paczki.Count; i++)
            {
                PaczkaTba paczka = Paczki[i];
                // Ids are taken by index and fall back to 0 where the id list is shorter; with
                // three parcels and ids [10, 11] the results get 10, 11 and 0, and extra ids
                // beyond the parcel count are ignored. Typ is the enum member's name from
                // ToString, or its number if the value has no name.
                lista.Add(new PodpaczkaHistorii
                {
                    Id = i < _idPodpaczekHistorii.Count ? _idPodpaczekHistorii[i] : 0,
                    IdListu = paczka.IdListu,
                    Numer = paczka.NumerPodpaczki,
                    Typ = paczka.Rodzaj.ToString(),
                    Waga = paczka.Waga,
                    Dlugosc = paczka.Dlugosc,
                    Szerokosc = paczka.Szerokosc,
                    Wysokosc = paczka.Wysokosc,
                    Niestandard = paczka.CzyKsztalt
                });
            }

            return lista;
        }
        /// <summary>
        /// Only NumerListu changes; no other field is marked or reset.
        /// </summary>
        public void UstawJakoWyeksportowany(string numerListu)
        {
            NumerListu = numerListu;
        }
        /// <summary>
        /// Expects Uslugi, Paczki and Odbiorca to be set, since they are read without null checks;
        /// only Pobranie may be null.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            RekordHistorii rh = new RekordHistorii();
            // Source data is copied first, so the fields assigned after it win over anything
            // ZapiszDaneZrodla set on the same members.
            rh.ZapiszDaneZrodla(this);
            rh.CzyIgnorowany = false;
            // A shipment without a cash-on-delivery part records an amount of 0.
            rh.KwotaPobrania = Uslugi.Pobranie != null ? Uslugi.Pobranie.Kwota : 0;
            rh.KwotaUbezpieczenia = Uslugi.KwotaUbezpieczenia;
            rh.OpisZawartosci = Uslugi.OpisZawartosci;
            rh.Uwagi = Uwagi;
            rh.LiczbaPaczek = Paczki.Count;
            // Total of the parcel weights, e.g. parcels of 1.5 and 2.25 give 3.75; an empty list
            // gives 0.
            rh.WagaPaczek = Paczki.Sum(x => x.Waga);
            rh.NazwaOdbiorcy = Odbiorca.Nazwa;
            rh.NumerNIPOdbiorcy = Odbiorca.Nip;
            rh.ImieOdbiorcy = Odbiorca.Imie;
            rh.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            rh.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            rh.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rh.MiastoOdbiorcy = Odbiorca.Miasto;
            rh.UlicaOdbiorcy = Odbiorca.Ulica;
            rh.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            rh.NumerLokaluOdbiorcy = Odbiorca.NumerLokalu;
            rh.EmailOdbiorcy = Odbiorca.Email;
            rh.TelefonOdbiorcy = Odbiorca.Telefon;
            rh.CzyFirma = Odbiorca.CzyFirma;
            return rh;
        }
        /// <summary>
        /// Rebuilds the record from one history row, using the column keys in KLTba, and replaces
        /// Nadawca, Odbiorca, Platnik and Uslugi with new objects. Paczki is left as it was.
        /// </summary>
        public void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty)
        {
            // An empty database value becomes DateTime.MinValue; anything else is parsed with
            // kultura and throws FormatException if it does not fit that culture.
            DataNadania = wierszZBazyHistorii[KLTba.DATA_NADANIA] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(wierszZBazyHistorii[KLTba.DATA_NADANIA].ToString(), kultura);
            // Integer columns go through ToString and Convert.ToInt32, so a null database value
            // (empty text) or non-numeric text throws FormatException here.
            FormaPlatnosci = (FormaPlatnosciTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.FORMA_PLATNOSCI].ToString());
            ID = Convert.ToInt32(wierszZBazyHistorii[KLTba.ID].ToString());
            IdPms = wierszZBazyHistorii[KLTba.ID_PMS].ToString();
            // A missing export method value falls back to 1 before the enum cast.
            MetodaEksportu = (MetodaEksportuEnum)(wierszZBazyHistorii[KLTba.METODA_EKSPORTU] != DBNull.Value ? Convert.ToInt32(wierszZBazyHistorii[KLTba.METODA_EKSPORTU].ToString()) : 1);
            NazwaBazy = wierszZBazyHistorii[KLTba.NAZWA_BAZY].ToString();
            NumerPms = wierszZBazyHistorii[KLTba.NUMER_PMS].ToString();
            Mpk = wierszZBazyHistorii[KLTba.MPK].ToString();
            Nadawca = new NadawcaTba();
            Nadawca.Email = wierszZBazyHistorii[KLTba.NADAWCA_EMAIL].ToString();
            Nadawca.Imie = wierszZBazyHistorii[KLTba.NADAWCA_IMIE].ToString();
            Nadawca.Nazwa = wierszZBazyHistorii[KLTba.NADAWCA_NAZWA].ToString();
            Nadawca.Nazwisko = wierszZBazyHistorii[KLTba.NADAWCA_NAZWISKO].ToString();
            Nadawca.Numer = wierszZBazyHistorii[KLTba.NADAWCA_NUMER].ToString();
            Nadawca.Telefon = wierszZBazyHistorii[KLTba.NADAWCA_TELEFON].ToString();
            NumerKuriera = wierszZBazyHistorii[KLTba.NUMER_KURIERA].ToString();
            NumerListu = wierszZBazyHistorii[KLTba.NUMER_LP].ToString();
            NumerZewnetrzny = wierszZBazyHistorii[KLTba.NUMER_EXT].ToString();
            Odbiorca = new OdbiorcaTba();
            string od = wierszZBazyHistorii[KLTba.ODBIORCA_CZY_FIRMA].ToString();
            // Stored as "0"/"1" text; any non-zero number, e.g. "2", becomes true.
            Odbiorca.CzyFirma = Convert.ToBoolean(Convert.ToInt32(od));
            Odbiorca.Email = wierszZBazyHistorii[KLTba.ODBIORCA_EMAIL_KONTAKTOWY].ToString();
            Odbiorca.Imie = wierszZBazyHistorii[KLTba.ODBIORCA_IMIE].ToString();
            Odbiorca.KodKraju = wierszZBazyHistorii[KLTba.ODBIORCA_KOD_KRAJU].ToString();
            Odbiorca.KodPocztowy = wierszZBazyHistorii[KLTba.ODBIORCA_KOD_POCZTOWY].ToString();
            Odbiorca.Miasto = wierszZBazyHistorii[KLTba.ODBIORCA_MIASTO].ToString();
            Odbiorca.Nazwa = wierszZBazyHistorii[KLTba.ODBIORCA_NAZWA].ToString();
            Odbiorca.Nazwisko = wierszZBazyHistorii[KLTba.ODBIORCA_NAZWISKO].ToString();
            Odbiorca.Nip = wierszZBazyHistorii[KLTba.ODBIORCA_NIP].ToString();
            Odbiorca.Numer = wierszZBazyHistorii[KLTba.ODBIORCA_NUMER].ToString();
            Odbiorca.NumerDomu = wierszZBazyHistorii[KLTba.ODBIORCA_NUMER_DOMU].ToString();
            Odbiorca.NumerLokalu = wierszZBazyHistorii[KLTba.ODBIORCA_NR_LOKALU].ToString();
            Odbiorca.NumerZewnetrzny = wierszZBazyHistorii[KLTba.ODBIORCA_NR_EXT].ToString();
            Odbiorca.Telefon = wierszZBazyHistorii[KLTba.ODBIORCA_TEL_KONTAKTOWY].ToString();
            Odbiorca.Ulica = wierszZBazyHistorii[KLTba.ODBIORCA_ULICA].ToString();
            Placi = (RodzajPlatnikaTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.RODZAJ_PLATNIKA].ToString());
            string plnum = wierszZBazyHistorii[KLTba.PLATNIK_NUMER].ToString();
            string pltel = wierszZBazyHistorii[KLTba.PLATNIK_TEL_KONTAKTOWY].ToString();
            Platnik = new PlatnikTba(plnum, pltel);
            // Parsed as a float before the enum cast, so text such as "3.0" is accepted and a
            // fraction is truncated toward zero, e.g. 2.7 becomes 2.
            Pms = (Zrodlo)Convert.ToSingle(wierszZBazyHistorii[KLTba.PMS].ToString());
            PodpisNadawcy = wierszZBazyHistorii[KLTba.PODPIS_NADAWCY].ToString();
            RodzajPrzesylki = (RodzajPrzesylkiTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.RODZAJ_PRZESYLKI].ToString());
            Uslugi = new UslugiTba();
            Uslugi.DoreczenieDoSieciHandlowej = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_SIEC_HANDLOWA].ToString()));
            Uslugi.DoreczenieNaAdresPrywatny = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_ADRES_PRYWATNY].ToString()));
            // decimal.Parse without a culture uses the current thread culture, not the kultura
            // argument used for the date.
            Uslugi.KwotaUbezpieczenia = decimal.Parse(wierszZBazyHistorii[KLTba.UBEZPIECZENIE_KWOTA].ToString());
            Uslugi.OpisZawartosci = wierszZBazyHistorii[KLTba.UBEZPIECZENIE_OPIS].ToString();
            // Pobranie is always created here, so after Konwertuj the null checks on it elsewhere
            // do not apply.
            Uslugi.Pobranie = new PobranieTba();
            Uslugi.Pobranie.Kwota = decimal.Parse(wierszZBazyHistorii[KLTba.POBRANIE_KWOTA].ToString());
            Uslugi.Pobranie.FormaZwrotu = (FormaZwrotuPobraniaTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.POBRANIE_FORMA].ToString());
            Uslugi.Pobranie.NumerKonta = wierszZBazyHistorii[KLTba.POBRANIE_NR_KONTA].ToString();
            Uslugi.PotwierdzenieDorNaEmail = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_POTWIERDZENIE_DOR_EMAIL].ToString()));
            // Zastrzezenie is always created, which GetInsertQueryList needs because it reads it
            // without a check.
            Uslugi.Zastrzezenie = new ZastrzezenieDoreczeniaTba();
            Uslugi.Zastrzezenie.DoGodziny = (ZastrzezenieDoreczeniaDoGodzTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_ZASTRZ_DOR_DO_GODZ].ToString());
            Uslugi.Zastrzezenie.NaDzien = (ZastrzezenieDoreczeniaNaDzienTba)Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_ZASTRZ_DOR_NA_DZIEN].ToString());
            Uslugi.ZwrotDokumentow = Convert.ToBoolean(Convert.ToInt32(wierszZBazyHistorii[KLTba.USLUGI_ZWROT_DOKUMENTOW].ToString()));
            // These three flags match the exact text "1", so a null database value or "1.0" gives
            // false rather than throwing.
            Uslugi.PotwierdzeneiDoreczeniaSms = wierszZBazyHistorii[KLTba.USLUGI_POTW_DOR_SMS].ToString() == "1";
            Uslugi.SerwisSms = wierszZBazyHistorii[KLTba.USLUGI_SERWIS_SMS].ToString() == "1";
            Uslugi.PaletaNextDay = wierszZBazyHistorii[KLTba.USLUGI_PALETA_ND].ToString() == "1";
            Uwagi = wierszZBazyHistorii[KLTba.UWAGI].ToString();
        }
        /// <summary>
        /// Builds a single INSERT statement for TBA_LIST. The column names and the VALUES lines
        /// below must stay in the same order and count; adding a column means adding its value at
        /// the matching position. Text values are passed through Escape and wrapped in single
        /// quotes; numbers and enums are written bare.
        /// </summary>
        public string GetInsertQueryList(int noweId, CultureInfo kultura, string formatDaty)
        {
            StringBuilder queryBuilder = new StringBuilder();
            queryBuilder.AppendLine("INSERT INTO TBA_LIST (Id, ID_PMS, NUMER_LP, NUMER_EXT, NADAWCA_NUMER, ODBIORCA_NUMER, ODBIORCA_NR_EXT, "
                + " ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NIP, ODBIORCA_IMIE, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, "
                + " ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_NUMER_DOMU, ODBIORCA_NR_LOKALU, ODBIORCA_TEL_KONTAKTOWY, ODBIORCA_EMAIL_KONTAKTOWY, "
                + " PLATNIK_NUMER, PLATNIK_TEL_KONTAKTOWY, PODPIS_NADAWCY, NUMER_KURIERA, DATA_NADANIA, POBRANIE_KWOTA, POBRANIE_NR_KONTA, "
                + " UBEZPIECZENIE_KWOTA, UBEZPIECZENIE_OPIS, USLUGI_ADRES_PRYWATNY, USLUGI_SIEC_HANDLOWA, "
                + " UWAGI, MPK, PMS, FORMA_PLATNOSCI, RODZAJ_PRZESYLKI, RODZAJ_PLATNIKA, POBRANIE_FORMA, USLUGI_ZASTRZ_DOR_DO_GODZ, "
                + " USLUGI_ZASTRZ_DOR_NA_DZIEN, NAZWA_BAZY, USLUGI_POTWIERDZENIE_DOR_EMAIL, "
                + " USLUGI_ZWROT_DOKUMENTOW, NADAWCA_IMIE, NADAWCA_NAZWISKO, NADAWCA_NAZWA, "
                + " NADAWCA_EMAIL, NADAWCA_TELEFON, NUMER_PMS, USLUGI_POTW_DOR_SMS, USLUGI_SERWIS_SMS, USLUGI_PALETA_ND) ");
            queryBuilder.AppendLine(" VALUES ( ");
            // noweId is written as given; the same number must be passed to
            // GetInsertQueryPodpaczki so the parcel rows point at this list row.
            queryBuilder.AppendLine(string.Format(" {0}, ", noweId));
            queryBuilder.AppendLine(" '" + Escape(IdPms) + "', ");
            queryBuilder.AppendLine(" '" + Escape(NumerListu) + "', ");
            queryBuilder.AppendLine(" '" + Escape(NumerZewnetrzny) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Numer) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Numer) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.NumerZewnetrzny) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Nazwa) + "',");
            queryBuilder.AppendLine(string.Format(" '{0}',", Convert.ToInt32(Odbiorca.CzyFirma)));
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Nip) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Imie) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Nazwisko) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Miasto) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.KodPocztowy) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.KodKraju) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Ulica) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.NumerDomu) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.NumerLokalu) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Telefon) + "',");
            queryBuilder.AppendLine(" '" + Escape(Odbiorca.Email) + "',");
            // A missing payer writes two empty strings instead of throwing.
            queryBuilder.AppendLine(" '" + Escape(Platnik != null ? Platnik.Numer : string.Empty) + "',");
            queryBuilder.AppendLine(" '" + Escape(Platnik != null ? Platnik.Telefon : string.Empty) + "',");
            queryBuilder.AppendLine(" '" + Escape(PodpisNadawcy) + "',");
            queryBuilder.AppendLine(" '" + Escape(NumerKuriera) + "',");
            // The date text comes from formatDaty under kultura, so both must match what the
            // database accepts.
            queryBuilder.AppendLine(" '" + DataNadania.ToString(formatDaty, kultura) + "',");
            // Amounts are written with two decimal places, e.g. 7 becomes 7.00, using kultura's
            // decimal separator; with no Pobranie the amount is 0.00.
            queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", (Uslugi.Pobranie != null ? Uslugi.Pobranie.Kwota : 0)));
            queryBuilder.AppendLine(" '" + Escape(Uslugi.Pobranie != null ? Uslugi.Pobranie.NumerKonta : string.Empty) + "',");
            queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi.KwotaUbezpieczenia));
            queryBuilder.AppendLine(" '" + Escape(Uslugi.OpisZawartosci) + "',");
            // Booleans are stored as quoted '0' or '1', matching what Konwertuj reads back through
            // Convert.ToInt32.
            queryBuilder.AppendLine(" '" + Convert.ToString(Convert.ToInt32(Uslugi.DoreczenieNaAdresPrywatny)) + "', ");
            queryBuilder.AppendLine(" '" + Convert.ToString(Convert.ToInt32(Uslugi.DoreczenieDoSieciHandlowej)) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Uwagi) + "',");
            queryBuilder.AppendLine(" '" + Escape(Mpk) + "',");
            // Enum fields are written as their underlying integers, unquoted.
            queryBuilder.AppendLine(string.Format("{0},", (int)Pms));
            queryBuilder.AppendLine(string.Format("{0},", (int)FormaPlatnosci));
            queryBuilder.AppendLine(string.Format("{0}, ", (int)RodzajPrzesylki));
            queryBuilder.AppendLine(string.Format("{0}, ", (int)Placi));
            // With no Pobranie the return form is written as 0.
            queryBuilder.AppendLine(string.Format("{0}, ", Uslugi.Pobranie != null ? ((int)Uslugi.Pobranie.FormaZwrotu) : 0));
            // Uslugi.Zastrzezenie must be set here, as it is read without a null check.
            queryBuilder.AppendLine(string.Format("{0}, ", (int)(Uslugi.Zastrzezenie.DoGodziny)));
            queryBuilder.AppendLine(string.Format("{0}, ", (int)(Uslugi.Zastrzezenie.NaDzien)));
            queryBuilder.AppendLine(" '" + Escape(NazwaBazy) + "', ");
            queryBuilder.AppendLine(string.Format(" '{0}',", Convert.ToInt32(Uslugi.PotwierdzenieDorNaEmail)));
            queryBuilder.AppendLine(string.Format(" '{0}', ", Convert.ToInt32(Uslugi.ZwrotDokumentow)));
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Imie) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Nazwisko) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Nazwa) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Email) + "', ");
            queryBuilder.AppendLine(" '" + Escape(Nadawca.Telefon) + "', ");
            queryBuilder.AppendLine(" '" + Escape(NumerPms) + "',");
            queryBuilder.AppendLine(string.Format(" '{0}', ", Convert.ToInt32(Uslugi.PotwierdzeneiDoreczeniaSms)));
            queryBuilder.AppendLine(string.Format(" '{0}', ", Convert.ToInt32(Uslugi.SerwisSms)));
            // The last value has no trailing comma, so any column added after it must add one
            // here.
            queryBuilder.AppendLine(string.Format(" '{0}' ", Convert.ToInt32(Uslugi.PaletaNextDay)));

            queryBuilder.AppendLine(");");
            return queryBuilder.ToString();
        }
        /// <summary>
        /// Produces one INSERT into TBA_PACZKA per parcel, joined into one string; an empty Paczki
        /// gives an empty string, and a null Paczki throws in the foreach.
        /// </summary>
        public string GetInsertQueryPodpaczki(int noweId, CultureInfo kultura, string formatDaty)
        {
            StringBuilder queryBuilder = new StringBuilder();
            foreach (PaczkaTba paczka in Paczki)
            {
                queryBuilder.AppendLine("INSERT INTO TBA_PACZKA (Id, LIST_ID, NUMER_PP, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CZY_KSZTALT, WAGA_GABARYTOWA, NR_EXT) VALUES (");
                // The parcel Id is taken from the database through gen_id on GEN_TBA_PACZKA_ID,
                // advancing that generator by 1 for each row.
                queryBuilder.AppendLine("gen_id(GEN_TBA_PACZKA_ID, 1), ");
                // LIST_ID links every parcel row to the list row inserted with the same noweId.
                queryBuilder.AppendLine(string.Format("{0},", noweId));
                queryBuilder.AppendLine("'" + Escape(paczka.NumerPodpaczki) + "', ");
                queryBuilder.AppendLine(string.Format("{0}, ", (int)paczka.Rodzaj));
                queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Dlugosc));
                queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Szerokosc));
                queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wysokosc));
                // The shape flag is stored as quoted '0' or '1', like the boolean columns in the
                // list row.
                queryBuilder.AppendLine(string.Format("'{0}', ", Convert.ToInt32(paczka.CzyKsztalt)));
                queryBuilder.AppendLine(string.Format(kultura, "{0:0.00},", paczka.WagaGabarytowa));
                // No trailing comma after this last value, so the column list above and these
                // values must change together.
                queryBuilder.AppendLine(" '" + Escape(paczka.NumerZewnetrzny) + "'");
                queryBuilder.AppendLine(");");
            }
            return queryBuilder.ToString();
        }
    }
}
