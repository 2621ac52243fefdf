/*
 * Models a DHL return shipment: sender and recipient parties, service type, label format,
 * packages, and return fields such as the original waybill number and an expiry date. Each setter
 * skips equal values and otherwise raises a change notification through the base class.
 * GetInsertQueryList and GetInsertQueryPodpaczki render SQL INSERT text for the list row and its
 * package rows, and Konwertuj fills the object back from a list-table DataRow. GetRekordHistorii
 * and GetPodpaczkaHistorii copy the data into history records. Package history IDs arrive through
 * ZapiszIdPodpaczek, matched to Podpaczki by position, and GetPodpaczkaHistorii carries whatever
 * IDs are set at the time it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    /// <summary>
    /// ID, NumerListu, Status, Escape and OnPropertyChanged are used here without being declared,
    /// so they come from RekordNadaniaBase.
    /// </summary>
    public class ListZwrotnyDhl : RekordNadaniaBase, IZapytanieHistorii
    {
        /// <summary>
        /// This is the single path through which every setter below reaches the base class
        /// notification.
        /// </summary>
        private void ZglosZmiane(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        #region pola


        private KontrahentDhl24 nadawca;
        private KontrahentDhl24 odbiorca;
        private Boolean zamowienieKuriera;
        private TypUslugiZwrotuDhl typUslugi;
        private string komentarz;
        private FormatEtykietyDhl formatEtykiety;
        private string zawartosc;
        /// <summary>
        /// Order matters: ZapiszIdPodpaczek assigns history IDs by index into this list.
        /// </summary>
        private List<PodpaczkaDhl24> podpaczki;
        private string numerListuPierwotnego;
        private string numerReferencyjny;
        private string mpk;
        /// <summary>
        /// Holds DateTime.MinValue until set. Konwertuj leaves it untouched when the column is
        /// null, and GetInsertQueryList always writes it.
        /// </summary>
        private DateTime dataWygasniecia;

        #endregion
        #region konstruktory

        public ListZwrotnyDhl()
        {
            // Starting with an empty list lets GetLiczbaPodpaczek and the package methods work
            // before any package is added.
            Podpaczki = new List<PodpaczkaDhl24>();
        }

        #endregion
        #region własności

        public KontrahentDhl24 Nadawca
        {
            get { return nadawca; }
            set
            {
                // KontrahentDhl24 declares no Equals override, so this is a reference check.
                // Assigning a different instance with identical contents still raises the
                // notification.
                if (Equals(nadawca, value))
                {
                    return;
                }
                nadawca = value;
                ZglosZmiane(ArgumentyZmian.Nadawca);
            }
        }

        public KontrahentDhl24 Odbiorca
        {
            get { return odbiorca; }
            set
            {
                if (Equals(odbiorca, value))
                {
                    return;
                }
                odbiorca = value;
                ZglosZmiane(ArgumentyZmian.Odbiorca);
            }
        }

        public Boolean ZamowienieKuriera
        {
            get { return zamowienieKuriera; }
            set
            {
                if (zamowienieKuriera == value)
                {
                    return;
                }
                zamowienieKuriera = value;
                ZglosZmiane(ArgumentyZmian.ZamowienieKuriera);
            }
        }

        public TypUslugiZwrotuDhl TypUslugi
        {
            get { return typUslugi; }
            set
            {
                if (typUslugi == value)
                {
                    return;
                }
                typUslugi = value;
                ZglosZmiane(ArgumentyZmian.TypUslugi);
            }
        }

        public string Komentarz
        {
            get { return komentarz; }
            set
            {
                if (string.Equals(komentarz, value, StringComparison.Ordinal))
                {
                    return;
                }
                komentarz = value;
                ZglosZmiane(ArgumentyZmian.Komentarz);
            }
        }

        public FormatEtykietyDhl FormatEtykiety
        {
            get { return formatEtykiety; }
            set
            {
                if (formatEtykiety == value)
                {
                    return;
                }
                formatEtykiety = value;
                ZglosZmiane(ArgumentyZmian.FormatEtykiety);
            }
        }

        public string Zawartosc
        {
            get { return zawartosc; }
            set
            {
                if (string.Equals(zawartosc, value, StringComparison.Ordinal))
                {
                    return;
                }
                zawartosc = value;
                ZglosZmiane(ArgumentyZmian.Zawartosc);
            }
        }

        public List<PodpaczkaDhl24> Podpaczki
        {
            get { return podpaczki; }
            set
            {
                // This is a reference check on the list. Replacing the list raises the
                // notification, but adding or removing items in the same list does not.
                if (Equals(podpaczki, value))
                {
                    return;
                }
                podpaczki = value;
                ZglosZmiane(ArgumentyZmian.Podpaczki);
            }
        }

        public string NumerListuPierwotnego
        {
            get { return numerListuPierwotnego; }
            set
            {
                if (string.Equals(numerListuPierwotnego, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerListuPierwotnego = value;
                ZglosZmiane(ArgumentyZmian.NumerListuPierwotnego);
            }
        }

        public string NumerReferencyjny
        {
            get { return numerReferencyjny; }
            set
            {
                if (string.Equals(numerReferencyjny, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerReferencyjny = value;
                ZglosZmiane(ArgumentyZmian.NumerReferencyjny);
            }
        }

        public string Mpk
        {
            get { return mpk; }
            set
            {
                if (string.Equals(mpk, value, StringComparison.Ordinal))
                {
                    return;
                }
                mpk = value;
                ZglosZmiane(ArgumentyZmian.Mpk);
            }
        }

        public DateTime DataWygasniecia
        {
            get { return dataWygasniecia; }
            set
            {
                // DateTime.Equals compares ticks only. Two values with the same ticks but a
                // different Kind count as equal and raise nothing.
                if (DateTime.Equals(dataWygasniecia, value))
                {
                    return;
                }
                dataWygasniecia = value;
                ZglosZmiane(ArgumentyZmian.DataWygasniecia);
            }
        }

        #endregion
        #region metody


        /// <summary>
        /// Builds one INSERT statement for DHL_LIST with id written as ID. kultura formats the two
        /// amounts and, together with formatDaty, the expiry date; for example, formatDaty
        /// "yyyy-MM-dd" gives a dash-separated year-month-day literal. A null Nadawca or Odbiorca
        /// turns each of its columns into an empty string. Fields that a return does not fill get
        /// fixed values: DATA_ODBIORU null, empty pickup hours, zero amounts, '0' for the four USL_
        /// flags and 0 for both payer columns.
        /// </summary>
        public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
        {
            var bld = new StringBuilder();
            // After this header, one line is appended per column, in the same order as the list of
            // 40 columns. Moving a column means moving its value line too; NAD_ULICA, for example,
            // sits after USL_POTW_DOR rather than with the other sender fields. The second number
            // passed to Escape agrees with the varchar(200) width noted for NAD_NAZWA and
            // ODB_NAZWA in Konwertuj.
            bld.AppendLine(
                "INSERT INTO DHL_LIST (ID, NUMER_LP, REFERENCJA, DATA_ODBIORU, GODZ_ODB_OD, GODZ_ODB_DO, POBRANIE, UBEZPIECZENIE, ZAWARTOSC, NAD_NAZWA, NAD_KOD_KRAJU, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_NR_DOM, NAD_NR_LOKAL, NAD_NAZWISKO, NAD_EMAIL, NAD_TELEFON, ODB_NAZWA, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NR_DOM, ODB_NR_LOKAL, ODB_NAZWISKO, ODB_EMAIL, ODB_TELEFON, USL_PREAWIZO, USL_TYP, USL_INF_PRZED_DOR, USL_POTW_DOR, NAD_ULICA, KOMENTARZ, ZWROT_NR_LP_PIER, MPK, ZWROT_DATA_WYG, ZWROT_TYP_USLUGI, PLACI_TYP, PLACI_NUMER) VALUES(");
            // ID
            bld.AppendLine(string.Format("{0},", id));
            // NUMER_LP
            bld.AppendLine("'" + Escape(NumerListu) + "',");
            // REFERENCJA
            bld.AppendLine("'" + Escape(NumerReferencyjny, 50) + "',");
            // DATA_ODBIORU
            bld.AppendLine("null,");
            // GODZ_ODB_OD
            bld.AppendLine("'',");
            // GODZ_ODB_DO
            bld.AppendLine("'',");
            // POBRANIE
            bld.AppendLine(string.Format(kultura, "{0:0.00}, ", 0));
            // UBEZPIECZENIE
            bld.AppendLine(string.Format(kultura, "{0:0.00}, ", 0));
            // ZAWARTOSC
            bld.AppendLine("'" + Escape(Zawartosc, 255) + "',");
            // NAD_NAZWA
            bld.AppendLine("'" + Escape(Nadawca?.Nazwa ?? string.Empty, 200) + "',");
            // NAD_KOD_KRAJU
            bld.AppendLine("'" + Escape(Nadawca?.KodKraju ?? string.Empty, 2) + "',");
            // NAD_KOD_POCZTOWY
            bld.AppendLine("'" + Escape(Nadawca?.KodPocztowy ?? string.Empty, 10) + "',");
            // NAD_MIASTO
            bld.AppendLine("'" + Escape(Nadawca?.Miasto ?? string.Empty, 200) + "',");
            // NAD_NR_DOM
            bld.AppendLine("'" + Escape(Nadawca?.NumerDomu ?? string.Empty, 50) + "',");
            // NAD_NR_LOKAL
            bld.AppendLine("'" + Escape(Nadawca?.NumerLokalu ?? string.Empty, 50) + "',");
            // NAD_NAZWISKO
            bld.AppendLine("'" + Escape(Nadawca?.Nazwisko ?? string.Empty, 100) + "',");
            // NAD_EMAIL
            bld.AppendLine("'" + Escape(Nadawca?.Email ?? string.Empty, 255) + "',");
            // NAD_TELEFON
            bld.AppendLine("'" + Escape(Nadawca?.Telefon ?? string.Empty, 50) + "',");
            // ODB_NAZWA
            bld.AppendLine("'" + Escape(Odbiorca?.Nazwa ?? string.Empty, 200) + "',");
            // ODB_KRAJ
            bld.AppendLine("'" + Escape(Odbiorca?.KodKraju ?? string.Empty, 2) + "',");
            // ODB_KOD_POCZTOWY
            bld.AppendLine("'" + Escape(Odbiorca?.KodPocztowy ?? string.Empty, 20) + "',");
            // ODB_MIASTO
            bld.AppendLine("'" + Escape(Odbiorca?.Miasto ?? string.Empty, 200) + "',");
            // ODB_ULICA
            bld.AppendLine("'" + Escape(Odbiorca?.Ulica ?? string.Empty, 255) + "',");
            // ODB_NR_DOM
            bld.AppendLine("'" + Escape(Odbiorca?.NumerDomu ?? string.Empty, 50) + "',");
            // ODB_NR_LOKAL
            bld.AppendLine("'" + Escape(Odbiorca?.NumerLokalu ?? string.Empty, 50) + "',");
            // ODB_NAZWISKO
            bld.AppendLine("'" + Escape(Odbiorca?.Nazwisko ?? string.Empty, 200) + "',");
            // ODB_EMAIL
            bld.AppendLine("'" + Escape(Odbiorca?.Email ?? string.Empty, 255) + "',");
            // ODB_TELEFON
            bld.AppendLine("'" + Escape(Odbiorca?.Telefon ?? string.Empty, 50) + "',");
            // USL_PREAWIZO
            bld.AppendLine("'0',");
            // USL_TYP
            bld.AppendLine("'0',");
            // USL_INF_PRZED_DOR
            bld.AppendLine("'0',");
            // USL_POTW_DOR
            bld.AppendLine("'0',");
            // NAD_ULICA
            bld.AppendLine("'" + Escape(Nadawca?.Ulica ?? string.Empty, 255) + "',");
            // KOMENTARZ
            bld.AppendLine("'" + Escape(Komentarz, 255) + "',");
            // ZWROT_NR_LP_PIER
            bld.AppendLine("'" + Escape(NumerListuPierwotnego ?? string.Empty) + "', ");
            // MPK
            bld.AppendLine("'" + Escape(Mpk, 50) + "', ");
            // ZWROT_DATA_WYG
            bld.AppendLine("'" + DataWygasniecia.ToString(formatDaty, kultura) + "',");
            // ZWROT_TYP_USLUGI
            bld.AppendLine(string.Format("{0} ,", (int) TypUslugi));
            // typ platnika
            bld.AppendLine(string.Format("{0}, ", 0));
            // numer platnika
            bld.AppendLine(string.Format("{0} );", 0));
            // The text holds a single statement ending in ");" and a newline.
            return bld.ToString();
        }

        /// <summary>
        /// Emits one INSERT into DHL_PACZKA per element of Podpaczki, in list order, so two
        /// packages give two statements and an empty list gives an empty string. The id must be the
        /// same value passed to GetInsertQueryList so that each row's LIST_ID matches the list
        /// row's ID.
        /// </summary>
        public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
        {
            var bld = new StringBuilder();
            foreach (var podpaczka in Podpaczki)
            {
                // ID is left to the database generator via gen_id, so no package ID is needed on
                // this object. NIESTANDARD is written as quoted '1' or '0' from the boolean, and
                // TYP as the enum's int value.
                bld.AppendLine("INSERT INTO DHL_PACZKA(ID, LIST_ID, LICZBA_OPAKOWAN, NUMER_PP, WAGA, " +
                               "DLUGOSC, SZEROKOSC, WYSOKOSC, NIESTANDARD, TYP) VALUES( ");
                // ID
                bld.AppendLine("gen_id(GEN_DHL_PACZKA_ID,1),");
                // LIST_ID
                bld.AppendLine(string.Format("{0},", id));
                // LICZBA_OPAKOWAN
                bld.AppendLine(string.Format("{0},", podpaczka.Liczba));
                // NUMER_PP
                bld.AppendLine("'" + Escape(podpaczka.Numer ?? string.Empty) + "',");
                // WAGA
                bld.AppendLine(string.Format("{0},", podpaczka.Waga));
                // DLUGOSC
                bld.AppendLine(string.Format("{0},", podpaczka.Dlugosc));
                // SZEROKOSC
                bld.AppendLine(string.Format("{0},", podpaczka.Szerokosc));
                // WYSOKOSC
                bld.AppendLine(string.Format("{0},", podpaczka.Wysokosc));
                // NIESTANDARD
                bld.AppendLine(string.Format("'{0}',", Convert.ToInt32(podpaczka.CzyNiestandard)));
                // TYP
                bld.AppendLine(string.Format("{0});", (int) podpaczka.Typ));
            }
            return bld.ToString();
        }
        
        /// <summary>
        /// Copies the return into a history record. The record is marked as a company shipment with
        /// no NIP and no first name, and has zero cash-on-delivery and insurance amounts. Odbiorca
        /// must be set here, because its members are read directly without a null check.
        /// </summary>
        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraje)
        {
            var rekordHistorii = new RekordHistorii();
            rekordHistorii.ZapiszDaneZrodla(this);
            rekordHistorii.CzyIgnorowany = false;
            rekordHistorii.KwotaPobrania = 0;
            rekordHistorii.KwotaUbezpieczenia = 0;
            rekordHistorii.OpisZawartosci = this.Zawartosc;
            rekordHistorii.Uwagi = this.Komentarz;
            // With a null list both values fall back to 0. Packages weighing 1.5 and 2.5 give
            // LiczbaPaczek 2 and WagaPaczek 4.
            rekordHistorii.LiczbaPaczek = this.Podpaczki?.Count ?? 0;
            rekordHistorii.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;
            rekordHistorii.Status = this.Status;
            rekordHistorii.NazwaOdbiorcy = this.Odbiorca.Nazwa;
            rekordHistorii.NumerNIPOdbiorcy = string.Empty;
            rekordHistorii.ImieOdbiorcy = string.Empty;
            rekordHistorii.NazwiskoOdbiorcy = this.Odbiorca.Nazwisko;
            rekordHistorii.KodKrajuOdbiorcy = this.Odbiorca.KodKraju;
            // The country name comes from the supplied dictionary, keyed by the recipient's
            // country code.
            rekordHistorii.NazwakrajuOdbiorcy = sloKraje.GetNazwaKraju(this.Odbiorca.KodKraju);
            rekordHistorii.KodPocztowyOdbiorcy = this.Odbiorca.KodPocztowy;
            rekordHistorii.MiastoOdbiorcy = this.Odbiorca.Miasto;
            rekordHistorii.UlicaOdbiorcy = this.Odbiorca.Ulica;
            rekordHistorii.NumerDomuOdbiorcy = this.Odbiorca.NumerDomu;
            rekordHistorii.NumerLokaluOdbiorcy = this.Odbiorca.NumerLokalu;
            rekordHistorii.EmailOdbiorcy = this.Odbiorca.Email;
            rekordHistorii.TelefonOdbiorcy = this.Odbiorca.Telefon;
            rekordHistorii.CzyFirma = true;
            return rekordHistorii;
        }

        public int GetLiczbaPodpaczek()
        {
            return Podpaczki?.Count ?? 0;
        }

        /// <summary>
        /// Writes history IDs into packages by position: ids [7, 8] with three packages set the
        /// first two and leave the third unchanged.
        /// </summary>
        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
            if (identyfikatory == null || Podpaczki == null)
            {
                return;
            }
            // More IDs than packages is rejected as a whole, so three ids for two packages assign
            // nothing.
            if (identyfikatory.Count > Podpaczki.Count)
            {
                return;
            }
            for (int i = 0; i < identyfikatory.Count; i++)
            {
                Podpaczki[i].IdHistorii = identyfikatory[i];
            }
        }

        /// <summary>
        /// Returns an empty list when Podpaczki is null or empty. Otherwise it returns one history
        /// entry per package, in order, carrying the IdHistorii set by ZapiszIdPodpaczek.
        /// </summary>
        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            var wynik = new List<PodpaczkaHistorii>();
            if (Podpaczki != null && Podpaczki.Any())
            {
                foreach (var p in Podpaczki)
                {
                    var podpaczkaHistorii = new PodpaczkaHistorii();
                    podpaczkaHistorii.IdListu = p.IdListu;
                    podpaczkaHistorii.Id = p.IdHistorii;
                    podpaczkaHistorii.Dlugosc = p.Dlugosc;
                    podpaczkaHistorii.Szerokosc = p.Szerokosc;
                    podpaczkaHistorii.Wysokosc = p.Wysokosc;
                    podpaczkaHistorii.Waga = p.Waga;
                    // The package type is stored as its enum name text, not the int that
                    // GetInsertQueryPodpaczki writes.
                    podpaczkaHistorii.Typ = p.Typ.ToString();
                    podpaczkaHistorii.Numer = p.Numer;
                    if (p.CzyNiestandard)
                    {
                        // For a non-standard package, the Niestandard name is added first as a
                        // description entry.
                        podpaczkaHistorii.DodajOpis(DodatkowePolaPodpaczki.Niestandard.ToString());
                    }
                    // The count is always added in name=value form, so Liczba 3 yields
                    // "LiczbaOpakowan=3".
                    podpaczkaHistorii.DodajOpis(string.Format("{0}={1}",DodatkowePolaPodpaczki.LiczbaOpakowan,p.Liczba));
                    wynik.Add(podpaczkaHistorii);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Fills the object from a DHL_LIST row by column name, creating fresh Nadawca and Odbiorca
        /// instances. DBNull.ToString gives an empty string, so null text columns become "" rather
        /// than null. Each assignment goes through its setter and can raise PropertyChanged, while
        /// fields on the new parties notify only that party's own subscribers. Packages are not
        /// read from this row.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            //id listu
            ID = Convert.ToInt32(dr["ID"]);
            //nag
            Nadawca = new KontrahentDhl24();
            //nadawca
            //pole NAD_NAZWA varchar(200),
            Nadawca.Nazwa = dr["NAD_NAZWA"].ToString();
            Nadawca.KodKraju = dr["NAD_KOD_KRAJU"].ToString();
            Nadawca.KodPocztowy = dr["NAD_KOD_POCZTOWY"].ToString();
            Nadawca.Miasto = dr["NAD_MIASTO"].ToString();
            Nadawca.Ulica = dr["NAD_ULICA"].ToString();
            Nadawca.NumerDomu = dr["NAD_NR_DOM"].ToString();
            Nadawca.NumerLokalu = dr["NAD_NR_LOKAL"].ToString();
            Nadawca.Nazwisko = dr["NAD_NAZWISKO"].ToString();
            Nadawca.Email = dr["NAD_EMAIL"].ToString();
            Nadawca.Telefon = dr["NAD_TELEFON"].ToString();
            //odbiorca
            Odbiorca = new KontrahentDhl24();
            //pole ODB_NAZWA varchar(200),
            Odbiorca.Nazwa = dr["ODB_NAZWA"].ToString();
            Odbiorca.KodKraju = dr["ODB_KRAJ"].ToString();
            Odbiorca.KodPocztowy = dr["ODB_KOD_POCZTOWY"].ToString();
            Odbiorca.Miasto = dr["ODB_MIASTO"].ToString();
            Odbiorca.Ulica = dr["ODB_ULICA"].ToString();
            Odbiorca.NumerDomu = dr["ODB_NR_DOM"].ToString();
            Odbiorca.NumerLokalu = dr["ODB_NR_LOKAL"].ToString();
            Odbiorca.Nazwisko = dr["ODB_NAZWISKO"].ToString();
            Odbiorca.Email = dr["ODB_EMAIL"].ToString();
            Odbiorca.Telefon = dr["ODB_TELEFON"].ToString();
            Zawartosc = dr["ZAWARTOSC"].ToString();
            // osobne kolumny
            NumerReferencyjny = dr["REFERENCJA"].ToString();
            Komentarz = dr["KOMENTARZ"].ToString();
            Mpk = dr["MPK"].ToString();
            NumerListuPierwotnego = dr["ZWROT_NR_LP_PIER"].ToString();
            var dataWyg = dr["ZWROT_DATA_WYG"];
            // A null expiry column keeps whatever DataWygasniecia already holds, which is
            // DateTime.MinValue on a new object.
            if (!(dataWyg is DBNull))
            {
                // A stored DateTime is returned unchanged, while a string is parsed using kultura.
                DataWygasniecia = Convert.ToDateTime(dataWyg, kultura);
            }
            var typUslugi = dr["ZWROT_TYP_USLUGI"];
            if (!(typUslugi is DBNull))
            {
                // Reverses the (int) TypUslugi that GetInsertQueryList writes into
                // ZWROT_TYP_USLUGI; a null column keeps the current service type.
                TypUslugi = (TypUslugiZwrotuDhl)Convert.ToInt32(typUslugi);
            }
        }

        #endregion
    }
}
