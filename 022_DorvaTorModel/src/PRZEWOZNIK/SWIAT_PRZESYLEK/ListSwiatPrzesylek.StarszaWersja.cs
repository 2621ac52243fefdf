/*
 * Represents a carrier shipment list with one package, sender and recipient addresses, three
 * service groups and an optional operator, and moves it between a flat SWIAT_PRZESYLEK_LIST row
 * and history records. GetInsertQueryList writes every field as one INSERT in a fixed column
 * order, and Konwertuj reads the same columns back from a DataRow, so the two must change
 * together. For history, the list counts as exactly one sub-package: ZapiszIdPodpaczek stores its
 * id on Paczka and GetPodpaczkaHistorii reads it back. Packaging may only overwrite that one
 * package, never add another. Every setter in the three classes skips its change notification when
 * the value is unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    /// ID and NumerListu are not declared here and are inherited. Each property setter returns
    /// early when the new value equals the stored one, so assigning the same value twice calls
    /// OnPropertyChanged only once.
    /// </summary>
    [Serializable]
    public class ListSwiatPrzesylek : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        private string _identyfikator;

        /// <summary>
        /// The single package of the list. GetRekordHistorii, ZapiszIdPodpaczek,
        /// GetPodpaczkaHistorii and NadpiszPaczkiOpakowaniami read it without a null check, so it
        /// must be set before they run; Konwertuj sets it.
        /// </summary>
        private PaczkaSwiatPrzesylek _paczka;



        private AdresSwiatPrzesylek _nadawca;

        private AdresSwiatPrzesylek _odbiorca;



        /// <summary>
        /// Written as 0 or 1 to CZY_WYZN_OPERATOR and restored by Konwertuj only when the stored
        /// text is "1".
        /// </summary>
        private bool _czyWyznaczanyOperator;

        private UslugiNonRoutingSp _uslugiNonRouting;

        private UslugiSp _uslugi;


        /// <summary>
        /// The package count kept beside the single Paczka. It multiplies the weight in the history
        /// record but never creates extra sub-packages.
        /// </summary>
        private int _liczbaPaczek;

        private UslugiPreRoutingSp _uslugiPreRouting;

        public ListSwiatPrzesylek()
        {
        }

        public string Identyfikator
        {
            get { return _identyfikator; }
            set
            {
                // The ordinal comparison treats "abc" and "ABC" as different, so a change in case
                // alone still notifies. Two nulls count as equal.
                if (string.Equals(_identyfikator, value, StringComparison.Ordinal))
                    return;
                _identyfikator = value;
                OnPropertyChanged(jq.Identyfikator);
            }
        }

        public PaczkaSwiatPrzesylek Paczka
        {
            get { return _paczka; }
            set
            {
                // The static object.Equals accepts null on either side and otherwise defers to the
                // type's Equals, so replacing the object with an equal one raises nothing.
                if (Equals(_paczka, value))
                    return;
                _paczka = value;
                OnPropertyChanged(jq.Paczka);
            }
        }

        public AdresSwiatPrzesylek Nadawca
        {
            get { return _nadawca; }
            set
            {
                if (Equals(_nadawca, value))
                    return;
                _nadawca = value;
                OnPropertyChanged(jq.Nadawca);
            }
        }

        public AdresSwiatPrzesylek Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (Equals(_odbiorca, value))
                    return;
                _odbiorca = value;
                OnPropertyChanged(jq.Odbiorca);
            }
        }

        public bool CzyWyznaczanyOperator
        {
            get { return _czyWyznaczanyOperator; }
            set
            {
                if (_czyWyznaczanyOperator == value)
                    return;
                _czyWyznaczanyOperator = value;
                OnPropertyChanged(jq.CzyWyznaczanyOperator);
            }
        }

        public UslugiNonRoutingSp UslugiNonRouting
        {
            get { return _uslugiNonRouting; }
            set
            {
                if (Equals(_uslugiNonRouting, value))
                    return;
                _uslugiNonRouting = value;
                OnPropertyChanged(jq.UslugiNonRouting);
            }
        }

        public UslugiSp Uslugi
        {
            get { return _uslugi; }
            set
            {
                if (Equals(_uslugi, value))
                    return;
                _uslugi = value;
                OnPropertyChanged(jq.Uslugi);
            }
        }

        public int LiczbaPaczek
        {
            get { return _liczbaPaczek; }
            set
            {
                if (_liczbaPaczek == value)
                    return;
                _liczbaPaczek = value;
                OnPropertyChanged(jq.LiczbaPaczek);
            }
        }

        public UslugiPreRoutingSp UslugiPreRouting
        {
            get { return _uslugiPreRouting; }
            set
            {
                if (Equals(_uslugiPreRouting, value))
                    return;
                _uslugiPreRouting = value;
                OnPropertyChanged(jq.UslugiPreRouting);
            }
        }


        /// <summary>
        /// Builds a single INSERT statement for the whole list. The package, services and operator
        /// go into the same row, which is why GetInsertQueryPodpaczki has nothing to add.
        /// formatDaty is not read here.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var querry = new StringBuilder();

            // The column list fixes the order of the VALUES below. Each AppendLine supplies
            // exactly one value in that order, so a new column needs a value appended at the
            // matching position and a matching read in Konwertuj.
            querry.AppendLine(
                "INSERT INTO SWIAT_PRZESYLEK_LIST(ID, NUMER_LP, IDENTYFIKATOR, NAD_FIRMA, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, NAD_KRAJ, NAD_KOD_POCZTOWY, NAD_MIEJSCOWOSC, NAD_LINIA1, NAD_LINIA2, ODB_FIRMA, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIEJSCOWOSC, ODB_LINIA1, ODB_LINIA2, PAC_WAGA, PAC_DLUGOSC, PAC_SZEROKOSC, PAC_WYSOKOSC, PAC_REFERENCJA, PAC_ZAWARTOSC, PAC_WARTOSC, PAC_LICZBA, USL_COD, USL_COD_WALUTA, USL_COD_NR_RACH, USL_PICKUP, USL_COLLATION, CZY_WYZN_OPERATOR, ID_OPERATORA, NAZWA_OPERATORA) " +
                " VALUES(");
            // The row key is the id argument, not this object's ID. Konwertuj later loads that key
            // into ID.
            querry.AppendLine($"{id},");
            // Text values are placed inside single quotes around Escape's result. Where a second
            // argument is given, it matches the width in the trailing column comment, for example
            // 100 for PAC_REFERENCJA VARCHAR(100) and 256 for PAC_ZAWARTOSC.
            querry.AppendLine($"'{Escape(NumerListu)}',"); //NUMER_LP
            querry.AppendLine($"'{Escape(Identyfikator)}',"); //IDENTYFIKATOR
            // Nadawca may be null: the ?. operator and ?? string.Empty turn every sender column
            // into '' instead of throwing.
            querry.AppendLine($"'{Escape(Nadawca?.NazwaFirmy ?? string.Empty, 200)}',"); //NAD_FIRMA
            querry.AppendLine($"'{Escape(Nadawca?.Nazwisko ?? string.Empty, 100)}',"); //NAD_NAZWISKO
            querry.AppendLine($"'{Escape(Nadawca?.Email ?? string.Empty, 200)}',");//NAD_EMAIL
            querry.AppendLine($"'{Escape(Nadawca?.Telefon ?? string.Empty, 80)}',");//NAD_TELEFON
            querry.AppendLine($"'{Escape(Nadawca?.KodKraju ?? string.Empty, 2)}',");//NAD_KRAJ
            querry.AppendLine($"'{Escape(Nadawca?.KodPocztowy ?? string.Empty, 45)}',");//NAD_KOD_POCZTOWY
            querry.AppendLine($"'{Escape(Nadawca?.Miejscowosc ?? string.Empty, 100)}',");//NAD_MIEJSCOWOSC
            querry.AppendLine($"'{Escape(Nadawca?.Linia1 ?? string.Empty, 100)}',");//NAD_LINIA1
            querry.AppendLine($"'{Escape(Nadawca?.Linia2 ?? string.Empty, 100)}',");//NAD_LINIA2
            querry.AppendLine($"'{Escape(Odbiorca?.NazwaFirmy ?? string.Empty, 200)}',");//ODB_FIRMA
            querry.AppendLine($"'{Escape(Odbiorca?.Nazwisko ?? string.Empty, 100)}',");//ODB_NAZWISKO
            querry.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty, 2002)}',");//ODB_EMAIL
            querry.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty, 80)}',");//ODB_TELEFON
            querry.AppendLine($"'{Escape(Odbiorca?.KodKraju ?? string.Empty, 2)}',");//ODB_KRAJ
            querry.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty, 45)}',");//ODB_KOD_POCZTOWY
            querry.AppendLine($"'{Escape(Odbiorca?.Miejscowosc ?? string.Empty, 100)}',");//ODB_MIEJSCOWOSC
            querry.AppendLine($"'{Escape(Odbiorca?.Linia1 ?? string.Empty, 100)}',");//ODB_LINIA1
            querry.AppendLine($"'{Escape(Odbiorca?.Linia2 ?? string.Empty, 100)}',");//ODB_LINIA2
            // The weight is formatted to two decimals in the supplied culture. For example, 2.5
            // becomes 2.50 with the invariant culture, and a missing Paczka writes 0.00.
            querry.AppendLine(string.Format(kultura, "{0:0.00},", Paczka?.Waga ?? decimal.Zero));//PAC_WAGA LONGINT NOT NULL,
            // Dimensions, value and count are written unquoted as integers. Each falls back to 0
            // when Paczka is null.
            querry.AppendLine($"{Paczka?.Dlugosc ?? 0},");//PAC_DLUGOSC LONGINT NOT NULL,
            querry.AppendLine($"{Paczka?.Szerokosc ?? 0},");//PAC_SZEROKOSC LONGINT NOT NULL,
            querry.AppendLine($"{Paczka?.Wysokosc ?? 0},");//PAC_WYSOKOSC LONGINT NOT NULL,
            querry.AppendLine($"'{Escape(Paczka?.Referencja ?? string.Empty, 100)}',");//PAC_REFERENCJA VARCHAR(100) NOT NULL,
            querry.AppendLine($"'{Escape(Paczka?.Zawartosc ?? string.Empty, 256)}',");//PAC_ZAWARTOSC VARCHAR(256) NOT NULL,
            querry.AppendLine($"{Paczka?.Wartosc ?? 0},");//PAC_WARTOSC LONGINT NOT NULL,
            querry.AppendLine($"{LiczbaPaczek},");//PAC_LICZBA LONGINT NOT NULL,
            // The cash-on-delivery amount uses the same two-decimal culture formatting as the
            // weight, and is 0.00 when Uslugi is null.
            querry.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi?.KwotaPobrania ?? decimal.Zero));//USL_COD DOUBLE PRECISION,
            querry.AppendLine($"'{Escape(Uslugi?.WalutaPobrania ?? string.Empty, 5)}',");//USL_COD_WALUTA VARCHAR(5) NOT NULL,
            querry.AppendLine($"'{Escape(Uslugi?.NumerRachunkuBankowego ?? string.Empty, 50)}',");//USL_COD_NR_RACH VARCHAR(50) NOT NULL,
            // The pickup kind is stored as its enum's integer value, with Brak when
            // UslugiPreRouting is null. Konwertuj casts the integer back to the enum.
            querry.AppendLine(
                $"{(int) (UslugiPreRouting?.Podjecie ?? RodzajPodjeciaSwiatPrzesylek.Brak)},"); //--USL_PICKUP            
            // Convert.ToInt16 turns true into 1 and false into 0, and the result is quoted.
            // Konwertuj recognises exactly the text "1".
            querry.AppendLine($"'{Convert.ToInt16(UslugiNonRouting?.OdbiorPrzezKurier ?? false)}',");//USL_COLLATION SMALLINT NOT NULL,
            querry.AppendLine($"'{Convert.ToInt16(CzyWyznaczanyOperator)}',");//CZY_WYZN_OPERATOR SMALLINT NOT NULL,--odpowiednik Usl Preuring.WyznaczOperatora, jesli true to na stronie bedzie aktywny ten przelcznik
            // With no UslugiNonRouting or no Operator, the id is written as 0. Konwertuj likewise
            // maps a null ID_OPERATORA to 0.
            querry.AppendLine(
                $"{UslugiNonRouting?.Operator?.Id ?? 0},");//ID_OPERATORA LONGINT, --jesli null to nie uzywac, natomiast jesli wybrano przez uzytkownika to tutaj ustawiane jest ID wybranego operatora wygenerowane gdzie indziej
            // The last value closes both the VALUES list and the statement with ");".
            querry.AppendLine($"'{Escape(UslugiNonRouting?.Operator?.Nazwa ?? string.Empty, 100)}');");//NAZWA_OPERATORA VARCHAR(100) NOT NULL

            return querry.ToString();
        }

        /// <summary>
        /// The single package is already part of the list row written by GetInsertQueryList, so no
        /// separate statement is produced.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds the history summary and looks up the recipient's country name through sloKraje.
        /// Insurance, remarks, NIP, first name and house and flat numbers are always empty, because
        /// the list carries no such fields. Paczka.Zawartosc, Odbiorca.Email and Odbiorca.Telefon
        /// are read without null checks, so Paczka and Odbiorca must be set.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rh = new RekordHistorii();

            //Kraj KrajNadawcy
            rh.ZapiszDaneZrodla(this);
            // Every record built here is marked as not ignored.
            rh.CzyIgnorowany = false;

            //Decimal KwotaPobrania
            rh.KwotaPobrania = Uslugi?.KwotaPobrania ?? decimal.Zero;

            //Int32 KwotaUbezpieczenia
            rh.KwotaUbezpieczenia = decimal.Zero;

            //String OpisZawartosci
            rh.OpisZawartosci = Paczka.Zawartosc;

            //string Uwagi
            rh.Uwagi = string.Empty;

            //int LiczbaPaczek
            rh.LiczbaPaczek = LiczbaPaczek;

            // The total weight is the per-package weight times the count. For example, Waga 2.5
            // with LiczbaPaczek 3 gives 7.5. A null Paczka makes the lifted product null, and ??
            // turns that into 0.
            var liczbaPaczek = (decimal) LiczbaPaczek;
            //Decimal WagaPaczek
            rh.WagaPaczek = (Paczka?.Waga) * liczbaPaczek ?? decimal.Zero;


            //--zapisuje skeszowane dane odbiorcy
            rh.NazwaOdbiorcy = Odbiorca?.NazwaFirmy;
            // The list has no NIP or first-name data, so these are stored empty rather than left
            // null.
            rh.NumerNIPOdbiorcy = string.Empty;
            rh.ImieOdbiorcy = string.Empty;
            rh.NazwiskoOdbiorcy = Odbiorca?.Nazwisko;

            //Kraj KrajOdbiorcy
            rh.KodKrajuOdbiorcy = Odbiorca?.KodKraju;
            // When Odbiorca is null, GetNazwaKraju receives a null code.
            rh.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca?.KodKraju);

            rh.KodPocztowyOdbiorcy = Odbiorca?.KodPocztowy;

            rh.MiastoOdbiorcy = Odbiorca?.Miejscowosc;

            // Null parts concatenate as empty text. For example, Linia1 "Prosta 5" with Linia2
            // null gives "Prosta 5 " with a trailing space.
            rh.UlicaOdbiorcy = Odbiorca?.Linia1 + " " + Odbiorca?.Linia2;
            rh.NumerDomuOdbiorcy = string.Empty;
            rh.NumerLokaluOdbiorcy = string.Empty;

            rh.EmailOdbiorcy = Odbiorca.Email;

            rh.TelefonOdbiorcy = Odbiorca.Telefon;

            // The recipient counts as a company when its company name has any non-whitespace
            // character; an empty or null name gives false.
            rh.CzyFirma = !string.IsNullOrWhiteSpace(Odbiorca?.NazwaFirmy);
            return rh;
        }

        /// <summary>
        /// Always one, which matches ZapiszIdPodpaczek reading only the first id and
        /// GetPodpaczkaHistorii returning one entry.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 1;
        }

        /// <summary>
        /// Stores the first id on Paczka, where GetPodpaczkaHistorii reads it back as the
        /// sub-package Id. An empty list throws ArgumentOutOfRangeException, and any further ids
        /// are ignored.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            Paczka.IdHistorii = identyfikatory[0];
        }

        /// <summary>
        /// Returns a one-element list describing Paczka, tied to the list through ID and to the
        /// carrier data through Identyfikator. Optional fields are appended as Name=value
        /// descriptions only when they carry data.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var pal = new List<PodpaczkaHistorii>();
            var podpaczka = new PodpaczkaHistorii
            {
                Id = Paczka.IdHistorii,
                Numer = NumerListu,
                IdListu = ID,
                idOperatora = Identyfikator,
                Waga = Paczka.Waga,
                Dlugosc = Paczka.Dlugosc,
                Szerokosc = Paczka.Szerokosc,
                Wysokosc = Paczka.Wysokosc,
            };
            // The enum's ToString gives the member name, so Wartosc 150 adds "Wartosc=150" and
            // Referencja "ABC" adds "Reference=ABC". A value of 0 or less, or blank text, adds
            // nothing.
            if (Paczka.Wartosc > 0)
                podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Wartosc.ToString()}={Paczka.Wartosc}");
            if (!string.IsNullOrWhiteSpace(Paczka.Referencja))
                podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.Reference.ToString()}={Paczka.Referencja}");
            if (!string.IsNullOrWhiteSpace(Paczka.Zawartosc))
                podpaczka.DodajOpis($"{DodatkowePolaPodpaczki.PackageDescription.ToString()}={Paczka.Zawartosc}");
            pal.Add(podpaczka);
            return pal;
        }

        /// <summary>
        /// Rebuilds the list from a row holding the columns written by GetInsertQueryList. It
        /// creates new address, package, service and operator objects, replacing any held before,
        /// so earlier references see none of the loaded values.
        /// </summary>
        public void Konwertuj(DataRow wiersz, CultureInfo kultura, string formatDaty)
        {
            // ID has no DBNull check, so the row must carry a key; Convert.ToInt32 on DBNull
            // throws InvalidCastException.
            ID = Convert.ToInt32(wiersz[SpList.ID]);
            // Text columns go through ToString, so a DBNull arrives as an empty string rather than
            // null.
            NumerListu = wiersz[SpList.NUMER_LP].ToString();
            Identyfikator = wiersz[SpList.IDENTYFIKATOR].ToString();

            Nadawca = new AdresSwiatPrzesylek();
            Nadawca.NazwaFirmy = wiersz[SpList.NAD_FIRMA].ToString();
            Nadawca.Nazwisko = wiersz[SpList.NAD_NAZWISKO].ToString();
            Nadawca.Email = wiersz[SpList.NAD_EMAIL].ToString();
            Nadawca.Telefon = wiersz[SpList.NAD_TELEFON].ToString();
            Nadawca.KodKraju = wiersz[SpList.NAD_KRAJ].ToString();
            Nadawca.KodPocztowy = wiersz[SpList.NAD_KOD_POCZTOWY].ToString();
            Nadawca.Miejscowosc = wiersz[SpList.NAD_MIEJSCOWOSC].ToString();
            Nadawca.Linia1 = wiersz[SpList.NAD_LINIA1].ToString();
            Nadawca.Linia2 = wiersz[SpList.NAD_LINIA2].ToString();

            Odbiorca = new AdresSwiatPrzesylek();
            Odbiorca.NazwaFirmy = wiersz[SpList.ODB_FIRMA].ToString();
            Odbiorca.Nazwisko = wiersz[SpList.ODB_NAZWISKO].ToString();
            Odbiorca.Email = wiersz[SpList.ODB_EMAIL].ToString();
            Odbiorca.Telefon = wiersz[SpList.ODB_TELEFON].ToString();
            Odbiorca.KodKraju = wiersz[SpList.ODB_KRAJ].ToString();
            Odbiorca.KodPocztowy = wiersz[SpList.ODB_KOD_POCZTOWY].ToString();
            Odbiorca.Miejscowosc = wiersz[SpList.ODB_MIEJSCOWOSC].ToString();
            Odbiorca.Linia1 = wiersz[SpList.ODB_LINIA1].ToString();
            Odbiorca.Linia2 = wiersz[SpList.ODB_LINIA2].ToString();

            Paczka = new PaczkaSwiatPrzesylek();
            // Numeric columns fall back to 0 when they hold DBNull.
            Paczka.Waga = wiersz[SpList.PAC_WAGA] != DBNull.Value ? Convert.ToDecimal(wiersz[SpList.PAC_WAGA]) : decimal.Zero;
            Paczka.Dlugosc = wiersz[SpList.PAC_DLUGOSC] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.PAC_DLUGOSC]) : 0;
            Paczka.Szerokosc = wiersz[SpList.PAC_SZEROKOSC] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.PAC_SZEROKOSC]) : 0;
            Paczka.Wysokosc = wiersz[SpList.PAC_WYSOKOSC] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.PAC_WYSOKOSC]) : 0;
            Paczka.Referencja = wiersz[SpList.PAC_REFERENCJA].ToString();
            Paczka.Zawartosc = wiersz[SpList.PAC_ZAWARTOSC].ToString();
            Paczka.Wartosc = wiersz[SpList.PAC_WARTOSC] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.PAC_WARTOSC]) : 0;
            LiczbaPaczek = wiersz[SpList.PAC_LICZBA] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.PAC_LICZBA]) : 0;

            Uslugi = new UslugiSp();
            Uslugi.KwotaPobrania = wiersz[SpList.USL_COD] != DBNull.Value ? Convert.ToDecimal(wiersz[SpList.USL_COD]) : decimal.Zero;
            Uslugi.WalutaPobrania = wiersz[SpList.USL_COD_WALUTA].ToString();
            Uslugi.NumerRachunkuBankowego = wiersz[SpList.USL_COD_NR_RACH].ToString();

            UslugiPreRouting = new UslugiPreRoutingSp();
            // A null pickup column maps to the enum value 0.
            UslugiPreRouting.Podjecie = (RodzajPodjeciaSwiatPrzesylek)(wiersz[SpList.USL_PICKUP] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.USL_PICKUP]) : 0);

            UslugiNonRouting = new UslugiNonRoutingSp();
            // A flag is true only when the column text is exactly "1". The value 0, an empty text
            // from DBNull or any other text gives false.
            UslugiNonRouting.OdbiorPrzezKurier = wiersz[SpList.USL_COLLATION].ToString() == "1";

            CzyWyznaczanyOperator = wiersz[SpList.CZY_WYZN_OPERATOR].ToString() == "1";

            // The operator object is created even when ID_OPERATORA is null, leaving Id 0 and the
            // name taken from NAZWA_OPERATORA.
            UslugiNonRouting.Operator = new OperatorSp();
            UslugiNonRouting.Operator.Id = wiersz[SpList.ID_OPERATORA] != DBNull.Value ? Convert.ToInt32(wiersz[SpList.ID_OPERATORA]) : 0;
            UslugiNonRouting.Operator.Nazwa = wiersz[SpList.NAZWA_OPERATORA].ToString();
        }

        /// <summary>
        /// Overwrites the single package's dimensions and weight from the given packaging.
        /// Referencja, Zawartosc, Wartosc and LiczbaPaczek are kept. Paczka must already exist.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania,
            MapowanieRodzajuOpakowaniaService mapowania)
        {
            // An empty list leaves the package as it was.
            if (!opakowania.Any())
            {
                return;
            }

            // The list holds one package, so two or more packagings cannot be mapped and throw.
            if (opakowania.Count > 1)
            {
                throw new InvalidOperationException("Nie można dodać więcej niż jednego opakowania dla listu nadawanego przez Świat Przesyłek");
            }

            var opakowanie = opakowania[0];
            // Each dimension goes through WGoreDoCalkowitej to fit the int fields, while the
            // weight is copied unchanged.
            Paczka.Dlugosc = opakowanie.Wymiary.Dlugosc.WGoreDoCalkowitej();
            Paczka.Szerokosc = opakowanie.Wymiary.Szerokosc.WGoreDoCalkowitej();
            Paczka.Wysokosc = opakowanie.Wymiary.Wysokosc.WGoreDoCalkowitej();
            Paczka.Waga = opakowanie.Waga;
        }

        /// <summary>
        /// Always throws. The list keeps exactly one package, and packaging can only overwrite it
        /// through NadpiszPaczkiOpakowaniami.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            throw new InvalidOperationException("Nie można dodać nowego opakowania dla przesyłki nadawanej przez Świat Przesyłek");
        }
    }

    #region Podrzedne klasy

    /// <summary>
    /// Holds the operator's id and name, written to ID_OPERATORA and NAZWA_OPERATORA and reloaded
    /// by Konwertuj.
    /// </summary>
    [Serializable]
    public class OperatorSp : INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing field, so subscribers are
        /// not serialized along with the object.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so a subscriber leaving between the null
            // check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        public int Id
        {
            get { return _id; }
            set
            {
                // An unchanged id raises no PropertyChanged.
                if (_id == value)return;
                _id = value;
                OnPropertyChanged(jq.Id);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // An ordinal comparison, so a change in letter case alone still notifies.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(jq.Nazwa);
            }
        }
    }

    /// <summary>
    /// Holds the data of the list's only package, shared by the INSERT, history and packaging
    /// methods of ListSwiatPrzesylek.
    /// </summary>
    [Serializable]
    public class PaczkaSwiatPrzesylek : INotifyPropertyChanged
    {
        private string _referencja;

        private string _zawartosc;

        private int _wysokosc;

        private int _dlugosc;

        private int _szerokosc;

        /// <summary>
        /// A whole-number declared value, written to PAC_WARTOSC and added to the history
        /// description only when it is above 0.
        /// </summary>
        private int _wartosc;


        /// <summary>
        /// Weight per package. GetRekordHistorii multiplies it by LiczbaPaczek, while
        /// GetPodpaczkaHistorii reports it unmultiplied.
        /// </summary>
        private decimal _waga;


        /// <summary>
        /// The history id set by ZapiszIdPodpaczek and reported as the sub-package Id.
        /// GetInsertQueryList does not write it and Konwertuj does not read it, so it is 0 after a
        /// load.
        /// </summary>
        private long _idHistorii;

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            // PropertyChanged is read once into handler, so the null check and the call see the
            // same delegate.
            handler?.Invoke(this, eventArgs);
        }

        public string Referencja
        {
            get { return _referencja; }
            set
            {
                if (string.Equals(_referencja, value, StringComparison.Ordinal)) return;
                _referencja = value;
                OnPropertyChanged(jq.Referencja);
            }
        }

        public string Zawartosc
        {
            get { return _zawartosc; }
            set
            {
                if (string.Equals(_zawartosc, value, StringComparison.Ordinal)) return;
                _zawartosc = value;
                OnPropertyChanged(jq.Zawartosc);
            }
        }

        public int Wysokosc
        {
            get { return _wysokosc; }
            set
            {
                if (_wysokosc == value) return;
                _wysokosc = value;
                OnPropertyChanged(jq.Wysokosc);
            }
        }

        public int Dlugosc
        {
            get { return _dlugosc; }
            set
            {
                if (_dlugosc == value) return;
                _dlugosc = value;
                OnPropertyChanged(jq.Dlugosc);
            }
        }

        public int Szerokosc
        {
            get { return _szerokosc; }
            set
            {
                if (_szerokosc == value) return;
                _szerokosc = value;
                OnPropertyChanged(jq.Szerokosc);
            }
        }

        public int Wartosc
        {
            get { return _wartosc; }
            set
            {
                if (_wartosc == value) return;
                _wartosc = value;
                OnPropertyChanged(jq.Wartosc);
            }
        }

        public decimal Waga
        {
            get { return _waga; }
            set
            {
                // Decimal equality ignores scale, so setting 2.50 over 2.5 counts as no change and
                // raises nothing.
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                OnPropertyChanged(jq.Waga);
            }
        }

        public long IdHistorii
        {
            get { return _idHistorii; }
            set
            {
                // An unchanged id skips the notification.
                if (_idHistorii == value) return;
                _idHistorii = value;
                OnPropertyChanged(jq.IdHistorii);
            }
        }
    }

    #endregion
}
