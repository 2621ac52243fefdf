/*
 * Holds one shipment record for a carrier, with sender, recipient, shipping date, amounts and a
 * list of parcels, and converts it between the object, SQL text and history objects. Every
 * property setter compares the new value with the stored one and raises a change notification only
 * when they differ. GetInsertQueryList and GetInsertQueryPodpaczki build INSERT statements for the
 * shipment row and its parcel rows. Both use the same caller-supplied id, which links the parcels
 * to the shipment. Konwertuj rebuilds the shipment from a row of that table, and SetPaczki
 * attaches its parcels. GetRekordHistorii and GetPodpaczkaHistorii copy the data into history
 * objects, and ZapiszIdPodpaczek assigns the parcel history ids by position before they are read.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.HISTORIA;
    using DorvaTor.ModelSTD.HISTORIA.ENUMS;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.SLOWNIKI;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    [Serializable]
    public partial class ListInnegoPrzewoznika : RekordNadaniaBase, IZapytanieHistorii
    {
        #region Atrytuty

        private WartoscSlownika przewoznik;
        private WartoscSlownika rodzajPrzesylki;
        private KontrahentInnegoPrzewoznika nadawca;
        private OdbiorcaInnegoPrzewoznika odbiorca;
        private DateTime dataNadania;
        private decimal kwotaPobrania;
        private string numerRachunkuBankowego;
        private decimal kwotaUbezpieczenia;
        private string opisZawartosci;
        private string uwagi;
        /// <summary>
        /// Parcels of this shipment, whose order matters because ZapiszIdPodpaczek matches history
        /// ids to them by index and both insert and history methods walk them in list order.
        /// </summary>
        private List<PodpaczkaInnegoPrzewoznika> podpaczki;
        #endregion Atrytuty

        #region Konstruktor

        /// <summary>
        /// Przewoznik, RodzajPrzesylki and Podpaczki start as empty objects, but Nadawca and
        /// Odbiorca stay null until they are assigned or filled by Konwertuj.
        /// </summary>
        public ListInnegoPrzewoznika()
        {
            this.Przewoznik = new WartoscSlownika();
            this.RodzajPrzesylki = new WartoscSlownika();
            this.Podpaczki = new List<PodpaczkaInnegoPrzewoznika>();
        }

        #endregion Konstruktor        

        #region Wlasciwosci

        public WartoscSlownika Przewoznik
        {
            get
            {
                return this.przewoznik;
            }

            set
            {
                // The static Equals returns true for two nulls and otherwise defers to the type's
                // Equals, so assigning an equal value raises no notification; every setter in this
                // class follows the same guard-then-notify order.
                if (Equals(this.przewoznik, value))
                {
                    return;
                }

                this.przewoznik = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Przewoznik);
            }
        }

        public WartoscSlownika RodzajPrzesylki
        {
            get
            {
                return this.rodzajPrzesylki;
            }

            set
            {
                if (Equals(this.rodzajPrzesylki, value))
                {
                    return;
                }

                this.rodzajPrzesylki = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.RodzajPrzesylki);
            }
        }

        public KontrahentInnegoPrzewoznika Nadawca
        {
            get
            {
                return this.nadawca;
            }

            set
            {
                if (Equals(this.nadawca, value))
                {
                    return;
                }

                this.nadawca = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Nadawca);
            }
        }

        public OdbiorcaInnegoPrzewoznika Odbiorca
        {
            get
            {
                return this.odbiorca;
            }

            set
            {
                if (Equals(this.odbiorca, value))
                {
                    return;
                }

                this.odbiorca = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Odbiorca);
            }
        }

        public DateTime DataNadania
        {
            get
            {
                return this.dataNadania;
            }

            set
            {
                if (DateTime.Equals(this.dataNadania, value))
                {
                    return;
                }

                this.dataNadania = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.DataNadania);
            }
        }

        public decimal KwotaPobrania
        {
            get
            {
                return this.kwotaPobrania;
            }

            set
            {
                if (decimal.Equals(this.kwotaPobrania, value))
                {
                    return;
                }

                this.kwotaPobrania = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.KwotaPobrania);
            }
        }

        public string NumerRachunkuBankowego
        {
            get
            {
                return this.numerRachunkuBankowego;
            }

            set
            {
                // Ordinal comparison treats null and an empty string as different, so changing one
                // into the other still raises a notification.
                if (string.Equals(this.numerRachunkuBankowego, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerRachunkuBankowego = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.NumerRachunkuBankowego);
            }
        }

        public decimal KwotaUbezpieczenia
        {
            get
            {
                return this.kwotaUbezpieczenia;
            }

            set
            {
                if (decimal.Equals(this.kwotaUbezpieczenia, value))
                {
                    return;
                }

                this.kwotaUbezpieczenia = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.KwotaUbezpieczenia);
            }
        }

        public string OpisZawartosci
        {
            get
            {
                return this.opisZawartosci;
            }

            set
            {
                if (string.Equals(this.opisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.opisZawartosci = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.OpisZawartosci);
            }
        }

        public string Uwagi
        {
            get
            {
                return this.uwagi;
            }

            set
            {
                if (string.Equals(this.uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.uwagi = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Uwagi);
            }
        }

        public List<PodpaczkaInnegoPrzewoznika> Podpaczki
        {
            get
            {
                return this.podpaczki;
            }

            set
            {
                // For a List this compares references, so assigning the same instance raises no
                // notification, and adding or removing items in the current list never goes
                // through this setter.
                if (Equals(this.podpaczki, value))
                {
                    return;
                }

                this.podpaczki = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Podpaczki);
            }
        }

        #endregion Wlasciwosci

        #region Metody

        /// <summary>
        /// Builds one INSERT for the shipment table, with the values in the same order as the
        /// column list. id becomes the row key and is the value GetInsertQueryPodpaczki writes as
        /// LIST_ID. Text values are passed through Escape and wrapped in single quotes, most with a
        /// per-column number. Ids and amounts are written unquoted.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var sbQuery = new StringBuilder();
            sbQuery.AppendLine("INSERT INTO INNY_PRZEWOZNIK_LIST(ID, NUMER_LP, KURIER, RODZAJ_PRZESYLKI, NADAWCA_NUMER, NADAWCA_NAZWA, NADAWCA_IMIE, NADAWCA_NAZWISKO, NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KRAJ, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, NADAWCA_ULICA, NADAWCA_NR_DOM, NADAWCA_NR_LOK, ODBIORCA_NUMER, ODBIORCA_NR_EXT, ODBIORCA_NAZWA, ODBIORCA_CZY_FIRMA, ODBIORCA_NIP, ODBIORCA_IMIE, ODBIORCA_NAZWISKO, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_KOD_KRAJU, ODBIORCA_ULICA, ODBIORCA_NUMER_DOMU, ODBIORCA_NR_LOKALU, ODBIORCA_TEL_KONTAKTOWY, ODBIORCA_EMAIL, DATA_NADANIA, POBRANIE_KWOTA, POBRANIE_NR_KONTA, UBEZPIECZENIE_KWOTA, OPIS_ZAWARTOSCI, UWAGI) VALUES( ");
            sbQuery.AppendLine(string.Format("{0}, ", id));
            sbQuery.AppendLine("'" + Escape(this.NumerListu) + "', ");
            // A missing carrier or shipment type is written as 0, the same value Konwertuj uses
            // when these columns are null.
            sbQuery.AppendLine(string.Format("{0}, ", this.Przewoznik?.ID ?? 0));
            sbQuery.AppendLine(string.Format("{0}, ", this.RodzajPrzesylki?.ID ?? 0));
            // Nadawca and Odbiorca are dereferenced directly from here on, so both must be set
            // before calling.
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Numer, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.NazwaFirmy, 200) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Imie, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Nazwisko, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Email, 200) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Telefon, 80) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.KodKraju, 2) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.KodPocztowy, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Miasto, 150) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.Ulica, 200) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.NumerDomu, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Nadawca.NumerLokalu, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Numer, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.NumerZewnetrzny, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.NazwaFirmy, 200) + "', ");
            // Convert.ToInt16 turns the flag into 1 or 0, which is written quoted; Konwertuj reads
            // it back as true only when the stored text is exactly 1.
            sbQuery.AppendLine(string.Format("'{0}', ", Convert.ToInt16(this.Odbiorca.CzyFirma)));
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Nip, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Imie, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Nazwisko, 200) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Miasto, 150) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.KodPocztowy, 20) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.KodKraju, 2) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Ulica, 200) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.NumerDomu, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.NumerLokalu, 100) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Telefon, 80) + "', ");
            sbQuery.AppendLine("'" + Escape(this.Odbiorca.Email, 200) + "', ");
            // The date is written as text using the caller's format string and culture, inside
            // quotes.
            sbQuery.AppendLine("'" + this.DataNadania.ToString(formatDaty, kultura) + "', ");
            // Amounts are written with two decimals and kultura's decimal separator, so 12.5
            // becomes 12.50 under the invariant culture; this line and the insurance line end with
            // a comma and no space.
            sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", this.KwotaPobrania));
            sbQuery.AppendLine("'" + Escape(this.NumerRachunkuBankowego, 40) + "', ");
            sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", this.KwotaUbezpieczenia));
            sbQuery.AppendLine("'" + Escape(this.OpisZawartosci, 300) + "', ");
            // The last value closes both the VALUES list and the statement.
            sbQuery.AppendLine("'" + Escape(this.Uwagi, 300) + "');");
            return sbQuery.ToString();
        }

        /// <summary>
        /// Appends one INSERT per parcel in list order and returns an empty string when the list is
        /// empty; Podpaczki itself must not be null because it is enumerated directly.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sbQuery = new StringBuilder();
            foreach (var paczka in this.Podpaczki)
            {
                sbQuery.AppendLine("INSERT INTO INNY_PRZEWOZNIK_PACZKA(ID, LIST_ID, NUMER_PP, TYP, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CZY_KSZTALT)  VALUES( ");
                // Each parcel row takes its own key from gen_id on GEN_INNY_PRZE_PACZKA_ID with a
                // step of 1, while LIST_ID repeats the shipment id for every parcel.
                sbQuery.AppendLine("gen_id(GEN_INNY_PRZE_PACZKA_ID,1), ");
                sbQuery.AppendLine(string.Format("{0}, ", id));
                sbQuery.AppendLine("'" + Escape(paczka.NumerPodpaczki) + "', ");
                // A parcel without Rodzaj is written with type 0.
                sbQuery.AppendLine(string.Format("{0}, ", paczka.Rodzaj?.ID ?? 0));
                sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Waga));
                sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Dlugosc));
                sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Szerokosc));
                sbQuery.AppendLine(string.Format(kultura, "{0:0.00},", paczka.Wysokosc));
                // The shape flag is written as '0' or '1' and closes that parcel's statement.
                sbQuery.AppendLine(string.Format("'{0}' );", Convert.ToInt16(paczka.CzyKsztalt)));
            }

            return sbQuery.ToString();
        }

        /// <summary>
        /// Copies base-class export and closing data, amounts, parcel totals and recipient fields
        /// into a new history record. Every recipient text falls back to an empty string when
        /// Odbiorca is null, so a missing recipient is accepted here.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rekord = new RekordHistorii();
            // The whole object is handed to ZapiszDaneZrodla before the individual fields are
            // copied one by one.
            rekord.ZapiszDaneZrodla(this);
            rekord.MetodaEksportu = this.MetodaEksportu;
            rekord.NumerListu = this.NumerListu;
            rekord.NumerZamkniecia = this.NumerZamkniecia;
            rekord.DataEksportu = this.DataEksportu;
            rekord.DataZamkniecia = this.DataZamkniecia;
            // A record built here always starts as not ignored.
            rekord.CzyIgnorowany = false;
            rekord.KwotaPobrania = this.KwotaPobrania;
            rekord.KwotaUbezpieczenia = this.KwotaUbezpieczenia;
            rekord.OpisZawartosci = this.OpisZawartosci;
            rekord.Uwagi = this.Uwagi;
            // Count and total weight are 0 when the list is null; two parcels weighing 1.5 and 2
            // give LiczbaPaczek 2 and WagaPaczek 3.5.
            rekord.LiczbaPaczek = this.Podpaczki?.Count ?? 0;
            rekord.WagaPaczek = this.Podpaczki?.Sum(x => x.Waga) ?? 0;
            rekord.Status = this.Status;
            rekord.NazwaOdbiorcy = this.Odbiorca?.NazwaFirmy ?? string.Empty;
            rekord.NumerNIPOdbiorcy = this.Odbiorca?.Nip ?? string.Empty;
            rekord.ImieOdbiorcy = this.Odbiorca?.Imie ?? string.Empty;
            rekord.NazwiskoOdbiorcy = this.Odbiorca?.Nazwisko ?? string.Empty;
            rekord.KodKrajuOdbiorcy = this.Odbiorca?.KodKraju ?? string.Empty;
            // The country name comes from the dictionary passed in, keyed by the recipient's code,
            // and the lookup receives null when Odbiorca is null.
            rekord.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca?.KodKraju);
            rekord.KodPocztowyOdbiorcy = this.Odbiorca?.KodPocztowy ?? string.Empty;
            rekord.MiastoOdbiorcy = this.Odbiorca?.Miasto ?? string.Empty;
            rekord.UlicaOdbiorcy = this.Odbiorca?.Ulica ?? string.Empty;
            rekord.NumerDomuOdbiorcy = this.Odbiorca?.NumerDomu ?? string.Empty;
            rekord.NumerLokaluOdbiorcy = this.Odbiorca?.NumerLokalu ?? string.Empty;
            rekord.EmailOdbiorcy = this.Odbiorca?.Email ?? string.Empty;
            rekord.TelefonOdbiorcy = this.Odbiorca?.Telefon ?? string.Empty;
            // Taken from the recipient's CzyFirma; false when there is no recipient.
            rekord.CzyFirma = this.Odbiorca?.CzyFirma ?? false;
            return rekord;
        }

        /// <summary>
        /// Returns 0 instead of throwing when Podpaczki is null.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return this.Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Assigns history ids by position: identyfikatory must follow the order of Podpaczki and
        /// have no more entries than it, or the indexer throws. Parcels beyond its length keep
        /// their previous IdHistorii, and the ids set here are the Id values GetPodpaczkaHistorii
        /// later reports.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            for (int i = 0; i < identyfikatory.Count; i++)
            {
                this.Podpaczki[i].IdHistorii = identyfikatory[i];
            }
        }

        /// <summary>
        /// Maps each parcel to a history parcel in list order. The type is stored as its Nazwa
        /// text, or an empty string when Rodzaj is null, and the operator id is left empty.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var podpaczki = new List<PodpaczkaHistorii>();
            foreach (var p in this.Podpaczki)
            {
                var ph = new PodpaczkaHistorii();
                ph.IdListu = (long)p.IdListu;
                ph.Id = p.IdHistorii;
                ph.Typ = p.Rodzaj?.Nazwa ?? string.Empty;
                ph.Numer = p.NumerPodpaczki;
                ph.idOperatora = string.Empty;
                ph.Dlugosc = p.Dlugosc;
                ph.Szerokosc = p.Szerokosc;
                ph.Wysokosc = p.Wysokosc;
                ph.Waga = p.Waga;
                ph.Niestandard = p.CzyKsztalt;
                // A non-standard shape is recorded both in the Niestandard flag and as a
                // description built from DodatkowePolaPodpaczki.Niestandard.
                if (p.CzyKsztalt)
                {
                    ph.DodajOpis(string.Format("{0}", DodatkowePolaPodpaczki.Niestandard));
                }

                podpaczki.Add(ph);
            }

            return podpaczki;
        }

        /// <summary>
        /// Fills the shipment from a row that uses the same column names GetInsertQueryList writes.
        /// Parcels are not read here and must be attached with SetPaczki. Text columns go through
        /// ToString, so a database null becomes an empty string. ID is converted without a null
        /// check, so it must hold a value.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            this.ID = Convert.ToInt32(dr["ID"]);
            this.NumerListu = dr["NUMER_LP"].ToString();
            // A fresh WartoscSlownika is created and only its ID is set, with 0 for a null column;
            // the same applies to RodzajPrzesylki below.
            this.Przewoznik = new WartoscSlownika();
            this.Przewoznik.ID = dr["KURIER"] != DBNull.Value ? Convert.ToInt32(dr["KURIER"]) : 0;
            this.RodzajPrzesylki = new WartoscSlownika();
            this.RodzajPrzesylki.ID = dr["RODZAJ_PRZESYLKI"] != DBNull.Value ? Convert.ToInt32(dr["RODZAJ_PRZESYLKI"]) : 0;
            this.Nadawca = new KontrahentInnegoPrzewoznika();
            this.Nadawca.Numer = dr["NADAWCA_NUMER"].ToString();
            this.Nadawca.NazwaFirmy = dr["NADAWCA_NAZWA"].ToString();
            this.Nadawca.Imie = dr["NADAWCA_IMIE"].ToString();
            this.Nadawca.Nazwisko = dr["NADAWCA_NAZWISKO"].ToString();
            this.Nadawca.Email = dr["NADAWCA_EMAIL"].ToString();
            this.Nadawca.Telefon = dr["NADAWCA_TELEFON"].ToString();
            this.Nadawca.KodKraju = dr["NADAWCA_KRAJ"].ToString();
            this.Nadawca.KodPocztowy = dr["NADAWCA_KOD_POCZTOWY"].ToString();
            this.Nadawca.Miasto = dr["NADAWCA_MIASTO"].ToString();
            this.Nadawca.Ulica = dr["NADAWCA_ULICA"].ToString();
            this.Nadawca.NumerDomu = dr["NADAWCA_NR_DOM"].ToString();
            this.Nadawca.NumerLokalu = dr["NADAWCA_NR_LOK"].ToString();
            // Odbiorca is replaced by a new object, so any value not read from the row stays at
            // its default.
            this.Odbiorca = new OdbiorcaInnegoPrzewoznika();
            this.Odbiorca.Numer = dr["ODBIORCA_NUMER"].ToString();
            this.Odbiorca.NumerZewnetrzny = dr["ODBIORCA_NR_EXT"].ToString();
            this.Odbiorca.NazwaFirmy = dr["ODBIORCA_NAZWA"].ToString();
            // Only the exact text 1 gives true, matching the '1' or '0' written on insert; an
            // empty or null column gives false.
            this.Odbiorca.CzyFirma = dr["ODBIORCA_CZY_FIRMA"].ToString() == "1";
            this.Odbiorca.Nip = dr["ODBIORCA_NIP"].ToString();
            this.Odbiorca.Imie = dr["ODBIORCA_IMIE"].ToString();
            this.Odbiorca.Nazwisko = dr["ODBIORCA_NAZWISKO"].ToString();
            this.Odbiorca.Miasto = dr["ODBIORCA_MIASTO"].ToString();
            this.Odbiorca.KodPocztowy = dr["ODBIORCA_KOD_POCZTOWY"].ToString();
            this.Odbiorca.KodKraju = dr["ODBIORCA_KOD_KRAJU"].ToString();
            this.Odbiorca.Ulica = dr["ODBIORCA_ULICA"].ToString();
            this.Odbiorca.NumerDomu = dr["ODBIORCA_NUMER_DOMU"].ToString();
            this.Odbiorca.NumerLokalu = dr["ODBIORCA_NR_LOKALU"].ToString();
            this.Odbiorca.Telefon = dr["ODBIORCA_TEL_KONTAKTOWY"].ToString();
            this.Odbiorca.Email = dr["ODBIORCA_EMAIL"].ToString();
            // A null date becomes DateTime.MinValue; otherwise the stored value's text is parsed
            // with kultura.
            this.DataNadania = dr["DATA_NADANIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_NADANIA"].ToString(), kultura) : DateTime.MinValue;
            // Null amounts become 0; the insurance amount below follows the same rule.
            this.KwotaPobrania = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"].ToString()) : 0;
            this.NumerRachunkuBankowego = dr["POBRANIE_NR_KONTA"].ToString();
            this.KwotaUbezpieczenia = dr["UBEZPIECZENIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE_KWOTA"].ToString()) : 0;
            this.OpisZawartosci = dr["OPIS_ZAWARTOSCI"].ToString();
            this.Uwagi = dr["UWAGI"].ToString();
        }

        /// <summary>
        /// Goes through the Podpaczki setter, so passing the list already held raises no change
        /// notification.
        /// </summary>
        public void SetPaczki(List<PodpaczkaInnegoPrzewoznika> paczkiDoListu)
        {
            this.Podpaczki = paczkiDoListu;
        }

        #endregion Metody
    }
}
