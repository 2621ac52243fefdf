/*
 * Connects the service to the Subiekt GT SQL Server database through a single BazaSybiektGT, built
 * from the configuration in the constructor. Documents take this path: WyszukajDokumentyDT returns
 * rows, the row converter turns each row into a document, each document gets the database name and
 * a computed cash-on-delivery amount, and then UzupelnijAdresami fills in the addresses for the
 * whole list. PobierzDokument reuses that path for a single id. The other members either run one
 * query and map its rows onto small model objects, or run a one-row UPDATE that returns true only
 * when a row was changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.KONWERTERY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;

namespace DorvaTor.SUBIEKT_GT
{
    /// <summary>
    /// The Subiekt GT database connection of the service, the document search that turns the rows
    /// of WyszukajDokumentyDT into documents, and the simple reads and writes of dictionaries and
    /// document fields. Values go into new SQL as parameters.
    /// </summary>
    public partial class SubiektGTService
    {
        /// <summary>
        /// This is the only database gateway here; every query and update in this part goes through
        /// it. It is assigned once, in the constructor.
        /// </summary>
        private readonly BazaSybiektGT _baza;

        /// <summary>
        /// Each service instance gets its own BazaSybiektGT, built from konfiguracja.
        /// TestujPolaczenie checks whether that database can be reached.
        /// </summary>
        public SubiektGTService(KonfiguracjaBazySubiektGT konfiguracja)
        {
            _baza = new BazaSybiektGT(konfiguracja);
        }

        #region Dokumenty

        /// <summary>
        /// Documents matching the parameters and settings, with their addresses chosen and the
        /// cash-on-delivery amount worked out from the settings.
        /// </summary>
        public List<DokumentSubiektGT> WyszukajDokumenty(ParametryWyszukiwaniaDokumentu parametry, DateTime dataOd, DateTime dataDo, UstawieniaSubiektGT ustawienia, ListaKrajow kodyKrajow)
        {
            // Filtering by the parameters, dates and settings happens inside WyszukajDokumentyDT.
            // A null table leads to an empty list below. The settings must not be null, because
            // the next line reads from them.
            DataTable dt = WyszukajDokumentyDT(parametry, dataOd, dataDo, ustawienia);
            // Passed to the converter, so it looks for a creation date only when the settings name
            // a column for it. A blank column name counts as no column.
            bool czyIstniejeDataUtworzenia = !string.IsNullOrWhiteSpace(ustawienia.NazwaKolumnyZDataUtworzenia);
            // The dates come back as DateTime and are read from their default text form.
            string formatDaty = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            // The name is read once per search, and every document built below is stamped with it.
            string nazwaBazy = _baza.GetBazaDanych();

            List<DokumentSubiektGT> dokumenty = new List<DokumentSubiektGT>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    DokumentSubiektGT dokument = DataRowDoDokumentSubiektGt.KonwertujDokument(row, czyIstniejeDataUtworzenia, formatDaty);
                    dokument.NazwaBazyDanych = nazwaBazy;
                    // The amount depends only on the converted document and the settings. It is
                    // worked out per document, before any addresses are filled in.
                    dokument.KwotaPobrania = WyznaczKwotePobrania(dokument, ustawienia);
                    dokumenty.Add(dokument);
                }
            }

            // Runs once for the whole list after every row is converted, even when the list is
            // empty, using the country list and the settings.
            UzupelnijAdresami(dokumenty, kodyKrajow, ustawienia);
            return dokumenty;
        }

        public DokumentSubiektGT PobierzDokument(long idDokumentu, ListaKrajow kraje)
        {
            var parametry = new ParametryWyszukiwaniaDokumentu { Id = idDokumentu };
            // Passes the widest DateTime range together with the id. It reads the settings afresh
            // through UstawieniaSubiektGT.Odczytaj on each call, and returns null when no document
            // comes back.
            return WyszukajDokumenty(parametry, DateTime.MinValue, DateTime.MaxValue, UstawieniaSubiektGT.Odczytaj(), kraje).FirstOrDefault();
        }

        /// <summary>
        /// Sum of the payments the settings name as cash on delivery: cash, card and credit (only the
        /// payment forms listed, or any when none is listed), merchant credit (only the deferrals
        /// listed, or any) and the amount written in the custom fields chosen.
        /// </summary>
        private static decimal WyznaczKwotePobrania(DokumentSubiektGT dokument, UstawieniaSubiektGT ustawienia)
        {
            // When this switch is on, the amount is zero no matter how the other switches are set.
            if (ustawienia.NieWyznaczajPobrania)
            {
                return 0m;
            }

            // Sources that are switched on add up. Example: cash on with KwotaPlatnosciGotowka
            // 100, card on with an empty card list and KwotaPlatnosciKarta 50, everything else
            // off, gives 150.
            decimal kwota = 0m;
            if (ustawienia.PobranieZKwotyGotowki)
            {
                // Cash has no name filter, unlike card and credit.
                kwota += dokument.KwotaPlatnosciGotowka;
            }
            if (ustawienia.PobranieZKwotyKarty && CzyNaLiscie(ustawienia.PozycjePobraniaZKwotyKarty, dokument.NazwaPlatnosciKarta))
            {
                kwota += dokument.KwotaPlatnosciKarta;
            }
            if (ustawienia.PobranieZKwotyKredytu && CzyNaLiscie(ustawienia.PozycjePobraniaZKwotyKredytu, dokument.NazwaPozycjiKredytu))
            {
                kwota += dokument.KwotaPlatnosciKredytem;
            }
            // Applies the same rule as CzyNaLiscie, null or empty means any, to the document's
            // OdroczeniePlatnosci.
            if (ustawienia.PobranieZKredytuKupieckiego
                && (ustawienia.OdroczeniaPobraniaZKredytuKupieckiego == null || !ustawienia.OdroczeniaPobraniaZKredytuKupieckiego.Any() || ustawienia.OdroczeniaPobraniaZKredytuKupieckiego.Contains(dokument.OdroczeniePlatnosci)))
            {
                kwota += dokument.KwotaPlatnosciKredytemKupieckim;
            }
            if (ustawienia.PobranieZPolaWlasnego && ustawienia.PolaWlasneDoPobrania != null && dokument.PolaWlasne != null)
            {
                // Only the first custom field configured for this document type counts. A value
                // that fails to parse with the current culture adds nothing and raises no error.
                // NumberStyles.Any also accepts currency symbols and group separators, and "12,50"
                // reads as 12.5 only where the comma is the decimal separator.
                var pole = ustawienia.PolaWlasneDoPobrania.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (pole != null && decimal.TryParse(dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny), NumberStyles.Any, CultureInfo.CurrentCulture, out decimal zPola))
                {
                    kwota += zPola;
                }
            }
            return kwota;
        }

        /// <summary>
        /// True when the list is null or empty. Otherwise the name must be in the list exactly,
        /// because List Contains compares strings case-sensitively.
        /// </summary>
        private static bool CzyNaLiscie(List<string> lista, string nazwa)
        {
            return lista == null || !lista.Any() || lista.Contains(nazwa);
        }

        public InfoODokumencieSubiektGt PobierzDaneDokumentu(long idDokumentu)
        {
            DataTable dt = _baza.UruchomQuery(
                "SELECT dok_Id, dok_MagId, dok_Nr, dok_NrPelny, dok_Typ, dok_Podtyp FROM dbo.dok__Dokument WITH (NOLOCK) WHERE dok_Id = @id",
                new SqlParameter("@id", idDokumentu));
            // Returns null when no document has this id.
            return dt.Rows.Count > 0 ? KonwertujInfo(dt.Rows[0]) : null;
        }

        /// <summary>
        /// The first document issued from the given one (the one that names it as its source).
        /// </summary>
        public InfoODokumencieSubiektGt PobierzDaneDokumentuKoncowego(int idZamowienia)
        {
            // When several documents name this one in dok_DoDokId, TOP 1 with ORDER BY dok_Id
            // picks the one with the lowest id. Returns null when there is none.
            DataTable dt = _baza.UruchomQuery(
                "SELECT TOP 1 dok_Id, dok_MagId, dok_Nr, dok_NrPelny, dok_Typ, dok_Podtyp FROM dbo.dok__Dokument WITH (NOLOCK) WHERE dok_DoDokId = @id ORDER BY dok_Id",
                new SqlParameter("@id", idZamowienia));
            return dt.Rows.Count > 0 ? KonwertujInfo(dt.Rows[0]) : null;
        }

        private static InfoODokumencieSubiektGt KonwertujInfo(DataRow row)
        {
            // A database null in type, subtype, warehouse or number becomes 0. dok_Id has no such
            // guard, because Convert.ToInt32 throws on DBNull. A null dok_NrPelny becomes an empty
            // string. The document type is derived from the type and subtype pair.
            int typ = row["dok_Typ"] == DBNull.Value ? 0 : Convert.ToInt32(row["dok_Typ"]);
            int podtyp = row["dok_Podtyp"] == DBNull.Value ? 0 : Convert.ToInt32(row["dok_Podtyp"]);
            return new InfoODokumencieSubiektGt
            {
                Id = Convert.ToInt32(row["dok_Id"]),
                IdMagazynu = row["dok_MagId"] == DBNull.Value ? 0 : Convert.ToInt32(row["dok_MagId"]),
                Numer = row["dok_Nr"] == DBNull.Value ? 0 : Convert.ToInt32(row["dok_Nr"]),
                NumerPelny = row["dok_NrPelny"].ToString(),
                TypDokumentu = WyznaczanieTypuDokumentuSubiektGt.Wyznacz(typ, podtyp)
            };
        }

        /// <summary>
        /// Positions of a sales document (czyHandlowy) or a warehouse document, in their order on
        /// the document, with the product data the position converter reads.
        /// </summary>
        public List<PozycjaDokumentuSubiektGt> PobierzPozycjeDokumentu(long idDokumentu, bool czyHandlowy)
        {
            // czyHandlowy picks which foreign key filters the rows and which ordinal orders them;
            // both pairs of columns are still selected. The names put into the SQL text can only
            // be one of these two fixed choices, and the id stays a parameter.
            string kolumnaDokumentu = czyHandlowy ? "poz.ob_DokHanId" : "poz.ob_DokMagId";
            string kolumnaLp = czyHandlowy ? "poz.ob_DokHanLp" : "poz.ob_DokMagLp";
            // The LEFT OUTER JOIN keeps positions that have no product; their TOW_ and POLE
            // columns come back as DBNull.
            string query = $@"SELECT
    poz.ob_Id AS POZ_ID,
    poz.ob_DokHanId AS POZ_DOK_HAND_ID,
    poz.ob_DokHanLp AS POZ_DOK_HAND_LP,
    poz.ob_DokMagId AS POZ_DOK_MAG_ID,
    poz.ob_DokMagLp AS POZ_DOK_MAG_LP,
    poz.ob_Ilosc AS POZ_ILOSC,
    poz.ob_IloscMag AS POZ_ILOSC_MAG,
    poz.ob_Jm AS POZ_JM,
    poz.ob_Opis AS POZ_OPIS,
    poz.ob_TowRodzaj AS POZ_RODZ_TOW,
    tw.tw_Id AS TOW_ID,
    tw.tw_Symbol AS TOW_SYMBOL,
    tw.tw_Nazwa AS TOW_NAZWA,
    tw.tw_Opis AS TOW_OPIS,
    tw.tw_Uwagi AS TOW_UWAGI,
    tw.tw_JednMiary AS TOW_JM,
    tw.tw_Rodzaj AS TOW_RODZAJ,
    tw.tw_Masa AS TOW_MASA,
    tw.tw_Objetosc AS TOW_OBJETOSC,
    tw.tw_Glebokosc AS TOW_GLEBOKOSC,
    tw.tw_Szerokosc AS TOW_SZEROKOSC,
    tw.tw_Wysokosc AS TOW_WYSOKOSC,
    tw.tw_PodstKodKresk AS TOW_KOD_KRESKOWY,
    tw.tw_Pole1 AS POLE1, tw.tw_Pole2 AS POLE2, tw.tw_Pole3 AS POLE3, tw.tw_Pole4 AS POLE4,
    tw.tw_Pole5 AS POLE5, tw.tw_Pole6 AS POLE6, tw.tw_Pole7 AS POLE7, tw.tw_Pole8 AS POLE8
FROM dbo.dok_Pozycja poz WITH (NOLOCK)
    LEFT OUTER JOIN dbo.tw__Towar tw WITH (NOLOCK) ON (poz.ob_TowId = tw.tw_Id)
WHERE {kolumnaDokumentu} = @id
ORDER BY {kolumnaLp}";
            DataTable dt = _baza.UruchomQuery(query, new SqlParameter("@id", idDokumentu));
            // Rows are converted one by one, in the order the SQL returned them.
            return dt.Rows.Cast<DataRow>().Select(PozycjaDokumentuSubiektGtKonwerter.Konwertuj).ToList();
        }

        public bool AktualizujKategorie(long idDokumentu, int idKategorii)
        {
            // True when at least one row changed, false for an unknown id.
            return _baza.UruchomNonQuery("UPDATE dbo.dok__Dokument SET dok_KatId = @kat WHERE dok_Id = @id",
                new SqlParameter("@kat", idKategorii), new SqlParameter("@id", idDokumentu)) > 0;
        }

        public bool AktualizujTerminRealizacji(long idDokumentu, DateTime dataRealizacji)
        {
            return _baza.UruchomNonQuery("UPDATE dbo.dok__Dokument SET dok_TerminRealizacji = @termin WHERE dok_Id = @id",
                new SqlParameter("@termin", dataRealizacji), new SqlParameter("@id", idDokumentu)) > 0;
        }

        /// <summary>
        /// Appends the text to the document's remarks.
        /// </summary>
        public bool ZapiszWartoscWUwagac(string wpis, long idDokumentu)
        {
            // ISNULL makes appending to a NULL remark produce the entry itself instead of NULL. No
            // separator is added, so "abc" followed by "def" gives "abcdef". A null wpis appends
            // nothing, yet the call still returns true for an existing id.
            return _baza.UruchomNonQuery("UPDATE dbo.dok__Dokument SET dok_Uwagi = ISNULL(dok_Uwagi, '') + @wpis WHERE dok_Id = @id",
                new SqlParameter("@wpis", wpis ?? string.Empty), new SqlParameter("@id", idDokumentu)) > 0;
        }

        /// <summary>
        /// Writes the value into the document's subtitle, after what is there (separated by a space)
        /// when czyDodanie, otherwise in its place.
        /// </summary>
        public bool ZapiszWPodtytule(long idDokumentu, bool czyDodanie, string wartosc)
        {
            // Example of appending: subtitle "A" with value "B" gives "A B", and an empty or NULL
            // subtitle gives "B". A null wartosc becomes empty, so appending it to "A" gives "A "
            // with a trailing space.
            string query = czyDodanie
                ? "UPDATE dbo.dok__Dokument SET dok_Podtytul = CASE WHEN ISNULL(dok_Podtytul, '') = '' THEN @wartosc ELSE dok_Podtytul + ' ' + @wartosc END WHERE dok_Id = @id"
                : "UPDATE dbo.dok__Dokument SET dok_Podtytul = @wartosc WHERE dok_Id = @id";
            return _baza.UruchomNonQuery(query, new SqlParameter("@wartosc", wartosc ?? string.Empty), new SqlParameter("@id", idDokumentu)) > 0;
        }

        #endregion

        #region Słowniki

        public List<KategoriaSubiektGt> PobierzKategorie()
        {
            // Categories come back sorted by name.
            DataTable dt = _baza.UruchomQuery("SELECT kat_Id, kat_Nazwa FROM dbo.sl_Kategoria WITH (NOLOCK) ORDER BY kat_Nazwa");
            return dt.Rows.Cast<DataRow>().Select(r => new KategoriaSubiektGt
            {
                Id = Convert.ToInt32(r["kat_Id"]),
                Nazwa = r["kat_Nazwa"].ToString()
            }).ToList();
        }

        public List<MagazynSubiektGt> GetMagazyny2()
        {
            // Warehouses come back sorted by symbol, with only the id and symbol read.
            DataTable dt = _baza.UruchomQuery("SELECT mag_Id, mag_Symbol FROM dbo.sl_Magazyn WITH (NOLOCK) ORDER BY mag_Symbol");
            return dt.Rows.Cast<DataRow>().Select(r => new MagazynSubiektGt
            {
                Id = Convert.ToInt32(r["mag_Id"]),
                Symbol = r["mag_Symbol"].ToString()
            }).ToList();
        }

        public List<FlagaSubiektGt> GetFlagi2()
        {
            DataTable dt = _baza.UruchomQuery("SELECT flg_Id, flg_Text FROM dbo.fl__Flagi WITH (NOLOCK) ORDER BY flg_Text");
            return dt.Rows.Cast<DataRow>().Select(r => new FlagaSubiektGt
            {
                Id = Convert.ToInt32(r["flg_Id"]),
                Nazwa = r["flg_Text"].ToString()
            }).ToList();
        }

        public List<string> GetFlagi()
        {
            // Only the flag texts, with duplicate texts collapsed to one, taken from the list
            // GetFlagi2 has already sorted.
            return GetFlagi2().Select(x => x.Nazwa).Distinct().ToList();
        }

        /// <summary>
        /// Entries of a custom field's dictionary, read with the query stored in the field's
        /// definition: its first column is the id and its second the text.
        /// </summary>
        public List<RekordSlownikaSubiektGT> PobierzSlownikPolaWlasnego(string sloQuery)
        {
            List<RekordSlownikaSubiektGT> wynik = new List<RekordSlownikaSubiektGT>();
            // A blank query gives an empty list, and nothing is sent to the database.
            if (string.IsNullOrWhiteSpace(sloQuery))
            {
                return wynik;
            }
            // The stored query runs exactly as written, with no parameters.
            DataTable dt = _baza.UruchomQuery(sloQuery);
            // A result with fewer than two columns gives an empty list rather than an error.
            if (dt == null || dt.Columns.Count < 2)
            {
                return wynik;
            }
            foreach (DataRow r in dt.Rows)
            {
                // Column 0 must convert to int; a DBNull id throws here.
                wynik.Add(new RekordSlownikaSubiektGT { ID = Convert.ToInt32(r[0]), Wartosc = r[1].ToString() });
            }
            return wynik;
        }

        #endregion

        #region Kontrahenci

        /// <summary>
        /// Customers whose main address, symbol, tax number, e-mail or main phone contain the texts
        /// given (empty texts do not narrow the search), with their main address. The country comes
        /// as a code; its name is taken from the country dictionary. With TylkoDostawcy only
        /// customers whose kind (kh_Rodzaj) is supplier (1) or supplier and recipient (0) are kept.
        /// </summary>
        public List<KontrahentSubiektGT> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahenta parametry, IHistoriaSlownikKrajow kraje)
        {
            var warunki = new List<string>();
            var wartosci = new List<SqlParameter>();
            // Adds a LIKE condition only for a non-blank value, wrapping the trimmed text in %, so
            // it matches anywhere in the column. For example, Miejscowosc " Kraków " becomes
            // @miejscowosc = "%Kraków%". A % or _ typed into the text acts as a wildcard. Each
            // parameter name is fixed and used once.
            void Dodaj(string kolumna, string nazwa, string wartosc)
            {
                if (!string.IsNullOrWhiteSpace(wartosc))
                {
                    warunki.Add($" AND {kolumna} LIKE @{nazwa}");
                    wartosci.Add(new SqlParameter("@" + nazwa, "%" + wartosc.Trim() + "%"));
                }
            }
            Dodaj("kh.kh_Symbol", "symbol", parametry?.Symbol);
            Dodaj("adr.adr_Nazwa", "nazwa", parametry?.Nazwa);
            Dodaj("adr.adr_NIP", "nip", parametry?.NIP);
            Dodaj("kh.kh_EMail", "email", parametry?.Email);
            Dodaj("adr.adr_Kod", "kod", parametry?.KodPocztowy);
            Dodaj("adr.adr_Miejscowosc", "miejscowosc", parametry?.Miejscowosc);
            Dodaj("tel.tel_Numer", "telefon", parametry?.Telefon);
            if (parametry != null && parametry.TylkoDostawcy)
            {
                warunki.Add(" AND kh.kh_Rodzaj IN (0, 1)");
            }

            // WHERE 1 = 1 lets every collected condition start with AND; with no conditions, every
            // customer is listed. The INNER JOIN on adr_TypAdresu = 1 drops customers who have no
            // such address. OUTER APPLY adds at most one main, non-fax phone per address, and
            // gives NULL when there is none.
            string query = @"SELECT kh.kh_Id, kh.kh_Symbol, kh.kh_EMail, adr.adr_NIP,
    adr.adr_Id, adr.adr_Nazwa, adr.adr_NazwaPelna, adr.adr_Ulica, adr.adr_NrDomu, adr.adr_NrLokalu, adr.adr_Kod, adr.adr_Miejscowosc,
    pan.pa_KodPanstwaUE, pan.pa_Nazwa, tel.tel_Numer
FROM dbo.kh__Kontrahent kh WITH (NOLOCK)
    INNER JOIN dbo.adr__Ewid adr WITH (NOLOCK) ON (adr.adr_IdObiektu = kh.kh_Id AND adr.adr_TypAdresu = 1)
    LEFT OUTER JOIN sl_Panstwo pan WITH (NOLOCK) ON (adr.adr_IdPanstwo = pan.pa_Id)
    OUTER APPLY (SELECT TOP 1 t.tel_Numer FROM tel__Ewid t WITH (NOLOCK) WHERE t.tel_IdAdresu = adr.adr_Id AND t.tel_Podstawowy = 1 AND t.tel_Faks = 0) tel
WHERE 1 = 1" + string.Concat(warunki) + @"
ORDER BY adr.adr_Nazwa";

            // The parameter array holds exactly the values whose conditions were added above.
            DataTable dt = _baza.UruchomQuery(query, wartosci.ToArray());
            var wynik = new List<KontrahentSubiektGT>();
            foreach (DataRow r in dt.Rows)
            {
                // The name comes from the kraje dictionary when there is a code and kraje is
                // given. Otherwise it is the pa_Nazwa column, which is empty when the country join
                // found nothing.
                string kodKraju = r["pa_KodPanstwaUE"].ToString();
                wynik.Add(new KontrahentSubiektGT
                {
                    Id = Convert.ToInt32(r["kh_Id"]),
                    Symbol = r["kh_Symbol"].ToString(),
                    NIP = r["adr_NIP"].ToString(),
                    Email = r["kh_EMail"].ToString(),
                    Telefon = r["tel_Numer"].ToString(),
                    Adres = new AdresSubiektGt
                    {
                        Id = r["adr_Id"].ToString(),
                        IdKontrahenta = Convert.ToInt64(r["kh_Id"]),
                        Typ = TypAdresuSubiektGT.Glowny,
                        Nazwa = r["adr_Nazwa"].ToString(),
                        NazwaPelna = r["adr_NazwaPelna"].ToString(),
                        Ulica = r["adr_Ulica"].ToString(),
                        NumerDomu = r["adr_NrDomu"].ToString(),
                        NumerLokalu = r["adr_NrLokalu"].ToString(),
                        KodPocztowy = r["adr_Kod"].ToString(),
                        Miasto = r["adr_Miejscowosc"].ToString(),
                        KodKraju = kodKraju,
                        NazwaKraju = string.IsNullOrWhiteSpace(kodKraju) || kraje == null ? r["pa_Nazwa"].ToString() : kraje.GetNazwaKraju(kodKraju),
                        Telefon = r["tel_Numer"].ToString(),
                        Email = r["kh_EMail"].ToString()
                    }
                });
            }
            return wynik;
        }

        #endregion

        #region Rachunki bankowe

        public List<RachunekBankowySubiektGt> PobierzRachunkiBankowe()
        {
            // Bank accounts come back sorted by name.
            DataTable dt = _baza.UruchomQuery("SELECT rb_Id, rb_Nazwa, rb_Numer FROM dbo.rb__RachBankowy WITH (NOLOCK) ORDER BY rb_Nazwa");
            return dt.Rows.Cast<DataRow>().Select(r => new RachunekBankowySubiektGt
            {
                Id = Convert.ToInt32(r["rb_Id"]),
                Nazwa = r["rb_Nazwa"].ToString(),
                Numer = r["rb_Numer"].ToString()
            }).ToList();
        }

        #endregion

        #region Towary

        /// <summary>
        /// Ids of the products whose main barcode is the code given.
        /// </summary>
        public List<int> PobierzIdTowaru(string kodKreskowy)
        {
            // A blank code gives an empty list without a query. Otherwise the code is trimmed, and
            // DISTINCT returns each id once. Several products can share one main barcode.
            if (string.IsNullOrWhiteSpace(kodKreskowy))
            {
                return new List<int>();
            }
            DataTable dt = _baza.UruchomQuery("SELECT DISTINCT tw_Id FROM dbo.tw__Towar WITH (NOLOCK) WHERE tw_PodstKodKresk = @kod",
                new SqlParameter("@kod", kodKreskowy.Trim()));
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        public List<int> PobierzIdWszysktichTowarow()
        {
            // Reads the whole product table with no filter, one id per row.
            DataTable dt = _baza.UruchomQuery("SELECT tw_Id FROM dbo.tw__Towar WITH (NOLOCK)");
            return dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList();
        }

        #endregion

        #region Połączenie

        public bool TestujPolaczenie()
        {
            // Both connection members hand straight off to the shared _baza.
            return _baza.TestujDostep();
        }

        public string GetBazaDanych()
        {
            return _baza.GetBazaDanych();
        }

        #endregion
    }
}
