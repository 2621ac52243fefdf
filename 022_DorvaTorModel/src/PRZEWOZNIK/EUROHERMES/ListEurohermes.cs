/*
 * Holds one shipment record: a sender, a recipient, a single parcel, insurance and
 * cash-on-delivery amounts, plus text fields. Every property setter raises a change notification
 * only when the value really changes. GetInsertQueryList writes the record as one SQL INSERT into
 * EUROHERMES_LIST, and Konwertuj rebuilds it from a DataRow with the same column names. For the
 * history side, GetRekordHistorii builds the summary row, while GetLiczbaPodpaczek,
 * ZapiszIdPodpaczek and GetPodpaczkaHistorii treat the parcel as exactly one sub-parcel.
 * ZapiszIdPodpaczek must run before GetPodpaczkaHistorii, or the sub-parcel carries no stored
 * history id.
 */
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;


namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    /// <summary>
    /// ID and NumerListu are not declared in this class; they come from RekordNadaniaBase and are
    /// used by the insert, the history methods and Konwertuj.
    /// </summary>
    [Serializable]
    public class ListEurohermes : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Leaves Nadawca, Odbiorca and Paczka null. The caller or Konwertuj must set them before
        /// the insert or history methods run, because those methods dereference them and would
        /// throw NullReferenceException.
        /// </summary>
        public ListEurohermes() { }

        /// <summary>
        /// Every property below follows the same pattern: the setter compares the old and new
        /// values and calls OnPropertyChanged with the matching ListEurohermesProps key only on a
        /// real change, so assigning the same value again raises no notification.
        /// </summary>
        long _idEurohermes;
        public long IdEurohermes
        {
            get { return _idEurohermes; }
            set
            {
                if (_idEurohermes != value)
                {
                    _idEurohermes = value;
                    OnPropertyChanged(ListEurohermesProps.IdEurohermes);
                }
            }
        }
        string _numerWewnetrzny;
        public string NumerWewnetrzny
        {
            get { return _numerWewnetrzny; }
            set
            {
                // string.Equals treats null and "" as different, so setting "" over null still
                // notifies. Konwertuj always assigns "" for NULL columns.
                if (!string.Equals(_numerWewnetrzny, value))
                {
                    _numerWewnetrzny = value;
                    OnPropertyChanged(ListEurohermesProps.NumerWewnetrzny);
                }
            }
        }
        string _retoureIdc;
        public string RetoureIdc
        {
            get { return _retoureIdc; }
            set
            {
                if (!string.Equals(_retoureIdc, value))
                {
                    _retoureIdc = value;
                    OnPropertyChanged(ListEurohermesProps.RetoureIdc);
                }
            }
        }
        bool _odrzucajNieprawidloweAdresy;
        /// <summary>
        /// Neither GetInsertQueryList nor Konwertuj reads or writes this flag, so it lives only in
        /// the object and is not stored in EUROHERMES_LIST.
        /// </summary>
        public bool OdrzucajNieprawidloweAdresy
        {
            get { return _odrzucajNieprawidloweAdresy; }
            set
            {
                if (_odrzucajNieprawidloweAdresy != value)
                {
                    _odrzucajNieprawidloweAdresy = value;
                    OnPropertyChanged(ListEurohermesProps.OdrzucajNieprawidloweAdresy);
                }
            }
        }
        string _czyAdresNieprawidlowy;
        public string CzyAdresNieprawidlowy
        {
            get { return _czyAdresNieprawidlowy; }
            set
            {
                if (!string.Equals(_czyAdresNieprawidlowy, value))
                {
                    _czyAdresNieprawidlowy = value;
                    OnPropertyChanged(ListEurohermesProps.CzyAdresNieprawidlowy);
                }
            }
        }
        NadawcaEurohermes _nadawca;
        public NadawcaEurohermes Nadawca
        {
            get { return _nadawca; }
            set
            {
                // object.Equals falls back to the type's own Equals, so assigning a new sender
                // instance notifies unless that type reports the two as equal.
                if (!Equals(_nadawca, value))
                {
                    _nadawca = value;
                    OnPropertyChanged(ListEurohermesProps.Nadawca);
                }
            }
        }
        OdbiorcaEurohermes _odbiorca;
        public OdbiorcaEurohermes Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (!Equals(_odbiorca, value))
                {
                    _odbiorca = value;
                    OnPropertyChanged(ListEurohermesProps.Odbiorca);
                }
            }
        }
        PaczkaEurohermes _paczka;
        public PaczkaEurohermes Paczka
        {
            get { return _paczka; }
            set
            {
                if (!Equals(_paczka, value))
                {
                    _paczka = value;
                    OnPropertyChanged(ListEurohermesProps.Paczka);
                }
            }
        }
        decimal _kwotaUbezpieczenia;
        public decimal KwotaUbezpieczenia
        {
            get { return _kwotaUbezpieczenia; }
            set
            {
                // decimal.Equals ignores scale, so changing 1.0m to 1.00m counts as no change and
                // raises no notification.
                if (!decimal.Equals(_kwotaUbezpieczenia, value))
                {
                    _kwotaUbezpieczenia = value;
                    OnPropertyChanged(ListEurohermesProps.KwotaUbezpieczenia);
                }
            }
        }
        string _walutaUbezpieczenia;
        public string WalutaUbezpieczenia
        {
            get { return _walutaUbezpieczenia; }
            set
            {
                if (!string.Equals(_walutaUbezpieczenia, value))
                {
                    _walutaUbezpieczenia = value;
                    OnPropertyChanged(ListEurohermesProps.WalutaUbezpieczenia);
                }
            }
        }
        decimal _kwotaPobrania;
        public decimal KwotaPobrania
        {
            get { return _kwotaPobrania; }
            set
            {
                if (!decimal.Equals(_kwotaPobrania, value))
                {
                    _kwotaPobrania = value;
                    OnPropertyChanged(ListEurohermesProps.KwotaPobrania);
                }
            }
        }
        string _walutaPobrania;
        public string WalutaPobrania
        {
            get { return _walutaPobrania; }
            set
            {
                if (!string.Equals(_walutaPobrania, value))
                {
                    _walutaPobrania = value;
                    OnPropertyChanged(ListEurohermesProps.WalutaPobrania);
                }
            }
        }
        string _opis;
        public string Opis
        {
            get { return _opis; }
            set
            {
                if (!string.Equals(_opis, value))
                {
                    _opis = value;
                    OnPropertyChanged(ListEurohermesProps.Opis);
                }
            }
        }
        string _uwagiDoDoreczenia;
        public string UwagiDoDoreczenia
        {
            get { return _uwagiDoDoreczenia; }
            set
            {
                if (!string.Equals(_uwagiDoDoreczenia, value))
                {
                    _uwagiDoDoreczenia = value;
                    OnPropertyChanged(ListEurohermesProps.UwagiDoDoreczenia);
                }
            }
        }
        string _referencja;
        public string Referencja
        {
            get { return _referencja; }
            set
            {
                if (!string.Equals(_referencja, value))
                {
                    _referencja = value;
                    OnPropertyChanged(ListEurohermesProps.Referencja);
                }
            }
        }





        /// <summary>
        /// Builds the SQL text with string.Format. Quoted placeholders take the text fields after
        /// they pass through Escape, and unquoted ones take the numbers: ID, NAD_ID, both
        /// contractor types as enum integers, the parcel type and the dimensions. The formatDaty
        /// argument is not used here.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Placeholder {38} fills ODB_TYP. Weight, insurance amount and COD amount use the
            // format "0.00," through kultura, so the trailing comma inside that format supplies
            // the separator absent after {56}, {60} and {62}. For example, a weight of 2.5 with a
            // culture whose decimal mark is a dot becomes "2.50,".
            return string.Format(@"INSERT INTO EUROHERMES_LIST (ID, NUMER_LISTU, ID_EUROHERMES, NUMER_SLEDZENIA, RETOURE_IDC, CZY_ADR_NIEPRAWIDLOWY, NAD_ID, NAD_NAZWA, NAD_TYP, NAD_ULICA, NAD_ULICA_NR, NAD_CARE, NAD_KOD_POCZTOWY,NAD_KOD_KRAJU,  NAD_MIEJSCOWOSC, NAD_REGION, NAD_STAN, NAD_PIETRO, NAD_POKOJ, NAD_TELEFON, NAD_EMAIL, NAD_FAX, NAD_TELEFON_MOB, NAD_INTERNET, NAD_OS_KONTAKT, NAD_BANK_WLASCICIEL, NAD_BANK_NR, NAD_BANK_KOD, NAD_BANK_NAZWA, NAD_BANK_IBAN, NAD_BANK_BIC, ODB_POZDR, ODB_TYTUL, ODB_IMIE, ODB_IMIE2, ODB_NAZWISKO, ODB_NAZWA_FIRMY, ODB_NAZWA_FIRMY2, ODB_TYP, ODB_ULICA, ODB_ULICA_NR, ODB_CARE, ODB_KOD_POCZTOWY, ODB_KOD_KRAJU, ODB_MIEJSCOWOSC, ODB_REGION, ODB_STAN, ODB_PIETRO, ODB_POKOJ, ODB_TELEFON, ODB_EMAIL, ODB_FAX, ODB_TELEFON_MOB, ODB_INTERNET, ODB_OS_KONTAKT, PACZKA_TYP, PACZKA_WAGA, PACZKA_DLUGOSC, PACZKA_SZEROKOSC, PACKZA_WYSOKOSC, UBEZPIECZENIE_KWOTA, UBEZPIECZENIE_WALUTA, POBRANIE_KWOTA, POBRANIE_WALUTA, OPIS, UWAGI, REFERENCJA) " +
                                 @" VALUES (
{0},  -- *ID
'{1}',  -- NUMER_LISTU
'{2}',  -- ID_EUROHERMES
'{3}',  -- NUMER_SLEDZENIA
'{4}',  -- RETOURE_IDC
'{5}',  -- CZY_ADR_NIEPRAWIDLOWY
{6}, -- NAD_ID
'{7}',  -- NAD_NAZWA
{8}, -- NAD_TYP 
'{9}', -- NAD_ULICA 
'{10}',  -- NAD_ULICA_NR 
'{11}',  -- NAD_CARE 
'{12}', -- NAD_KOD_POCZTOWY 
'{13}', -- NAD_KOD_KRAJU
'{14}',  -- NAD_MIEJSCOWOSC
'{15}', -- NAD_REGION
'{16}', -- NAD_STAN
'{17}',  -- NAD_PIETRO
'{18}', -- NAD_POKOJ
'{19}',  -- NAD_TELEFON
'{20}',  -- NAD_EMAIL
'{21}',  -- NAD_FAX
'{22}', -- NAD_TELEFON_MOB
'{23}', -- NAD_INTERNET
'{24}', -- NAD_OS_KONTAKT
'{25}',  -- NAD_BANK_WLASCICIEL
'{26}', -- NAD_BANK_NR
'{27}', -- NAD_BANK_KOD
'{28}', -- NAD_BANK_NAZWA
'{29}',  -- NAD_BANK_IBAN
'{30}', -- NAD_BANK_BIC
'{31}', -- ODB_POZDR
'{32}', -- ODB_TYTUL
'{33}', -- ODB_IMIE
'{34}', -- ODB_IMIE2
'{35}', -- ODB_NAZWISKO
'{36}', -- ODB_NAZWA_FIRMY
'{37}', -- ODB_NAZWA_FIRMY2
{38}, 
'{39}', -- ODB_ULICA
'{40}', -- ODB_ULICA_NR
'{41}', -- ODB_CARE
'{42}', -- ODB_KOD_POCZTOWY
'{43}', -- ODB_KOD_KRAJU
'{44}',  -- ODB_MIEJSCOWOSC
'{45}', -- ODB_REGION
'{46}', -- ODB_STAN
'{47}', -- ODB_PIETRO
'{48}', -- ODB_POKOJ
'{49}', -- ODB_TELEFON
'{50}', -- ODB_EMAIL
'{51}', -- ODB_FAX
'{52}', -- ODB_TELEFON_MOB
'{53}', -- ODB_INTERNET
'{54}',  -- ODB_OS_KONTAKT
{55}, -- PACZKA_TYP
{56} -- PACZKA_WAGA
{57},  -- PACZKA_DLUGOSC
{58}, -- PACZKA_SZEROKOSC
{59}, -- PACKZA_WYSOKOSC
{60} -- UBEZPIECZENIE_KWOTA
'{61}', -- UBEZPIECZENIE_WALUTA
{62} -- POBRANIE_KWOTA
'{63}', -- POBRANIE_WALUTA
'{64}', -- OPIS
'{65}', -- UWAGI
'{66}' -- REFERENCJA 
);", id, Escape(NumerListu), IdEurohermes, Escape(NumerWewnetrzny), Escape(RetoureIdc), Escape(CzyAdresNieprawidlowy), Nadawca.Id, Escape(Nadawca?.NazwaFirmy), (int)Nadawca.Typ,
     Escape(Nadawca.Adres.NazwaUlicy, 255), Escape(Nadawca.Adres.NumerUlicy, 80), Escape(Nadawca.Adres.CareOfName, 255), Escape(Nadawca.Adres.KodPocztowy),
     Escape(Nadawca.Adres.KodKraju), Escape(Nadawca.Adres.Miejscowosc), Escape(Nadawca.Adres.Dzielnica, 80), Escape(Nadawca.Adres.Stan, 80), Escape(Nadawca.Adres.NumerPietra),
     Escape(Nadawca.Adres.NumerPokoju), Escape(Nadawca.Kontakt.Telefon), Escape(Nadawca.Kontakt.Email), Escape(Nadawca.Kontakt.Fax), Escape(Nadawca.Kontakt.TelefonMobilny),
     Escape(Nadawca.Kontakt.Internet), Escape(Nadawca.Kontakt.OsobaKontaktowa), Escape(Nadawca.KontoBankowe.Wlasciciel), Escape(Nadawca.KontoBankowe.Numer),
     Escape(Nadawca.KontoBankowe.KodBanku), Escape(Nadawca.KontoBankowe.NazwaBanku), Escape(Nadawca.KontoBankowe.Iban), Escape(Nadawca.KontoBankowe.Bic), Escape(Odbiorca.Pozdrowienie, 80),
     Escape(Odbiorca.Tytul, 80), Escape(Odbiorca.Imie, 80), Escape(Odbiorca.DrugieImie), Escape(Odbiorca.Nazwisko, 200), Escape(Odbiorca.NazwaFirmy, 255), Escape(Odbiorca.DodatkowaNazwaFirmy, 255), (int)Odbiorca.Typ, Escape(Odbiorca.Adres.NazwaUlicy, 255),
     Escape(Odbiorca.Adres.NumerUlicy, 20), Escape(Odbiorca.Adres.CareOfName, 255), Escape(Odbiorca.Adres.KodPocztowy), Escape(Odbiorca.Adres.KodKraju), Escape(Odbiorca.Adres.Miejscowosc), Escape(Odbiorca.Adres.Dzielnica, 80),
     Escape(Odbiorca.Adres.Stan, 80), Escape(Odbiorca.Adres.NumerPietra, 10), Escape(Odbiorca.Adres.NumerPokoju, 10), Escape(Odbiorca.Kontakt.Telefon, 80), Escape(Odbiorca.Kontakt.Email, 255),
     Escape(Odbiorca.Kontakt.Fax, 80), Escape(Odbiorca.Kontakt.TelefonMobilny, 80), Escape(Odbiorca.Kontakt.Internet, 80), Escape(Odbiorca.Kontakt.OsobaKontaktowa, 255),
     (int)Paczka.Typ, string.Format(kultura, "{0:0.00},", Paczka.Waga), Paczka.Dlugosc, Paczka.Szerokosc, Paczka.Wysokosc, string.Format(kultura, "{0:0.00},", KwotaUbezpieczenia), Escape(WalutaUbezpieczenia), string.Format(kultura, "{0:0.00},", KwotaPobrania),
     Escape(WalutaPobrania), Escape(Opis), Escape(UwagiDoDoreczenia), Escape(Referencja));
        }
        /// <summary>
        /// The single parcel's type, weight and dimensions are already written into the list row by
        /// GetInsertQueryList, so this returns an empty string.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;

        }


        /// <summary>
        /// Copies the recipient, amounts and parcel weight into a new RekordHistorii and marks it
        /// as not ignored. It needs Odbiorca with its Adres and Kontakt, and Paczka, all non-null.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slownikKrajow)
        {
            RekordHistorii wynik = new RekordHistorii();
            wynik.ZapiszDaneZrodla(this);
            wynik.CzyIgnorowany = false;
            wynik.KwotaPobrania = KwotaPobrania;
            wynik.KwotaUbezpieczenia = KwotaUbezpieczenia;
            wynik.OpisZawartosci = Opis;
            wynik.Uwagi = UwagiDoDoreczenia;

            // This record always holds one parcel, which matches GetLiczbaPodpaczek.
            wynik.LiczbaPaczek = 1;
            wynik.WagaPaczek = Paczka.Waga;

            // The two company names are joined with a space even when one is empty: "Firma" and ""
            // give "Firma ", and two empty names give " ".
            wynik.NazwaOdbiorcy = Odbiorca.NazwaFirmy + " " + Odbiorca.DodatkowaNazwaFirmy;
            wynik.NumerNIPOdbiorcy = string.Empty; //brak na takim poziomie


            // The first and second names are joined the same way: "Jan" and "" give "Jan ".
            wynik.ImieOdbiorcy = Odbiorca.Imie + " " + Odbiorca.DrugieImie;
            wynik.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            wynik.KodKrajuOdbiorcy = Odbiorca.Adres.KodKraju;
            // The country name comes from the supplied dictionary, keyed by the recipient's
            // country code.
            wynik.NazwakrajuOdbiorcy = slownikKrajow.GetNazwaKraju(Odbiorca.Adres.KodKraju);
            wynik.KodPocztowyOdbiorcy = Odbiorca.Adres.KodPocztowy;
            wynik.MiastoOdbiorcy = Odbiorca.Adres.Miejscowosc;
            wynik.UlicaOdbiorcy = Odbiorca.Adres.NazwaUlicy;
            wynik.NumerDomuOdbiorcy = Odbiorca.Adres.NumerUlicy;
            wynik.NumerLokaluOdbiorcy = Odbiorca.Adres.NumerPokoju;

            wynik.EmailOdbiorcy = Odbiorca.Kontakt.Email;
            // The history phone number is the recipient's mobile number, not Kontakt.Telefon.
            wynik.TelefonOdbiorcy = Odbiorca.Kontakt.TelefonMobilny;
            // Any recipient type other than Firma counts as not a company.
            wynik.CzyFirma = Odbiorca.Typ == TypKontrahentaEurohermes.Firma;

            return wynik;
        }
        /// <summary>
        /// Tells the caller how many sub-parcel ids to reserve, and that number is always 1.
        /// ZapiszIdPodpaczek then consumes that one id.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 1;
        }
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // Only the first id is kept and any extras are ignored. An empty list throws
            // ArgumentOutOfRangeException.
            Paczka.IdHistorii = identyfikatory[0];
        }
        /// <summary>
        /// Returns a one-element list describing the parcel. Its Id is whatever ZapiszIdPodpaczek
        /// stored in Paczka.IdHistorii.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<PodpaczkaHistorii> wynik = new List<PodpaczkaHistorii>();

            PodpaczkaHistorii ph = new PodpaczkaHistorii();
            ph.Id = Paczka.IdHistorii;
            ph.IdListu = ID;
            // The type is stored as the enum member name, not its integer, unlike the insert,
            // which writes (int)Paczka.Typ.
            ph.Typ = Paczka.Typ.ToString();
            ph.Waga = Paczka.Waga;
            ph.Dlugosc = Paczka.Dlugosc;
            ph.Szerokosc = Paczka.Szerokosc;
            ph.Wysokosc = Paczka.Wysokosc;
            ph.Numer = NumerListu;
            // The carrier-side id is stored as decimal text: 12345 becomes "12345".
            ph.idOperatora = IdEurohermes.ToString();

            wynik.Add(ph);
            return wynik;
        }
        /// <summary>
        /// Reverses GetInsertQueryList: it reads the same column names, including the spelling
        /// PACKZA_WYSOKOSC, and replaces Nadawca, Odbiorca and Paczka with freshly created objects.
        /// Text columns that are NULL become "", because DBNull.ToString() returns an empty string.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Unlike the other numeric columns, ID has no DBNull check, so a NULL ID throws
            // InvalidCastException from Convert.ToInt32.
            ID = Convert.ToInt32(dr["ID"]);
            NumerListu = dr["NUMER_LISTU"].ToString();
            // A NULL carrier id becomes 0 rather than throwing.
            IdEurohermes = dr["ID_EUROHERMES"] != DBNull.Value ? Convert.ToInt64(dr["ID_EUROHERMES"]) : 0;
            NumerWewnetrzny = dr["NUMER_SLEDZENIA"].ToString();
            RetoureIdc = dr["RETOURE_IDC"].ToString();
            CzyAdresNieprawidlowy = dr["CZY_ADR_NIEPRAWIDLOWY"].ToString();

            //Nadawca
            Nadawca = new NadawcaEurohermes();
            Nadawca.Id = dr["NAD_ID"] != DBNull.Value ? Convert.ToInt32(dr["NAD_ID"]) : 0;
            Nadawca.NazwaFirmy = dr["NAD_NAZWA"].ToString();
            // A NULL type falls back to 0 before the cast to the enum, so the enum member with
            // value 0 is used.
            Nadawca.Typ = (TypKontrahentaEurohermes)(dr["NAD_TYP"] != DBNull.Value ? Convert.ToInt32(dr["NAD_TYP"]) : 0);
            Nadawca.Adres = new AdresEurohermes();
            Nadawca.Adres.NazwaUlicy = dr["NAD_ULICA"].ToString();
            Nadawca.Adres.NumerUlicy = dr["NAD_ULICA_NR"].ToString();
            Nadawca.Adres.CareOfName = dr["NAD_CARE"].ToString();
            Nadawca.Adres.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Adres.KodKraju = dr["NAD_KOD_KRAJU"].ToString();
            Nadawca.Adres.Miejscowosc = dr["NAD_MIEJSCOWOSC"].ToString();
            Nadawca.Adres.Dzielnica = dr["NAD_REGION"].ToString();
            Nadawca.Adres.Stan = dr["NAD_STAN"].ToString();
            Nadawca.Adres.NumerPietra = dr["NAD_PIETRO"].ToString();
            Nadawca.Adres.NumerPokoju = dr["NAD_POKOJ"].ToString();
            Nadawca.Kontakt = new KontaktEurohermes();
            Nadawca.Kontakt.Telefon = dr["NAD_TELEFON"].ToString();
            Nadawca.Kontakt.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Kontakt.Fax = dr["NAD_FAX"].ToString();
            Nadawca.Kontakt.TelefonMobilny = dr["NAD_TELEFON_MOB"].ToString();
            Nadawca.Kontakt.Internet = dr["NAD_INTERNET"].ToString();
            Nadawca.Kontakt.OsobaKontaktowa = dr["NAD_OS_KONTAKT"].ToString();
            Nadawca.KontoBankowe = new KontoBankoweEurohermes();
            Nadawca.KontoBankowe.Wlasciciel = dr["NAD_BANK_WLASCICIEL"].ToString();
            Nadawca.KontoBankowe.Numer = dr["NAD_BANK_NR"].ToString();
            Nadawca.KontoBankowe.KodBanku = dr["NAD_BANK_KOD"].ToString();
            Nadawca.KontoBankowe.NazwaBanku = dr["NAD_BANK_NAZWA"].ToString();
            Nadawca.KontoBankowe.Iban = dr["NAD_BANK_IBAN"].ToString();
            Nadawca.KontoBankowe.Bic = dr["NAD_BANK_BIC"].ToString();

            //Odbiorca
            Odbiorca = new OdbiorcaEurohermes();
            Odbiorca.Pozdrowienie = dr["ODB_POZDR"].ToString();
            Odbiorca.Tytul = dr["ODB_TYTUL"].ToString();
            Odbiorca.Imie = dr["ODB_IMIE"].ToString();
            Odbiorca.DrugieImie = dr["ODB_IMIE2"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.NazwaFirmy = dr["ODB_NAZWA_FIRMY"].ToString();
            Odbiorca.DodatkowaNazwaFirmy = dr["ODB_NAZWA_FIRMY2"].ToString();
            Odbiorca.Typ = (TypKontrahentaEurohermes)(dr["ODB_TYP"] != DBNull.Value ? Convert.ToInt32(dr["ODB_TYP"]) : 0);
            Odbiorca.Adres = new AdresEurohermes();
            Odbiorca.Adres.NazwaUlicy = dr["ODB_ULICA"].ToString();
            Odbiorca.Adres.NumerUlicy = dr["ODB_ULICA_NR"].ToString();
            Odbiorca.Adres.CareOfName = dr["ODB_CARE"].ToString();
            Odbiorca.Adres.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Adres.KodKraju = dr["ODB_KOD_KRAJU"].ToString();
            Odbiorca.Adres.Miejscowosc = dr["ODB_MIEJSCOWOSC"].ToString();
            Odbiorca.Adres.Dzielnica = dr["ODB_REGION"].ToString();
            Odbiorca.Adres.Stan = dr["ODB_STAN"].ToString();
            Odbiorca.Adres.NumerPietra = dr["ODB_PIETRO"].ToString();
            Odbiorca.Adres.NumerPokoju = dr["ODB_POKOJ"].ToString();
            Odbiorca.Kontakt = new KontaktEurohermes();
            Odbiorca.Kontakt.Telefon = dr["ODB_TELEFON"].ToString();
            Odbiorca.Kontakt.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Kontakt.Fax = dr["ODB_FAX"].ToString();
            Odbiorca.Kontakt.TelefonMobilny = dr["ODB_TELEFON_MOB"].ToString();
            Odbiorca.Kontakt.Internet = dr["ODB_INTERNET"].ToString();
            Odbiorca.Kontakt.OsobaKontaktowa = dr["ODB_OS_KONTAKT"].ToString();
            //Paczka
            Paczka = new PaczkaEurohermes();
            Paczka.Typ = (TypPaczkiEurohermes)(dr["PACZKA_TYP"] != DBNull.Value ? Convert.ToInt32(dr["PACZKA_TYP"]) : 0);
            // Weight keeps its decimal fraction, while the length, width and height columns are
            // read as whole integers.
            Paczka.Waga = dr["PACZKA_WAGA"] != DBNull.Value ? Convert.ToDecimal(dr["PACZKA_WAGA"]) : 0m;
            Paczka.Dlugosc = dr["PACZKA_DLUGOSC"] != DBNull.Value ? Convert.ToInt32(dr["PACZKA_DLUGOSC"]) : 0;
            Paczka.Szerokosc = dr["PACZKA_SZEROKOSC"] != DBNull.Value ? Convert.ToInt32(dr["PACZKA_SZEROKOSC"]) : 0;
            Paczka.Wysokosc = dr["PACKZA_WYSOKOSC"] != DBNull.Value ? Convert.ToInt32(dr["PACKZA_WYSOKOSC"]) : 0;
            // Missing amounts become 0, so a record read back without insurance or COD reports 0
            // in GetRekordHistorii.
            KwotaUbezpieczenia = dr["UBEZPIECZENIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE_KWOTA"]) : 0;
            WalutaUbezpieczenia = dr["UBEZPIECZENIE_WALUTA"].ToString();
            KwotaPobrania = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"]) : 0;
            WalutaPobrania = dr["POBRANIE_WALUTA"].ToString();
            Opis = dr["OPIS"].ToString();
            UwagiDoDoreczenia = dr["UWAGI"].ToString();
            Referencja = dr["REFERENCJA"].ToString();
        }


    }
}
