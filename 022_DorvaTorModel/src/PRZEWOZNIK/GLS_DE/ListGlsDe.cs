/*
 * Holds one carrier shipment (sender override, receiver, pickup and return addresses, parcels,
 * return parcels, list-level services and label settings) and turns it into SQL INSERT text, a
 * shipment history record and per-parcel history entries. Every settable property raises
 * OnPropertyChanged only when the new value differs, so bindings see real changes only. The
 * list-level Uslugi is not edited directly: OdswiezUslugi rebuilds it from Paczki, and
 * GetInsertQueryList always does that first. Parcel history ids flow the other way:
 * ZapiszIdPodpaczek stores them on Paczki, and GetInsertQueryPodpaczki and GetPodpaczkaHistorii
 * then write them out, so ids must be stored before those calls. Parcels can also be rebuilt from
 * packaging objects via NadpiszPaczkiOpakowaniami.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.HISTORIA;
    using DorvaTor.ModelSTD.HISTORIA.ENUMS;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.OPAKOWANIA;
    using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
    using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
    using DorvaTor.ModelSTD.UTILS;

    /// <summary>
    /// Shipment record that is serializable and bindable; it feeds the history module through
    /// IZapytanieHistorii and accepts packaging through IPrzyjmujacyOpakowanie.
    /// </summary>
    [Serializable]
    public class ListGlsDe : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie
    {
        /// <summary>
        /// Client number written unescaped-as-is into NR_KLIENTA after Escape; compared ordinally,
        /// so case differences count as a change.
        /// </summary>
        private string _numerKlienta;
        /// <summary>
        /// Alternative sender address; its fields fill the NAD_ columns of the list row.
        /// </summary>
        private AdresGlsDe _nadawcaAlternatywny;
        /// <summary>
        /// Receiver address; it fills the ODB_ columns and is the only address copied into the
        /// history record.
        /// </summary>
        private AdresGlsDe _odbiorca;
        /// <summary>
        /// Pickup address; it fills the POD_ columns.
        /// </summary>
        private AdresGlsDe _adresPodjecia;
        /// <summary>
        /// Return address; it fills the ZWROT_ columns.
        /// </summary>
        private AdresGlsDe _adresZwrotu;
        private DateTime _dataNadania;
        /// <summary>
        /// Reference strings; they are stored as one semicolon-joined text in the REFERENCJE
        /// column.
        /// </summary>
        private List<string> _referencje;
        /// <summary>
        /// Regular parcels; each becomes a GLS_DE_PACZKA row with TYP 0, and their services are
        /// aggregated into _uslugi.
        /// </summary>
        private List<PaczkaGlsDe> _paczki;
        /// <summary>
        /// Return parcels; each becomes a GLS_DE_PACZKA row with TYP 1 and no service columns.
        /// </summary>
        private List<PaczkaZwrotnaGlsDe> _paczkiZwrotne;
        /// <summary>
        /// List-level services, replaced as a whole by OdswiezUslugi or SetUslugi rather than
        /// edited field by field here.
        /// </summary>
        private UslugiGlsDe _uslugi;
        private string _incoterm;
        private FormatEtykietyGlsDe _formatEtykiety;
        private WielkoscEtykietyGlsDe _wielkoscEtykiety;
        private string _location;
        private string _idTrackingu;

        /// <summary>
        /// Creates every address, the services object and all three lists up front, because the
        /// query and history builders dereference them without null checks; a later property set to
        /// null would make those builders throw NullReferenceException.
        /// </summary>
        public ListGlsDe()
        {
            this.NadawcaAlternatywny = new AdresGlsDe();
            this.Odbiorca = new AdresGlsDe();
            this.AdresPodjecia = new AdresGlsDe();
            this.AdresZwrotu = new AdresGlsDe();
            this.Uslugi = new UslugiGlsDe();
            this.Referencje = new List<string>();
            this.Paczki = new List<PaczkaGlsDe>();
            this.PaczkiZwrotne = new List<PaczkaZwrotnaGlsDe>();
        }

        public string NumerKlienta
        {
            get
            {
                return this._numerKlienta;
            }

            set
            {
                // Ordinal comparison makes null equal null and treats "abc" and "ABC" as
                // different, so a case-only change still notifies.
                if (string.Equals(this._numerKlienta, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._numerKlienta = value;
                this.OnPropertyChanged(nameof(this.NumerKlienta));
            }
        }

        public AdresGlsDe NadawcaAlternatywny
        {
            get
            {
                return this._nadawcaAlternatywny;
            }

            set
            {
                // Object.Equals uses whatever equality AdresGlsDe defines; if it keeps reference
                // equality, only assigning another instance notifies, and editing fields of the
                // current address never raises this event.
                if (Object.Equals(this._nadawcaAlternatywny, value))
                {
                    return;
                }

                this._nadawcaAlternatywny = value;
                this.OnPropertyChanged(nameof(this.NadawcaAlternatywny));
            }
        }

        public AdresGlsDe Odbiorca
        {
            get
            {
                return this._odbiorca;
            }

            set
            {
                if (Object.Equals(this._odbiorca, value))
                {
                    return;
                }

                this._odbiorca = value;
                this.OnPropertyChanged(nameof(this.Odbiorca));
            }
        }

        public AdresGlsDe AdresPodjecia
        {
            get
            {
                return this._adresPodjecia;
            }

            set
            {
                if (Object.Equals(this._adresPodjecia, value))
                {
                    return;
                }

                this._adresPodjecia = value;
                this.OnPropertyChanged(nameof(this.AdresPodjecia));
            }
        }

        public AdresGlsDe AdresZwrotu
        {
            get
            {
                return this._adresZwrotu;
            }

            set
            {
                if (Object.Equals(this._adresZwrotu, value))
                {
                    return;
                }

                this._adresZwrotu = value;
                this.OnPropertyChanged(nameof(this.AdresZwrotu));
            }
        }

        public DateTime DataNadania
        {
            get
            {
                return this._dataNadania;
            }

            set
            {
                // DateTime.Equals compares ticks only, so changing just the Kind of an otherwise
                // equal value raises no notification.
                if (DateTime.Equals(this._dataNadania, value))
                {
                    return;
                }

                this._dataNadania = value;
                this.OnPropertyChanged(nameof(this.DataNadania));
            }
        }

        public List<string> Referencje
        {
            get
            {
                return this._referencje;
            }

            set
            {
                // List<T> keeps reference equality, so assigning the same list again is ignored
                // and adding or removing items through the getter never raises a change
                // notification.
                if (Object.Equals(this._referencje, value))
                {
                    return;
                }

                this._referencje = value;
                this.OnPropertyChanged(nameof(this.Referencje));
            }
        }

        public List<PaczkaGlsDe> Paczki
        {
            get
            {
                return this._paczki;
            }

            set
            {
                // Same reference rule as Referencje: Add, Clear and index writes on this list
                // bypass the setter, which is why NadpiszPaczkiOpakowaniami does not notify.
                if (Object.Equals(this._paczki, value))
                {
                    return;
                }

                this._paczki = value;
                this.OnPropertyChanged(nameof(this.Paczki));
            }
        }

        public List<PaczkaZwrotnaGlsDe> PaczkiZwrotne
        {
            get
            {
                return this._paczkiZwrotne;
            }

            set
            {
                if (Object.Equals(this._paczkiZwrotne, value))
                {
                    return;
                }

                this._paczkiZwrotne = value;
                this.OnPropertyChanged(nameof(this.PaczkiZwrotne));
            }
        }

        public UslugiGlsDe Uslugi
        {
            get
            {
                return this._uslugi;
            }

            // Private so that list-level services only change through OdswiezUslugi or SetUslugi.
            private set
            {
                if (Object.Equals(this._uslugi, value))
                {
                    return;
                }

                this._uslugi = value;
                this.OnPropertyChanged(nameof(this.Uslugi));
            }
        }

        public string Incoterm
        {
            get
            {
                return this._incoterm;
            }

            set
            {
                if (string.Equals(this._incoterm, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._incoterm = value;
                this.OnPropertyChanged(nameof(this.Incoterm));
            }
        }

        public FormatEtykietyGlsDe FormatEtykiety
        {
            get
            {
                return this._formatEtykiety;
            }

            set
            {
                // Enum values compare by their underlying number, so any different member
                // notifies.
                if (this._formatEtykiety == value)
                {
                    return;
                }

                this._formatEtykiety = value;
                this.OnPropertyChanged(nameof(this.FormatEtykiety));
            }
        }

        public WielkoscEtykietyGlsDe WielkoscEtykiety
        {
            get
            {
                return this._wielkoscEtykiety;
            }

            set
            {
                if (this._wielkoscEtykiety == value)
                {
                    return;
                }

                this._wielkoscEtykiety = value;
                this.OnPropertyChanged(nameof(this.WielkoscEtykiety));
            }
        }

        public string Location
        {
            get
            {
                return this._location;
            }

            set
            {
                if (string.Equals(this._location, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._location = value;
                this.OnPropertyChanged(nameof(this.Location));
            }
        }

        public string IdTrackingu
        {
            get
            {
                return this._idTrackingu;
            }

            set
            {
                if (string.Equals(this._idTrackingu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._idTrackingu = value;
                this.OnPropertyChanged(nameof(this.IdTrackingu));
            }
        }

        /// <summary>
        /// Replaces the list-level services with the result of UslugiNaGlownyService.Agreguj over
        /// the current parcels; whatever SetUslugi stored earlier is discarded by this call.
        /// </summary>
        public void OdswiezUslugi()
        {
            this.Uslugi = UslugiNaGlownyService.Agreguj(this.Paczki);
        }

        /// <summary>
        /// Builds one INSERT statement for GLS_DE_LIST as text, with one AppendLine per value in
        /// exactly the order of the 92-name column list, so adding or moving a column needs the
        /// same change in both places. Text values are wrapped in quotes after Escape, enums and
        /// counts go in as bare numbers, amounts go through FormatujLiczba with the given culture,
        /// and the pickup date through FormatujData with formatDaty.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            // Refreshes the aggregated services first so the POBRANIE to EXPRESS_HOUR columns
            // match the parcels as they are now, not as they were at the last refresh.
            this.OdswiezUslugi();
            var sb = new StringBuilder();

            sb.AppendLine("INSERT INTO GLS_DE_LIST (ID, NUMER_LISTU, REFERENCJE, NR_KLIENTA, DATA_ODBIORU, ETYKIETA_WIELKOSC, ETYKIETA_FORMAT, NAD_NAZWA1, NAD_NAZWA2, NAD_NAZWA3, NAD_ULICA1, NAD_ULICA2, NAD_BUDYNEK1, NAD_BUDYNEK2, NAD_KOD_KRAJU, NAD_KOD_POCZT, NAD_STAN, NAD_MIASTO, NAD_UWAGI, NAD_KONTAKT, NAD_EMAIL, NAD_TELEFON, NAD_TELEFON_GSM, ODB_NAZWA1, ODB_NAZWA2, ODB_NAZWA3, ODB_ULICA1, ODB_ULICA2, ODB_BUDYNEK1, ODB_BUDYNEK2, ODB_KOD_KRAJU, ODB_KOD_POCZT, ODB_STAN, ODB_MIASTO, ODB_UWAGI, ODB_KONTAKT, ODB_EMAIL, ODB_TELEFON, ODB_TELEFON_GSM, POD_NAZWA1, POD_NAZWA2, POD_NAZWA3, POD_ULICA1, POD_ULICA2, POD_BUDYNEK1, POD_BUDYNEK2, POD_KOD_KRAJU, POD_KOD_POCZT, POD_STAN, POD_MIASTO, POD_UWAGI, POD_KONTAKT, POD_EMAIL, POD_TELEFON, POD_TELEFON_GSM, ZWROT_NAZWA1, ZWROT_NAZWA2, ZWROT_NAZWA3, ZWROT_ULICA1, ZWROT_ULICA2, ZWROT_BUDYNEK1, ZWROT_BUDYNEK2, ZWROT_KOD_KRAJU, ZWROT_KOD_POCZT, ZWROT_STAN, ZWROT_MIASTO, ZWROT_UWAGI, ZWROT_KONTAKT, ZWROT_EMAIL, ZWROT_TELEFON, ZWROT_TELEFON_GSM, POBRANIE, POBRANIE_REF, DOR_SKLEP_DIRECT, DOR_PARCELSHOP, PARCELSHOP_ID, UBEZPIECZENIE, GUARANTE24, FLEX_DELIVERY, THINK_GREEN, DOC_RETURN, PROOF, PRIVATE_DELIVERY, EX_WORK, EXCHANGE, TRACK_ID, LOCATION, INCOTERM, EXPRESS, EXPRESS_HOUR, LI_PACZEK, LI_PACZEK_ZWROT)  VALUES ( ");
            // The caller supplies the list key; with id 15 the first value line reads "15,".
            sb.AppendLine(string.Format("{0},", id));
            sb.AppendLine("'" + this.Escape(this.NumerListu) + "',");
            // All references go into a single column, joined with a semicolon separator before
            // escaping.
            sb.AppendLine("'" + this.Escape(Laczenie.ZlaczStringi(this.Referencje, ";")) + "',");
            sb.AppendLine("'" + this.Escape(this.NumerKlienta) + "',");
            sb.AppendLine("'" + this.FormatujData(this.DataNadania, formatDaty, kultura) + "',");
            // Label size and format are stored as the enum's underlying integer, so renumbering
            // those enums changes what existing rows mean.
            sb.AppendLine(string.Format("{0},", (int)this.WielkoscEtykiety));
            sb.AppendLine(string.Format("{0},", (int)this.FormatEtykiety));
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Nazwa1) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Nazwa2) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Nazwa3) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Ulica1) + "',");
            // The second street and building lines are always written empty for every address
            // block, since AdresGlsDe values only fill the first line of each.
            sb.AppendLine("'',"); ////NAD_ULICA2
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Budynek1) + "',");
            sb.AppendLine("'',"); ////NAD_BUDYNEK2
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.KodKraju) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.KodPocztowy) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Stan) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Miasto) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Uwagi) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.OsKontaktowa) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Email) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.Telefon) + "',");
            sb.AppendLine("'" + this.Escape(this.NadawcaAlternatywny.TelefonGsm) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Nazwa1) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Nazwa2) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Nazwa3) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Ulica1) + "',");
            sb.AppendLine("'',"); ////ODB_ULICA2
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Budynek1) + "',");
            sb.AppendLine("'',"); ////ODB_BUDYNEK2
            sb.AppendLine("'" + this.Escape(this.Odbiorca.KodKraju) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.KodPocztowy) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Stan) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Miasto) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Uwagi) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.OsKontaktowa) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Email) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.Telefon) + "',");
            sb.AppendLine("'" + this.Escape(this.Odbiorca.TelefonGsm) + "',");

            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Nazwa1) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Nazwa2) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Nazwa3) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Ulica1) + "',");
            sb.AppendLine("'',"); ////POD_ULICA2
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Budynek1) + "',");
            sb.AppendLine("'',"); ////POD_BUDYNEK2
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.KodKraju) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.KodPocztowy) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Stan) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Miasto) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Uwagi) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.OsKontaktowa) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Email) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.Telefon) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresPodjecia.TelefonGsm) + "',");

            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Nazwa1) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Nazwa2) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Nazwa3) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Ulica1) + "',");
            sb.AppendLine("'',"); ////ZWROT_ULICA2
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Budynek1) + "',");
            sb.AppendLine("'',"); ////ZWROT_BUDYNEK2
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.KodKraju) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.KodPocztowy) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Stan) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Miasto) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Uwagi) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.OsKontaktowa) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Email) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.Telefon) + "',");
            sb.AppendLine("'" + this.Escape(this.AdresZwrotu.TelefonGsm) + "',");

            // Amounts are unquoted, so their text from FormatujLiczba must be a number the
            // database accepts for the chosen culture.
            sb.AppendLine(this.FormatujLiczba(this.Uslugi.KwotaPobrania, kultura) + ",");
            // This overload of Escape takes a second argument, 100 here and 20 for the parcel shop
            // id, unlike the other text columns.
            sb.AppendLine("'" + this.Escape(this.Uslugi.ReferencjaPobrania, 100) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.DoreczenieDoSklepu) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.DoreczenieDoParcelShop) + "',");
            sb.AppendLine("'" + this.Escape(this.Uslugi.ParcelShopId, 20) + "',");
            sb.AppendLine(this.FormatujLiczba(this.Uslugi.AddOnliability, kultura) + ",");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.Guaranteed24) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.FlexDelivery) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.ThinkGreen) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.DocumentReturn) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.Proof) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.PrivateDelivery) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.ExWorks) + "',");
            sb.AppendLine("'" + this.FormatujBool(this.Uslugi.Exchange) + "',");

            sb.AppendLine("'" + this.Escape(this.IdTrackingu) + "',");
            sb.AppendLine("'" + this.Escape(this.Location) + "',");
            sb.AppendLine("'" + this.Escape(this.Incoterm) + "',");
            // Express mode goes in as its integer value; the trailing space after the comma is
            // harmless in the SQL text.
            sb.AppendLine(string.Format("{0}, ", (int)this.Uslugi.Express));
            sb.AppendLine("'" + this.Escape(this.Uslugi.ExpressHour) + "' ,");
            // Null-tolerant counts: with 3 parcels and 1 return parcel these lines give "3," and
            // "1 );", the last value closing the statement.
            sb.AppendLine(string.Format("{0},", this.Paczki?.Count ?? 0));       //// LI_PACZEK
            sb.AppendLine(string.Format("{0} );", this.PaczkiZwrotne?.Count ?? 0));       //// LI_PACZEK_ZWROT
            return sb.ToString();
        }

        /// <summary>
        /// Builds one INSERT per regular parcel followed by one per return parcel, all in one
        /// string, each keyed by a Firebird-style gen_id call on GEN_GLS_DE_PACZKA_ID and linked to
        /// the list through id; 2 parcels and 1 return parcel yield 3 statements. Unlike
        /// GetInsertQueryList it does not refresh services and reads each parcel's own Uslugi.
        /// Paczki and PaczkiZwrotne must not be null, or the foreach throws.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var sb = new StringBuilder();

            foreach (var paczka in this.Paczki)
            {
                sb.AppendLine("INSERT INTO GLS_DE_PACZKA (ID, ID_LIST, ID_HISTORII, WAGA, REFERENCJE, UWAGI, TRACK_ID, LOCATION, TYP, NUMER_PACZKI, POBRANIE, POBRANIE_REF, DOR_SKLEP_DIRECT, DOR_PARCELSHOP, PARCELSHOP_ID, UBEZPIECZENIE, GUARANTE24, FLEX_DELIVERY, THINK_GREEN, DOC_RETURN, PROOF, PRIVATE_DELIVERY, EX_WORK, EXCHANGE, EXPRESS, EXPRESS_HOUR)  VALUES ( ");
                // The database generator supplies each row's key, so no key is computed here and
                // every statement consumes one generator value.
                sb.AppendLine("gen_id(GEN_GLS_DE_PACZKA_ID,1),");
                sb.AppendLine(string.Format("{0},", id));
                // IdHistorii comes from ZapiszIdPodpaczek; if that was not called first, the
                // parcel keeps whatever default IdHistorii holds.
                sb.AppendLine(string.Format("{0},", paczka.IdHistorii));
                sb.AppendLine(this.FormatujLiczba(paczka.Waga, kultura) + ",");
                sb.AppendLine("'" + this.Escape(Laczenie.ZlaczStringi(paczka.Referencje, ";")) + "',");
                sb.AppendLine("'" + this.Escape(paczka.Uwagi) + "',");
                sb.AppendLine("'" + this.Escape(paczka.IdTrackingu) + "',");
                sb.AppendLine("'" + this.Escape(paczka.Location) + "',");
                // TYP 0 marks a regular parcel; the return-parcel loop below writes 1.
                sb.AppendLine(string.Format("{0},", 0)); //// TYP
                sb.AppendLine("'" + this.Escape(paczka.Numer) + "' ,");
                sb.AppendLine(this.FormatujLiczba(paczka.Uslugi.KwotaPobrania, kultura) + ",");
                sb.AppendLine("'" + this.Escape(paczka.Uslugi.ReferencjaPobrania, 100) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.DoreczenieDoSklepu) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.DoreczenieDoParcelShop) + "',");
                sb.AppendLine("'" + this.Escape(paczka.Uslugi.ParcelShopId, 20) + "',");
                sb.AppendLine(this.FormatujLiczba(paczka.Uslugi.AddOnliability, kultura) + ",");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.Guaranteed24) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.FlexDelivery) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.ThinkGreen) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.DocumentReturn) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.Proof) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.PrivateDelivery) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.ExWorks) + "',");
                sb.AppendLine("'" + this.FormatujBool(paczka.Uslugi.Exchange) + "',");
                sb.AppendLine(string.Format("{0}, ", (int)paczka.Uslugi.Express));
                sb.AppendLine("'" + this.Escape(paczka.Uslugi.ExpressHour) + "' );");
            }

            foreach (var paczka in this.PaczkiZwrotne)
            {
                // Return-parcel rows list only ten columns, so the service columns are left to the
                // table's defaults.
                sb.AppendLine("INSERT INTO GLS_DE_PACZKA (ID, ID_LIST, ID_HISTORII, WAGA, REFERENCJE, UWAGI, TRACK_ID, LOCATION, TYP, NUMER_PACZKI)  VALUES ( ");
                sb.AppendLine("gen_id(GEN_GLS_DE_PACZKA_ID,1),");
                sb.AppendLine(string.Format("{0},", id));
                // Return parcels get no history id here; 0 is written for every one of them.
                sb.AppendLine(string.Format("{0},", 0)); //// ID_HISTORII
                sb.AppendLine(this.FormatujLiczba(paczka.Waga, kultura) + ",");
                sb.AppendLine("'" + this.Escape(Laczenie.ZlaczStringi(paczka.Referencje, ";")) + "',");
                sb.AppendLine("'',"); //// UWAGI
                sb.AppendLine("'" + this.Escape(paczka.IdTrackingu) + "',");
                sb.AppendLine("'" + this.Escape(paczka.Location) + "',");
                sb.AppendLine(string.Format("{0},", 1)); //// TYP
                sb.AppendLine("'" + this.Escape(paczka.Numer) + "' );");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Copies the receiver and the aggregated amounts into a new history record; the services
        /// used are those from the last OdswiezUslugi or SetUslugi, since no refresh happens here.
        /// sloKraje must be non-null because it resolves the receiver's country name.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var historia = new RekordHistorii();
            historia.ZapiszDaneZrodla(this);
            historia.CzyIgnorowany = false;
            historia.KwotaPobrania = this.Uslugi.KwotaPobrania;
            historia.KwotaUbezpieczenia = this.Uslugi.AddOnliability;
            historia.OpisZawartosci = string.Empty;
            historia.Uwagi = string.Empty;
            historia.LiczbaPaczek = this.Paczki?.Count ?? 0;
            // Parcel weights are summed as decimals; a null list gives 0m instead of throwing.
            historia.WagaPaczek = this.Paczki != null ? this.Paczki.Sum(x => x.Waga) : 0m;
            // Name parts are joined with single spaces and blank parts are skipped: Nazwa1
            // "Alpha", Nazwa2 "Beta" and a blank Nazwa3 give "Alpha Beta".
            historia.NazwaOdbiorcy = this.Odbiorca.Nazwa1;
            if (!string.IsNullOrWhiteSpace(this.Odbiorca.Nazwa2))
            {
                historia.NazwaOdbiorcy += " " + this.Odbiorca.Nazwa2;
            }

            if (!string.IsNullOrWhiteSpace(this.Odbiorca.Nazwa3))
            {
                historia.NazwaOdbiorcy += " " + this.Odbiorca.Nazwa3;
            }

            historia.NumerNIPOdbiorcy = string.Empty;
            historia.ImieOdbiorcy = string.Empty;
            // The contact person goes into the surname field while the first name stays empty,
            // because the address has no separate first and last name.
            historia.NazwiskoOdbiorcy = this.Odbiorca.OsKontaktowa;
            historia.KodKrajuOdbiorcy = this.Odbiorca.KodKraju;
            historia.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca.KodKraju);
            historia.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
            historia.MiastoOdbiorcy = this.Odbiorca.Miasto;
            historia.UlicaOdbiorcy = this.Odbiorca.Ulica1;
            historia.NumerDomuOdbiorcy = this.Odbiorca.Budynek1;
            historia.NumerLokaluOdbiorcy = string.Empty;
            historia.EmailOdbiorcy = this.Odbiorca.Email;
            historia.TelefonOdbiorcy = this.Odbiorca.Telefon;
            // A mobile number is appended after the landline with one space, e.g. "123" and "456"
            // become "123 456"; a blank mobile leaves the landline alone.
            if (!string.IsNullOrWhiteSpace(this.Odbiorca.TelefonGsm))
            {
                historia.TelefonOdbiorcy += " " + this.Odbiorca.TelefonGsm;
            }

            historia.CzyFirma = false; //// Gls.de nie ma opcji wskazania czy podmiot jest firmą
            return historia;
        }

        /// <summary>
        /// Returns the number of regular parcels, 0 when the list is null or empty; this is the
        /// number of ids ZapiszIdPodpaczek expects.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            if (this.Paczki?.Any() == true)
            {
                return this.Paczki?.Count ?? 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Assigns history ids by position, so identyfikatory[i] must belong to Paczki[i]; the list
        /// needs at least Paczki.Count entries or indexing throws ArgumentOutOfRangeException, and
        /// extra entries are ignored. Null or empty Paczki leaves everything unchanged.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (this.Paczki?.Any() == true)
            {
                for (int i = 0; i < this.Paczki.Count; i++)
                {
                    this.Paczki[i].IdHistorii = identyfikatory[i];
                }
            }
        }

        /// <summary>
        /// Produces one history entry per regular parcel with its list id, history id, number and
        /// weight, plus "key=value" description lines added only for data that is present; return
        /// parcels get no entries. A null or empty Paczki gives an empty list.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var lista = new List<PodpaczkaHistorii>();
            if (this.Paczki != null && this.Paczki.Any())
            {
                foreach (var paczka in this.Paczki)
                {
                    PodpaczkaHistorii podpaczkaHis = new PodpaczkaHistorii();
                    podpaczkaHis.IdListu = paczka.IdListu;
                    podpaczkaHis.Id = paczka.IdHistorii;
                    podpaczkaHis.Numer = paczka.Numer;
                    podpaczkaHis.Waga = paczka.Waga;
                    if (paczka.Referencje?.Any() == true)
                    {
                        // References R1 and R2 give the value "R1;R2" after the Referencja key,
                        // matching the joining used in the INSERT text.
                        string referencje = Laczenie.ZlaczStringi(paczka.Referencje, ";");
                        podpaczkaHis.DodajOpis($"{DodatkowePolaPodpaczki.Referencja}={referencje}");
                    }

                    if (!string.IsNullOrWhiteSpace(paczka.Uwagi))
                    {
                        podpaczkaHis.DodajOpis($"{DodatkowePolaPodpaczki.Uwagi}={paczka.Uwagi}");
                    }

                    // The check reads the list-level total while the value written is the parcel's
                    // own amount, so with a list total above 0 every parcel gets a Pobranie line,
                    // even one whose own amount is 0.
                    if (this.Uslugi.KwotaPobrania > 0)
                    {
                        podpaczkaHis.DodajOpis($"{DodatkowePolaPodpaczki.Pobranie}={paczka.Uslugi.KwotaPobrania}");
                    }

                    if (this.Uslugi.AddOnliability > 0)
                    {
                        podpaczkaHis.DodajOpis($"{DodatkowePolaPodpaczki.Ubezpieczenie}={paczka.Uslugi.AddOnliability}");
                    }

                    // Only the parcel's selected services are listed, joined with ", "; a parcel
                    // with none gets no Uslugi line.
                    var listaUslug = paczka.Uslugi.GetListaZaznaczonych();
                    if (listaUslug.Any())
                    {
                        string uslugaString = Laczenie.ZlaczStringi(listaUslug, ", ");
                        podpaczkaHis.DodajOpis($"{DodatkowePolaPodpaczki.Uslugi}={uslugaString}");
                    }

                    lista.Add(podpaczkaHis);
                }
            }

            return lista;
        }

        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            throw new NotSupportedException("Brak metody");
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy, so later changes to that list show up here;
        /// aggregated services are not refreshed until OdswiezUslugi runs.
        /// </summary>
        public void SetPaczki(List<PaczkaGlsDe> paczkiDoListu)
        {
            this.Paczki = paczkiDoListu;
        }

        /// <summary>
        /// Empties the current parcel list in place and rebuilds it from the packaging in input
        /// order; Paczki must be non-null, and return parcels and list-level services are left as
        /// they are.
        /// </summary>
        public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania, MapowanieRodzajuOpakowaniaService mapowania)
        {
            this.Paczki.Clear();
            foreach (var opakowanie in opakowania)
            {
                this.DodajPaczkeZOpakowania(opakowanie, mapowania);
            }
        }

        /// <summary>
        /// A null packaging entry is skipped without error, so the rebuilt list can be shorter than
        /// the input.
        /// </summary>
        public void DodajPaczkeZOpakowania(Opakowanie opakowanie, MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
            {
                return;
            }

            // PaczkaGlsDeKonwerter.ZOpakowania turns the packaging into a parcel, which is
            // appended at the end of Paczki without a change notification.
            var paczkaPrzewoznika = PaczkaGlsDeKonwerter.ZOpakowania(opakowanie);
            this.Paczki.Add(paczkaPrzewoznika);
        }

        /// <summary>
        /// Public route to the private Uslugi setter; the value lasts only until the next
        /// OdswiezUslugi, which GetInsertQueryList always calls.
        /// </summary>
        public void SetUslugi(UslugiGlsDe uslugi)
        {
            this.Uslugi = uslugi;
        }
    }
}
