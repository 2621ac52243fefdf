/*
 * Holds one parcel-locker shipment record and moves it between memory, a database row and a
 * history entry. Each property setter stores a new value and raises a change notification only
 * when the value really differs. GetInsertQueryList writes every field, including the nested
 * sender and recipient, as one INSERT statement for the PACZKOMATY_LIST table. Konwertuj reads the
 * same columns back from a DataRow, so the two methods must stay in step. GetRekordHistorii builds
 * a history entry whose recipient block depends on the export method, and the sub-parcel members
 * report that the record has none.
 */
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class ListPaczkomat : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// Backing fields for the properties below. In this class they are assigned only inside the
        /// setters, so every change made by the constructor, Konwertuj or callers passes through
        /// the change check and notification.
        /// </summary>
        private string idKomunikatu;
        private bool autoLabels;
        private string paczkomat;
        private string adresPaczkomatu;
        private string paczkomatAlternatywny;
        private string emailOdbiorcy;
        private string numerTelefonuOdbiorcy;
        private string paczkomatNadawcy;
        private string emailNadawcy;
        private bool nadanieWPaczkomacie;
        private NadawcaPaczkomat nadawca;
        private TypPaczkiPaczkomat typPaczki;
        private decimal kwotaUbezpieczenia;
        private decimal kwotaPobrania;
        private string numerZewnetrzny;
        private string kodNadania;
        private string punktOdbioru;
        private string idUzytkownikaAllegro;
        private string idPlatnosciAllegro;
        private OdbiorcaPaczkomat odbiorca;
        private string placowkaOdbioru;

        /// <summary>
        /// Creates empty sender and recipient objects so a new record can be filled field by field,
        /// and so the non-locker branch of GetRekordHistorii finds a recipient. Both assignments go
        /// through the setters, and each raises its notification because the previous value is
        /// null.
        /// </summary>
        public ListPaczkomat()
        {
            Nadawca = new NadawcaPaczkomat();
            Odbiorca = new OdbiorcaPaczkomat();
        }

        /// <summary>
        /// Every setter here follows one pattern: compare, return early if equal, store, then
        /// notify. String properties compare ordinally, so changing "abc" to "ABC" counts as a
        /// change and notifies, while assigning the same text again does nothing.
        /// </summary>
        public string IdKomunikatu
        {
            get => this.idKomunikatu;
            set
            {
                if (string.Equals(this.idKomunikatu, value, StringComparison.Ordinal))
                    return;
                this.idKomunikatu = value;
                this.OnPropertyChanged(ArgumentyZmian.IdKomunikatu);
            }
        }

        /// <summary>
        /// Saved to AUTOLABEL as 1 or 0. Konwertuj treats only the text "1" as true.
        /// </summary>
        public bool AutoLabels
        {
            get => this.autoLabels;
            set
            {
                if (this.autoLabels == value)
                    return;
                this.autoLabels = value;
                this.OnPropertyChanged(ArgumentyZmian.AutoLabels);
            }
        }

        /// <summary>
        /// Recipient locker code, saved to BOX_ODB. In the locker-compatible history mode it also
        /// becomes the recipient name.
        /// </summary>
        public string Paczkomat
        {
            get => this.paczkomat;
            set
            {
                if (string.Equals(this.paczkomat, value, StringComparison.Ordinal))
                    return;
                this.paczkomat = value;
                this.OnPropertyChanged(ArgumentyZmian.Paczkomat);
            }
        }

        /// <summary>
        /// Saved to ADRES_PUNKTU_ODBIORU and copied into the history entry's pickup-point address
        /// whatever the export method.
        /// </summary>
        public string AdresPaczkomatu
        {
            get => this.adresPaczkomatu;
            set
            {
                if (string.Equals(this.adresPaczkomatu, value, StringComparison.Ordinal))
                    return;
                this.adresPaczkomatu = value;
                this.OnPropertyChanged(ArgumentyZmian.AdresPaczkomatu);
            }
        }

        public string PaczkomatAlternatywny
        {
            get => this.paczkomatAlternatywny;
            set
            {
                if (string.Equals(this.paczkomatAlternatywny, value, StringComparison.Ordinal))
                    return;
                this.paczkomatAlternatywny = value;
                this.OnPropertyChanged(ArgumentyZmian.PaczkomatAlternatywny);
            }
        }

        /// <summary>
        /// Top-level recipient email, kept apart from Odbiorca.Email. The history entry uses it in
        /// locker mode, and in the other mode only as a fallback when Odbiorca.Email is blank.
        /// </summary>
        public string EmailOdbiorcy
        {
            get => this.emailOdbiorcy;
            set
            {
                if (string.Equals(this.emailOdbiorcy, value, StringComparison.Ordinal))
                    return;
                this.emailOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmian.EmailOdbiorcy);
            }
        }

        /// <summary>
        /// Used as the history phone only in locker mode. The other mode takes Odbiorca.Telefon and
        /// has no fallback to this value.
        /// </summary>
        public string NumerTelefonuOdbiorcy
        {
            get => this.numerTelefonuOdbiorcy;
            set
            {
                if (string.Equals(this.numerTelefonuOdbiorcy, value, StringComparison.Ordinal))
                    return;
                this.numerTelefonuOdbiorcy = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerTelefonuOdbiorcy);
            }
        }

        public string PaczkomatNadawcy
        {
            get => this.paczkomatNadawcy;
            set
            {
                if (string.Equals(this.paczkomatNadawcy, value, StringComparison.Ordinal))
                    return;
                this.paczkomatNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmian.PaczkomatNadawcy);
            }
        }

        public string EmailNadawcy
        {
            get => this.emailNadawcy;
            set
            {
                if (string.Equals(this.emailNadawcy, value, StringComparison.Ordinal))
                    return;
                this.emailNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmian.EmailNadawcy);
            }
        }

        /// <summary>
        /// Saved to NAD_W_BOX as 1 or 0 and read back as true only from "1".
        /// </summary>
        public bool NadanieWPaczkomacie
        {
            get => this.nadanieWPaczkomacie;
            set
            {
                if (this.nadanieWPaczkomacie == value)
                    return;
                this.nadanieWPaczkomacie = value;
                this.OnPropertyChanged(ArgumentyZmian.NadanieWPaczkomacie);
            }
        }

        /// <summary>
        /// object.Equals handles null on either side and otherwise defers to the type's own Equals.
        /// Assigning a different sender object notifies, but editing fields of the current sender
        /// does not pass through this setter. Null is accepted here, and the insert query turns a
        /// null sender into empty strings.
        /// </summary>
        public NadawcaPaczkomat Nadawca
        {
            get => this.nadawca;
            set
            {
                if (object.Equals(this.nadawca, value))
                    return;
                this.nadawca = value;
                this.OnPropertyChanged(ArgumentyZmian.Nadawca);
            }
        }

        /// <summary>
        /// Saved as its underlying number in TYP_PACZKI and read back through Convert.ToInt16
        /// followed by a cast. Underlying values must therefore fit in a short and stay stable once
        /// stored.
        /// </summary>
        public TypPaczkiPaczkomat TypPaczki
        {
            get => this.typPaczki;
            set
            {
                if (this.typPaczki == value)
                    return;
                this.typPaczki = value;
                this.OnPropertyChanged(ArgumentyZmian.TypPaczki);
            }
        }

        /// <summary>
        /// decimal.Equals ignores scale, so changing 5.0 to 5.00 raises no notification even though
        /// the stored scale changes.
        /// </summary>
        public decimal KwotaUbezpieczenia
        {
            get => this.kwotaUbezpieczenia;
            set
            {
                if (decimal.Equals(this.kwotaUbezpieczenia, value))
                    return;
                this.kwotaUbezpieczenia = value;
                this.OnPropertyChanged(ArgumentyZmian.KwotaUbezpieczenia);
            }
        }

        public decimal KwotaPobrania
        {
            get => this.kwotaPobrania;
            set
            {
                if (decimal.Equals(this.kwotaPobrania, value))
                    return;
                this.kwotaPobrania = value;
                this.OnPropertyChanged(ArgumentyZmian.KwotaPobrania);
            }
        }

        /// <summary>
        /// Saved to NUMER_ZEWNETRZNY and also used as the content description of the history entry.
        /// </summary>
        public string NumerZewnetrzny
        {
            get => this.numerZewnetrzny;
            set
            {
                if (string.Equals(this.numerZewnetrzny, value, StringComparison.Ordinal))
                    return;
                this.numerZewnetrzny = value;
                this.OnPropertyChanged(ArgumentyZmian.NumerZewnetrzny);
            }
        }

        public string KodNadania
        {
            get => this.kodNadania;
            set
            {
                if (string.Equals(this.kodNadania, value, StringComparison.Ordinal))
                    return;
                this.kodNadania = value;
                this.OnPropertyChanged(ArgumentyZmian.KodNadania);
            }
        }

        public string PunktOdbioru
        {
            get => this.punktOdbioru;
            set
            {
                if (string.Equals(this.punktOdbioru, value, StringComparison.Ordinal))
                    return;
                this.punktOdbioru = value;
                this.OnPropertyChanged(ArgumentyZmian.PunktOdbioru);
            }
        }

        public string IdUzytkownikaAllegro
        {
            get => this.idUzytkownikaAllegro;
            set
            {
                if (string.Equals(this.idUzytkownikaAllegro, value, StringComparison.Ordinal))
                    return;
                this.idUzytkownikaAllegro = value;
                this.OnPropertyChanged(ArgumentyZmian.IdUzytkownikaAllegro);
            }
        }

        public string IdPlatnosciAllegro
        {
            get => this.idPlatnosciAllegro;
            set
            {
                if (string.Equals(this.idPlatnosciAllegro, value, StringComparison.Ordinal))
                    return;
                this.idPlatnosciAllegro = value;
                this.OnPropertyChanged(ArgumentyZmian.IdPlatnosciAllegro);
            }
        }

        /// <summary>
        /// The insert query tolerates a null recipient, but the non-locker branch of
        /// GetRekordHistorii reads its members directly, so it must be non-null there.
        /// </summary>
        public OdbiorcaPaczkomat Odbiorca
        {
            get => this.odbiorca;
            set
            {
                if (object.Equals(this.odbiorca, value))
                    return;
                this.odbiorca = value;
                this.OnPropertyChanged(ArgumentyZmian.Odbiorca);
            }
        }

        public string PlacowkaOdbioru
        {
            get => this.placowkaOdbioru;
            set
            {
                if (string.Equals(this.placowkaOdbioru, value, StringComparison.Ordinal))
                    return;
                this.placowkaOdbioru = value;
                this.OnPropertyChanged(ArgumentyZmian.PlacowkaOdbioru);
            }
        }

        /// <summary>
        /// Builds one INSERT statement for PACZKOMATY_LIST, appending each value on its own line in
        /// the same order as the 41 listed columns. To add or move a column, change both lists at
        /// the same position and the matching read in Konwertuj. Text values go through Escape and
        /// are wrapped in single quotes, and every value line ends with a comma except the last.
        /// </summary>
        public string GetInsertQueryList(
          int id,
          CultureInfo kultura,
          string formatDaty)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.AppendLine("INSERT INTO PACZKOMATY_LIST(ID, \r\n        NUMER_LP, NUMER_ZEWNETRZNY, ID_KOMUNIKATU, TYP_PACZKI, \r\n        ODB_EMAIL, ODB_TEL, NAD_EMAIL, BOX_ODB, BOX_ODB_ALT, BOX_NAD, ODBIORCA_NAZWA, ODBIORCA_NAZWISKO, \r\n        ODBIORCA_IMIE, ODBIORCA_WOJ, ODBIORCA_MIASTO, ODBIORCA_KOD_POCZTOWY, ODBIORCA_ULICA, \r\n        ODBIORCA_TELEFON, ODBIORCA_EMAIL, POBRANIE_KWOTA, KWOTA_UBEZPIECZENIA, NADAWCA_NAZWISKO, \r\n        NADAWCA_IMIE, NADAWCA_EMAIL, NADAWCA_TELEFON, NADAWCA_KOD_POCZTOWY, NADAWCA_MIASTO, \r\n        NADAWCA_ULICA, NADAWCA_WOJ, NADAWCA_NR_DOM, NADAWCA_NR_LOKAL, ID_ALLEGRO, ID_PAYU, NAD_W_BOX, \r\n        AUTOLABEL, KOD_NADANIA, ODBIORCA_NR_DOM, ODBIORCA_NR_LOKAL, PLACOWKA_ODBIORU,\r\n        ADRES_PUNKTU_ODBIORU) VALUES( ");
            // The id argument goes in unquoted as the ID column. NumerListu, which follows, fills
            // NUMER_LP.
            stringBuilder.AppendLine(string.Format("{0},", id));
            stringBuilder.AppendLine("'" + this.Escape(this.NumerListu) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.NumerZewnetrzny) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.IdKomunikatu) + "',");
            // The package type is written as its enum number, so a member with value 2 produces
            // "2,".
            stringBuilder.AppendLine(string.Format("{0},", (int)this.TypPaczki));
            stringBuilder.AppendLine("'" + this.Escape(this.EmailOdbiorcy) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.NumerTelefonuOdbiorcy) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.EmailNadawcy) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Paczkomat) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.PaczkomatAlternatywny) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.PaczkomatNadawcy) + "',");

            // A null Odbiorca yields an empty string for each of its nine columns instead of
            // throwing. The Nadawca block below uses the same guard.
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.NazwaFirmy ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Nazwisko ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Imie ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Wojewodztwo ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Miejscowosc ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.KodPocztowy ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Ulica ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Telefon ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.Email ?? string.Empty) + "',");

            // Both amounts use the given culture with exactly two decimals. Under the invariant
            // culture, 12.5 gives "12.50," and 3 gives "3.00,". The next line builds the same
            // shape but appends its comma separately.
            stringBuilder.AppendLine(string.Format(kultura, "{0:0.00},", this.KwotaPobrania));
            stringBuilder.AppendLine(string.Format(kultura, "{0:0.00}", this.KwotaUbezpieczenia) + ",");

            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Nazwisko ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Imie ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Email ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Telefon ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.KodPocztowy ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Miejscowosc ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Ulica ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.Wojewodztwo ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.NumerDomu ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Nadawca?.NumerLokalu ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.IdUzytkownikaAllegro) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.IdPlatnosciAllegro) + "',");

            // Convert.ToInt16 maps true to 1 and false to 0, which matches Konwertuj reading back
            // "1" as true.
            stringBuilder.AppendLine(string.Format("{0},", Convert.ToInt16(NadanieWPaczkomacie)));
            stringBuilder.AppendLine(string.Format("{0},", Convert.ToInt16(AutoLabels)));
            stringBuilder.AppendLine("'" + Escape(KodNadania) + "',");

            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.NumerDomu ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + this.Escape(this.Odbiorca?.NumerLokalu ?? string.Empty) + "',");
            stringBuilder.AppendLine("'" + Escape(this.PlacowkaOdbioru) + "',");
            // This last value closes the VALUES list with ");". It is the only field passed to
            // Escape with a second argument.
            stringBuilder.AppendLine("'" + Escape(AdresPaczkomatu, 300) + "');");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty statement because this record carries no sub-parcels.
        /// GetLiczbaPodpaczek and GetPodpaczkaHistorii report the same.
        /// </summary>
        public string GetInsertQueryPodpaczki(
          int id,
          CultureInfo kultura,
          string formatDaty)
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds a history entry from this record. It first passes the record to ZapiszDaneZrodla,
        /// then sets fixed values, the two amounts and the external number, and finally fills the
        /// recipient block according to MetodaEksportu.
        /// </summary>
        public RekordHistorii GetRekordHistorii(
          IHistoriaSlownikKrajow sloKraje)
        {
            RekordHistorii rekordHistorii = new RekordHistorii();
            rekordHistorii.ZapiszDaneZrodla(this);
            rekordHistorii.CzyIgnorowany = false;
            rekordHistorii.KwotaPobrania = this.KwotaPobrania;
            rekordHistorii.KwotaUbezpieczenia = this.KwotaUbezpieczenia;
            rekordHistorii.OpisZawartosci = this.NumerZewnetrzny;
            rekordHistorii.Uwagi = string.Empty;
            // Always one package of weight 0, because this record has no parcel-count or weight
            // field of its own.
            rekordHistorii.LiczbaPaczek = 1;
            rekordHistorii.WagaPaczek = 0.0M;
            rekordHistorii.AdresPunktuOdbioru = this.AdresPaczkomatu;
            // In this export mode the recipient is recorded as the locker itself. The name is the
            // locker code, the address is blank, the country is fixed to PL, and contact details
            // come from the top-level recipient email and phone. sloKraje is used only in this
            // branch, so it need be non-null only when this mode is set.
            if (this.MetodaEksportu == MetodaEksportuEnum.NEO_LONGONE_KOMPATYBILNY)
            {
                rekordHistorii.NazwaOdbiorcy = this.Paczkomat;
                rekordHistorii.NumerNIPOdbiorcy = string.Empty;
                rekordHistorii.ImieOdbiorcy = string.Empty;
                rekordHistorii.NazwiskoOdbiorcy = string.Empty;
                rekordHistorii.KodKrajuOdbiorcy = "PL";
                rekordHistorii.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju("PL");
                rekordHistorii.KodPocztowyOdbiorcy = string.Empty;
                rekordHistorii.MiastoOdbiorcy = string.Empty;
                rekordHistorii.UlicaOdbiorcy = string.Empty;
                rekordHistorii.NumerDomuOdbiorcy = string.Empty;
                rekordHistorii.NumerLokaluOdbiorcy = string.Empty;
                rekordHistorii.EmailOdbiorcy = this.EmailOdbiorcy;
                rekordHistorii.TelefonOdbiorcy = this.NumerTelefonuOdbiorcy;
                rekordHistorii.CzyFirma = false;
            }
            else
            {
                // Outside locker mode the recipient comes from Odbiorca, whose members are read
                // without a null guard. The country code is left empty instead of set to PL, and
                // the country name is not assigned.
                rekordHistorii.NazwaOdbiorcy = this.Odbiorca.NazwaFirmy;
                rekordHistorii.NumerNIPOdbiorcy = string.Empty;
                rekordHistorii.ImieOdbiorcy = this.Odbiorca.Imie;
                rekordHistorii.NazwiskoOdbiorcy = this.Odbiorca.Nazwisko;
                rekordHistorii.KodKrajuOdbiorcy = string.Empty;
                rekordHistorii.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
                rekordHistorii.MiastoOdbiorcy = this.Odbiorca.Miejscowosc;
                rekordHistorii.UlicaOdbiorcy = this.Odbiorca.Ulica;
                rekordHistorii.NumerDomuOdbiorcy = this.Odbiorca.NumerDomu;
                rekordHistorii.NumerLokaluOdbiorcy = this.Odbiorca.NumerLokalu;
                rekordHistorii.EmailOdbiorcy = this.Odbiorca.Email;
                // Falls back to the top-level email when the nested one is null, empty or
                // whitespace. For example, an Odbiorca.Email of " " with EmailOdbiorcy "x" gives
                // "x".
                if (string.IsNullOrWhiteSpace(this.Odbiorca.Email))
                    rekordHistorii.EmailOdbiorcy = this.EmailOdbiorcy;
                rekordHistorii.TelefonOdbiorcy = this.Odbiorca.Telefon;
                // Flagged as a company only when a company name with visible characters is
                // present, so a name of spaces counts as a private person.
                rekordHistorii.CzyFirma = !string.IsNullOrWhiteSpace(this.Odbiorca.NazwaFirmy);
            }
            return rekordHistorii;
        }

        /// <summary>
        /// Zero sub-parcels, in line with the single package recorded in the history entry.
        /// </summary>
        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        /// <summary>
        /// Has nothing to store because the record keeps no sub-parcels. The identifiers passed in
        /// are not read.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
        }

        /// <summary>
        /// Returns a new empty list on each call, so a caller that adds to it does not change what
        /// later calls return.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        /// <summary>
        /// Fills this record from one row of PACZKOMATY_LIST using the PList column keys, the
        /// reverse of GetInsertQueryList. Each assignment goes through a property setter, so every
        /// value that differs from the current one raises its notification. A DBNull column turns
        /// into an empty string through ToString. A non-numeric or empty ID, amount or type column
        /// makes a parse throw partway, leaving the fields before it already set.
        /// </summary>
        public void Konwertuj(
          DataRow wierszBazy,
          CultureInfo kultura,
          string formatDaty)
        {
            // int.Parse is used without a culture argument, so it follows the current culture of
            // the running thread.
            this.ID = int.Parse(wierszBazy[PList.ID].ToString());
            this.IdUzytkownikaAllegro = wierszBazy[PList.ID_ALLEGRO].ToString();
            this.IdPlatnosciAllegro = wierszBazy[PList.ID_PAYU].ToString();
            this.NumerListu = wierszBazy[PList.NUMER_LP].ToString();
            this.NumerZewnetrzny = wierszBazy[PList.NUMER_ZEWNETRZNY].ToString();
            // decimal.Parse also runs without the kultura argument, so the stored text must use
            // the decimal separator of the current culture. For example, "12.50" parses as 12.50
            // only where the dot is that separator.
            this.KwotaUbezpieczenia = decimal.Parse(wierszBazy[PList.KWOTA_UBEZPIECZENIA].ToString());
            this.KwotaPobrania = decimal.Parse(wierszBazy[PList.POBRANIE_KWOTA].ToString());
            this.IdKomunikatu = wierszBazy[PList.ID_KOMUNIKATU].ToString();
            // Only the exact text "1" means true. Values such as "0", "True" or an empty column
            // all give false.
            this.AutoLabels = wierszBazy[PList.AUTOLABEL].ToString() == "1";
            this.Paczkomat = wierszBazy[PList.BOX_ODB].ToString();
            AdresPaczkomatu = wierszBazy[PList.ADRES_PUNKTU_ODBIORU].ToString();
            this.PaczkomatAlternatywny = wierszBazy[PList.BOX_ODB_ALT].ToString();
            this.EmailOdbiorcy = wierszBazy[PList.ODB_EMAIL].ToString();
            this.NumerTelefonuOdbiorcy = wierszBazy[PList.ODB_TEL].ToString();
            this.PaczkomatNadawcy = wierszBazy[PList.BOX_NAD].ToString();
            this.EmailNadawcy = wierszBazy[PList.NAD_EMAIL].ToString();
            this.NadanieWPaczkomacie = wierszBazy[PList.NAD_W_BOX].ToString() == "1";
            // A fresh sender replaces the current one before its fields are set, so no values from
            // an earlier sender survive. The fields below are written on the new object and do not
            // pass through this class's setters.
            this.Nadawca = new NadawcaPaczkomat();
            this.Nadawca.Imie = wierszBazy[PList.NADAWCA_IMIE].ToString();
            this.Nadawca.Nazwisko = wierszBazy[PList.NADAWCA_NAZWISKO].ToString();
            this.Nadawca.Wojewodztwo = wierszBazy[PList.NADAWCA_WOJ].ToString();
            this.Nadawca.KodPocztowy = wierszBazy[PList.NADAWCA_KOD_POCZTOWY].ToString();
            this.Nadawca.Miejscowosc = wierszBazy[PList.NADAWCA_MIASTO].ToString();
            this.Nadawca.Ulica = wierszBazy[PList.NADAWCA_ULICA].ToString();
            this.Nadawca.NumerDomu = wierszBazy[PList.NADAWCA_NR_DOM].ToString();
            this.Nadawca.NumerLokalu = wierszBazy[PList.NADAWCA_NR_LOKAL].ToString();
            this.Nadawca.Email = wierszBazy[PList.NADAWCA_EMAIL].ToString();
            this.Nadawca.Telefon = wierszBazy[PList.NADAWCA_TELEFON].ToString();
            // Read as text, converted to a short, then cast to the enum. The cast accepts a number
            // that matches no enum member, and text outside the short range makes Convert throw.
            TypPaczki = (TypPaczkiPaczkomat)Convert.ToInt16(wierszBazy[PList.TYP_PACZKI].ToString());

            this.KodNadania = wierszBazy[PList.KOD_NADANIA].ToString();

            // The recipient is replaced the same way as the sender, so stale recipient fields
            // cannot leak into the loaded record.
            this.Odbiorca = new OdbiorcaPaczkomat();
            this.Odbiorca.NazwaFirmy = wierszBazy[PList.ODBIORCA_NAZWA].ToString();
            this.Odbiorca.Imie = wierszBazy[PList.ODBIORCA_IMIE].ToString();
            this.Odbiorca.Nazwisko = wierszBazy[PList.ODBIORCA_NAZWISKO].ToString();
            this.Odbiorca.KodPocztowy = wierszBazy[PList.ODBIORCA_KOD_POCZTOWY].ToString();
            this.Odbiorca.Miejscowosc = wierszBazy[PList.ODBIORCA_MIASTO].ToString();
            this.Odbiorca.Ulica = wierszBazy[PList.ODBIORCA_ULICA].ToString();
            this.Odbiorca.NumerDomu = wierszBazy[PList.ODBIORCA_NR_DOM].ToString();
            this.Odbiorca.NumerLokalu = wierszBazy[PList.ODBIORCA_NR_LOKAL].ToString();
            this.Odbiorca.Wojewodztwo = wierszBazy[PList.ODBIORCA_WOJ].ToString();
            this.Odbiorca.Email = wierszBazy[PList.ODBIORCA_EMAIL].ToString();
            this.Odbiorca.Telefon = wierszBazy[PList.ODBIORCA_TELEFON].ToString();

            // Saved to PLACOWKA_ODBIORU and restored here. GetRekordHistorii does not copy this
            // value into the history entry.
            this.PlacowkaOdbioru = wierszBazy[PList.PLACOWKA_ODBIORU].ToString();
        }
    }
}
