/*
 * Holds one shipping-list row prepared for display and builds it from database data. GetSelect
 * produces the SQL text whose result columns, the LIST table's own plus aliased subquery and join
 * columns, Konwertuj then reads by name from each DataRow. The two must stay in step, since asking
 * a DataRow for a column it lacks throws ArgumentException. Konwertuj fills each property through
 * its setter, derives the cash-on-delivery settlement state from two amounts, and attaches sender,
 * status, internal-status and workstation objects. Each setter ignores an equal value and
 * otherwise stores it and raises a change notification through the inherited
 * NotyfikujZmianeWlasciwosci.
 */
namespace DorvaTor.Model.HISTORIA
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    using ModelSTD.UZYTKOWNICY;
    using Model.ENUMS;

    using COMON;
    using COMON.ABSTRAKTY;

    using ENUMS;

    using ModelSTD.COMMON.ENUMS;

    using ModelSTD.COMON;
    using ModelSTD.COMON.ABSTRAKTY;

    using ModelSTD.SLOWNIKI;

    using POBRANIA.ENUMS;

    using UZYTKOWNICY;

    /// <summary>
    /// Klasa pomocnicza do wyświetlania w View
    /// </summary>
    [Serializable()]
    public class DaneListuDoWyswietlenia : DaneNadania
    {
        #region Fields

        /// <summary>
        /// Count of active ZRODLO_STAN rows with TYP 2 for this list, as returned by the
        /// LICZBA_POWIAZANYCH subquery in GetSelect; Konwertuj stores 0 when the column is null.
        /// </summary>
        int liczbaPowiazanychPms;
        DaneUzytkownika uzytkownikTworzacy;
        string kodSposobuDostawyPrzewoznika;
        string nazwaSposobuDostawyPrzewoznika;
        decimal kwotaPobrania;
        /// <summary>
        /// Sum of active WPLATY_POBRANIA payments for the list; SUM over no rows yields NULL, which
        /// Konwertuj maps to 0.
        /// </summary>
        decimal rozliczonaKwotaPobrania;
        /// <summary>
        /// Not read from the database: Konwertuj derives it by comparing rozliczonaKwotaPobrania
        /// with kwotaPobrania.
        /// </summary>
        StanRozliczeniaPobrania stanRozliczeniaPobrania;
        decimal kwotaUbezpieczenia;
        string opisZawartosci;
        string uwagi;
        int liczbaPaczek;
        decimal wagaPaczek;
        string nazwaOdbiorcy;
        string numerNIPOdbiorcy;
        string imieOdbiorcy;
        string nazwiskoOdbiorcy;
        string kodKrajuOdbiorcy;
        string nazwaKrajuOdbiorcy;
        string kodPocztowyOdbiorcy;
        string miastoOdbiorcy;
        string ulicaOdbiorcy;
        string numerDomuOdbiorcy;
        string numerLokaluOdbiorcy;
        string emailOdbiorcy;
        string telefonOdbiorcy;
        string adresPunktuOdbioru;
        bool czyFirma;
        StatusWewnetrznySkrocony statusWewnetrzny;
        WartoscSlownikaNazwa stanowiskoPracy;
        private StatusPrzekazaniaListu statusPrzekazaniaDoAllegro;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Starts both nested objects as empty instances, so a fresh object exposes non-null
        /// UzytkownikTworzacy and StatusWewnetrzny until a caller assigns something else; Konwertuj
        /// later replaces both with objects built from the row.
        /// </summary>
        public DaneListuDoWyswietlenia()
            : base()
        {
            this.StatusWewnetrzny = new StatusWewnetrznySkrocony();
            this.UzytkownikTworzacy = new DaneUzytkownika();
        }

        #endregion

        #region Properties

        /// <summary>
        ///   Ilość listów potomnych (spojnych)
        /// </summary>
        public int LiczbaPowiazanychPms
        {
            get
            {
                return this.liczbaPowiazanychPms;
            }
            set
            {
                // Returning early on an equal value keeps the notification below from firing when
                // nothing changed, so assigning 3 twice raises one notification, not two.
                if (this.liczbaPowiazanychPms == value)
                {
                    return;
                }

                this.liczbaPowiazanychPms = value;
                // The lambda refers to the property itself, so a rename is checked by the compiler
                // rather than left in a string.
                this.NotyfikujZmianeWlasciwosci(x => this.LiczbaPowiazanychPms);
            }
        }

        /// <summary>
        ///   Opis uzytkownika tworzacego DWP
        /// </summary>
        public DaneUzytkownika UzytkownikTworzacy
        {
            get
            {
                return this.uzytkownikTworzacy;
            }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise calls the instance
                // Equals; unless DaneUzytkownika overrides it, this is a reference comparison, so
                // a new object with the same login still counts as a change.
                if (Equals(this.uzytkownikTworzacy, value))
                {
                    return;
                }

                this.uzytkownikTworzacy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.UzytkownikTworzacy);
            }
        }

        /// <summary>
        ///   Unikatowy kod sposobu dostawy (metoda konfekcji)
        /// </summary>
        public string KodSposobuDostawyPrzewoznika
        {
            get
            {
                return this.kodSposobuDostawyPrzewoznika;
            }
            set
            {
                // String == compares contents ordinally and case-sensitively, and null differs
                // from the empty string; Konwertuj stores "" for null columns because
                // DBNull.ToString returns an empty string.
                if (this.kodSposobuDostawyPrzewoznika == value)
                {
                    return;
                }

                this.kodSposobuDostawyPrzewoznika = value;
                this.NotyfikujZmianeWlasciwosci(x => this.KodSposobuDostawyPrzewoznika);
            }
        }

        /// <summary>
        ///   Nazwa sposobu dostawy
        /// </summary>
        public string NazwaSposobuDostawyPrzewoznika
        {
            get
            {
                return this.nazwaSposobuDostawyPrzewoznika;
            }
            set
            {
                if (this.nazwaSposobuDostawyPrzewoznika == value)
                {
                    return;
                }

                this.nazwaSposobuDostawyPrzewoznika = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NazwaSposobuDostawyPrzewoznika);
            }
        }

        /// <summary>
        ///   Kwota pobrania
        /// </summary>
        public decimal KwotaPobrania
        {
            get
            {
                return this.kwotaPobrania;
            }
            set
            {
                // Decimal == ignores scale: with 1.0 stored, assigning 1.00 returns here, so the
                // field keeps 1.0 and no notification is raised.
                if (this.kwotaPobrania == value)
                {
                    return;
                }

                this.kwotaPobrania = value;
                this.NotyfikujZmianeWlasciwosci(x => this.KwotaPobrania);
            }
        }

        /// <summary>
        /// Rozliczona kwota pobrania
        /// </summary>
        public decimal RozliczonaKwotaPobrania
        {
            get
            {
                return this.rozliczonaKwotaPobrania;
            }
            set
            {
                // Compared with KwotaPobrania in Konwertuj to pick StanRozliczeniaPobrania;
                // setting either amount later does not recompute that state.
                if (this.rozliczonaKwotaPobrania == value)
                {
                    return;
                }

                this.rozliczonaKwotaPobrania = value;
                this.NotyfikujZmianeWlasciwosci(x => this.RozliczonaKwotaPobrania);
            }
        }

        /// <summary>
        /// Stan rozliczenia pobrania przesyłki
        /// </summary>
        public StanRozliczeniaPobrania StanRozliczeniaPobrania
        {
            get
            {
                return this.stanRozliczeniaPobrania;
            }
            set
            {
                if (this.stanRozliczeniaPobrania == value)
                {
                    return;
                }

                this.stanRozliczeniaPobrania = value;
                this.NotyfikujZmianeWlasciwosci(x => this.StanRozliczeniaPobrania);
            }
        }

        /// <summary>
        ///   Kwota ubezpieczenia
        /// </summary>
        public decimal KwotaUbezpieczenia
        {
            get
            {
                return this.kwotaUbezpieczenia;
            }
            set
            {
                if (this.kwotaUbezpieczenia == value)
                {
                    return;
                }

                this.kwotaUbezpieczenia = value;
                this.NotyfikujZmianeWlasciwosci(x => this.KwotaUbezpieczenia);
            }
        }

        /// <summary>
        ///   Opis zawartosci
        /// </summary>
        public string OpisZawartosci
        {
            get
            {
                return this.opisZawartosci;
            }
            set
            {
                if (this.opisZawartosci == value)
                {
                    return;
                }

                this.opisZawartosci = value;
                this.NotyfikujZmianeWlasciwosci(x => this.OpisZawartosci);
            }
        }

        /// <summary>
        ///   Uwagi odnośnie przesyłki
        /// </summary>
        public string Uwagi
        {
            get
            {
                return this.uwagi;
            }
            set
            {
                if (this.uwagi == value)
                {
                    return;
                }

                this.uwagi = value;
                this.NotyfikujZmianeWlasciwosci(x => this.Uwagi);
            }
        }

        /// <summary>
        ///   Liczba paczek
        /// </summary>
        public int LiczbaPaczek
        {
            get
            {
                return this.liczbaPaczek;
            }
            set
            {
                if (this.liczbaPaczek == value)
                {
                    return;
                }

                this.liczbaPaczek = value;
                this.NotyfikujZmianeWlasciwosci(x => this.LiczbaPaczek);
            }
        }

        /// <summary>
        ///   Waga paczek [kg]
        /// </summary>
        public decimal WagaPaczek
        {
            get
            {
                return this.wagaPaczek;
            }
            set
            {
                if (this.wagaPaczek == value)
                {
                    return;
                }

                this.wagaPaczek = value;
                this.NotyfikujZmianeWlasciwosci(x => this.WagaPaczek);
            }
        }

        /// <summary>
        ///   Nazwa odbiorcy
        /// </summary>
        public string NazwaOdbiorcy
        {
            get
            {
                return this.nazwaOdbiorcy;
            }
            set
            {
                if (this.nazwaOdbiorcy == value)
                {
                    return;
                }

                this.nazwaOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NazwaOdbiorcy);
            }
        }

        /// <summary>
        /// NIP odbiorcy
        /// </summary>
        public string NumerNIPOdbiorcy
        {
            get
            {
                return this.numerNIPOdbiorcy;
            }
            set
            {
                if (this.numerNIPOdbiorcy == value)
                {
                    return;
                }

                this.numerNIPOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NumerNIPOdbiorcy);
            }
        }

        /// <summary>
        /// Imię odbiorcy 
        /// </summary>
        public string ImieOdbiorcy
        {
            get
            {
                return this.imieOdbiorcy;
            }
            set
            {
                if (this.imieOdbiorcy == value)
                {
                    return;
                }

                this.imieOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.ImieOdbiorcy);
            }
        }

        /// <summary>
        /// Nazwisko odbiorcy
        /// </summary>
        public string NazwiskoOdbiorcy
        {
            get
            {
                return this.nazwiskoOdbiorcy;
            }
            set
            {
                if (this.nazwiskoOdbiorcy == value)
                {
                    return;
                }

                this.nazwiskoOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NazwiskoOdbiorcy);
            }
        }

        /// <summary>
        ///   Kod kraju
        /// </summary>
        public string KodKrajuOdbiorcy
        {
            get
            {
                return this.kodKrajuOdbiorcy;
            }
            set
            {
                if (this.kodKrajuOdbiorcy == value)
                {
                    return;
                }

                this.kodKrajuOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.KodKrajuOdbiorcy);
            }
        }

        /// <summary>
        ///   Nazwa kraju
        /// </summary>
        public string NazwaKrajuOdbiorcy
        {
            get
            {
                return this.nazwaKrajuOdbiorcy;
            }
            set
            {
                if (this.nazwaKrajuOdbiorcy == value)
                {
                    return;
                }

                this.nazwaKrajuOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NazwaKrajuOdbiorcy);
            }
        }

        /// <summary>
        ///   Kod pocztowy
        /// </summary>
        public string KodPocztowyOdbiorcy
        {
            get
            {
                return this.kodPocztowyOdbiorcy;
            }
            set
            {
                if (this.kodPocztowyOdbiorcy == value)
                {
                    return;
                }

                this.kodPocztowyOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.KodPocztowyOdbiorcy);
            }
        }

        /// <summary>
        ///   Miasto
        /// </summary>
        public string MiastoOdbiorcy
        {
            get
            {
                return this.miastoOdbiorcy;
            }
            set
            {
                if (this.miastoOdbiorcy == value)
                {
                    return;
                }

                this.miastoOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.MiastoOdbiorcy);
            }
        }

        /// <summary>
        ///   Ulica
        /// </summary>
        public string UlicaOdbiorcy
        {
            get
            {
                return this.ulicaOdbiorcy;
            }
            set
            {
                if (this.ulicaOdbiorcy == value)
                {
                    return;
                }

                this.ulicaOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.UlicaOdbiorcy);
            }
        }

        /// <summary>
        ///   Numer domu
        /// </summary>
        public string NumerDomuOdbiorcy
        {
            get
            {
                return this.numerDomuOdbiorcy;
            }
            set
            {
                if (this.numerDomuOdbiorcy == value)
                {
                    return;
                }

                this.numerDomuOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NumerDomuOdbiorcy);
            }
        }

        /// <summary>
        ///   Numer lokalu
        /// </summary>
        public string NumerLokaluOdbiorcy
        {
            get
            {
                return this.numerLokaluOdbiorcy;
            }
            set
            {
                if (this.numerLokaluOdbiorcy == value)
                {
                    return;
                }

                this.numerLokaluOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.NumerLokaluOdbiorcy);
            }
        }

        /// <summary>
        ///   E-Mail odbiorcy
        /// </summary>
        public string EmailOdbiorcy
        {
            get
            {
                return this.emailOdbiorcy;
            }
            set
            {
                if (this.emailOdbiorcy == value)
                {
                    return;
                }

                this.emailOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.EmailOdbiorcy);
            }
        }

        /// <summary>
        ///   Telefon odbiorcy
        /// </summary>
        public string TelefonOdbiorcy
        {
            get
            {
                return this.telefonOdbiorcy;
            }
            set
            {
                if (this.telefonOdbiorcy == value)
                {
                    return;
                }

                this.telefonOdbiorcy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.TelefonOdbiorcy);
            }
        }

        /// <summary>
        /// Adres punktu odbioru
        /// </summary>
        public string AdresPunktuOdbioru
        {
            get
            {
                return this.adresPunktuOdbioru;
            }
            set
            {
                if (this.adresPunktuOdbioru == value)
                {
                    return;
                }

                this.adresPunktuOdbioru = value;
                this.NotyfikujZmianeWlasciwosci(x => this.AdresPunktuOdbioru);
            }
        }

        /// <summary>
        ///   Czy odbiorca to firma
        /// </summary>
        public bool CzyFirma
        {
            get
            {
                return this.czyFirma;
            }
            set
            {
                if (this.czyFirma == value)
                {
                    return;
                }

                this.czyFirma = value;
                this.NotyfikujZmianeWlasciwosci(x => this.CzyFirma);
            }
        }

        /// <summary>
        /// Status wewnętrzny obowiązujący
        /// </summary>
        public StatusWewnetrznySkrocony StatusWewnetrzny
        {
            get
            {
                return this.statusWewnetrzny;
            }
            set
            {
                // Konwertuj assigns a newly built object here, so unless StatusWewnetrznySkrocony
                // overrides Equals this check fails and the notification fires during every
                // conversion.
                if (Equals(this.statusWewnetrzny, value))
                {
                    return;
                }

                this.statusWewnetrzny = value;
                this.NotyfikujZmianeWlasciwosci(x => this.StatusWewnetrzny);
            }
        }

        /// <summary>
        /// Stanowisko pracy
        /// </summary>
        public WartoscSlownikaNazwa StanowiskoPracy
        {
            get
            {
                return this.stanowiskoPracy;
            }
            set
            {
                // When the workstation id is not found in the dictionary list, Konwertuj assigns
                // null over a null field and this check returns without notifying.
                if (Equals(this.stanowiskoPracy, value))
                {
                    return;
                }

                this.stanowiskoPracy = value;
                this.NotyfikujZmianeWlasciwosci(x => this.StanowiskoPracy);
            }
        }

        /// <summary>
        /// Konwertuj dane z DataRow do klasy DaneListuDoWyswietlenia
        /// </summary>
        /// <param name="dr">
        /// Wejściowy DataRow
        /// </param>
        /// <param name="kultura">
        /// Kultura daty
        /// </param>
        /// <param name="formatDaty">
        /// Format daty
        /// </param>
        /// <param name="wartosciSlownikowe">
        /// Wartości słownikowe, wśród których szukane jest stanowisko pracy
        /// </param>
        public static DaneListuDoWyswietlenia Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty, List<WartoscSlownika> wartosciSlownikowe)
        {
            // Uses the parameterless constructor, so the nested objects exist before the
            // assignments below replace them.
            DaneListuDoWyswietlenia dwp = new DaneListuDoWyswietlenia();

            // Id and Pms have no DBNull guard: a null column turns into an empty string and
            // Convert.ToInt32 then throws FormatException, so these columns must be filled in
            // every row. The Pms number is cast to Zrodlo without checking that the enum defines
            // it.
            dwp.ID = Convert.ToInt32(dr["Id"].ToString());
            dwp.IdPms = dr["ID_EXT"].ToString();
            dwp.Pms = (Zrodlo)Convert.ToInt32(dr["Pms"].ToString());
            dwp.NumerPms = dr["NUMER_PMS"].ToString();
            // A null METODA_EKSPORTU maps to MetodaEksportuEnum.Brak; any other number is cast as
            // is, since a C# enum cast accepts values that have no named member.
            dwp.MetodaEksportu = dr["METODA_EKSPORTU"] != DBNull.Value ? (MetodaEksportuEnum)Convert.ToInt32(dr["METODA_EKSPORTU"].ToString()) : MetodaEksportuEnum.Brak;
            // Text columns read without a guard become "" when null, because DBNull.ToString
            // returns an empty string; the same holds for each plain ToString read below.
            dwp.NazwaBazy = dr["NAZWA_BAZY"].ToString();
            dwp.GuidKonta = dr["GUID_KONTA"].ToString();
            dwp.NazwaKonta = dr["NAZWA_KONTA"].ToString();
            dwp.KodSposobuDostawyPrzewoznika = dr["KOD_SD"].ToString();
            dwp.NazwaSposobuDostawyPrzewoznika = dr["NAZWA_SD"].ToString();
            dwp.UrlTrackingu = dr["URL_TRACKING"].ToString();
            // Converts the value object directly rather than its text; a null count gives 0.
            dwp.LiczbaPowiazanychPms = dr["LICZBA_POWIAZANYCH"] != DBNull.Value ? Convert.ToInt32(dr["LICZBA_POWIAZANYCH"]) : 0;
            // The && stops on DBNull, giving false; otherwise the text is parsed as an integer and
            // any nonzero value means a company, so "0" gives false while "1" or "2" give true.
            // Text that is not an integer makes int.Parse throw.
            dwp.CzyFirma = dr["ODBIORCA_CZY_FIRMA"] != DBNull.Value && Convert.ToBoolean(int.Parse(dr["ODBIORCA_CZY_FIRMA"].ToString()));
            // Dates are turned into text and parsed back with kultura, so that text must be
            // readable in that culture; a null date becomes DateTime.MinValue rather than a
            // nullable value.
            dwp.DataEksportu = dr["DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["DATA_EKSPORTU"].ToString(), kultura) : DateTime.MinValue;
            dwp.DataImportu = dr["DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["DATA_IMPORTU"].ToString(), kultura) : DateTime.MinValue;
            dwp.DataZamkniecia = dr["DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["DATA_ZAMKNIECIA"].ToString(), kultura) : DateTime.MinValue;
            dwp.EmailOdbiorcy = dr["ODBIORCA_EMAIL"].ToString();
            dwp.ImieOdbiorcy = dr["ODBIORCA_IMIE"].ToString();
            dwp.KodKrajuOdbiorcy = dr["ODBIORCA_KOD_KRAJU"].ToString();
            dwp.NazwaKrajuOdbiorcy = dr["ODBIORCA_NAZWA_KRAJU"].ToString();
            dwp.KodPocztowyOdbiorcy = dr["ODBIORCA_KOD_POCZTOWY"].ToString();
            dwp.AdresPunktuOdbioru = dr["ADRES_PUNKTU_ODBIORU"].ToString();

            // The amount goes through its text form, which Convert.ToDecimal(string) parses with
            // the current thread culture rather than kultura; the settled amount on the next line
            // is converted from the value object directly.
            dwp.KwotaPobrania = dr["POBRANIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["POBRANIE_KWOTA"].ToString()) : 0;
            dwp.RozliczonaKwotaPobrania = dr["ROZLICZONA_KWOTA_POBRANIA"] != DBNull.Value ? Convert.ToDecimal(dr["ROZLICZONA_KWOTA_POBRANIA"]) : 0;
            // Order matters: the zero test runs first, so a row with both amounts 0 is Oczekujace,
            // not Rozliczono. With KwotaPobrania 100, settled 0 gives Oczekujace, 100 gives
            // Rozliczono, 40 gives RozliczonoCzesciowo and 120 gives RozliczonoNadmiarowo. After
            // the zero test the three comparisons cover every remaining case, so one state is
            // always set.
            if (dwp.RozliczonaKwotaPobrania == 0)
            {
                dwp.StanRozliczeniaPobrania = StanRozliczeniaPobrania.Oczekujace;
            }
            else if (dwp.RozliczonaKwotaPobrania == dwp.KwotaPobrania)
            {
                dwp.StanRozliczeniaPobrania = StanRozliczeniaPobrania.Rozliczono;
            }
            else if (dwp.RozliczonaKwotaPobrania < dwp.KwotaPobrania)
            {
                dwp.StanRozliczeniaPobrania = StanRozliczeniaPobrania.RozliczonoCzesciowo;
            }
            else if (dwp.RozliczonaKwotaPobrania > dwp.KwotaPobrania)
            {
                dwp.StanRozliczeniaPobrania = StanRozliczeniaPobrania.RozliczonoNadmiarowo;
            }

            // Insurance, parcel count and weight default to 0 when null; the count goes through
            // its text and Convert.ToInt32, so text that is not a whole number throws.
            dwp.KwotaUbezpieczenia = dr["UBEZPIECZENIE_KWOTA"] != DBNull.Value ? Convert.ToDecimal(dr["UBEZPIECZENIE_KWOTA"].ToString()) : 0;
            dwp.LiczbaPaczek = dr["LI_PACZEK"] != DBNull.Value ? Convert.ToInt32(dr["LI_PACZEK"].ToString()) : 0;
            dwp.MiastoOdbiorcy = dr["ODBIORCA_MIASTO"].ToString();
            dwp.NazwaOdbiorcy = dr["ODBIORCA_NAZWA"].ToString();
            dwp.NazwiskoOdbiorcy = dr["ODBIORCA_NAZWISKO"].ToString();
            dwp.NumerDomuOdbiorcy = dr["ODBIORCA_NUMER_DOMU"].ToString();
            // NumerListu and NumerZamkniecia are inherited properties filled from NUMER_LP and
            // NUMER_DWP; GetIdNumer reads NumerListu.
            dwp.NumerListu = dr["NUMER_LP"].ToString();
            dwp.NumerLokaluOdbiorcy = dr["ODBIORCA_NR_LOKALU"].ToString();
            dwp.NumerNIPOdbiorcy = dr["ODBIORCA_NIP"].ToString();
            dwp.NumerZamkniecia = dr["NUMER_DWP"].ToString();
            dwp.OpisZawartosci = dr["OPIS_ZAWARTOSCI"].ToString();
            dwp.TelefonOdbiorcy = dr["ODBIORCA_TELEFON"].ToString();
            dwp.UlicaOdbiorcy = dr["ODBIORCA_ULICA"].ToString();
            dwp.Uwagi = dr["UWAGI"].ToString();
            dwp.WagaPaczek = dr["WAGA_PACZEK"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA_PACZEK"].ToString()) : 0;

            RekordStatusu status = new RekordStatusu();
            status.DataStatusu = dr["DATA_WYSTAPIENIA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["DATA_WYSTAPIENIA_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            status.DataAktualizacji = dr["DATA_AKTUALIZACJI_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["DATA_AKTUALIZACJI_STATUSU"].ToString(), kultura) : DateTime.MinValue;
            status.SymbolStatusu = dr["SYMBOL_STATUSU"].ToString();
            status.OpisStatusu = dr["STATUS_OPIS"].ToString();
            // Only the exact text "1" marks a final status; null (read as ""), "0" or any other
            // text gives false.
            status.CzyKonczacy = dr["STATUS_KONIEC"].ToString() == "1" ? true : false;

            dwp.Status = status;

            DaneUzytkownika uzytkownikTworzacy = new DaneUzytkownika();
            // UZYTWPR_* come from a LEFT JOIN in GetSelect, so a list without a matching user
            // yields ID 0 and empty login and names rather than a null UzytkownikTworzacy.
            uzytkownikTworzacy.ID = dr["UZYTWPR_ID"] != DBNull.Value ? Convert.ToInt32(dr["UZYTWPR_ID"]) : 0;
            uzytkownikTworzacy.Login = dr["UZYTWPR_LOGIN"].ToString();
            uzytkownikTworzacy.Imie = dr["UZYTWPR_IMIE"].ToString();
            uzytkownikTworzacy.Nazwisko = dr["UZYTWPR_NAZWISKO"].ToString();

            dwp.UzytkownikTworzacy = uzytkownikTworzacy;

            StatusWewnetrznySkrocony statusWewnetrzny = new StatusWewnetrznySkrocony();
            // STAWEW_* and SLO_* come from the latest-status LEFT JOIN in GetSelect; with no
            // status row the ids are 0, DataStanu is MinValue and the texts are empty.
            statusWewnetrzny.Id = dr["STAWEW_ID"] != DBNull.Value ? Convert.ToInt32(dr["STAWEW_ID"]) : 0;
            statusWewnetrzny.DataStanu = dr["STAWEW_DATA_STANU"] != DBNull.Value ? DateTime.Parse(dr["STAWEW_DATA_STANU"].ToString(), kultura) : DateTime.MinValue;
            statusWewnetrzny.KomendarzDoStatusu = dr["STAWEW_UWAGA"].ToString();
            // STAWAW_ID_WARTOSCI must be spelled exactly as the alias in GetSelect; changing one
            // without the other makes the DataRow indexer throw.
            statusWewnetrzny.IdWartosci = dr["STAWAW_ID_WARTOSCI"] != DBNull.Value ? Convert.ToInt32(dr["STAWAW_ID_WARTOSCI"]) : 0;
            statusWewnetrzny.NazwaStatusu = dr["SLO_NAZWA"].ToString();
            statusWewnetrzny.OpisStatusu = dr["SLO_OPIS"].ToString();
            
            dwp.StatusWewnetrzny = statusWewnetrzny;

            // NULL here means the ALLEGRO_LOG_LISTU subquery found no log rows for the list, which
            // maps to NiePrzekazany.
            if (dr["ALLEGRO_LL_STATUS"] == DBNull.Value)
            {
                dwp.StatusPrzekazaniaDoAllegro = StatusPrzekazaniaListu.NiePrzekazany;
            }
            else
            {
                // The stored value is converted to Int16 and cast without checking that
                // StatusPrzekazaniaListu defines it; a value outside the Int16 range makes
                // Convert.ToInt16 throw OverflowException.
                Int16 statusAllegro = Convert.ToInt16(dr["ALLEGRO_LL_STATUS"]);
                dwp.StatusPrzekazaniaDoAllegro = (StatusPrzekazaniaListu)statusAllegro;
            }

            // Only a positive id triggers the lookup, so wartosciSlownikowe is not touched
            // otherwise and may be null for such rows. With a positive id, a null list makes
            // FirstOrDefault throw ArgumentNullException, an id absent from the list leaves
            // StanowiskoPracy null, and with duplicate IDs the first match wins.
            int idStanowiskaPracy = dr["ID_STANOWISKA"] != DBNull.Value ? Convert.ToInt32(dr["ID_STANOWISKA"]) : 0;
            if (idStanowiskaPracy > 0)
            {
                var stanowiskaPracy = wartosciSlownikowe.FirstOrDefault(x => x.ID == idStanowiskaPracy);
                dwp.StanowiskoPracy = stanowiskaPracy;
            }

            // CENA_NETTO, CENA_WALUTA and ID_STANOWISKA are not aliased in GetSelect, so they come
            // from the l.* columns of LIST.
            dwp.CenaNetto = dr["CENA_NETTO"] != DBNull.Value ? Convert.ToDecimal(dr["CENA_NETTO"]) : 0;
            dwp.CenaNettoWaluta = dr["CENA_WALUTA"].ToString();
            return dwp;
        }

        /// <summary>
        /// Status prawidłowości przekazania listu do allegro
        /// </summary>
        public StatusPrzekazaniaListu StatusPrzekazaniaDoAllegro
        {
            get
            {
                return this.statusPrzekazaniaDoAllegro;
            }
            set
            {
                // Enum values compare by their underlying number, so an undefined number cast from
                // the database is compared and stored like any other.
                if (this.statusPrzekazaniaDoAllegro == value)
                {
                    return;
                }

                this.statusPrzekazaniaDoAllegro = value;
                this.NotyfikujZmianeWlasciwosci(x => this.StatusPrzekazaniaDoAllegro);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the SELECT text that Konwertuj expects: every LIST column through l.*, plus
        /// correlated subqueries and LEFT JOINs whose aliases match the names read there. The text
        /// ends after the last join with no WHERE or ORDER BY, so as returned it reads every LIST
        /// row.
        /// </summary>
        internal static string GetSelect()
        {
            StringBuilder selectB = new StringBuilder();

            selectB.AppendLine(" select l.*,");
            // CZY_AKTYWNY = '1' leaves inactive payments out of the settled amount; SUM over no
            // active payments yields NULL, which Konwertuj turns into 0 and thus the Oczekujace
            // state.
            selectB.AppendLine(" (SELECT SUM(wp.WPLACONA_KWOTA) FROM WPLATY_POBRANIA wp WHERE wp.CZY_AKTYWNY = '1' AND wp.ID_LIST = l.ID) AS ROZLICZONA_KWOTA_POBRANIA, ");
            // string.Format only inserts the constant 2, giving "AND zs.TYP = 2)"; the closing
            // parenthesis ends the subquery before the alias.
            selectB.AppendLine(" (SELECT COUNT(*) FROM ZRODLO_STAN zs WHERE zs.ID_LIST = l.ID AND zs.CZY_AKTYWNY = '1' " + string.Format("AND zs.TYP = {0})", 2) + " AS LICZBA_POWIAZANYCH ,");
            // ORDER BY 1 sorts by the first selected column, alog.STATUS, so FIRST 1 returns the
            // largest status value logged for the list; with no log rows the column is NULL.
            selectB.AppendLine("(SELECT FIRST 1 alog.STATUS FROM ALLEGRO_LOG_LISTU alog WHERE alog.ID_LIST = l.ID ORDER BY 1 DESC) AS ALLEGRO_LL_STATUS,");

            selectB.AppendLine(" uwpr.ID AS UZYTWPR_ID,");
            selectB.AppendLine(" uwpr.LOGIN AS UZYTWPR_LOGIN,");
            selectB.AppendLine(" uwpr.IMIE AS UZYTWPR_IMIE,");
            selectB.AppendLine(" uwpr.NAZWISKO AS UZYTWPR_NAZWISKO,");

            selectB.AppendLine(" stawew.ID AS STAWEW_ID,");
            selectB.AppendLine(" stawew.DATA_STANU AS STAWEW_DATA_STANU,");
            selectB.AppendLine(" stawew.UWAGA AS STAWEW_UWAGA,");
            selectB.AppendLine(" stawew.ID_RODZAJU AS STAWAW_ID_WARTOSCI,");
            selectB.AppendLine(" slo.NAZWA AS SLO_NAZWA,");
            selectB.AppendLine(" slo.OPIS AS SLO_OPIS");

            selectB.AppendLine(" FROM LIST l");
            // LEFT JOIN keeps lists without a creating user; for them the UZYTWPR_* columns are
            // NULL.
            selectB.AppendLine(" LEFT JOIN UZYTKOWNIK uwpr ON(l.ID_UZYT_WPR = uwpr.ID)");
            // The join condition keeps only the STATUS row with the largest ID for this list among
            // rows of object kind 2, so each list joins at most one status row as long as
            // STATUS.ID is unique; lists without one still appear, with NULL STAWEW_* columns.
            selectB.AppendLine(" LEFT JOIN (SELECT DISTINCT s.* FROM STATUS s)");
            selectB.AppendLine(" stawew ON (stawew.ID_OBIEKTU = l.ID");
            // The kind 2 is written once through string.Format and once as a literal on the next
            // line; both must hold the same value or the join finds no row.
            selectB.AppendLine(string.Format("   AND stawew.ID_RODZAJU_OBIEKTU = {0}", 2));
            selectB.AppendLine("   AND stawew.ID = (SELECT MAX(s.ID) FROM STATUS s WHERE s.ID_OBIEKTU = l.ID AND s.ID_RODZAJU_OBIEKTU = 2))");
            // Resolves the status kind id to its dictionary name and description for SLO_NAZWA and
            // SLO_OPIS; an unmatched id leaves both NULL.
            selectB.AppendLine(" LEFT JOIN SLO_WARTOSC slo ON (STAWEW.ID_RODZAJU = slo.ID)");

            return selectB.ToString();
        }

        /// <summary>
        /// Combines the list number and id for messages, so NumerListu "AB123" with ID 45 gives
        /// "AB123 (id: 45)"; a null NumerListu prints as an empty string.
        /// </summary>
        public string GetIdNumer()
        {
            return string.Format("{0} (id: {1})", NumerListu, ID);
        }

        #endregion
    }
}
