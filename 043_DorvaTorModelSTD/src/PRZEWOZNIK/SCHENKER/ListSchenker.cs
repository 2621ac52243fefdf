/*
 * Models one DB Schenker shipment (product type, pickup and delivery windows, sender, payer,
 * recipient, parcels, ADR entries, references and service options) and moves it between memory,
 * Firebird SQL text and the shared history model. GetInsertQueryList writes the main SCHENKER_LIST
 * row plus one child row per ADR entry and per reference, and Konwertuj reads that main row back
 * from a DataRow. Parcels are built from package definitions, numbered by NadajNumeryPaczkom,
 * given history ids by ZapiszIdPodpaczek, and only then written by GetInsertQueryPodpaczki, which
 * reads both of those numbers. GetRekordHistorii and GetPodpaczkaHistorii copy the shipment and
 * its parcels into history records.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Shipment record for the Schenker carrier. Every property setter compares against the stored
    /// value first and raises OnPropertyChanged only on a real change, so assigning the same value
    /// twice notifies once.
    /// </summary>
    [Serializable]
    public class ListSchenker : COMON.ABSTRAKTY.RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Creates empty parties, lists and services so that the insert builders and history
        /// mapping can dereference them straight away without null checks on a fresh instance.
        /// </summary>
        public ListSchenker()
        {
            this.Nadawca = new KontrahentSchenker();
            this.Odbiorca = new KontrahentSchenker();
            this.Platnik = new KontrahentSchenker();
            this.Paczki = new List<PaczkaSchenker>();
            this.Adr = new List<AdrSchenker>();
            this.Uslugi = new UslugiSchenker();
            this.Referencje = new List<ReferencjaSchenker>();
        }

        #region Właściwości
        /// <summary>
        /// Stored as its numeric value cast to short in TYP_PRODUKTU. It also picks the default
        /// package code in DodajPaczkeZOpakowania and decides CzyUslugaPaczkowa, so set it before
        /// adding parcels.
        /// </summary>
        public TypProduktuSchenker TypProduktu
        {
            get { return _TypProduktu; }
            set
            {
                if (_TypProduktu == value)
                    return;
                _TypProduktu = value;
                OnPropertyChanged(nameof(TypProduktu));
            }
        }

        /// <summary>
        /// Start of the pickup window. It is written as text using the caller's date format and
        /// culture, and read back by CzytajDate; a database null comes back as DateTime.MinValue.
        /// </summary>
        public DateTime OdbiorOd
        {
            get { return _OdbiorOd; }
            set
            {
                if (DateTime.Equals(_OdbiorOd, value))
                    return;
                _OdbiorOd = value;
                OnPropertyChanged(nameof(OdbiorOd));
            }
        }

        /// <summary>
        /// End of the pickup window; it is stored and loaded the same way as OdbiorOd.
        /// </summary>
        public DateTime OdbiorDo
        {
            get { return _OdbiorDo; }
            set
            {
                if (DateTime.Equals(_OdbiorDo, value))
                    return;
                _OdbiorDo = value;
                OnPropertyChanged(nameof(OdbiorDo));
            }
        }
        /// <summary>
        /// Start of the delivery window. It is written to DORECZENIE_DATA_OD whether or not
        /// UstawDateDoreczenia is set.
        /// </summary>
        public DateTime DoreczenieOd
        {
            get { return _DoreczenieOd; }
            set
            {
                if (DateTime.Equals(_DoreczenieOd, value))
                    return;
                _DoreczenieOd = value;
                OnPropertyChanged(nameof(DoreczenieOd));
            }
        }

        /// <summary>
        /// End of the delivery window, stored in DORECZENIE_DATA_DO alongside DoreczenieOd.
        /// </summary>
        public DateTime DoreczenieDo
        {
            get { return _DoreczenieDo; }
            set
            {
                if (DateTime.Equals(_DoreczenieDo, value))
                    return;
                _DoreczenieDo = value;
                OnPropertyChanged(nameof(DoreczenieDo));
            }
        }

        /// <summary>
        /// Saved as the text '1' or '0' in the DORECZENIE_DATA column. On load, only the exact text
        /// "1" gives true.
        /// </summary>
        public bool UstawDateDoreczenia
        {
            get { return _UstawDateDoreczenia; }
            set
            {
                if (_UstawDateDoreczenia == value)
                    return;
                _UstawDateDoreczenia = value;
                OnPropertyChanged(nameof(UstawDateDoreczenia));
            }
        }

        /// <summary>
        /// Escaped to 255 characters in the insert. The history record also takes this value as its
        /// content description.
        /// </summary>
        public string Komentarz
        {
            get { return _Komentarz; }
            set
            {
                if (string.Equals(_Komentarz, value, StringComparison.Ordinal))
                    return;
                _Komentarz = value;
                OnPropertyChanged(nameof(Komentarz));
            }
        }

        /// <summary>
        /// Escaped to 255 characters in the insert. The history record takes it as its remarks.
        /// </summary>
        public string InstrukcjeDoreczenia
        {
            get { return _InstrukcjeDoreczenia; }
            set
            {
                if (string.Equals(_InstrukcjeDoreczenia, value, StringComparison.Ordinal))
                    return;
                _InstrukcjeDoreczenia = value;
                OnPropertyChanged(nameof(InstrukcjeDoreczenia));
            }
        }

        /// <summary>
        /// Sender party, written to the NAD_ columns. Replacing it with the same reference raises
        /// no notification.
        /// </summary>
        public KontrahentSchenker Nadawca
        {
            get { return _Nadawca; }
            set
            {
                if (object.Equals(_Nadawca, value))
                    return;
                _Nadawca = value;
                OnPropertyChanged(nameof(Nadawca));
            }
        }

        /// <summary>
        /// Recipient party, written to the ODB_ columns. Of the three parties, only this one is
        /// copied into the history record.
        /// </summary>
        public KontrahentSchenker Odbiorca
        {
            get { return _Odbiorca; }
            set
            {
                if (object.Equals(_Odbiorca, value))
                    return;
                _Odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        /// <summary>
        /// Paying party, written to the PLATNIK_ columns.
        /// </summary>
        public KontrahentSchenker Platnik
        {
            get { return _Platnik; }
            set
            {
                if (object.Equals(_Platnik, value))
                    return;
                _Platnik = value;
                OnPropertyChanged(nameof(Platnik));
            }
        }

        /// <summary>
        /// List order matters. NadajNumeryPaczkom numbers parcels by position, and
        /// ZapiszIdPodpaczek matches ids to parcels by index. The equality check compares list
        /// references, so adding or removing items raises no notification.
        /// </summary>
        public List<PaczkaSchenker> Paczki
        {
            get { return _Paczki; }
            set
            {
                if (object.Equals(_Paczki, value))
                    return;
                _Paczki = value;
                OnPropertyChanged(nameof(Paczki));
            }
        }

        /// <summary>
        /// Each entry becomes one SCHENKER_LIST_ADR row tied to the shipment id. Changing the list
        /// contents raises no notification, because only a new list reference counts as a change.
        /// </summary>
        public List<AdrSchenker> Adr
        {
            get { return _Adr; }
            set
            {

                if (object.Equals(_Adr, value))
                    return;
                _Adr = value;
                OnPropertyChanged(nameof(Adr));
            }
        }

        /// <summary>
        /// Service flags and values. Booleans are stored as '1' or '0', and the returned-documents
        /// details are optional (they may be null).
        /// </summary>
        public UslugiSchenker Uslugi
        {
            get { return _Uslugi; }
            set
            {
                if (object.Equals(_Uslugi, value))
                    return;
                _Uslugi = value;
                OnPropertyChanged(nameof(Uslugi));
            }
        }

        /// <summary>
        /// Each reference becomes one SCHENKER_LIST_REF row holding its type cast to short and its
        /// number escaped to 50 characters.
        /// </summary>
        public List<ReferencjaSchenker> Referencje
        {
            get { return _Referencje; }
            set
            {
                if (object.Equals(_Referencje, value))
                    return;
                _Referencje = value;
                OnPropertyChanged(nameof(Referencje));
            }
        }
        #endregion

        /// <summary>
        /// Builds the SQL text for the main row and its ADR and reference child rows, all keyed by
        /// the given id. Dates use formatDaty and kultura; decimals use the pattern "0.00" with
        /// kultura. The result holds several statements, each ended by a semicolon, so the caller
        /// must run it in a way that accepts more than one statement.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sbQuery = new StringBuilder();

            // The column list and the values appended below are matched by position only. Adding
            // or moving a column means changing both in the same order, or values land in the
            // wrong columns. Konwertuj reads these same column names back.
            sbQuery.AppendLine(@"INSERT INTO SCHENKER_LIST (ID, TYP_PRODUKTU, ODBIOR_DATA_OD, ODBIOR_DATA_DO, DORECZENIE_DATA, DORECZENIE_DATA_OD, DORECZENIE_DATA_DO, KOMENTARZ, INSTRUKCJE_DOR, NAD_NUMER, NAD_LOKALIZACJA, NAD_NR_PALETOWY, NAD_NAZWA1, NAD_NAZWA2, NAD_KONTAKT, NAD_NIP, NAD_EMAIL, NAD_TELEFON, NAD_ULICA, NAD_MIASTO, NAD_KOD_POCZTOWY, NAD_KOD_KRAJU, PLATNIK_NUMER, PLATNIK_LOKALIZACJA, PLATNIK_NR_PALETOWY, PLATNIK_NAZWA1, PLATNIK_NAZWA2, PLATNIK_KONTAKT, PLATNIK_NIP, PLATNIK_EMAIL, PLATNIK_TELEFON, PLATNIK_ULICA, PLATNIK_MIASTO, PLATNIK_KOD_POCZTOWY, PLATNIK_KOD_KRAJU, ODB_NUMER, ODB_LOKALIZACJA, ODB_NR_PALETOWY, ODB_NAZWA1, ODB_NAZWA2, ODB_KONTAKT, ODP_NIP, ODB_EMAIL, ODB_TELEFON, ODB_ULICA, ODB_MIASTO, ODB_KOD_POCZTOWY, ODB_KOD_KRAJU, USL_WNIESIENIE, USL_WYLADUNEK, USL_OBROT_PALET, USL_OBROT_PALET_LI, USL_POBRANIE, USL_AWIZACJA_SIEC, USL_SCED_KOSZT, USL_DOK_ZWROTNE, USL_DOK_ZWROTNE_LI, USL_DOK_ZWROTNE_TYP, USL_DOK_ZWROTNE_REF, USL_DOST_10, USL_DOST_DZIEN, USL_DOST_13, USL_DOST_UZG, USL_DOST_PO_16, USL_DOST_10_PREMIUM, USL_DOST_13_PREMIUM, USL_SYS_PALET_1_1, USL_POLEC_ODB, USL_AWIZ_ODB_EMAIL, USL_AWIZ_ODB_EMAIL_ADRES, USL_AWIZ_ODB_SMS, USL_AWIZ_ODB_SMS_TEL, USL_AWIZ_ODB_TEL, USL_AWIZ_ODB_TEL_TEL, USL_AWIZ_NAD_EMAIL, USL_AWIZ_NAD_EMAIL_ADRES, USL_AWIZ_NAD_SMS, USL_AWIZ_NAD_SMS_TEL, USL_AWIZ_NAD_TEL, USL_AWIZ_NAD_TEL_TEL, USL_ODB_DN_ZLEC, USL_ODB_DZIEN, USL_ODB_PORANEK, USL_ODB_POPOL, USL_DOST_PORANEK, USL_DOST_POPOL, USL_ODB_WINDA, USL_DOST_WINDA, B24T_ODBIOR, B24T_DOSTAWA)  VALUES ( ");

            // The same id becomes the primary key here and ID_LIST in every child row below, so
            // the caller must supply a unique value.
            sbQuery.AppendLine($"{id},");
            // The enum is written as a bare number. Konwertuj reverses this with an int conversion
            // and a cast back to the enum.
            sbQuery.AppendLine($"{(short)TypProduktu},");
            // Dates are written as quoted text in the caller's format, for example "2024-03-05"
            // with the pattern yyyy-MM-dd. That format must be one the database accepts as a date,
            // and one DateTime.Parse with the same culture can read back.
            sbQuery.AppendLine($"'{OdbiorOd.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            sbQuery.AppendLine($"'{OdbiorDo.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            // Convert.ToInt16 turns true into 1 and false into 0, and the value is quoted, so the
            // column receives the text '1' or '0'.
            sbQuery.AppendLine($"'{Convert.ToInt16(UstawDateDoreczenia).ToString()}',");
            sbQuery.AppendLine($"'{DoreczenieOd.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            sbQuery.AppendLine($"'{DoreczenieDo.ToString(formatDaty, kultura) ?? DateTime.MinValue.ToString(formatDaty, kultura)}',");
            // Each text value goes through Escape along with the column's size limit, here 255,
            // before it is placed between single quotes.
            sbQuery.AppendLine($"'{Escape(Komentarz, 255)}',");
            sbQuery.AppendLine($"'{Escape(InstrukcjeDoreczenia, 255)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.NumerKlienta, 20)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.NumerLokalizacji, 20)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.NumerPaletowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Nazwa1, 200)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Nazwa2, 200)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.OsobaKontaktowa, 255)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.NIP, 20)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Email, 255)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Telefon, 40)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Ulica, 200)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.Miejscowosc, 200)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.KodPocztowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Nadawca.KodKraju, 5)}',");

            sbQuery.AppendLine($"'{Escape(Platnik.NumerKlienta, 20)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.NumerLokalizacji, 20)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.NumerPaletowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Nazwa1, 200)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Nazwa2, 200)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.OsobaKontaktowa, 255)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.NIP, 20)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Email, 255)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Telefon, 40)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Ulica, 200)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.Miejscowosc, 200)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.KodPocztowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Platnik.KodKraju, 5)}',");

            sbQuery.AppendLine($"'{Escape(Odbiorca.NumerKlienta, 20)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.NumerLokalizacji, 20)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.NumerPaletowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Nazwa1, 200)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Nazwa2, 200)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.OsobaKontaktowa, 255)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.NIP, 20)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Email, 255)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Telefon, 40)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Ulica, 200)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.Miejscowosc, 200)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.KodPocztowy, 20)}',");
            sbQuery.AppendLine($"'{Escape(Odbiorca.KodKraju, 5)}',");

            // Service flags follow the same quoted '1'/'0' pattern as UstawDateDoreczenia.
            // Konwertuj treats anything other than "1" as false.
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyWniesienie).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyWyladunek).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyObrotPaletami).ToString()}',");
            // This value is numeric and unquoted, so it goes into the statement as a bare number.
            sbQuery.AppendLine($"{Uslugi.LiczbaPaletZwrotnych},");
            // The amount is unquoted and formatted with kultura, so the culture's decimal
            // separator ends up in the SQL. For example, 12.5 becomes 12.50 under a culture that
            // uses a dot as its separator.
            sbQuery.AppendLine($"{Uslugi.KwotaPobrania.ToString("0.00",kultura)},");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaDoSieci).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyScedowanieKosztu).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDokumentyZwrotne).ToString()}',");
            // When DokumentyZwrotne is null, the count is written as 0 and the type and reference
            // as empty strings, so the column count still matches.
            sbQuery.AppendLine($"{(Uslugi.DokumentyZwrotne != null ? Uslugi.DokumentyZwrotne.LiczbaDokumentow : 0)},");
            sbQuery.AppendLine($"'{Escape(Uslugi.DokumentyZwrotne != null ? Uslugi.DokumentyZwrotne.Typ : string.Empty, 20)}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.DokumentyZwrotne != null ? Uslugi.DokumentyZwrotne.NumerReferencyjny : string.Empty, 100)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaDo10).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaNadzien).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaDo13).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaUzgadniana).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaPo16).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaDo10Premium).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaDo13Premium).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzySystemPaletowy11).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyPolecenieOdbioru).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaEmailOdbiorcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.EmailDoAwizacjiOdbiorcy, 255)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaSmsOdbiorcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.TelefonDoAwizacjiSmsOdbiorcy, 20)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaTelefonicznaOdbiorcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.TelefonDoAwizacjiTelefonicznejOdbiorcy, 20)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaEmailNadawcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.EmailDoAwizacjiNadawcy, 255)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaSmsNadawcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.TelefonDoAwizacjiSmsNadawcy, 20)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyAwizacjaTelefonicznaNadawcy).ToString()}',");
            sbQuery.AppendLine($"'{Escape(Uslugi.TelefonDoAwizacjiTelefonicznejNadawcy, 20)}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyOdbiorWDniuZlecenia).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyOdbiorNaDzien).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyOdbiorPoranek).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyOdbiorPopoludnie).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaPoranek).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyDostawaPopoludnie).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyWindaPrzyOdbiorze).ToString()}',");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyWindaPrzyDostawie).ToString()}' ,");
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyBrak24TOdbior).ToString()}',");
            // The last value closes the main statement. The child statements below are appended to
            // the same text.
            sbQuery.AppendLine($"'{Convert.ToInt16(Uslugi.CzyBrak24TDostawa).ToString()}' );");


            // An empty ADR list adds no statements; each entry adds one INSERT.
            foreach (var adr in Adr)
            {
                sbQuery.AppendLine(@"INSERT INTO SCHENKER_LIST_ADR (ID, ID_LIST, UN, GRUPA, WAGA, LI_OPAKOWAN, TYP_OPAKOWANIA, WYL_NA_ILOSC, UWAGI, NAZWA_TECHNICZNA) VALUES ( ");
                // Firebird's gen_id advances the named generator by 1 and uses the result as the
                // new row's key, so child keys come from the database and not from this code.
                sbQuery.AppendLine($"gen_id(GEN_SCHENKER_LIST_ADR_ID, 1), ");
                sbQuery.AppendLine($"{id},");
                sbQuery.AppendLine($"'{Escape(adr.NumerUN, 50)}',");
                sbQuery.AppendLine($"'{Escape(adr.Grupa, 50)}',");
                // Weight is formatted the same way as the collect-on-delivery amount, unquoted,
                // with two decimals and the caller's culture.
                sbQuery.AppendLine($"{adr.Waga.ToString("0.00",kultura)},");
                sbQuery.AppendLine($"{adr.LiczbaOpakowan},");
                sbQuery.AppendLine($"'{Escape(adr.TypOpakowania, 100)}',");
                sbQuery.AppendLine($"'{Convert.ToInt16(adr.WylaczenieNaIlosc).ToString()}',");
                sbQuery.AppendLine($"'{Escape(adr.Uwagi, 255)}',");
                sbQuery.AppendLine($"'{Escape(adr.NazwaTechniczna, 255)}' );");
            }

            // References are inserted after the ADR rows, each with its own generator-assigned key
            // and the shipment id as ID_LIST.
            foreach (var referencja in Referencje)
            {
                sbQuery.AppendLine(@"INSERT INTO SCHENKER_LIST_REF (ID, ID_LIST, TYP, NUMER)  VALUES ( ");
                sbQuery.AppendLine(@"gen_id(GEN_SCHENKER_LIST_REF_ID, 1),");
                sbQuery.AppendLine($"{id},");
                sbQuery.AppendLine($"{(short)referencja.Typ},");
                sbQuery.AppendLine($"'{Escape(referencja.Numer, 50)}' );");
            }

            return sbQuery.ToString();
        }

        /// <summary>
        /// Builds one SCHENKER_PACZKA INSERT per parcel, linked to idListu. It writes each parcel's
        /// IdHistorii and IdOpakowania exactly as they are, so call ZapiszIdPodpaczek and
        /// NadajNumeryPaczkom first. An empty list returns an empty string.
        /// </summary>
        public string GetInsertQueryPodpaczki(int idListu, CultureInfo kultura, string formatDaty)
        {
            StringBuilder sbQuery = new StringBuilder();

            foreach (var paczka in Paczki)
            {
                sbQuery.AppendLine(@"INSERT INTO SCHENKER_PACZKA (ID, ID_LIST, ID_LIST_PACZKA, ID_OPAKOWANIA, NAZWA, KOD_OPAKOWANIA, LI_OPAKOWAN, TYP_ZABEZP, WAGA, OBJETOSC, DLUGOSC, SZEROKOSC, WYSOKOSC, PIETROWANIE, NIESTANDARD, NUMER)  VALUES ( ");
                sbQuery.AppendLine("gen_id(GEN_SCHENKER_PACZKA_ID, 1),");
                sbQuery.AppendLine($"{idListu},");
                // Goes into ID_LIST_PACZKA. It holds whatever ZapiszIdPodpaczek last stored for
                // this parcel.
                sbQuery.AppendLine($"{paczka.IdHistorii},");
                // Goes into ID_OPAKOWANIA. NadajNumeryPaczkom sets it to the parcel's position
                // starting at 1.
                sbQuery.AppendLine($"{paczka.IdOpakowania},");
                sbQuery.AppendLine($"'{Escape(paczka.Nazwa, 100)}',");
                sbQuery.AppendLine($"'{Escape(paczka.KodOpakowania, 10)}',");
                sbQuery.AppendLine($"{paczka.LiczbaOpakowan},");
                sbQuery.AppendLine($"'{Escape(paczka.TypZabezpieczenia, 100)}',");
                // All five measures are unquoted numbers with two decimals in the caller's
                // culture, like the amounts in GetInsertQueryList.
                sbQuery.AppendLine($"{paczka.Waga.ToString("0.00",kultura)},");
                sbQuery.AppendLine($"{paczka.Objetosc.ToString("0.00", kultura)},");
                sbQuery.AppendLine($"{paczka.Dlugosc.ToString("0.00", kultura)},");
                sbQuery.AppendLine($"{paczka.Szerokosc.ToString("0.00", kultura)},");
                sbQuery.AppendLine($"{paczka.Wysokosc.ToString("0.00", kultura)},");
                sbQuery.AppendLine($"'{Convert.ToInt16(paczka.CzyPietrowanie).ToString()}',");
                sbQuery.AppendLine($"'{Convert.ToInt16(paczka.CzyNiestandard).ToString()}', ");
                sbQuery.AppendLine($"'{Escape(paczka.Numer, 300)}' );");
            }
            return sbQuery.ToString();
        }

        /// <summary>
        /// Copies the shipment into a history record. The country name for the recipient comes from
        /// the dictionary passed in. Insurance is fixed at 0 and the company flag at false.
        /// </summary>
        public HISTORIA.RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            HISTORIA.RekordHistorii rekord = new HISTORIA.RekordHistorii();
            rekord.ZapiszDaneZrodla(this);
            rekord.CzyIgnorowany = false;

            rekord.KwotaPobrania = Uslugi.KwotaPobrania;
            rekord.KwotaUbezpieczenia = 0;
            rekord.OpisZawartosci = Komentarz;
            rekord.Uwagi = InstrukcjeDoreczenia;
            // A null parcel list counts as zero parcels and zero weight instead of throwing.
            rekord.LiczbaPaczek = Paczki?.Count ?? 0;
            rekord.WagaPaczek = (Paczki != null) ? Paczki.Sum(x => x.Waga) : 0;

            // The second name line is appended after a space only when it has content. For
            // example, "ABC Sp" and "Magazyn 2" become "ABC Sp Magazyn 2", while a blank second
            // line leaves "ABC Sp".
            rekord.NazwaOdbiorcy = Odbiorca.Nazwa1;
            if (!string.IsNullOrWhiteSpace(Odbiorca.Nazwa2))
                rekord.NazwaOdbiorcy += " " + Odbiorca.Nazwa2;
            rekord.NumerNIPOdbiorcy = Odbiorca.NIP;
            rekord.ImieOdbiorcy = string.Empty;
            // The recipient has no split first and last name here, so the contact person fills the
            // surname field and the first name stays empty.
            rekord.NazwiskoOdbiorcy = Odbiorca.OsobaKontaktowa;
            rekord.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(Odbiorca.KodKraju);
            rekord.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rekord.MiastoOdbiorcy = Odbiorca.Miejscowosc;
            rekord.UlicaOdbiorcy = Odbiorca.Ulica;
            rekord.NumerDomuOdbiorcy = string.Empty;
            rekord.NumerLokaluOdbiorcy = string.Empty;
            rekord.EmailOdbiorcy = Odbiorca.Email;
            rekord.TelefonOdbiorcy = Odbiorca.Telefon;
            rekord.CzyFirma = false;

            return rekord;
        }


        /// <summary>
        /// Returns the parcel count, or 0 when the list is null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return Paczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns ids by position: identyfikatory[i] goes to parcel i. The list must hold at least
        /// as many items as there are parcels, or indexing throws. Extra ids are ignored, and a
        /// null or empty parcel list leaves the ids untouched.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (Paczki != null && Paczki.Any())
                for (int i = 0; i < Paczki.Count; i++)
                    Paczki[i].IdHistorii = identyfikatory[i];
        }

        /// <summary>
        /// Builds one history node per parcel, in list order, and returns an empty list when there
        /// are no parcels.
        /// </summary>
        public override List<HISTORIA.PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            List<HISTORIA.PodpaczkaHistorii> podpaczki = new List<HISTORIA.PodpaczkaHistorii>();
            if (Paczki == null || !Paczki.Any())
                return podpaczki;

            foreach (var paczka in Paczki)
            {
                HISTORIA.PodpaczkaHistorii node = new HISTORIA.PodpaczkaHistorii();

                // The node takes the parcel's IdListu and its IdHistorii as its own id, so
                // ZapiszIdPodpaczek must have run for the ids to be meaningful.
                node.IdListu = paczka.IdListu;
                node.Id = paczka.IdHistorii;
                node.Numer = paczka.Numer;
                node.idOperatora = paczka.IdOpakowania.ToString();
                // Each dimension is multiplied by 100 for the history node; for example, a length
                // of 1.2 is stored as 120. Weight is copied unchanged.
                node.Dlugosc = paczka.Dlugosc * 100;
                node.Szerokosc = paczka.Szerokosc * 100;
                node.Wysokosc = paczka.Wysokosc * 100;
                node.Waga = paczka.Waga;
                node.Typ = paczka.KodOpakowania;
                node.Niestandard = paczka.CzyNiestandard;
                // Fixed description lines come first: the package count, then the volume. The
                // volume uses the current culture's default number formatting.
                node.DodajOpis(HISTORIA.ENUMS.DodatkowePolaPodpaczki.LiczbaOpakowan.ToString() + ": " + paczka.LiczbaOpakowan .ToString());
                node.DodajOpis($"{HISTORIA.ENUMS.DodatkowePolaPodpaczki.Objetosc.ToString()}: {paczka.Objetosc }");
                // The parcel name is recorded under the Referencja label, and only when it is not
                // blank.
                if (!string.IsNullOrWhiteSpace(paczka.Nazwa))
                    node.DodajOpis(HISTORIA.ENUMS.DodatkowePolaPodpaczki.Referencja.ToString() + ": " + paczka.Nazwa);
                if (!string.IsNullOrWhiteSpace(paczka.TypZabezpieczenia))
                    node.DodajOpis(HISTORIA.ENUMS.DodatkowePolaPodpaczki.Zabezpieczenie.ToString() + ": " + paczka.TypZabezpieczenia);
                // Non-standard and stacking add a bare label with no value, and only when their
                // flag is true.
                if (paczka.CzyNiestandard)
                    node.DodajOpis(HISTORIA.ENUMS.DodatkowePolaPodpaczki.Niestandard.ToString());
                if (paczka.CzyPietrowanie)
                    node.DodajOpis((HISTORIA.ENUMS.DodatkowePolaPodpaczki.Pietrowanie.ToString()));
                podpaczki.Add(node);
            }

            return podpaczki;
        }


        /// <summary>
        /// Discards every existing parcel and rebuilds the list from the given package definitions,
        /// keeping their order. An empty list of packages leaves no parcels.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            this.Paczki = new List<PaczkaSchenker>();
            foreach (var o in opakowania)
            {
                DodajPaczkeZOpakowania(o, mapowania);
            }
        }

        /// <summary>
        /// Appends one parcel to the existing list, so the list must not be null. The constructor
        /// and NadpiszPaczkiOpakowaniami both make sure it isn't.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            // The default package code depends on TypProduktu, so changing the product type
            // afterwards does not update parcels that were already added.
            var kodOpakowania = DomyslneOpakowanieHelper.GetDlaProduktu(this.TypProduktu);
            var paczka = PaczkaSchenkerKonwerter.Konwertuj(opakowanie, kodOpakowania, mapowania);
            this.Paczki.Add(paczka);
        }

        /// <summary>
        /// Numbers parcels 1 to n in list order; for example, three parcels get 1, 2 and 3. Any
        /// earlier numbers are overwritten.
        /// </summary>
        public void NadajNumeryPaczkom()
        {
            for (int i = 0; i < Paczki.Count; i++)
                Paczki[i].IdOpakowania = i + 1;
        }

        /// <summary>
        /// True only for the Parcel and PremiumParcel product types.
        /// </summary>
        public bool CzyUslugaPaczkowa()
        {
            return (TypProduktu == TypProduktuSchenker.Parcel) || (TypProduktu == TypProduktuSchenker.PremiumParcel);
        }

        /// <summary>
        /// Loads the shipment from a SCHENKER_LIST row written by GetInsertQueryList. ADR entries,
        /// references and parcels are stored in their own tables and are not read here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // ID is inherited. The product type is read as an int and cast back to the enum that
            // GetInsertQueryList wrote as a short.
            ID = Convert.ToInt32(dr["ID"]);
            TypProduktu = (TypProduktuSchenker) Convert.ToInt32(dr["TYP_PRODUKTU"]);
            OdbiorOd = CzytajDate(dr, "ODBIOR_DATA_OD", kultura);
            OdbiorDo = CzytajDate(dr, "ODBIOR_DATA_DO", kultura);
            // Flag columns were written as the text '1' or '0'. Comparing the text form with "1"
            // makes both null and '0' read as false.
            UstawDateDoreczenia = dr["DORECZENIE_DATA"].ToString() == "1";
            DoreczenieOd = CzytajDate(dr, "DORECZENIE_DATA_OD", kultura);
            DoreczenieDo = CzytajDate(dr, "DORECZENIE_DATA_DO", kultura);
            Komentarz = dr["KOMENTARZ"].ToString();
            InstrukcjeDoreczenia = dr["INSTRUKCJE_DOR"].ToString();
            Nadawca = KontrahentZWiersza(dr, "NAD_", "NAD_NIP");
            Platnik = KontrahentZWiersza(dr, "PLATNIK_", "PLATNIK_NIP");
            // The insert names the recipient's tax number column ODP_NIP.
            Odbiorca = KontrahentZWiersza(dr, "ODB_", "ODP_NIP");
            // Replaces the services object completely, so any values set before loading are lost.
            Uslugi = new UslugiSchenker();
            Uslugi.CzyWniesienie = dr["USL_WNIESIENIE"].ToString() == "1";
            Uslugi.CzyWyladunek = dr["USL_WYLADUNEK"].ToString() == "1";
            Uslugi.CzyObrotPaletami = dr["USL_OBROT_PALET"].ToString() == "1";
            // A database null becomes 0. The explicit short cast gives both branches of the
            // conditional the same type.
            Uslugi.LiczbaPaletZwrotnych = dr["USL_OBROT_PALET_LI"] != DBNull.Value ? Convert.ToInt16(dr["USL_OBROT_PALET_LI"]) : (short) 0;
            Uslugi.KwotaPobrania = dr["USL_POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["USL_POBRANIE"]) : 0;
            Uslugi.CzyAwizacjaDoSieci = dr["USL_AWIZACJA_SIEC"].ToString() == "1";
            Uslugi.CzyScedowanieKosztu = dr["USL_SCED_KOSZT"].ToString() == "1";
            Uslugi.CzyDokumentyZwrotne = dr["USL_DOK_ZWROTNE"].ToString() == "1";
            // The returned-documents object is always created on load, even when the flag is
            // false. A null count becomes 0, and null text fields become empty strings.
            Uslugi.DokumentyZwrotne = new DokumentyZwrotneSchenker();
            Uslugi.DokumentyZwrotne.LiczbaDokumentow = dr["USL_DOK_ZWROTNE_LI"] != DBNull.Value ? Convert.ToInt32(dr["USL_DOK_ZWROTNE_LI"]) : 0;
            Uslugi.DokumentyZwrotne.Typ = dr["USL_DOK_ZWROTNE_TYP"].ToString();
            Uslugi.DokumentyZwrotne.NumerReferencyjny = dr["USL_DOK_ZWROTNE_REF"].ToString();
            Uslugi.CzyDostawaDo10 = dr["USL_DOST_10"].ToString() == "1";
            Uslugi.CzyDostawaNadzien = dr["USL_DOST_DZIEN"].ToString() == "1";
            Uslugi.CzyDostawaDo13 = dr["USL_DOST_13"].ToString() == "1";
            Uslugi.CzyDostawaUzgadniana = dr["USL_DOST_UZG"].ToString() == "1";
            Uslugi.CzyDostawaPo16 = dr["USL_DOST_PO_16"].ToString() == "1";
            Uslugi.CzyDostawaDo10Premium = dr["USL_DOST_10_PREMIUM"].ToString() == "1";
            Uslugi.CzyDostawaDo13Premium = dr["USL_DOST_13_PREMIUM"].ToString() == "1";
            Uslugi.CzySystemPaletowy11 = dr["USL_SYS_PALET_1_1"].ToString() == "1";
            Uslugi.CzyPolecenieOdbioru = dr["USL_POLEC_ODB"].ToString() == "1";
            Uslugi.CzyAwizacjaEmailOdbiorcy = dr["USL_AWIZ_ODB_EMAIL"].ToString() == "1";
            Uslugi.EmailDoAwizacjiOdbiorcy = dr["USL_AWIZ_ODB_EMAIL_ADRES"].ToString();
            Uslugi.CzyAwizacjaSmsOdbiorcy = dr["USL_AWIZ_ODB_SMS"].ToString() == "1";
            Uslugi.TelefonDoAwizacjiSmsOdbiorcy = dr["USL_AWIZ_ODB_SMS_TEL"].ToString();
            Uslugi.CzyAwizacjaTelefonicznaOdbiorcy = dr["USL_AWIZ_ODB_TEL"].ToString() == "1";
            Uslugi.TelefonDoAwizacjiTelefonicznejOdbiorcy = dr["USL_AWIZ_ODB_TEL_TEL"].ToString();
            Uslugi.CzyAwizacjaEmailNadawcy = dr["USL_AWIZ_NAD_EMAIL"].ToString() == "1";
            Uslugi.EmailDoAwizacjiNadawcy = dr["USL_AWIZ_NAD_EMAIL_ADRES"].ToString();
            Uslugi.CzyAwizacjaSmsNadawcy = dr["USL_AWIZ_NAD_SMS"].ToString() == "1";
            Uslugi.TelefonDoAwizacjiSmsNadawcy = dr["USL_AWIZ_NAD_SMS_TEL"].ToString();
            Uslugi.CzyAwizacjaTelefonicznaNadawcy = dr["USL_AWIZ_NAD_TEL"].ToString() == "1";
            Uslugi.TelefonDoAwizacjiTelefonicznejNadawcy = dr["USL_AWIZ_NAD_TEL_TEL"].ToString();
            Uslugi.CzyOdbiorWDniuZlecenia = dr["USL_ODB_DN_ZLEC"].ToString() == "1";
            Uslugi.CzyOdbiorNaDzien = dr["USL_ODB_DZIEN"].ToString() == "1";
            Uslugi.CzyOdbiorPoranek = dr["USL_ODB_PORANEK"].ToString() == "1";
            Uslugi.CzyOdbiorPopoludnie = dr["USL_ODB_POPOL"].ToString() == "1";
            Uslugi.CzyDostawaPoranek = dr["USL_DOST_PORANEK"].ToString() == "1";
            Uslugi.CzyDostawaPopoludnie = dr["USL_DOST_POPOL"].ToString() == "1";
            Uslugi.CzyWindaPrzyOdbiorze = dr["USL_ODB_WINDA"].ToString() == "1";
            Uslugi.CzyWindaPrzyDostawie = dr["USL_DOST_WINDA"].ToString() == "1";
            Uslugi.CzyBrak24TOdbior = dr["B24T_ODBIOR"].ToString() == "1";
            Uslugi.CzyBrak24TDostawa = dr["B24T_DOSTAWA"].ToString() == "1";
        }

        /// <summary>
        /// Returns DateTime.MinValue for a database null. Otherwise it parses the column's text
        /// form with the given culture, and text that cannot be parsed throws a FormatException.
        /// </summary>
        private static DateTime CzytajDate(DataRow dr, string kolumna, CultureInfo kultura)
        {
            return dr[kolumna] != DBNull.Value ? DateTime.Parse(dr[kolumna].ToString(), kultura) : DateTime.MinValue;
        }

        /// <summary>
        /// Column names are the prefix plus a fixed suffix; for example, "NAD_" plus "MIASTO" gives
        /// NAD_MIASTO. The tax number column is passed separately because its name does not always
        /// follow the prefix. Null columns become empty strings.
        /// </summary>
        private static KontrahentSchenker KontrahentZWiersza(DataRow dr, string prefiks, string kolumnaNip)
        {
            KontrahentSchenker kontrahent = new KontrahentSchenker();
            kontrahent.NumerKlienta = dr[prefiks + "NUMER"].ToString();
            kontrahent.NumerLokalizacji = dr[prefiks + "LOKALIZACJA"].ToString();
            kontrahent.NumerPaletowy = dr[prefiks + "NR_PALETOWY"].ToString();
            kontrahent.Nazwa1 = dr[prefiks + "NAZWA1"].ToString();
            kontrahent.Nazwa2 = dr[prefiks + "NAZWA2"].ToString();
            kontrahent.OsobaKontaktowa = dr[prefiks + "KONTAKT"].ToString();
            kontrahent.NIP = dr[kolumnaNip].ToString();
            kontrahent.Email = dr[prefiks + "EMAIL"].ToString();
            kontrahent.Telefon = dr[prefiks + "TELEFON"].ToString();
            kontrahent.Ulica = dr[prefiks + "ULICA"].ToString();
            kontrahent.Miejscowosc = dr[prefiks + "MIASTO"].ToString();
            kontrahent.KodPocztowy = dr[prefiks + "KOD_POCZTOWY"].ToString();
            kontrahent.KodKraju = dr[prefiks + "KOD_KRAJU"].ToString();
            return kontrahent;
        }

        #region Zmienne
        /// <summary>
        /// Backing fields for the properties above. Within this class every write goes through the
        /// property setters, so change notifications are raised.
        /// </summary>
        private TypProduktuSchenker _TypProduktu;
        private DateTime _OdbiorOd;
        private DateTime _OdbiorDo;
        private DateTime _DoreczenieOd;
        private DateTime _DoreczenieDo;
        private bool _UstawDateDoreczenia;
        private string _Komentarz;
        private string _InstrukcjeDoreczenia;
        private KontrahentSchenker _Nadawca;
        private KontrahentSchenker _Odbiorca;
        private KontrahentSchenker _Platnik;
        private List<PaczkaSchenker> _Paczki;
        private List<AdrSchenker> _Adr;
        private UslugiSchenker _Uslugi;
        private List<ReferencjaSchenker> _Referencje;
        #endregion
    }
}
