/*
 * Reads sales and warehouse documents, and payment-form entries, from the Subiekt GT SQL database
 * into plain .NET results. PobierzDokumentyDoMagazynuDt builds one large SELECT as text: document
 * columns, customer and address data, custom field values, flags and linked documents. It adds a
 * WHERE clause chosen from the parameter object and runs it through _baza.UruchomQuery, returning
 * the raw DataTable. The two GetPozycjeKredytu methods run fixed queries on sl_FormaPlatnosci
 * filtered by fp_Typ = 3. They turn the rows into a dictionary list or a list of names, timing
 * each call with Benchmark and logging the result.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.WYDANIA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT
{
    public partial class SubiektGTService : IDefinicjePolWlasnychSubiektGt,
        DorvaTor.Model.INTERFEJSY.IZrodloDoKompletacji,
        ISubiektGtPobieraniePozycji,
        ISubiektGtUzupelnianieKodow,
        ISubiektGtPobieranieSkladnikow,
        ISubiektGtZapisywanieStanuKompletacji,
        IFlagiSubiektGt,
        IPobieranieKategoriiSubiektGt,
        ISubiektGtZapisWUwagach,
        ISubiektGtAktualizacjaWartosciPolaWlasnego,
        ISubiektGtAktualizacjaKategorii,
        ISubiektGtPobieranieKategorii,
        ISubiektGtPobierzeniePozycjiKredytu,
        ISubiektGtPobieraniePozycjiKarty,
        ISubiektGtPobierzDaneDokumentuKoncowego,
        ISubiektGtPobierzDaneDokumentu,
        IWyszukiwanieKontrahentaSubiektGt,
        ISubiektGtRozliczanieRozrachunkow,
        ISubiektGtAktualizacjaTerminuRealizacji,
        ISubiektGtPobieranieStanow,
        ISubiektGtZapisDoPodtytulu
    {
        /// <summary>
        /// Returns one DataTable row per document and joined row, with column names fixed by the
        /// aliases below. Callers reading the table must use the same literal names or the same Kdb
        /// constants. Throws when no filter can be built, before any query is sent.
        /// </summary>
        private DataTable PobierzDokumentyDoMagazynuDt(PobierzDokumentySubiektGtParametry parametry)
        {
            StringBuilder sb = new StringBuilder();
            // The customer name comes from the address with adr_TypAdresu 1 for ordinary documents
            // that have a recipient. Documents of type 9 take it from the address with type 7
            // instead, and get no symbol, first name, surname or e-mail. Each pw_Dane subquery
            // returns a single column of the custom-field row whose object id and object type
            // match the document, so SQL Server expects at most one such row per document. The
            // amount and number columns take their aliases from Kdb constants, while text and
            // dictionary columns use literal names.
            sb.AppendLine(@"SELECT
 dok.dok_Id AS DOK_ID
 , dok.dok_NrPelny AS DOK_NR_PELNY
 , dok.dok_Typ AS DOK_TYP
 , dok.dok_Podtyp AS DOK_PODTYP
 , dok.dok_KatId AS DOK_KATEGORIA_ID
 ,kat.kat_Nazwa AS DOK_KATEGORIA
 ,dok.dok_Tytul AS DOK_TYTUL
 , dok.dok_Podtytul AS DOK_PODTYTUL
 , dok.dok_DataWyst AS DOK_DATA_WYST
 , dok.dok_NrPelnyOryg AS DOK_NR_PELNY_ORYG
 , dok.dok_TerminRealizacji AS DOK_DATA_REALIZACJI
 , 'KOH_NAZWA_GLOWNA' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9 THEN (SELECT a.adr_Nazwa FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 1) WHEN dok.dok_Typ = 9 THEN (SELECT a.adr_Nazwa FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 7) END
  ,'KOH_SYMBOL' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Symbol END
 ,dok.dok_Uwagi AS UWAGI
, mag.mag_Symbol AS MAGAZYN_SYMBOL
, dok.dok_MagId AS MAGAZYN_ID
, (SELECT pw1.pwd_Tekst01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST01
, (SELECT pw1.pwd_Tekst02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST02
, (SELECT pw1.pwd_Tekst03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST03
, (SELECT pw1.pwd_Tekst04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST04
, (SELECT pw1.pwd_Tekst05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST05
, (SELECT pw1.pwd_Tekst06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST06
, (SELECT pw1.pwd_Tekst07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST07
, (SELECT pw1.pwd_Tekst08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST08
, (SELECT pw1.pwd_Tekst09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST09
, (SELECT pw1.pwd_Tekst10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST10
, (SELECT pw1.pwd_Fk01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK01
, (SELECT pw1.pwd_Fk02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK02
, (SELECT pw1.pwd_Fk03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK03
, (SELECT pw1.pwd_Fk04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK04
, (SELECT pw1.pwd_Fk05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK05
, (SELECT pw1.pwd_Fk06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK06
, (SELECT pw1.pwd_Fk07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK07
, (SELECT pw1.pwd_Fk08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK08
, (SELECT pw1.pwd_Fk09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK09
, (SELECT pw1.pwd_Fk10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK10
, (SELECT pw1.pwd_Liczba01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA01 + @"
, (SELECT pw1.pwd_Liczba02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA02 + @"
, (SELECT pw1.pwd_Liczba03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA03 + @"
, (SELECT pw1.pwd_Liczba04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA04 + @"
, (SELECT pw1.pwd_Liczba05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA05 + @"
, (SELECT pw1.pwd_Liczba06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA06 + @"
, (SELECT pw1.pwd_Liczba07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA07 + @"
, (SELECT pw1.pwd_Liczba08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA08 + @"
, (SELECT pw1.pwd_Liczba09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA09 + @"
, (SELECT pw1.pwd_Liczba10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_LICZBA10 + @"
, (SELECT pw1.pwd_Kwota01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA01 + @"
, (SELECT pw1.pwd_Kwota02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA02 + @"
, (SELECT pw1.pwd_Kwota03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA03 + @"
, (SELECT pw1.pwd_Kwota04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA04 + @"
, (SELECT pw1.pwd_Kwota05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA05 + @"
, (SELECT pw1.pwd_Kwota06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA06 + @"
, (SELECT pw1.pwd_Kwota07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA07 + @"
, (SELECT pw1.pwd_Kwota08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA08 + @"
, (SELECT pw1.pwd_Kwota09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA09 + @"
, (SELECT pw1.pwd_Kwota10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS " + Kdb.DOK_EXTFIELD_KWOTA10 + @"
 ,fl.flg_Id AS FLAGA_ID
 , fl.flg_Text AS FLAGA
, (SELECT MIN(d2.dok_NrPelny) FROM dok__Dokument d2 WHERE d2.dok_DoDokId = dok.dok_Id) AS DOK_NR_KONCOWY
, (SELECT MIN(d2.dok_Wystawil) FROM dok__Dokument d2 WHERE d2.dok_DoDokId = dok.dok_Id) AS DOK_KONCOWY_WYSTAWIL
, dok.dok_DoDokNrPelny AS DOK_ZRODLOWY_PELNY
,(SELECT MIN(d3.dok_Wystawil) FROM dok__Dokument d3 WHERE d3.dok_Id = dok.dok_DoDokId) AS DOK_ZRODLOWY_WYSTAWIL
, dok_Wystawil AS DOK_WYSTAWIL
,dok.dok_Status AS DOK_STATUS
 , dok.dok_Waluta AS DOK_WALUTA
,dok.dok_WartBrutto  As DOK_WART_BRUTTO
,dok.dok_KwKredyt  AS KREDYT_KWOTA
, dok.dok_KredytId  AS KREDYT_ID 
,dok.dok_KwKarta AS DOK_KW_KARTA
, dok.dok_KartaId  AS DOK_KARTA_ID

,dok.dok_AdresDostawyAdreshId as " + Kdb.DOK_ADRH_ID + @"
	,adresDokumentu.adrh_Nazwa " + Kdb.DOK_ADRH_NAZWA + @"
	,(SELECT p.pa_KodPanstwaISO FROM sl_Panstwo p WHERE p.pa_Id = adresDokumentu.adrh_IdPanstwo) AS " + Kdb.DOK_ADRH_KRAJ_KOD + @"
		,adresDokumentu.adrh_Kod AS " + Kdb.DOK_ADRH_KOD + @"
	,adresDokumentu.adrh_Miejscowosc AS " + Kdb.DOK_ADRH_MIASTO + @"
	,adresDokumentu.adrh_Ulica AS " + Kdb.DOK_ADRH_ULICA + @"
            	,adresDokumentu.adrh_NrDomu AS " + Kdb.DOK_ADRH_NR_DOM + @"
	,adresDokumentu.adrh_NrLokalu AS " + Kdb.DOK_ADRH_NR_LOKAL + @"
	,adresDokumentu.adrh_Telefon AS " + Kdb.DOK_ADRH_TELEFON + @"

	,dok.dok_OdbiorcaId  AS DOK_ODBIORCA_ID

,adrDostawy.adr_Nazwa AS ADR_DOST_NAZWA
	,adrDostawy.adr_NazwaPelna AS ADR_DOST_NAZWA_PELNAL
	,adrDostawy.adr_IdPanstwo AS ADR_DOST_PANSWKO_ID
	,(SELECT p.pa_KodPanstwaISO FROM sl_Panstwo p WHERE p.pa_Id = adrDostawy.adr_IdPanstwo) AS ADR_DOST_PANSTWO
	,adrDostawy.adr_Kod AS ADR_DOST_KOD_POCZTOWY
	,adrDostawy.adr_Miejscowosc AS ADR_DOST_MIASTO
	,adrDostawy.adr_Ulica AS ADR_DOST_ULICA
	,adrDostawy.adr_NrDomu AS ADR_DOST_DOM
	,adrDostawy.adr_NrLokalu AS ADR_DOST_LOKAL

,'KOH_IMIE' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Imie END
	,'KOH_NAZWISKO' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Nazwisko END
	,'KOH_SYMBOL' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Symbol END
	, 'KOH_EMAIL' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_EMail END
, koh.kh_AdresDostawy AS KOH_ADRES_DOSTAWY
	, koh.kh_Osoba AS KOH_CZY_OSOBA

,adrGlowny.adr_Id AS ADR_GL_ID
	,adrGlowny.adr_Nazwa AS ADR_GL_NAZWA
	,adrGlowny.adr_NazwaPelna AS ADR_GL_NAZWA_PELNAL
	,adrGlowny.adr_IdPanstwo AS ADR_GL_PANSWKO_ID
	,(SELECT p.pa_KodPanstwaISO FROM sl_Panstwo p WHERE p.pa_Id = adrGlowny.adr_IdPanstwo) AS ADR_GL_PANSTWO
	,adrGlowny.adr_Kod AS ADR_GL_KOD_POCZTOWY
	,adrGlowny.adr_Miejscowosc AS ADR_GL_MIASTO
	,adrGlowny.adr_Ulica AS ADR_GL_ULICA
	,adrGlowny.adr_NrDomu AS ADR_GL_DOM
	,adrGlowny.adr_NrLokalu AS ADR_GL_LOKAL

,(SELECT TOP 1 t.tel_Numer   
		FROM tel__Ewid t WITH (NOLOCK) 
		WHERE t.tel_IdAdresu  = adrGlowny.adr_Id AND t.tel_Podstawowy = 1 AND t.tel_Faks = 0  ) AS KOH_TELEFON
");
            // All joins are LEFT OUTER, so a document with no customer, warehouse, flag, category
            // or address still appears, with NULL in those columns. The join to fl_Wartosc yields
            // one output row per matching flag-value row, so a document can appear more than once.
            // The two adr__Ewid joins pick the recipient's delivery address (type 11) and main
            // address (type 1) by address type.
            sb.AppendLine(@"FROM dbo.dok__Dokument dok WITH (NOLOCK) 
  LEFT OUTER JOIN dbo.kh__Kontrahent koh WITH (NOLOCK)  ON (dok.dok_OdbiorcaId = koh.kh_Id)  
  LEFT OUTER JOIN dbo.sl_FormaPlatnosci fp WITH (NOLOCK)  ON (dok.dok_KredytId = fp.fp_id)  
  LEFT OUTER JOIN dbo.sl_FormaPlatnosci fp_karta WITH (NOLOCK)  ON (dok.dok_KartaId = fp_karta.fp_id)  
  LEFT OUTER JOIN sl_Magazyn mag WITH (NOLOCK)  ON (dok.dok_MagId = mag.mag_Id)  
  LEFT OUTER JOIN dbo.fl_Wartosc flw WITH (NOLOCK)  ON (dok.dok_Id = flw.flw_IdObiektu) 
  LEFT OUTER JOIN dbo.fl__Flagi fl WITH (NOLOCK)  ON (flw.flw_IdFlagi = fl.flg_Id) 
 LEFT OUTER JOIN adr_Historia adresDokumentu WITH (NOLOCK) ON (dok.dok_AdresDostawyAdreshId = adresDokumentu.adrh_Id)
 LEFT OUTER JOIN dbo.sl_Kategoria kat WITH (NOLOCK) ON (kat.kat_Id = dok.dok_KatId) 
LEFT OUTER JOIN adr__Ewid adrDostawy WITH (NOLOCK) ON (dok.dok_OdbiorcaId = adrDostawy.adr_IdObiektu AND adrDostawy.adr_TypAdresu = 11)
 LEFT OUTER JOIN adr__Ewid adrGlowny WITH (NOLOCK) ON (dok.dok_OdbiorcaId = adrGlowny.adr_IdObiektu AND adrGlowny.adr_TypAdresu = 1)
");
            // Filter conditions collected here are later joined with AND, so every added condition
            // narrows the result.
            List<string> warunki_zapytania = new List<string>();
            // Filters are chosen by precedence: a positive single id wins, then a non-empty full
            // number, then a list of ids. Only when all three are absent does the type, date,
            // flag, status, category and warehouse filtering apply. An id of 0 or below counts as
            // "not given".
            if (parametry.IdDokumentu > 0)
            {
                warunki_zapytania.Add(String.Format(" dok.dok_Id = {0}", parametry.IdDokumentu));
            } else if (!String.IsNullOrEmpty(parametry.NumerPelnyDokumentu))
            {
                // Single quotes in the number are doubled so the value stays inside the SQL string
                // literal; e.g. A'1 becomes A''1.
                warunki_zapytania.Add(" dok.dok_NrPelny = '" + parametry.NumerPelnyDokumentu.Replace("'", "''") + "' ");
            }else if (parametry.IdDokumentow.Any())
            {
                // Laczenie.ZlaczKlauzuleIN turns the collection into the text placed inside IN (
                // ).
                warunki_zapytania.Add(" dok.dok_Id IN ("+Laczenie.ZlaczKlauzuleIN(parametry.IdDokumentow)+") ");
            }
            else
            {
                // The broad search requires at least one document type. Without one, an exception
                // is thrown rather than scanning documents of every type.
                if (!parametry.TypyDokumentow.Any())
                {
                    throw new Exception("W zapytaniu nie zdefiniowano typów pobieranych dokumentów.");
                }
                string ids_w_zapyt = Laczenie.ZlaczKlauzuleIN(parametry.TypyDokumentow);
                warunki_zapytania.Add("  dok.dok_Typ IN (" + ids_w_zapyt + ")  ");
                // The start date is today minus DniOd days. For DniOd = 7 this gives the date
                // seven days back, and for DniOd = 0 it gives today.
                DateTime data_od = DateTime.Today.AddDays(parametry.DniOd * -1);
                // The later of the two dates wins. If DniOd = 30 and DataOd is ten days back, the
                // search starts ten days back. If DataOd is left at DateTime.MinValue, the DniOd
                // date is kept.
                if (data_od < parametry.DataOd)
                {
                    data_od = parametry.DataOd;
                }
                // The issue-date condition is added only when the resulting date is above
                // DateTime.MinValue. The date is written from its year, month and day numbers with
                // midnight as the time.
                if (data_od > DateTime.MinValue)
                {
                    warunki_zapytania.Add(String.Format(" dok.dok_DataWyst >= CONVERT(datetime, '{0}/{1}/{2} 00:00:00', 120)", data_od.Year, data_od.Month, data_od.Day));
                }
                
                // Flag, status, category and warehouse lists each add their IN condition only when
                // non-empty, so an empty list means no restriction on that field.
                if (parametry.IdFlag.Any())
                {
                    warunki_zapytania.Add(" flw.flw_IdFlagi IN ("+Laczenie.ZlaczKlauzuleIN(parametry.IdFlag)+") ");
                }
                if (parametry.IdStatusowDokumentu.Any())
                {
                    warunki_zapytania.Add(" dok.dok_Status IN (" + Laczenie.ZlaczKlauzuleIN(parametry.IdStatusowDokumentu) + ") ");
                }
                if (parametry.IdKategorii.Any())
                {
                    warunki_zapytania.Add(" dok.dok_KatId IN (" + Laczenie.ZlaczKlauzuleIN(parametry.IdKategorii) + ") ");
                }
                if (parametry.IdMagazynow.Any())
                {
                    warunki_zapytania.Add(" dok.dok_MagId IN (" + Laczenie.ZlaczKlauzuleIN(parametry.IdMagazynow) + ") ");
                }

            }
            

            if (!warunki_zapytania.Any())
            {
                throw new Exception("Brak warunków wykonania zapytania o nowe dokumenty do bazy Subiekta GT. Nie można wykonać zapytania.");
            }
            // Conditions are placed on separate lines joined by AND. When the ids, the number or
            // the id list is given, the WHERE clause holds just that one condition.
            string where = Laczenie.ZlaczStringi(warunki_zapytania, Environment.NewLine + " AND ");

            sb.AppendLine(@"WHERE ");
            sb.AppendLine(where);
            // Sorting by the first selected column orders rows by dok_Id, highest id first.
            sb.AppendLine(@" ORDER BY 1 DESC ");
            // The finished SQL text is passed as a whole to _baza.UruchomQuery, which returns the
            // DataTable handed back to the caller.
            return _baza.UruchomQuery(sb.ToString());
        }

        /// <summary>
        /// Builds an id–name list of every payment form with fp_Typ = 3, in the order the database
        /// returns them. The elapsed time is logged only when the query and conversion finish
        /// without an exception.
        /// </summary>
        public List<RekordSlownikaSubiektGT> GetPozycjeKredytuJakoSlownik()
        {
            Benchmark benchmark = new Benchmark();
            // Columns are aliased to ID and Nazwa so the row reads below can use those names.
            var dt = _baza.UruchomQuery("SELECT fp_Id AS ID, fp_Nazwa AS Nazwa FROM dbo.sl_FormaPlatnosci where fp_Typ = 3");
            List<RekordSlownikaSubiektGT> temp = new List<RekordSlownikaSubiektGT>();
            foreach(DataRow d in dt.Rows)
            {
                RekordSlownikaSubiektGT slo = new RekordSlownikaSubiektGT();
                slo.ID = Convert.ToInt32(d["ID"]);
                slo.Wartosc = d["Nazwa"].ToString();
                temp.Add(slo);
            }

            // benchmark.Stop() ends the timing started at the top of the method, and the measured
            // result is handed to the shared logger.
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
            return temp;
        }

        /// <summary>
        /// Returns only the names of the same fp_Typ = 3 payment forms that
        /// GetPozycjeKredytuJakoSlownik reads, without their ids, for callers that need just text.
        /// It is timed and logged the same way.
        /// </summary>
        public List<String> GetPozycjeKredytu()
        {
            Benchmark benchmark = new Benchmark();
            // A NULL name becomes an empty string through ToString on DBNull, so the list may
            // contain empty entries.
            var dt = _baza.UruchomQuery("SELECT fp_Nazwa AS Nazwa FROM dbo.sl_FormaPlatnosci where fp_Typ = 3");
            
            List<String> temp = new List<String>();
            foreach (DataRow d in dt.Rows)
            {
                temp.Add(d["Nazwa"].ToString());
            }
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
            return temp;
        }
    }
}
