/*
 * Holds one shipment record for the GLSCZ_LIST table: sender, receiver, parcel count, pickup date,
 * contents, cash-on-delivery data and a services object. Each setter raises a change notification
 * through OnPropertyChanged only when the new value differs from the stored one.
 * GetInsertQueryList flattens the record, its two KontrahentGlsCz parties and its UslugiGlsCz
 * services into the text of one INSERT statement. Konwertuj reads the same columns back from a
 * DataRow, so the two methods must agree on column names and on how flags and dates are written.
 * GetRekordHistorii copies the receiver side into a RekordHistorii, and the sub-parcel members
 * report that this record has none.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
    [Serializable]
    public class ListGlsCz : RekordNadaniaBase, IZapytanieHistorii
    {
        // Konstruktory publiczne
        public ListGlsCz()
        {
            // Starts with empty sender, receiver and services, and sets the pickup date and both
            // pick-up service dates to today at midnight, so a new record formats real dates
            // rather than DateTime.MinValue.
            Odbiorca = new KontrahentGlsCz();
            Nadawca = new KontrahentGlsCz();
            Uslugi = new UslugiGlsCz();
            DataOdbioru = DateTime.Today;
            Uslugi.PickAndReturnData = DateTime.Today;
            Uslugi.PickAndShipData = DateTime.Today;
        }


        // Właściwości publiczne
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public KontrahentGlsCz Nadawca
        {
            get { return this.nadawca; }
            set
            {
                // Compares with Equals, so assigning the same object, or one that Equals treats as
                // equal, raises no notification; edits made inside the current KontrahentGlsCz are
                // not reported through this property.
                if (Equals(this.nadawca, value)) return;
                this.nadawca = value;
                OnPropertyChanged(PropertyChangedArgs.Nadawca);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public KontrahentGlsCz Odbiorca
        {
            get { return this.odbiorca; }
            set
            {
                if (Equals(this.odbiorca, value)) return;
                this.odbiorca = value;
                OnPropertyChanged(PropertyChangedArgs.Odbiorca);
            }
        }

        public int LiczbaPaczek
        {
            get { return this.liczbaPaczek; }
            set
            {
                if (this.liczbaPaczek == value) return;
                this.liczbaPaczek = value;
                OnPropertyChanged(PropertyChangedArgs.LiczbaPaczek);
            }
        }

        public DateTime DataOdbioru
        {
            get { return this.dataOdbioru; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs just in Kind counts
                // as equal and raises nothing.
                if (DateTime.Equals(this.dataOdbioru, value)) return;
                this.dataOdbioru = value;
                OnPropertyChanged(PropertyChangedArgs.DataOdbioru);
            }
        }

        public string Zawartosc
        {
            get { return this.zawartosc; }
            set
            {
                // The comparison is ordinal: a change of letter case counts as a change, and null
                // and an empty string count as different values.
                if (string.Equals(this.zawartosc, value, StringComparison.Ordinal)) return;
                this.zawartosc = value;
                OnPropertyChanged(PropertyChangedArgs.Zawartosc);
            }
        }

        public string NumerReferencyjny
        {
            get { return this.numerReferencyjny; }
            set
            {
                if (string.Equals(this.numerReferencyjny, value, StringComparison.Ordinal)) return;
                this.numerReferencyjny = value;
                OnPropertyChanged(PropertyChangedArgs.NumerReferencyjny);
            }
        }

        public decimal KwotaPobrania
        {
            get { return this.kwotaPobrania; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so setting 1.00m over
                // 1.0m raises nothing.
                if (decimal.Equals(this.kwotaPobrania, value)) return;
                this.kwotaPobrania = value;
                OnPropertyChanged(PropertyChangedArgs.KwotaPobrania);
            }
        }

        public string ReferencjaPobrania
        {
            get { return this.referencjaPobrania; }
            set
            {
                if (string.Equals(this.referencjaPobrania, value, StringComparison.Ordinal)) return;
                this.referencjaPobrania = value;
                OnPropertyChanged(PropertyChangedArgs.ReferencjaPobrania);
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public UslugiGlsCz Uslugi
        {
            get { return this.uslugi; }
            set
            {
                // Only replacing the services object is reported here; flag changes inside it are
                // raised by UslugiGlsCz's own PropertyChanged.
                if (Equals(this.uslugi, value)) return;
                this.uslugi = value;
                OnPropertyChanged(PropertyChangedArgs.Uslugi);
            }
        }


        // Funkcje publiczne
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Builds the statement as plain text; the caller supplies the id, the culture for
            // numbers and dates, and the date format, and runs the text itself. Values are
            // appended one per line in exactly the order of the column list, 36 in all, so adding
            // or moving a column means changing both the list and the matching AppendLine.
            var zapytanie = new StringBuilder();

            zapytanie.AppendLine("INSERT INTO GLSCZ_LIST (ID, NUMER_LP, REFERENCJA, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KRAJ, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_ADRES, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ADRES, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, DATA_ODBIORU, LI_PACZEK, USL_PREAWIZO, USL_PREAWIZO_NR, USL_ROD, USL_ROD_NUMER, USL_EXPRES, USL_DOR_SOBOTA, USL_PSS, USL_PSS_DATA, USL_PRS, USL_PRS_DATA, USL_XS, USL_24H)  VALUES (");

            // Integers are written bare, for example id 42 becomes 42, while text values pass
            // through Escape and are wrapped in single quotes.
            zapytanie.AppendLine(string.Format("{0},", id));
            zapytanie.AppendLine("'" + Escape(NumerListu) + "',");
            zapytanie.AppendLine("'" + Escape(NumerReferencyjny) + "',");
            // Money uses the 0.00 pattern with the separator of kultura: 12.5 gives 12.50 under
            // the invariant culture and 12,50 under a culture that uses a decimal comma. A null
            // Uslugi writes 0.00 for the insured amount.
            zapytanie.AppendLine(string.Format(kultura, "{0:0.00},", KwotaPobrania));
            zapytanie.AppendLine(string.Format(kultura, "{0:0.00},", Uslugi?.KwotaUbezpieczenia ?? 0));
            zapytanie.AppendLine("'" + Escape(Zawartosc) + "',");
            // Each party field falls back to an empty string when the party is null, so a missing
            // sender or receiver still yields its eight values as ''.
            zapytanie.AppendLine("'" + Escape(Nadawca?.Nazwa      ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Kraj       ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.KodPocztowy?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Miasto     ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Adres      ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Kontakt    ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Email      ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Nadawca?.Telefon    ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Nazwa     ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Kraj      ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Miasto    ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Adres     ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Kontakt   ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Email     ?? string.Empty) + "',");
            zapytanie.AppendLine("'" + Escape(Odbiorca?.Telefon   ?? string.Empty) + "',");
            // The date is formatted with formatDaty in kultura, but Konwertuj parses it back with
            // DateTime.Parse in that culture alone, so formatDaty must produce text that culture
            // can read.
            zapytanie.AppendLine("'" + DataOdbioru.ToString(formatDaty, kultura) + "',");
            zapytanie.AppendLine(string.Format("{0},", LiczbaPaczek));
            // Flags become quoted digits: Convert.ToInt16(true) writes '1' and false writes '0',
            // which matches the == "1" test in Konwertuj.
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi?.PreawizacjaSms ?? false)));
            zapytanie.AppendLine("'" + Escape(Uslugi?.PreawizacjaNumer ?? string.Empty) + "',");
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi?.ZwrotDokumentow ?? false)));
            zapytanie.AppendLine("'" + Escape(Uslugi?.DokumentDoZwrotu ?? string.Empty) + "',");
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi?.Ekspres ?? false)));
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt16(Uslugi?.DoreczenieWSobote ?? false)));
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt32(Uslugi?.PickAndShip ?? false)));
            // The pick-and-ship and pick-and-return dates are written even when their flags are
            // off.
            zapytanie.AppendLine("'" + Uslugi.PickAndShipData.ToString(formatDaty, kultura) + "',");
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt32(Uslugi?.PickAndReturn ?? false)));
            zapytanie.AppendLine("'" + Uslugi.PickAndReturnData.ToString(formatDaty, kultura) + "',");
            zapytanie.AppendLine(string.Format("'{0}',", Convert.ToInt32(Uslugi?.Exchange ?? false)));
            // The last value closes the VALUES list and ends the statement with a semicolon.
            zapytanie.AppendLine(string.Format("'{0}');", Convert.ToInt32(Uslugi?.DoreczenieW24h ?? false)));

            return zapytanie.ToString();
        }

        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            // Produces no sub-parcel statement and returns an empty string.
            return String.Empty;
        }

        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            // Fills a history entry from this record. General source data comes first through
            // ZapiszDaneZrodla, followed by fixed values for fields this record does not hold: the
            // entry is not ignored, has no remarks and has weight 0.
            var rh = new RekordHistorii();

            // Pola ogólne
            rh.ZapiszDaneZrodla(this);
            
            rh.CzyIgnorowany   = false;
            rh.KwotaPobrania   = KwotaPobrania;
            rh.KwotaUbezpieczenia = Uslugi?.KwotaUbezpieczenia ?? 0;
            rh.OpisZawartosci  = Zawartosc;
            rh.Uwagi           = string.Empty;
            rh.LiczbaPaczek    = LiczbaPaczek;
            rh.WagaPaczek      = 0;

            // Odbiorca
            rh.NazwaOdbiorcy       = Odbiorca.Nazwa;
            // The receiver is taken as a single contact: Kontakt goes into the surname, while the
            // first name, tax number and house and flat numbers stay empty, and the whole address
            // line goes into UlicaOdbiorcy. Odbiorca and sloKraje are used without null checks, so
            // both must be set.
            rh.NumerNIPOdbiorcy    = string.Empty;
            rh.ImieOdbiorcy        = string.Empty;
            rh.NazwiskoOdbiorcy    = Odbiorca.Kontakt;
            rh.KodKrajuOdbiorcy    = Odbiorca.Kraj;
            // The country code is stored as it is and is also resolved to a name through sloKraje.
            rh.NazwakrajuOdbiorcy  = sloKraje.GetNazwaKraju(Odbiorca.Kraj);
            rh.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            rh.MiastoOdbiorcy      = Odbiorca.Miasto;
            rh.UlicaOdbiorcy       = Odbiorca.Adres;
            rh.NumerDomuOdbiorcy   = string.Empty;
            rh.NumerLokaluOdbiorcy = string.Empty;
            rh.EmailOdbiorcy       = Odbiorca.Email;
            rh.TelefonOdbiorcy     = Odbiorca.Telefon;
            // Receivers of this record are always recorded as companies.
            rh.CzyFirma            = true;
            
            return rh;
        }

        /// <summary>
        /// Reports zero sub-parcels, in line with the empty sub-parcel query and the empty history
        /// list.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            // There are no sub-parcel identifiers to keep, so the list is ignored.
            return;
        }

        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            // A new empty list is returned on each call, so callers can add to it without
            // affecting this record.
            return new List<PodpaczkaHistorii>();
        }

        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Pola ogólne
            ID     = Convert.ToInt32(dr["ID"]);
            // Reverses GetInsertQueryList by reading the same column names from a row and
            // rebuilding the record, its parties and its services. Text columns go through
            // ToString, so a DBNull becomes an empty string, while numeric and date columns are
            // tested for DBNull first.
            NumerListu = dr["NUMER_LP"].ToString();

            // Pola specyficzne dla serwisu
            NumerListu = dr["NUMER_LP"].ToString();
            NumerReferencyjny = dr["REFERENCJA"].ToString();
            // A null amount becomes 0; otherwise Convert.ToDecimal converts the stored value.
            KwotaPobrania = dr["POBRANIE"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE"]) : 0;
            Zawartosc = dr["ZAWARTOSC"].ToString();

            // New party objects are created rather than edited in place, so the Nadawca and
            // Odbiorca setters fire and the earlier party objects are no longer referenced by this
            // record.
            Nadawca = new KontrahentGlsCz();
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.Kraj = dr["NAD_KRAJ"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Adres = dr["NAD_ADRES"].ToString();
            Nadawca.Kontakt = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();

            Odbiorca = new KontrahentGlsCz();
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.Kraj = dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Adres = dr["ODB_ADRES"].ToString();
            Odbiorca.Kontakt = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();

            // A null date becomes DateTime.MinValue; a present one is converted to text and parsed
            // in kultura, without formatDaty.
            DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value ? DateTime.Parse(dr["DATA_ODBIORU"].ToString(), kultura) : DateTime.MinValue;
            LiczbaPaczek = dr["LI_PACZEK"] != DBNull.Value ? Convert.ToInt32(dr["LI_PACZEK"]) : 0;

            // A flag is true only when the column text is exactly "1"; null, "0" or any other text
            // gives false. Null service dates become DateTime.MinValue instead of the
            // constructor's today.
            Uslugi = new UslugiGlsCz();
            Uslugi.KwotaUbezpieczenia = dr["UBEZPIECZENIE"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE"]) : 0;
            Uslugi.PreawizacjaSms = dr["USL_PREAWIZO"].ToString() == "1";
            Uslugi.PreawizacjaNumer = dr["USL_PREAWIZO_NR"].ToString();
            Uslugi.ZwrotDokumentow = dr["USL_ROD"].ToString() == "1";
            Uslugi.DokumentDoZwrotu = dr["USL_ROD_NUMER"].ToString();
            Uslugi.Ekspres = dr["USL_EXPRES"].ToString() == "1";
            Uslugi.DoreczenieWSobote = dr["USL_DOR_SOBOTA"].ToString() == "1";
            Uslugi.DoreczenieW24h = dr["USL_24H"].ToString() == "1";
            Uslugi.Exchange = dr["USL_XS"].ToString() == "1";
            Uslugi.PickAndShip = dr["USL_PSS"].ToString() == "1";
            Uslugi.PickAndShipData = dr["USL_PSS_DATA"] != DBNull.Value ? DateTime.Parse(dr["USL_PSS_DATA"].ToString(), kultura) : DateTime.MinValue;
            Uslugi.PickAndReturn = dr["USL_PRS"].ToString() == "1";
            Uslugi.PickAndReturnData = dr["USL_PRS_DATA"] != DBNull.Value ? DateTime.Parse(dr["USL_PRS_DATA"].ToString(), kultura) : DateTime.MinValue;
        }


        // Pola prywatne
        private KontrahentGlsCz nadawca;
        private KontrahentGlsCz odbiorca;
        private int liczbaPaczek;
        private DateTime dataOdbioru;
        private string zawartosc;
        private string numerReferencyjny;
        private decimal kwotaPobrania;
        private string referencjaPobrania;
        private UslugiGlsCz uslugi;
    }
}
