/*
 * Reads WF-Mag documents, their lines, related documents, article stock and pictures, dictionaries
 * and contractors from SQL Server, and writes shipment numbers, carriers, additional fields and
 * remarks back. Two routes reach the database. Baza is built in the constructor from the same
 * Konfiguracja and runs the text-only queries, scripts, batches and the access test. The private
 * Zapytanie and Polecenie open a new connection per call from a connection string derived from
 * that Konfiguracja, and bind each value as a SqlParameter. GetTabela maps a document kind to its
 * table and key column, and the additional-field, remark and reference methods all go through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.HELPERS;
using DorvaTor.WFMAG.INTERFEJSY;
using DorvaTor.WFMAG.KONWERTERY;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KONTRAHENT;
using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;

namespace DorvaTor.WFMAG
{
    /// <summary>
    /// The program's way into the WF-Mag database (SQL Server): documents and their lines, related
    /// documents, dictionaries, contractors, and the writes made after a list is sent. Reads through
    /// Baza where the query has no values; queries with values take them as parameters.
    /// </summary>
    public class WfMagService : IZapisDoPolaDodatkowego, IPobieranieDokumentuWfMag
    {
        /// <summary>
        /// Kept so GetConnectionString can rebuild the connection string on every Zapytanie or
        /// Polecenie call; it is never null after the constructor.
        /// </summary>
        private readonly Konfiguracja _konfiguracja;

        public WfMagService(Konfiguracja konfiguracja)
        {
            // A null configuration is replaced by a default one, so Baza and GetConnectionString
            // always have an object to read; Baza receives this same instance.
            _konfiguracja = konfiguracja ?? new Konfiguracja();
            Baza = new Baza(_konfiguracja);
        }

        public Baza Baza { get; private set; }

        public string GetNazwaBazyDanych()
        {
            return Baza.GetBazaDanych();
        }

        public bool TestPolaczenia()
        {
            // Any exception from the access test becomes false, so callers get a yes/no answer
            // instead of an exception.
            try
            {
                return Baza.TestujDostep();
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Dokumenty

        public List<DokumentWfMag> PobierzDokumenty(PobieraneDokumenty ustawienia, FiltrDaty filtrDaty, DateTime dataOd, DateTime dataDo,
            string numerDokumentu, string kodKreskowy, int idObiektu)
        {
            Version wersja;
            // Called for the version it reports through out, which SelectWfMagDokumenty uses when
            // it builds the query text for this database.
            Baza.TestujDostep(out wersja);
            string query = new SelectWfMagDokumenty(wersja, ustawienia).Get(filtrDaty, dataOd, dataDo, numerDokumentu, kodKreskowy, idObiektu);
            DataTable dt = Baza.UruchomQuery(query);
            // The database name is read once and passed into every converted record.
            string nazwaBazy = GetNazwaBazyDanych();
            List<DokumentWfMag> wynik = new List<DokumentWfMag>();
            // A null table from Baza gives an empty list rather than an exception.
            if (dt == null)
            {
                return wynik;
            }
            foreach (DataRow wiersz in dt.Rows)
            {
                wynik.Add(DataRowDoRekordDokumentuWfMag.Konwertuj(wiersz, nazwaBazy));
            }
            return wynik;
        }

        /// <summary>
        /// Documents tied to the given one: for an order the sales and warehouse documents made from
        /// it, for a warehouse document its order and sales document.
        /// </summary>
        public List<ReferencjaDokumentuWfMag> PobierzDokumentyPowiazaneZ(RodzajDokumentuWfMag rodzaj, int id)
        {
            string query;
            // RODZAJ is a literal in each branch and is cast straight to RodzajDokumentuWfMag
            // below, so 1, 2 and 3 must match the enum's values for order, sales and warehouse
            // documents. UNION also merges duplicate rows. For example, an order with one sales
            // document and two warehouse documents gives three references.
            switch (rodzaj)
            {
                case RodzajDokumentuWfMag.Zamowienie:
                    query = "SELECT dh.ID_DOKUMENTU_HANDLOWEGO AS ID, dh.NUMER AS NUMER, 2 AS RODZAJ FROM DOKUMENT_HANDLOWY dh WHERE dh.ID_ZAMOWIENIA = @id " +
                            "UNION SELECT dm.ID_DOK_MAGAZYNOWEGO, dm.NUMER, 3 FROM DOKUMENT_MAGAZYNOWY dm WHERE dm.ID_ZAMOWIENIA = @id";
                    break;
                case RodzajDokumentuWfMag.Magazynowy:
                    query = "SELECT zam.ID_ZAMOWIENIA AS ID, zam.NUMER AS NUMER, 1 AS RODZAJ FROM ZAMOWIENIE zam JOIN DOKUMENT_MAGAZYNOWY dm ON dm.ID_ZAMOWIENIA = zam.ID_ZAMOWIENIA WHERE dm.ID_DOK_MAGAZYNOWEGO = @id " +
                            "UNION SELECT dh.ID_DOKUMENTU_HANDLOWEGO, dh.NUMER, 2 FROM DOKUMENT_HANDLOWY dh JOIN DOKUMENT_MAGAZYNOWY dm ON dm.ID_DOK_HANDLOWEGO = dh.ID_DOKUMENTU_HANDLOWEGO WHERE dm.ID_DOK_MAGAZYNOWEGO = @id";
                    break;
                // Every kind other than order and warehouse document is treated as a sales
                // document: it yields the order it came from and the warehouse documents issued
                // from it.
                default:
                    query = "SELECT zam.ID_ZAMOWIENIA AS ID, zam.NUMER AS NUMER, 1 AS RODZAJ FROM ZAMOWIENIE zam JOIN DOKUMENT_HANDLOWY dh ON dh.ID_ZAMOWIENIA = zam.ID_ZAMOWIENIA WHERE dh.ID_DOKUMENTU_HANDLOWEGO = @id " +
                            "UNION SELECT dm.ID_DOK_MAGAZYNOWEGO, dm.NUMER, 3 FROM DOKUMENT_MAGAZYNOWY dm WHERE dm.ID_DOK_HANDLOWEGO = @id";
                    break;
            }
            // Zapytanie returns a table even when nothing matches, so Rows needs no null check
            // here.
            DataTable dt = Zapytanie(query, new SqlParameter("@id", id));
            return dt.Rows.Cast<DataRow>().Select(x => new ReferencjaDokumentuWfMag
            {
                IdDokumentu = Convert.ToInt32(x["ID"]),
                Numer = x["NUMER"].ToString(),
                Rodzaj = (RodzajDokumentuWfMag)Convert.ToInt32(x["RODZAJ"])
            }).ToList();
        }

        public List<PozycjaDokumentuWfMag> PobierzPozycjeDokumentu(int idDokumentu, RodzajDokumentuWfMag rodzaj)
        {
            string pozycje;
            string warunek;
            // Each branch selects the lines under the same column names (POZ_ID, POZ_ID_DOKUMENTU,
            // ILOSC and the rest), so the outer query can wrap any of them. Order lines take their
            // quantity from ZAMOWIONO. Sales-document lines are read from the warehouse-line table
            // by their sales document id.
            switch (rodzaj)
            {
                case RodzajDokumentuWfMag.Zamowienie:
                    pozycje = "SELECT p.ID_POZYCJI_ZAMOWIENIA AS POZ_ID, p.ID_ZAMOWIENIA AS POZ_ID_DOKUMENTU, p.ID_ARTYKULU, p.ID_WARIANTU, p.PRZELICZNIK, p.JEDNOSTKA, p.TYP, p.OPIS, p.ZAMOWIONO AS ILOSC FROM POZYCJA_ZAMOWIENIA p";
                    warunek = "p.ID_ZAMOWIENIA = @id";
                    break;
                case RodzajDokumentuWfMag.Handlowy:
                    pozycje = "SELECT p.ID_POZ_DOK_MAG AS POZ_ID, p.ID_DOK_HANDLOWEGO AS POZ_ID_DOKUMENTU, p.ID_ARTYKULU, p.ID_WARIANTU, p.PRZELICZNIK, p.JEDNOSTKA, p.TYP, p.OPIS, p.ILOSC FROM POZYCJA_DOKUMENTU_MAGAZYNOWEGO p";
                    warunek = "p.ID_DOK_HANDLOWEGO = @id";
                    break;
                default:
                    pozycje = "SELECT p.ID_POZ_DOK_MAG AS POZ_ID, p.ID_DOK_MAGAZYNOWEGO AS POZ_ID_DOKUMENTU, p.ID_ARTYKULU, p.ID_WARIANTU, p.PRZELICZNIK, p.JEDNOSTKA, p.TYP, p.OPIS, p.ILOSC FROM POZYCJA_DOKUMENTU_MAGAZYNOWEGO p";
                    warunek = "p.ID_DOK_MAGAZYNOWEGO = @id";
                    break;
            }
            // The LEFT JOINs keep a line whose article or unit row is missing; its ART_ columns
            // come back null. The quantity is aliased POZ_ZAMOWIONO for every kind, and the
            // converter is given rodzaj to read the rows.
            string query =
                "SELECT poz.POZ_ID, poz.POZ_ID_DOKUMENTU, poz.ID_ARTYKULU AS POZ_ID_ARTYKULU, poz.ID_WARIANTU AS POZ_ID_WARIANTU, " +
                "poz.PRZELICZNIK AS POZ_PRZELICZNIK, poz.JEDNOSTKA AS POZ_JEDNOSTKA, poz.TYP AS POZ_TYP, poz.OPIS AS POZ_OPIS, poz.ILOSC AS POZ_ZAMOWIONO, " +
                "art.ID_JEDNOSTKI AS ART_ID_JEDN, art.NAZWA AS ART_NAZWA, art.INDEKS_KATALOGOWY AS ART_INDEKS, art.RODZAJ AS ART_RODZAJ, " +
                "art.KOD_KRESKOWY AS ART_KOD_KRESKOWY, art.LOKALIZACJA AS ART_LOKALIZACJA, art.OPIS AS ART_OPIS, art.UWAGI AS ART_UWAGI, " +
                "jed.SKROT AS ART_JEDNOSTKA, jed.PRZELICZNIK AS ART_JEDNOSTKA_PRZELICZNIK " +
                "FROM (" + pozycje + " WHERE " + warunek + ") poz " +
                "LEFT OUTER JOIN ARTYKUL art ON art.ID_ARTYKULU = poz.ID_ARTYKULU " +
                "LEFT OUTER JOIN JEDNOSTKA jed ON jed.ID_JEDNOSTKI = art.ID_JEDNOSTKI";
            return PozycjaDokumentuWfMagKonwerter.Konwertuj(Zapytanie(query, new SqlParameter("@id", idDokumentu)), rodzaj);
        }

        /// <summary>
        /// Articles for picking by a scanned code: the article whose bar code or catalogue index is
        /// the code, with its stock per warehouse.
        /// </summary>
        public List<PozycjaDoKompletacjiWfMag> PobierzPozycje(string kod)
        {
            // One parameter is compared with both the bar code and the catalogue index, so every
            // ARTYKUL row matching either one becomes an item.
            string query =
                "SELECT art.ID_ARTYKULU, art.ID_MAGAZYNU, art.INDEKS_KATALOGOWY, art.NAZWA, art.OPIS, art.STAN, jed.SKROT AS JEDNOSTKA, art.ID_JEDNOSTKI, art.KOD_KRESKOWY " +
                "FROM ARTYKUL art LEFT OUTER JOIN JEDNOSTKA jed ON jed.ID_JEDNOSTKI = art.ID_JEDNOSTKI " +
                "WHERE art.KOD_KRESKOWY = @kod OR art.INDEKS_KATALOGOWY = @kod";
            // A null code is sent as an empty string, not as NULL.
            DataTable dt = Zapytanie(query, new SqlParameter("@kod", kod ?? string.Empty));
            // Nullable columns fall back to 0. The quantity in the code and its unit factor are
            // fixed at 1, so one scan counts as one base unit of the article.
            return dt.Rows.Cast<DataRow>().Select(x => new PozycjaDoKompletacjiWfMag
            {
                IdTowaru = Convert.ToInt32(x["ID_ARTYKULU"]),
                IdMagazynu = x["ID_MAGAZYNU"] != DBNull.Value ? Convert.ToInt32(x["ID_MAGAZYNU"]) : 0,
                IndeksKatalogowy = x["INDEKS_KATALOGOWY"].ToString(),
                NazwaTowaru = x["NAZWA"].ToString(),
                OpisTowaru = x["OPIS"].ToString(),
                IloscWJednostcePodstawowej = x["STAN"] != DBNull.Value ? Convert.ToDecimal(x["STAN"]) : 0m,
                JednostkaMiaryTowaru = x["JEDNOSTKA"].ToString(),
                IloscWKodzie = 1m,
                IdJednostkiWKodzie = x["ID_JEDNOSTKI"] != DBNull.Value ? Convert.ToInt32(x["ID_JEDNOSTKI"]) : 0,
                PrzelicznikJednostkiWKodzie = 1m,
                DomyslnyKod = x["KOD_KRESKOWY"].ToString()
            }).ToList();
        }

        /// <summary>
        /// Pictures of the articles with the given catalogue indexes; with tylkoGlowne only each
        /// article's default picture.
        /// </summary>
        public List<ZdjecieWfMag> PobierzZdjecia(List<string> indeksyKatalogowe, bool tylkoGlowne)
        {
            // A null or empty list returns without touching the database, which also keeps an
            // empty IN () out of the query.
            if (indeksyKatalogowe == null || !indeksyKatalogowe.Any())
            {
                return new List<ZdjecieWfMag>();
            }
            List<SqlParameter> parametry = new List<SqlParameter>();
            List<string> nazwy = new List<string>();
            // One parameter is made per index: ["A","B"] gives IN (@i0, @i1) with @i0 = "A" and
            // @i1 = "B". Null entries are sent as empty strings.
            for (int i = 0; i < indeksyKatalogowe.Count; i++)
            {
                nazwy.Add("@i" + i);
                parametry.Add(new SqlParameter("@i" + i, indeksyKatalogowe[i] ?? string.Empty));
            }
            // With tylkoGlowne, only rows with DOMYSLNE = 1 are kept, which is the article's
            // default picture.
            string query =
                "SELECT z.ID_BLOBA, art.INDEKS_KATALOGOWY, b.ZAWARTOSC AS ZDJECIE, z.DOMYSLNE " +
                "FROM ARTYKUL_ZDJECIE z JOIN ARTYKUL art ON art.ID_ARTYKULU = z.ID_ARTYKULU JOIN BLOB b ON b.ID_BLOBA = z.ID_BLOBA " +
                "WHERE art.INDEKS_KATALOGOWY IN (" + string.Join(", ", nazwy) + ")" + (tylkoGlowne ? " AND z.DOMYSLNE = 1" : string.Empty);
            return ZdjecieWfMagKonwerter.Konwertuj(Zapytanie(query, parametry.ToArray()));
        }

        #endregion

        #region Słowniki

        /// <summary>
        /// The additional fields of each kind of document: POLE1..POLE10 of orders, sales and
        /// warehouse documents, all text fields.
        /// </summary>
        public List<DefinicjaPolaWfMag> PobierzDefinicjePol(TypPolaDodatkowegoWfMag typ)
        {
            // Built without any database query: ten entries for each RodzajDokumentuWfMag value,
            // so an enum of three values gives 30 definitions.
            List<DefinicjaPolaWfMag> wynik = new List<DefinicjaPolaWfMag>();
            foreach (RodzajDokumentuWfMag rodzaj in Enum.GetValues(typeof(RodzajDokumentuWfMag)))
            {
                for (int i = 1; i <= 10; i++)
                {
                    // Pole is cast from i, so PoleDodatkoweWfMag values 1..10 line up with
                    // POLE1..POLE10. ZapiszWartoscPoluDodatkowym uses the same mapping to pick the
                    // column.
                    wynik.Add(new DefinicjaPolaWfMag
                    {
                        Dokument = rodzaj,
                        Nazwa = "POLE" + i,
                        Pole = (PoleDodatkoweWfMag)i
                    });
                }
            }
            return wynik;
        }

        public List<FormaDostawyWfMag> PobierzFormyDostawy()
        {
            DataTable dt = Baza.UruchomQuery("SELECT ID_FORMY_DOSTAWY, NAZWA FROM FORMA_DOSTAWY ORDER BY NAZWA");
            // A null table from Baza gives an empty list.
            if (dt == null)
            {
                return new List<FormaDostawyWfMag>();
            }
            return dt.Rows.Cast<DataRow>().Select(x => new FormaDostawyWfMag
            {
                Id = Convert.ToInt32(x["ID_FORMY_DOSTAWY"]),
                Nazwa = x["NAZWA"].ToString()
            }).ToList();
        }

        /// <summary>
        /// The payment forms used on WF-Mag documents and orders.
        /// </summary>
        public List<string> PobierzFormyPlatnosci()
        {
            // The UNION over orders and sales documents already merges repeated forms. Null and
            // empty forms are dropped, and a null result from Baza becomes an empty list.
            return Baza.UruchomQueryList(
                "SELECT DISTINCT FORMA_PLATNOSCI FROM (SELECT FORMA_PLATNOSCI FROM ZAMOWIENIE UNION SELECT FORMA_PLATNOSCI FROM DOKUMENT_HANDLOWY) f " +
                "WHERE FORMA_PLATNOSCI IS NOT NULL AND FORMA_PLATNOSCI <> ''") ?? new List<string>();
        }

        public List<string> PobierzListeOperatorowPrzesylek()
        {
            // A null result from Baza becomes an empty list; the names come back sorted.
            return Baza.UruchomQueryList("SELECT NAZWA FROM MAG_OPERATOR_PRZESYLKI ORDER BY NAZWA") ?? new List<string>();
        }

        /// <summary>
        /// Contractors matching every filled criterion (part of the text), with their default
        /// delivery place.
        /// </summary>
        public List<KontrahentWfMag> WyszukajOdbiorcow(string symbol, string nazwa, string nip, string kodPocztowy, string miasto, string ulica)
        {
            List<SqlParameter> parametry = new List<SqlParameter>();
            List<string> warunki = new List<string>();
            // Dodaj adds a condition only for non-blank input, trimmed and wrapped in %. For
            // example, nazwa " abc " gives koh.NAZWA LIKE @nazwa with "%abc%". A % or _ typed in
            // the input still acts as a LIKE wildcard.
            void Dodaj(string kolumna, string wartosc, string nazwaParametru)
            {
                if (string.IsNullOrWhiteSpace(wartosc))
                {
                    return;
                }
                warunki.Add(kolumna + " LIKE " + nazwaParametru);
                parametry.Add(new SqlParameter(nazwaParametru, "%" + wartosc.Trim() + "%"));
            }
            Dodaj("koh.SYMBOL", symbol, "@symbol");
            Dodaj("koh.NAZWA", nazwa, "@nazwa");
            Dodaj("koh.NIP", nip, "@nip");
            Dodaj("koh.KOD_POCZTOWY", kodPocztowy, "@kod");
            Dodaj("koh.MIEJSCOWOSC", miasto, "@miasto");
            Dodaj("koh.ULICA_LOKAL", ulica, "@ulica");
            // Columns are aliased with Kolumny names so DataRowDoRekordKontrahentaKonwerter can
            // read them. Country names come from TOP 1 subqueries, and the LEFT JOIN keeps
            // contractors without a default delivery place. With no criteria there is no WHERE,
            // and every contractor is returned, ordered by name.
            string query =
                "SELECT koh.ID_KONTRAHENTA, koh.NAZWA AS " + Kolumny.KOH_NAZWA + ", koh.NAZWA_PELNA AS " + Kolumny.KOH_NAZWA_PELNA + ", koh.NIP AS " + Kolumny.KOH_NIP + ", " +
                "koh.SYM_KRAJU AS " + Kolumny.ADR_KRAJ + ", (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = koh.SYM_KRAJU) AS " + Kolumny.ADR_KRAJ_NAZWA + ", " +
                "koh.KOD_POCZTOWY AS " + Kolumny.ADR_KOD_POCZT + ", koh.MIEJSCOWOSC AS " + Kolumny.ADR_MIEJSCOWOSC + ", koh.ULICA_LOKAL AS " + Kolumny.ADR_ULICA + ", " +
                "koh.ADRES_EMAIL AS " + Kolumny.ADR_EMAIL + ", koh.ID_MIEJSCA_DOSTAWY_DOM AS " + Kolumny.MD_ID + ", " +
                "md.SYM_KRAJU AS " + Kolumny.MD_KRAJ + ", (SELECT TOP 1 KRAJE.NAZWA FROM KRAJE WHERE KRAJE.SYM_KRAJU = md.SYM_KRAJU) AS " + Kolumny.MD_KRAJ_NAZWA + ", " +
                "md.KOD_POCZTOWY AS " + Kolumny.MD_KOD_POCZT + ", md.MIEJSCOWOSC AS " + Kolumny.MD_MIEJSCOWOSC + ", md.ULICA_LOKAL AS " + Kolumny.MD_ULICA + ", " +
                "md.FIRMA AS " + Kolumny.MD_FIRMA + ", md.ODBIORCA AS " + Kolumny.MD_ODBIORCA + ", md.TEL AS " + Kolumny.MD_TELEFON + " " +
                "FROM KONTRAHENT koh LEFT OUTER JOIN MIEJSCE_DOSTAWY md ON (koh.ID_MIEJSCA_DOSTAWY_DOM = md.ID_MIEJSCA_DOSTAWY)" +
                (warunki.Any() ? " WHERE " + string.Join(" AND ", warunki) : string.Empty) +
                " ORDER BY koh.NAZWA";
            DataTable dt = Zapytanie(query, parametry.ToArray());
            List<KontrahentWfMag> wynik = new List<KontrahentWfMag>();
            foreach (DataRow wiersz in dt.Rows)
            {
                KontrahentWfMag kontrahent = DataRowDoRekordKontrahentaKonwerter.Go(wiersz);
                // ID_KONTRAHENTA has no Kolumny alias, so the id is set here after conversion.
                kontrahent.Id = Convert.ToInt32(wiersz["ID_KONTRAHENTA"]);
                wynik.Add(kontrahent);
            }
            return wynik;
        }

        #endregion

        #region Zapisy

        public int UruchomKwerendy(List<string> zapytania)
        {
            // The whole list goes to Baza in one call, and Baza's count is returned unchanged.
            return Baza.UruchomNonQuery(zapytania);
        }

        /// <summary>
        /// Runs an install script of the program's own procedures; null when it could not run.
        /// </summary>
        public int? WgrajSkrypt(string skrypt)
        {
            try
            {
                // Any exception is logged, and the caller sees only null.
                return Baza.UruchomSkrypt(skrypt);
            }
            catch (Exception e)
            {
                DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);
                return null;
            }
        }

        public void ZapiszNumerListuWZamowieniu(int idZamowienia, string numerListu)
        {
            // Replaces the order's shipment number, and a null number is written as an empty
            // string. When no order has this id, nothing changes and nothing is reported.
            Polecenie("UPDATE ZAMOWIENIE SET NUMER_PRZESYLKI = @numer WHERE ID_ZAMOWIENIA = @id",
                new SqlParameter("@numer", numerListu ?? string.Empty), new SqlParameter("@id", idZamowienia));
        }

        /// <summary>
        /// Sets the order's carrier to the WF-Mag carrier of the given name; false when there is no
        /// such carrier or no such order.
        /// </summary>
        public bool ZapiszOperatoraWZamowieniu(int idZamowienia, string nazwaOperatora)
        {
            // The EXISTS guard stops the update when no carrier has this name, so the order's
            // carrier stays as it was instead of being set to NULL by the subquery. If several
            // carriers share the name, TOP 1 without ORDER BY takes any one of them. The result is
            // true when a row changed.
            return Polecenie(
                "UPDATE ZAMOWIENIE SET ID_OPERATORA_PRZESYLKI = (SELECT TOP 1 ID_OPERATORA_PRZESYLKI FROM MAG_OPERATOR_PRZESYLKI WHERE NAZWA = @nazwa) " +
                "WHERE ID_ZAMOWIENIA = @id AND EXISTS (SELECT 1 FROM MAG_OPERATOR_PRZESYLKI WHERE NAZWA = @nazwa)",
                new SqlParameter("@nazwa", nazwaOperatora ?? string.Empty), new SqlParameter("@id", idZamowienia)) > 0;
        }

        public bool ZapiszWartoscPoluDodatkowym(RodzajDokumentuWfMag rodzaj, int idDokumentu, PoleDodatkoweWfMag pole, string wartosc)
        {
            // This shorter overload always replaces the field's value.
            return ZapiszWartoscPoluDodatkowym(rodzaj, idDokumentu, pole, wartosc, true);
        }

        /// <summary>
        /// Writes the value into the additional field of the document; without czyNadpisac the
        /// value is added after the field's text (separated by a space) instead of replacing it.
        /// </summary>
        public bool ZapiszWartoscPoluDodatkowym(RodzajDokumentuWfMag rodzaj, int idDokumentu, PoleDodatkoweWfMag pole, string wartosc, bool czyNadpisac)
        {
            // Brak has no column, so nothing is written and no query runs.
            if (pole == PoleDodatkoweWfMag.Brak)
            {
                return false;
            }
            // Table and column names can't be SQL parameters, so they are built from the enum
            // value (pole 3 gives POLE3) and from GetTabela; only the value and the id are bound.
            string kolumna = "POLE" + (int)pole;
            string tabela, klucz;
            GetTabela(rodzaj, out tabela, out klucz);
            // Append example: field "A" with value "B" gives "A B". A null or empty field gives
            // just "B".
            string nowaWartosc = czyNadpisac
                ? "@wartosc"
                : "CASE WHEN ISNULL(" + kolumna + ", '') = '' THEN @wartosc ELSE " + kolumna + " + ' ' + @wartosc END";
            // True only when a row was updated, that is, when the document exists.
            return Polecenie("UPDATE " + tabela + " SET " + kolumna + " = " + nowaWartosc + " WHERE " + klucz + " = @id",
                new SqlParameter("@wartosc", wartosc ?? string.Empty), new SqlParameter("@id", idDokumentu)) > 0;
        }

        /// <summary>
        /// The number and kind of the document of the given source and id; null when there is no
        /// such document.
        /// </summary>
        public ReferencjaDokumentuWfMag PobierzReferencjeDokumentu(int idDokumentu, Zrodlo zrodlo)
        {
            // The source first becomes a document kind, and that kind then picks the table and key
            // column.
            RodzajDokumentuWfMag rodzaj = ZrodloNaRodzajDokumentuWfMag.Konwertuj(zrodlo);
            string tabela, klucz;
            GetTabela(rodzaj, out tabela, out klucz);
            DataTable dt = Zapytanie("SELECT NUMER FROM " + tabela + " WHERE " + klucz + " = @id", new SqlParameter("@id", idDokumentu));
            // No row means no such document, so null is returned.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            return new ReferencjaDokumentuWfMag
            {
                IdDokumentu = idDokumentu,
                Rodzaj = rodzaj,
                Numer = dt.Rows[0]["NUMER"].ToString()
            };
        }

        /// <summary>
        /// Adds the value on a new line of the document's remarks.
        /// </summary>
        public bool ZapiszWartoscWUwagach(string wartosc, ReferencjaDokumentuWfMag dokument)
        {
            string tabela, klucz;
            GetTabela(dokument.Rodzaj, out tabela, out klucz);
            // dokument must not be null, since its Rodzaj and IdDokumentu are read. A null or
            // empty UWAGI becomes just the value; otherwise CR LF and the value are added after
            // the existing text.
            return Polecenie("UPDATE " + tabela + " SET UWAGI = CASE WHEN ISNULL(UWAGI, '') = '' THEN @wartosc ELSE UWAGI + CHAR(13) + CHAR(10) + @wartosc END WHERE " + klucz + " = @id",
                new SqlParameter("@wartosc", wartosc ?? string.Empty), new SqlParameter("@id", dokument.IdDokumentu)) > 0;
        }

        #endregion

        #region Pomocnicze

        private static void GetTabela(RodzajDokumentuWfMag rodzaj, out string tabela, out string klucz)
        {
            // Every kind other than order and sales document maps to the warehouse table.
            switch (rodzaj)
            {
                case RodzajDokumentuWfMag.Zamowienie:
                    tabela = "ZAMOWIENIE";
                    klucz = "ID_ZAMOWIENIA";
                    break;
                case RodzajDokumentuWfMag.Handlowy:
                    tabela = "DOKUMENT_HANDLOWY";
                    klucz = "ID_DOKUMENTU_HANDLOWEGO";
                    break;
                default:
                    tabela = "DOKUMENT_MAGAZYNOWY";
                    klucz = "ID_DOK_MAGAZYNOWEGO";
                    break;
            }
        }

        private string GetConnectionString()
        {
            // Built fresh from the configuration on each call, from the same fields the
            // configuration holds for Baza.
            return MsSQLService.GetConnectionString(_konfiguracja.BazaDanych, _konfiguracja.Serwer, _konfiguracja.AutoryzacjaWindows,
                _konfiguracja.Uzytkownik, _konfiguracja.Haslo, _konfiguracja.Timeout);
        }

        private DataTable Zapytanie(string query, params SqlParameter[] parametry)
        {
            // Fill opens the closed connection itself and closes it afterwards, so no Open is
            // needed. The using blocks dispose the command and the connection even when the query
            // throws, and the exception reaches the caller.
            using (SqlConnection polaczenie = new SqlConnection(GetConnectionString()))
            using (SqlCommand polecenie = new SqlCommand(query, polaczenie))
            {
                polecenie.Parameters.AddRange(parametry);
                DataTable dt = new DataTable();
                using (SqlDataAdapter adapter = new SqlDataAdapter(polecenie))
                {
                    adapter.Fill(dt);
                }
                // Never null; when nothing matches, the table is empty.
                return dt;
            }
        }

        private int Polecenie(string query, params SqlParameter[] parametry)
        {
            using (SqlConnection polaczenie = new SqlConnection(GetConnectionString()))
            using (SqlCommand polecenie = new SqlCommand(query, polaczenie))
            {
                polecenie.Parameters.AddRange(parametry);
                // ExecuteNonQuery needs an open connection, unlike Fill. It returns the number of
                // rows changed, which callers compare with 0.
                polaczenie.Open();
                return polecenie.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
