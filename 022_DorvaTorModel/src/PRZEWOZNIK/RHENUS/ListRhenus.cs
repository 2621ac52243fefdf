/*
 * Holds one Rhenus consignment: three addresses, loading and delivery dates, delivery hours,
 * amounts, flags and a list of parcels. Each setter raises a change notification only when the
 * value really changes. GetInsertQueryList and GetInsertQueryPodpaczki turn the object into SQL
 * insert text for RHENUS_LIST and RHENUS_PACZKA, and Konwertuj reads a RHENUS_LIST row back by the
 * same column names, while parcels arrive separately through SetPaczki. For history,
 * GetRekordHistorii builds the consignment record and GetPodpaczkaHistorii builds the per-parcel
 * records, pairing them by position with ids handed in earlier through ZapiszIdPodpaczek. Waliduj
 * gathers error messages from the addresses, the consignment's own fields and every parcel into
 * one text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

using DorvaTor.Model.PRZEWOZNIK.RHENUS.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.RHENUS
{
    [Serializable]
    public class ListRhenus : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// The constructor fills all three addresses and Konwertuj replaces them with new objects,
        /// but the setters still accept null, which the insert builder tolerates by writing empty
        /// strings.
        /// </summary>
        private AdresRhenus _miejsceZaładunku;
        private AdresRhenus _odbiorca;
        private AdresRhenus _miejsceDostawy;

        /// <summary>
        /// Konwertuj stores DateTime.MinValue here when the database column is NULL.
        /// </summary>
        private DateTime _dataZaładunku;
        private DateTime _dataDostawy;

        /// <summary>
        /// Delivery hours are free text and are written to the database only after passing through
        /// Escape, with no time parsing.
        /// </summary>
        private string _godzinaDostawyOd;
        private string _godzinaDostawyDo;
        private string _uwagi;

        /// <summary>
        /// Written to the WARTOSC column; Waliduj limits it, like the cash-on-delivery amount, to 0
        /// - 999999.99.
        /// </summary>
        private decimal _kwotaUbezpieczenia;
        private decimal _kwotaPobrania;
        private int _liczbaOpakowanZwrotnych;

        private bool _czyAdr;
        private bool _montazWniesienie;

        /// <summary>
        /// Replaced as a whole by SetPaczki or the setter; adding or removing items in the list
        /// raises no change notification.
        /// </summary>
        private List<PodpaczkaRhenus> _podpaczki;

        /// <summary>
        /// Starts with empty addresses and an empty parcel list so that Waliduj, GetRekordHistorii
        /// and the insert builders find objects rather than null on a fresh consignment.
        /// </summary>
        public ListRhenus()
        {
            MiejsceZaladunku = new AdresRhenus();
            Odbiorca = new AdresRhenus();
            MiejsceDostawy = new AdresRhenus();

            Podpaczki = new List<PodpaczkaRhenus>();
        }

        public AdresRhenus MiejsceZaladunku
        {
            get => _miejsceZaładunku;
            set
            {
                // Equals decides whether anything changed; assigning an equal value leaves the
                // field alone and raises nothing.
                if (Equals(_miejsceZaładunku, value))
                    return;
                _miejsceZaładunku = value;
                OnPropertyChanged(nameof(MiejsceZaladunku));
            }
        }

        public AdresRhenus Odbiorca
        {
            get => _odbiorca;
            set
            {
                if (Equals(_odbiorca, value))
                    return;
                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        public AdresRhenus MiejsceDostawy
        {
            get => _miejsceDostawy;
            set
            {
                if (Equals(_miejsceDostawy, value))
                    return;
                _miejsceDostawy = value;
                OnPropertyChanged(nameof(MiejsceDostawy));
            }
        }

        public DateTime DataZaladunku
        {
            get => _dataZaładunku;
            set
            {
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as unchanged.
                if (DateTime.Equals(_dataZaładunku, value))
                    return;
                _dataZaładunku = value;
                OnPropertyChanged(nameof(DataZaladunku));
            }
        }

        public DateTime DataDostawy
        {
            get => _dataDostawy;
            set
            {
                if (DateTime.Equals(_dataDostawy, value))
                    return;
                _dataDostawy = value;
                OnPropertyChanged(nameof(DataDostawy));
            }
        }

        public string GodzinaDostawyOd
        {
            get => _godzinaDostawyOd;
            set
            {
                // Ordinal comparison: a change of letter case counts as a change, and null differs
                // from an empty string.
                if (string.Equals(_godzinaDostawyOd, value, StringComparison.Ordinal))
                    return;
                _godzinaDostawyOd = value;
                OnPropertyChanged(nameof(GodzinaDostawyOd));
            }
        }

        public string GodzinaDostawyDo
        {
            get => _godzinaDostawyDo;
            set
            {
                if (string.Equals(_godzinaDostawyDo, value, StringComparison.Ordinal))
                    return;
                _godzinaDostawyDo = value;
                OnPropertyChanged(nameof(GodzinaDostawyDo));
            }
        }

        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value, StringComparison.Ordinal))
                    return;
                _uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get => _kwotaUbezpieczenia;
            set
            {
                // Decimal equality ignores trailing zeros, so setting 10.0 after 10.00 raises
                // nothing.
                if (decimal.Equals(_kwotaUbezpieczenia, value))
                    return;
                _kwotaUbezpieczenia = value;
                OnPropertyChanged(nameof(KwotaUbezpieczenia));
            }
        }

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                if (decimal.Equals(_kwotaPobrania, value))
                    return;
                _kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        public int LiczbaOpakowanZwrotnych
        {
            get => _liczbaOpakowanZwrotnych;
            set
            {
                if (_liczbaOpakowanZwrotnych == value)
                    return;
                _liczbaOpakowanZwrotnych = value;
                OnPropertyChanged(nameof(LiczbaOpakowanZwrotnych));
            }
        }

        public bool CzyAdr
        {
            get => _czyAdr;
            set
            {
                if (_czyAdr == value)
                    return;
                _czyAdr = value;
                OnPropertyChanged(nameof(CzyAdr));
            }
        }

        public bool MontazWniesienie
        {
            get => _montazWniesienie;
            set
            {
                if (_montazWniesienie == value)
                    return;
                _montazWniesienie = value;
                OnPropertyChanged(nameof(MontazWniesienie));
            }
        }

        public List<PodpaczkaRhenus> Podpaczki
        {
            get => _podpaczki;
            set
            {
                // List<T> does not override Equals, so this compares references: the same instance
                // is ignored, while a different list with identical items still replaces it.
                if (Equals(_podpaczki, value))
                    return;
                _podpaczki = value;
                OnPropertyChanged(nameof(Podpaczki));
            }
        }

        /// <summary>
        /// Builds a single INSERT for RHENUS_LIST with 33 columns and 33 values, each value on its
        /// own line. The value order must follow the column list exactly, so a column added in one
        /// place needs its value at the same position in the other. Text is put inside single
        /// quotes after Escape. Dates use formatDaty in kultura and must parse back with
        /// DateTime.Parse in Konwertuj.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            sb.AppendLine(
                "INSERT INTO RHENUS_LIST(ID, NUMER_LP, REFERENCJA, DATA_ZALADUNKU, DATA_DOSTAWY, GODZ_DOSTAWY_OD, GODZ_DOSTAWY_DO, " +
                "ODBIORCA_NAZWA, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA_NR, ODBIORCA_TELEFON, ODBIORCA_EMAIL, " +
                "ROZLADUNEK_NAZWA, ROZLADUNEK_MIASTO, ROZLADUNEK_KOD_POCZTOWY, ROZLADUNEK_KOD_KRAJU, ROZLADUNEK_ULICA_NR, ROZLADUNEK_TELEFON, ROZLADUNEK_EMAIL, " +
                "ZALADUNEK_NAZWA, ZALADUNEK_MIASTO, ZALADUNEK_KOD_POCZTOWY, ZALADUNEK_KOD_KRAJU, ZALADUNEK_ULICA_NR, ZALADUNEK_TELEFON, " +
                "UWAGI, KWOTA_POBRANIA, WARTOSC, LI_OPAK_ZWR, CZY_ADR, MON_WNIESIENIE) " +
                " VALUES( ");

            sb.AppendLine($"{id},");
            sb.AppendLine($"'{Escape(NumerListu)}',");
            sb.AppendLine($"{id},"); // Referencja = ID
            sb.AppendLine($"'{DataZaladunku.ToString(formatDaty, kultura)}',");
            sb.AppendLine($"'{DataDostawy.ToString(formatDaty, kultura)}',");
            sb.AppendLine($"'{Escape(GodzinaDostawyOd)}',");
            sb.AppendLine($"'{Escape(GodzinaDostawyDo)}',");

            // A missing address writes empty strings rather than failing, through the
            // null-conditional access and the fallback.
            sb.AppendLine($"'{Escape(Odbiorca?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Kraj ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Adres ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(Odbiorca?.Email ?? string.Empty)}',");

            sb.AppendLine($"'{Escape(MiejsceDostawy?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.Kraj ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.Adres ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.Telefon ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceDostawy?.Email ?? string.Empty)}',");

            // The loading place has no e-mail column, so this block writes six values against
            // seven for the other two addresses.
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.Nazwa ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.Miasto ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.KodPocztowy ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.Kraj ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.Adres ?? string.Empty)}',");
            sb.AppendLine($"'{Escape(MiejsceZaladunku?.Telefon ?? string.Empty)}',");

            sb.AppendLine($"'{Escape(Uwagi)}',");

            // Two decimals are always written, with the separator taken from kultura; under a
            // culture using a dot, 7 becomes 7.00 and 15.5 becomes 15.50. This value goes to
            // KWOTA_POBRANIA and the next line's insurance amount goes to WARTOSC.
            sb.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaPobrania));
            sb.AppendLine(string.Format(kultura, "{0:0.00}, ", KwotaUbezpieczenia));
            sb.AppendLine($"{LiczbaOpakowanZwrotnych},");

            // Convert.ToInt16 turns true into 1 and false into 0, written as quoted text;
            // Konwertuj treats only the text 1 as true.
            sb.AppendLine($"'{Convert.ToInt16(CzyAdr)}',");
            sb.AppendLine($"'{Convert.ToInt16(MontazWniesienie)}');");

            return sb.ToString();
        }

        /// <summary>
        /// Produces one INSERT into RHENUS_PACZKA per parcel, concatenated, each tied to the
        /// consignment through LIST_ID = id; an empty parcel list yields an empty string. Each
        /// row's ID comes from the database generator GEN_RHENUS_PACZKA_ID, advanced by 1 per
        /// insert, not from the parcel's own ID.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();
            foreach (var p in Podpaczki)
            {
                sb.AppendLine("INSERT INTO RHENUS_PACZKA(ID, LIST_ID, SYBOL_OPAKOWANIA, LICZBA_OPAKOWAN, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, NAZWA_PRODUKTU) " +
                              " VALUES(");

                sb.AppendLine("gen_id(GEN_RHENUS_PACZKA_ID, 1),");
                sb.AppendLine($"{id},");
                // The packaging enum is stored as its integer value, which the PodpaczkaRhenus row
                // constructor casts back.
                sb.AppendLine($"{(int) p.Opakowanie},");
                sb.AppendLine($"{p.Ilosc},");

                // Weight and the three dimensions use the same two-decimal format as the amounts,
                // so 2.5 is written as 2.50.
                sb.AppendLine(string.Format(kultura, "{0:0.00}, ", p?.Waga ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00}, ", p?.Dlugosc ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00}, ", p?.Szerokosc ?? 0));
                sb.AppendLine(string.Format(kultura, "{0:0.00}, ", p?.Wysokosc ?? 0));

                sb.AppendLine($"'{Escape(p.NazwaProduktu)}' );");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fills a history record from this consignment. The recipient fields come from
        /// MiejsceDostawy, not from Odbiorca, and the record is always marked as a company, with
        /// NIP, first and last name and house and flat numbers left empty. The country name is
        /// looked up in sloKraje by the code in MiejsceDostawy.Kraj.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var historia = new RekordHistorii();

            // Any of the fields below that ZapiszDaneZrodla also sets end up with the values
            // assigned after it.
            historia.ZapiszDaneZrodla(this);

            historia.CzyIgnorowany = false;
            historia.KwotaPobrania = KwotaPobrania;
            historia.KwotaUbezpieczenia = KwotaUbezpieczenia;
            historia.OpisZawartosci = string.Empty;
            historia.Uwagi = Uwagi;
            // Each list entry counts as one parcel and weights are summed without regard to Ilosc;
            // parcels of 10.5 and 4 give LiczbaPaczek 2 and WagaPaczek 14.5.
            historia.LiczbaPaczek = Podpaczki?.Count ?? 0;
            historia.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;

            historia.NazwaOdbiorcy = MiejsceDostawy.Nazwa;
            historia.NumerNIPOdbiorcy = string.Empty;
            historia.ImieOdbiorcy = string.Empty;
            historia.NazwiskoOdbiorcy = string.Empty;
            historia.KodKrajuOdbiorcy = MiejsceDostawy.Kraj;
            historia.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(MiejsceDostawy.Kraj);
            historia.KodPocztowyOdbiorcy = MiejsceDostawy.KodPocztowy;
            historia.MiastoOdbiorcy = MiejsceDostawy.Miasto;
            historia.UlicaOdbiorcy = MiejsceDostawy.Adres;
            historia.NumerDomuOdbiorcy = string.Empty;
            historia.NumerLokaluOdbiorcy = string.Empty;
            historia.EmailOdbiorcy = MiejsceDostawy.Email;
            historia.TelefonOdbiorcy = MiejsceDostawy.Telefon;
            historia.CzyFirma = true;

            return historia;
        }

        /// <summary>
        /// Loads the consignment from a RHENUS_LIST row by the column names GetInsertQueryList
        /// writes; parcels are not read here and come in through SetPaczki. Every value goes
        /// through its setter, so each one that changes raises its notification.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            ID = Convert.ToInt32(dr["ID"]);
            NumerListu = dr["NUMER_LP"].ToString();
            // A NULL date becomes DateTime.MinValue; otherwise the value's text form is parsed
            // with kultura, so it must be readable in that culture.
            DataZaladunku = dr["DATA_ZALADUNKU"] != DBNull.Value ? DateTime.Parse(dr["DATA_ZALADUNKU"].ToString(), kultura) : DateTime.MinValue;
            DataDostawy = dr["DATA_DOSTAWY"] != DBNull.Value ? DateTime.Parse(dr["DATA_DOSTAWY"].ToString(), kultura) : DateTime.MinValue;
            GodzinaDostawyOd = dr["GODZ_DOSTAWY_OD"].ToString();
            GodzinaDostawyDo = dr["GODZ_DOSTAWY_DO"].ToString();

            // Each address is replaced by a fresh object before its fields are filled, so address
            // objects held elsewhere are not modified.
            Odbiorca = new AdresRhenus();
            Odbiorca.Nazwa = dr["ODBIORCA_NAZWA"].ToString();
            Odbiorca.Miasto = dr["ODBIORCA_MIASTO"].ToString();
            Odbiorca.KodPocztowy = dr["ODBIORCA_KOD_POCZTOWY"].ToString();
            Odbiorca.Kraj = dr["ODBIORCA_KOD_KRAJU"].ToString();
            Odbiorca.Adres = dr["ODBIORCA_ULICA_NR"].ToString();
            Odbiorca.Telefon = dr["ODBIORCA_TELEFON"].ToString();
            Odbiorca.Email = dr["ODBIORCA_EMAIL"].ToString();

            MiejsceDostawy = new AdresRhenus();
            MiejsceDostawy.Nazwa = dr["ROZLADUNEK_NAZWA"].ToString();
            MiejsceDostawy.Miasto = dr["ROZLADUNEK_MIASTO"].ToString();
            MiejsceDostawy.KodPocztowy = dr["ROZLADUNEK_KOD_POCZTOWY"].ToString();
            MiejsceDostawy.Kraj = dr["ROZLADUNEK_KOD_KRAJU"].ToString();
            MiejsceDostawy.Adres = dr["ROZLADUNEK_ULICA_NR"].ToString();
            MiejsceDostawy.Telefon = dr["ROZLADUNEK_TELEFON"].ToString();
            MiejsceDostawy.Email = dr["ROZLADUNEK_EMAIL"].ToString();

            MiejsceZaladunku = new AdresRhenus();
            MiejsceZaladunku.Nazwa = dr["ZALADUNEK_NAZWA"].ToString();
            MiejsceZaladunku.Miasto = dr["ZALADUNEK_MIASTO"].ToString();
            MiejsceZaladunku.KodPocztowy = dr["ZALADUNEK_KOD_POCZTOWY"].ToString();
            MiejsceZaladunku.Kraj = dr["ZALADUNEK_KOD_KRAJU"].ToString();
            MiejsceZaladunku.Adres = dr["ZALADUNEK_ULICA_NR"].ToString();
            MiejsceZaladunku.Telefon = dr["ZALADUNEK_TELEFON"].ToString();

            Uwagi = dr["UWAGI"].ToString();
            // Convert.ToDecimal and Convert.ToInt32 throw on DBNull, so these three columns must
            // hold values.
            KwotaPobrania = Convert.ToDecimal(dr["KWOTA_POBRANIA"]);
            KwotaUbezpieczenia = Convert.ToDecimal(dr["WARTOSC"]);
            LiczbaOpakowanZwrotnych = Convert.ToInt32(dr["LI_OPAK_ZWR"]);

            // Only the exact text 1 sets a flag, matching what the insert writes for true; any
            // other value, NULL included, gives false.
            CzyAdr = dr["CZY_ADR"].ToString() == "1";
            MontazWniesienie = dr["MON_WNIESIENIE"].ToString() == "1";
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy, so later changes to that list show up in
        /// Podpaczki.
        /// </summary>
        public void SetPaczki(List<PodpaczkaRhenus> paczki)
        {
            Podpaczki = paczki;
        }

        /// <summary>
        /// History ids of the parcels, in the order of Podpaczki, as given by ZapiszIdPodpaczek.
        /// </summary>
        private List<long> _idPodpaczekHistorii = new List<long>();

        public int GetLiczbaPodpaczek()
        {
            // Returns zero when the list is null, as well as when it is empty.
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Identifiers are matched to parcels by position, like the parcels written to history.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // The identifiers are copied, so later changes to the caller's list do not alter them;
            // null clears any earlier ids.
            _idPodpaczekHistorii = identyfikatory != null ? new List<long>(identyfikatory) : new List<long>();
        }

        /// <summary>
        /// One history parcel per parcel, with the history id saved for its position. Parcels
        /// carry no number of their own, so each gets the consignment number.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var lista = new List<PodpaczkaHistorii>();
            if (Podpaczki == null)
            {
                return lista;
            }

            // When fewer ids were saved than there are parcels, the remaining parcels get Id 0.
            // With three parcels and the ids 41 and 42, the third entry has Id 0, and ids beyond
            // the parcel count are ignored. Typ holds the packaging enum's name.
            for (int i = 0; i < Podpaczki.Count; i++)
            {
                PodpaczkaRhenus paczka = Podpaczki[i];
                lista.Add(new PodpaczkaHistorii
                {
                    Id = i < _idPodpaczekHistorii.Count ? _idPodpaczekHistorii[i] : 0,
                    IdListu = paczka.IdListu,
                    Numer = NumerListu,
                    Typ = paczka.Opakowanie.ToString(),
                    Waga = paczka.Waga,
                    Dlugosc = paczka.Dlugosc,
                    Szerokosc = paczka.Szerokosc,
                    Wysokosc = paczka.Wysokosc
                });
            }

            return lista;
        }

        /// <summary>
        /// Collects messages from the three address checks, the limits on remarks, amounts and the
        /// returnable packaging count, and each parcel's check, then joins them with line breaks
        /// through Laczenie.ZlaczStringi. Address and parcel results are added whether or not they
        /// are empty.
        /// </summary>
        public string Waliduj()
        {
            var listaBledow = new List<string>();

            listaBledow.Add(MiejsceZaladunku.Waliduj());
            listaBledow.Add(Odbiorca.Waliduj());
            listaBledow.Add(MiejsceDostawy.Waliduj());

            // Null remarks pass; 200 characters pass and 201 fail.
            if (Uwagi != null && Uwagi.Length > 200)
            {
                listaBledow.Add("Uwagi nie mogą być dluższe niż 200 znaków.");
            }

            // Both bounds are inclusive: 0 and 999999.99 pass, while -0.01 and 1000000 fail.
            if (KwotaUbezpieczenia < 0 || KwotaUbezpieczenia > 999999.99M)
            {
                listaBledow.Add("Ubezpieczenie musi być w zakresie 0 - 999999,99");
            }

            if (KwotaPobrania < 0 || KwotaPobrania > 999999.99M)
            {
                listaBledow.Add("Kwota pobrania musi być z zakresu 0 - 999999,99");
            }

            // Inclusive range: 0 and 255 pass, 256 fails.
            if (LiczbaOpakowanZwrotnych < 0 || LiczbaOpakowanZwrotnych > 255)
            {
                listaBledow.Add("Liczba opakowań zwrotnych nie musi być z zakresu: 0 - 255");
            }

            foreach (var p in Podpaczki)
            {
                listaBledow.Add(p.Waliduj());
            }

            return Laczenie.ZlaczStringi(listaBledow, Environment.NewLine);
        }
    }
}
