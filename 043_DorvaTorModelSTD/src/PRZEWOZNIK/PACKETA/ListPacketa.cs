/*
 * Holds one Packeta shipment: its recipient, dimensions, amounts and goods lines. Each setter
 * skips a value equal to the current one and otherwise raises a change notification through the
 * inherited OnPropertyChanged. GetInsertQueryList turns the current state into SQL insert text:
 * one PACKETA_LIST row, then one PACKETA_TOWAR row per goods line. GetRekordHistorii copies
 * recipient and amount data into a history record. The constructor creates Odbiorca, Wymiary and
 * Towary so both methods can read through them. The extension class copies tracking number, list
 * number, courier id and tracking URL from a DaneZewnetrznegoKurieraPacketa onto any object with
 * the shared Packeta fields.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
// ReSharper disable InconsistentNaming

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Describes a single shipment with no sub-parcels. GetLiczbaPodpaczek returns 0,
    /// GetPodpaczkaHistorii returns an empty list and GetInsertQueryPodpaczki returns an empty
    /// string. The history record counts exactly one parcel.
    /// </summary>
    [Serializable]
    public class ListPacketa : RekordNadaniaBase, IZapytanieHistorii, IWspolneDanePacketa
    {
        /// <summary>
        /// Every setter passes its matching ArgumentyZmianPacketa member here, so adding or
        /// renaming a property also needs a matching member there.
        /// </summary>
        private void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            OnPropertyChanged(eventArgs);
        }

        #region Constructors

        public ListPacketa()
        {
            // Odbiorca, Wymiary and Towary start non-null because GetInsertQueryList and
            // GetRekordHistorii read Odbiorca and Wymiary members and iterate Towary without null
            // checks. Assigning null to any of them later makes those methods throw
            // NullReferenceException.
            Odbiorca = new KontrahentPacketa();
            Wymiary = new Wymiary();
            Towary = new List<TowarPacketa>();
        }

        #endregion

        #region Fields

        private ulong _idPaczki;

        private string _numerZamowienia;

        private KontrahentPacketa _odbiorca;

        private string _waluta;

        private decimal _kwotaPobrania;

        private decimal _wartosc;

        private decimal _waga;

        /// <summary>
        /// Only a flag: it does not stop _planowaneDoreczenie from being written. PLAN_DOR is
        /// inserted whatever this value is, using the DateTime default when no date was set.
        /// </summary>
        private bool _czyPlanowaneDoreczenie;

        private DateTime _planowaneDoreczenie;

        private string _nazwaSklepu;

        private bool _czyDlaDoroslych;

        private string _uwagi;

        private string _uslugiDodatkowe;

        private string _kodKreskowyKlienta;

        private string _kodPunktuOdbioru;

        private Wymiary _wymiary;

        private decimal _atrybutKosztDostawy;

        private decimal _atrybutKoszDostawyEUR;

        /// <summary>
        /// Goods lines of the shipment; each becomes its own PACKETA_TOWAR insert linked to the
        /// list id.
        /// </summary>
        private List<TowarPacketa> _towary;

        private string _numerTrackingu;

        private string _idZewnetrznegoKuriera;

        #endregion

        #region Properties

        public ulong IdPaczki
        {
            get => _idPaczki;
            set
            {
                // Value-type fields compare with ==, so re-assigning the same id raises no
                // notification.
                if (_idPaczki == value) return;
                _idPaczki = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.IdPaczki);
            }
        }

        public string NumerZamowienia
        {
            get => _numerZamowienia;
            set
            {
                // Static string.Equals is ordinal, case-sensitive and null-tolerant. Changing
                // "abc" to "ABC" notifies; assigning null over null does not.
                if (string.Equals(_numerZamowienia, value)) return;
                _numerZamowienia = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.NumerZamowienia);
            }
        }

        public KontrahentPacketa Odbiorca
        {
            get => _odbiorca;
            set
            {
                // object.Equals treats the same reference, or an instance KontrahentPacketa's
                // Equals reports equal, as unchanged. Editing a field inside the existing Odbiorca
                // never passes through this setter, so it raises no Odbiorca notification.
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Odbiorca);
            }
        }

        public string Waluta
        {
            get => _waluta;
            set
            {
                if (string.Equals(_waluta, value)) return;
                _waluta = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Waluta);
            }
        }

        public decimal KwotaPobrania
        {
            get => _kwotaPobrania;
            set
            {
                // decimal.Equals compares numeric value, not scale. Setting 1.00m over a stored
                // 1.0m counts as unchanged, so the stored value keeps scale 1 and no notification
                // is raised.
                if (decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.KwotaPobrania);
            }
        }

        public decimal Wartosc
        {
            get => _wartosc;
            set
            {
                if (decimal.Equals(_wartosc, value)) return;
                _wartosc = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Wartosc);
            }
        }

        public decimal Waga
        {
            get => _waga;
            set
            {
                if (decimal.Equals(_waga, value)) return;
                _waga = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Waga);
            }
        }

        public bool CzyPlanowaneDoreczenie
        {
            get => _czyPlanowaneDoreczenie;
            set
            {
                if (_czyPlanowaneDoreczenie == value) return;
                _czyPlanowaneDoreczenie = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.CzyPlanowaneDoreczenie);
            }
        }

        public DateTime PlanowaneDoreczenie
        {
            get => _planowaneDoreczenie;
            set
            {
                // DateTime.Equals compares ticks only. A value that differs from the stored one
                // only in its Kind is treated as unchanged and is not stored.
                if (DateTime.Equals(_planowaneDoreczenie, value)) return;
                _planowaneDoreczenie = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.PlanowaneDoreczenie);
            }
        }

        public string NazwaSklepu
        {
            get => _nazwaSklepu;
            set
            {
                if (string.Equals(_nazwaSklepu, value)) return;
                _nazwaSklepu = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.NazwaSklepu);
            }
        }

        public bool CzyDlaDoroslych
        {
            get => _czyDlaDoroslych;
            set
            {
                if (_czyDlaDoroslych == value) return;
                _czyDlaDoroslych = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.CzyDlaDoroslych);
            }
        }

        public string Uwagi
        {
            get => _uwagi;
            set
            {
                if (string.Equals(_uwagi, value)) return;
                _uwagi = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Uwagi);
            }
        }

        public string UslugiDodatkowe
        {
            get => _uslugiDodatkowe;
            set
            {
                if (string.Equals(_uslugiDodatkowe, value)) return;
                _uslugiDodatkowe = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.UslugiDodatkowe);
            }
        }

        public string KodKreskowyKlienta
        {
            get => _kodKreskowyKlienta;
            set
            {
                if (string.Equals(_kodKreskowyKlienta, value)) return;
                _kodKreskowyKlienta = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.KodKreskowyKlienta);
            }
        }

        public string KodPunktuOdbioru
        {
            get => _kodPunktuOdbioru;
            set
            {
                if (string.Equals(_kodPunktuOdbioru, value)) return;
                _kodPunktuOdbioru = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.KodPunktuOdbioru);
            }
        }

        public Wymiary Wymiary
        {
            get => _wymiary;
            set
            {
                // Same reference-or-Equals test as Odbiorca. Changing Dlugosc, Wysokosc or
                // Szerokosc on the existing instance raises no Wymiary notification.
                if (Equals(_wymiary, value)) return;
                _wymiary = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Wymiary);
            }
        }

        public decimal AtrybutKosztDostawy
        {
            get => _atrybutKosztDostawy;
            set
            {
                if (decimal.Equals(_atrybutKosztDostawy, value)) return;
                _atrybutKosztDostawy = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.AtrybutKosztDostawy);
            }
        }

        public decimal AtrybutKoszDostawyEUR
        {
            get => _atrybutKoszDostawyEUR;
            set
            {
                if (decimal.Equals(_atrybutKoszDostawyEUR, value)) return;
                _atrybutKoszDostawyEUR = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.AtrybutKoszDostawyEUR);
            }
        }

        public List<TowarPacketa> Towary
        {
            get => _towary;
            set
            {
                // List<T> does not override Equals, so only assigning a different list instance
                // notifies. Add or Remove on the current list raise nothing here.
                if (Equals(_towary, value)) return;
                _towary = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.Towary);
            }
        }

        public string NumerTrackingu
        {
            get => _numerTrackingu;
            set
            {
                if (string.Equals(_numerTrackingu, value)) return;
                _numerTrackingu = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.NumerTrackingu);
            }
        }

        public string IdZewnetrznegoKuriera
        {
            get => _idZewnetrznegoKuriera;
            set
            {
                if (string.Equals(_idZewnetrznegoKuriera, value)) return;
                _idZewnetrznegoKuriera = value;
                NotifyPropertyChanged(ArgumentyZmianPacketa.IdZewnetrznegoKuriera);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns one PACKETA_LIST insert followed by one PACKETA_TOWAR insert per goods line,
        /// each terminated by AppendLine's newline. The caller supplies the list id, the culture
        /// used for numbers and dates, and the date format string.
        /// </summary>
        public string GetInsertQueryList(int id, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            // VALUES must stay in the same order as the column list. Each "--" comment runs to the
            // following \r\n, so every value needs its own line, or the next value would be
            // commented out. Decimals and dates go in as quoted text built with the given culture
            // and format. Text columns pass through Escape with a per-column length. UrlTrackingu
            // is not declared in this class.
            var sql = $"INSERT INTO PACKETA_LIST (ID, ID_PACZKI, NUMER_ZAMOWIENIA, KOD_KRESKOWY_KLIENTA, WALUTA, POBRANIE, WARTOSC, WAGA, DLUGOSC, WYSOKOSC, SZEROKOSC, CZY_PLAN_DOR, PLAN_DOR, CZY_DLA_DOROSLYCH, UWAGI, USL_DODATKOWE, ATR_KOSZT_DOST, ATR_KOSZT_DOST_EUR, NAD_SKLEP, PUNKT_ODBIORU, ODB_NAZWA, ODB_FIRMA, ODB_NAZWISKO, ODB_TELEFON, ODB_EMAIL, ODB_KRAJ, ODB_REGION, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ODB_NUMER_DOMU, NUMER_TRACKING, URL_TRACKING, ID_LISTU_KURIERA )\r\n VALUES (\r\n{id},-- *ID, \r\n{IdPaczki}, -- *ID_PACZKI, \r\n'{Escape(NumerZamowienia, 100)}',-- NUMER_ZAMOWIENIA, \r\n'{Escape(KodKreskowyKlienta, 100)}', -- KOD_KRESKOWY_KLIENTA, \r\n'{Escape(Waluta, 5)}', -- WALUTA, \r\n'{FormatujLiczba(KwotaPobrania, kultura)}', -- *POBRANIE, \r\n'{FormatujLiczba(Wartosc, kultura)}', -- *WARTOSC, \r\n'{FormatujLiczba(Waga, kultura)}', -- *WAGA, \r\n'{FormatujLiczba(Wymiary.Dlugosc, kultura)}', -- *DLUGOSC, \r\n'{FormatujLiczba(Wymiary.Wysokosc, kultura)}', -- *WYSOKOSC, \r\n'{FormatujLiczba(Wymiary.Szerokosc, kultura)}', -- *SZEROKOSC, \r\n'{FormatujBool(CzyPlanowaneDoreczenie)}', -- CZY_PLAN_DOR, \r\n'{FormatujData(PlanowaneDoreczenie, formatDaty, kultura)}', -- *PLAN_DOR, \r\n'{FormatujBool(CzyDlaDoroslych)}', -- CZY_DLA_DOROSLYCH, \r\n'{Escape(Uwagi, 255)}', -- UWAGI, \r\n'{Escape(UslugiDodatkowe, 255)}', -- USL_DODATKOWE, \r\n'{FormatujLiczba(AtrybutKosztDostawy, kultura)}', -- *ATR_KOSZT_DOST, \r\n'{FormatujLiczba(AtrybutKoszDostawyEUR, kultura)}', -- *ATR_KOSZT_DOST_EUR, \r\n'{Escape(NazwaSklepu, 255)}', -- NAD_SKLEP, \r\n'{Escape(KodPunktuOdbioru, 50)}', -- PUNKT_ODBIORU, \r\n'{Escape(Odbiorca.Nazwa, 255)}', -- ODB_NAZWA, \r\n'{Escape(Odbiorca.NazwaFirmy, 255)}', -- ODB_FIRMA, \r\n'{Escape(Odbiorca.Nazwisko, 255)}', -- ODB_NAZWISKO, \r\n'{Escape(Odbiorca.Telefon, 50)}', -- ODB_TELEFON, \r\n'{Escape(Odbiorca.Email, 255)}', -- ODB_EMAIL, \r\n'{Escape(Odbiorca.KodKraju, 5)}', -- ODB_KRAJ, \r\n'{Escape(Odbiorca.Region, 100)}', -- ODB_REGION, \r\n'{Escape(Odbiorca.KodPocztowy, 20)}', -- ODB_KOD_POCZTOWY, \r\n'{Escape(Odbiorca.Miasto, 200)}', -- ODB_MIASTO, \r\n'{Escape(Odbiorca.Ulica, 255)}', -- ODB_ULICA, \r\n'{Escape(Odbiorca.NumerDomu, 50)}', -- ODB_NUMER_DOMU\r\n'{Escape(NumerTrackingu, 100)}', -- NUMER_TRACKING\r\n'{Escape(UrlTrackingu, 1000)}', -- URL_TRACKING\r\n'{Escape(IdZewnetrznegoKuriera, 20)}' -- ID_LISTU_KURIERA \r\n);";

            var sb = new System.Text.StringBuilder();
            sb.AppendLine(sql);

            // An empty Towary yields only the PACKETA_LIST statement.
            foreach (var pozycja in Towary)
            {
                // ID comes from the GEN_PACKETA_TOWAR_ID generator stepped by 1, and ID_LIST
                // repeats id to link each row to its list. For id 7 with two goods lines, the
                // result is three statements and both goods rows carry ID_LIST 7. Liczba is
                // written unquoted with default interpolation formatting.
                var sqlTowar = $"INSERT INTO PACKETA_TOWAR (ID, ID_LIST, KRAJ, WALUTA, KOD_PRODUKTU, DATA_FV, NUMER_FV, CZY_KSIAZKA_JEDZENIE, CZY_ZW_LOTNY, EAN, NAZWA, NAZWA_EN, LICZBA, WARTOSC, WARTOSC_EUR, WAGA)\r\n VALUES (\r\ngen_id(GEN_PACKETA_TOWAR_ID, 1), -- *ID, \r\n{id}, -- *ID_LIST, \r\n'{Escape(pozycja.KrajPochodzenia, 5)}', -- KRAJ, \r\n'{Escape(pozycja.Waluta, 5)}', -- WALUTA, \r\n'{Escape(pozycja.KodProduktu, 100)}', -- KOD_PRODUKTU, \r\n'{FormatujData(pozycja.DataFaktury, formatDaty, kultura)}', -- DATA_FV, \r\n'{Escape(pozycja.NumerFaktury, 100)}', -- NUMER_FV, \r\n'{FormatujBool(pozycja.CzyKsiazkaLubJedzenie)}', -- CZY_KSIAZKA_JEDZENIE, \r\n'{FormatujBool(pozycja.CzyZwiazekLotny)}', -- CZY_ZW_LOTNY, \r\n'{Escape(pozycja.Ean, 20)}', -- EAN, \r\n'{Escape(pozycja.Nazwa, 255)}', -- NAZWA, \r\n'{Escape(pozycja.NazwaEn, 255)}', -- NAZWA_EN, \r\n{pozycja.Liczba}, -- *LICZBA, \r\n'{FormatujLiczba(pozycja.Wartosc, kultura)}', -- *WARTOSC, \r\n'{FormatujLiczba(pozycja.WartoscEUR, kultura)}', -- *WARTOSC_EUR, \r\n'{FormatujLiczba(pozycja.Waga, kultura)}' -- *WAGA\r\n);";
                sb.AppendLine(sqlTowar);
            }
            return sb.ToString();
        }

        public string GetInsertQueryPodpaczki(int id, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            return String.Empty;
        }

        public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow sloKraju)
        {
            var historia = new RekordHistorii();
            // Runs before the explicit assignments below, so those assignments win for any field
            // both set.
            historia.ZapiszDaneZrodla(this);
            historia.CzyIgnorowany = false;
            historia.UrlTrackingu = this.UrlTrackingu;
            historia.KwotaPobrania = KwotaPobrania;
            // Insurance amount, content description, recipient tax number, first name and flat
            // number are not held by this class, so they are filled with zero or empty values.
            historia.KwotaUbezpieczenia = 0;
            historia.OpisZawartosci = String.Empty;
            historia.Uwagi = Uwagi;
            // Fixed at one parcel, consistent with GetLiczbaPodpaczek returning 0.
            historia.LiczbaPaczek = 1;
            historia.WagaPaczek = Waga;
            // Company name and recipient name are joined with a space. NazwaFirmy "Firma" and
            // Nazwa "Jan" give "Firma Jan"; an empty or null NazwaFirmy gives " Jan" with a
            // leading space.
            historia.NazwaOdbiorcy = Odbiorca.NazwaFirmy + " " + Odbiorca.Nazwa;
            historia.NumerNIPOdbiorcy = String.Empty;
            historia.ImieOdbiorcy = String.Empty;
            historia.NazwiskoOdbiorcy = Odbiorca.Nazwisko;
            historia.KodKrajuOdbiorcy = Odbiorca.KodKraju;
            // Country name is looked up from the code in sloKraju, which must not be null.
            historia.NazwakrajuOdbiorcy = sloKraju.GetNazwaKraju(Odbiorca.KodKraju);
            historia.KodPocztowyOdbiorcy = Odbiorca.KodPocztowy;
            historia.MiastoOdbiorcy = Odbiorca.Miasto;
            historia.UlicaOdbiorcy = Odbiorca.Ulica;
            historia.NumerDomuOdbiorcy = Odbiorca.NumerDomu;
            historia.NumerLokaluOdbiorcy = String.Empty;
            historia.EmailOdbiorcy = Odbiorca.Email;
            historia.TelefonOdbiorcy = Odbiorca.Telefon;
            // Set to true when NazwaFirmy has any non-whitespace character. A company name made
            // only of spaces counts as a private recipient.
            historia.CzyFirma = !String.IsNullOrWhiteSpace(Odbiorca.NazwaFirmy);
            return historia;
        }

        public int GetLiczbaPodpaczek()
        {
            return 0;
        }

        public void ZapiszIdPodpaczek(List<long> identyfikatory)
        {
        }

        public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
        {
            return new List<PodpaczkaHistorii>();
        }

        public void Konwertuj(System.Data.DataRow wierszZBazyHistorii, System.Globalization.CultureInfo kultura, string formatDaty)
        {
            throw new Exception("Brak metody");
        }
        #endregion
       
    }

    public static class ListPacketaExtension
    {
        /// <summary>
        /// Each assignment goes through the target's setter. On ListPacketa, NumerTrackingu and
        /// IdZewnetrznegoKuriera notify only when their values change. A null info throws
        /// NullReferenceException at the first read.
        /// </summary>
        public static void ZapiszDaneZewnetrznegoKuriera(this IWspolneDanePacketa list, DaneZewnetrznegoKurieraPacketa info)
        {
            list.NumerTrackingu = info.NumerTrackingu;
            list.NumerListu = info.NumerListu;
            // The courier's IdListuKuriera lands in IdZewnetrznegoKuriera, which
            // GetInsertQueryList writes to ID_LISTU_KURIERA.
            list.IdZewnetrznegoKuriera = info.IdListuKuriera;
            list.UrlTrackingu = info.UrlTrackingu;
        }
    }
}
