/*
 * Builds one SQL Server query over the document table and returns the matching documents as a
 * DataTable. Each row carries counterparty, payment, delivery-address, warehouse, custom-field,
 * weight, flag, linked-document and status columns. Filters come from two places: per-call search
 * parameters and stored settings. For warehouse, flag and category, a value in the parameters
 * takes precedence over the settings lists. Document-type switches and the date range form the
 * start of the WHERE clause, and every other filter is appended after it as an AND. The query runs
 * through the shared _baza connection, and its duration goes to the Loger singleton.
 */
using DorvaTor.Model.BAZY.MSSQL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT
{
    public partial class SubiektGTService : 
        IDefinicjePolWlasnychSubiektGt, IZrodloDoKompletacji, ISubiektGtPobieraniePozycji,
        ISubiektGtUzupelnianieKodow, ISubiektGtPobieranieSkladnikow,
        ISubiektGtZapisywanieStanuKompletacji, IFlagiSubiektGt, IPobieranieKategoriiSubiektGt, ISubiektGtZapisWUwagach,
        ISubiektGtAktualizacjaWartosciPolaWlasnego, ISubiektGtAktualizacjaKategorii, ISubiektGtPobieranieKategorii,
        ISubiektGtPobierzeniePozycjiKredytu, ISubiektGtPobieraniePozycjiKarty,
        ISubiektGtPobierzDaneDokumentuKoncowego, ISubiektGtPobierzDaneDokumentu, IWyszukiwanieKontrahentaSubiektGt,
        ISubiektGtRozliczanieRozrachunkow, ISubiektGtAktualizacjaTerminuRealizacji, ISubiektGtPobieranieStanow, ISubiektGtZapisDoPodtytulu
    {
        #region PRYWATNE METODY WYSZUKIWANIA DOKUMENTÓW

        /// <summary>
        /// Assembles the whole statement as text and returns the rows exactly as the database gives
        /// them back. Every join is a LEFT OUTER JOIN, so a document with no counterparty, payment
        /// form, warehouse, address history or category still appears, with nulls in those columns.
        /// The flag-value join matches every row of groups 4 to 13 for the document, so a document
        /// with several such rows comes back once per row. dataOd equal to DateTime.MinValue means
        /// no lower date bound, and dataDo equal to DateTime.MaxValue means no upper bound.
        /// </summary>
        private DataTable WyszukajDokumentyDT(ParametryWyszukiwaniaDokumentu parametry,
            DateTime dataOd, DateTime dataDo, UstawieniaSubiektGT ustawienia)
        {
            // Started before the query is built, so the logged time covers both building and
            // executing the statement.
            Benchmark benchmark = new Benchmark();

            // Stays empty when no limit is requested, so the SELECT returns every matching row.
            string ogranicz = string.Empty;

            if (parametry.OgraniczWynikiDo > 0)
            {
                // With OgraniczWynikiDo = 50 the statement begins "SELECT TOP  50". Combined with
                // the ORDER BY at the end, this keeps the 50 lowest or highest document ids,
                // depending on SortowanieAsc.
                ogranicz = string.Format("TOP  {0}", parametry.OgraniczWynikiDo);
            }

            // The name, full name and NIP columns read from the address records. For document type
            // 9 they use address type 7; for any other type with a positive recipient id they use
            // address type 1. The remaining counterparty columns are filled only when the type is
            // not 9. The custom-field columns each run a separate lookup in pw_Dane, keyed by the
            // document id and its object type. DOK_ID_KONCOWY and DOK_NR_KONCOWY take the MIN over
            // documents that point back to this one, so they are null when no such document
            // exists.
            StringBuilder query = new StringBuilder();

            // For the listed document types, weight and quantity sum the positions linked by
            // ob_DokHanId, and a position with ob_DoId > 0 takes its quantity from the linked
            // position. Other types sum the positions linked by ob_DokMagId. For example, quantity
            // 2 at mass 1.5 plus quantity 3 at mass 0.5 gives 4.5. In DOK_STATUS_OPIS the first
            // matching WHEN wins: StatusEx 5 hits the bit-4 test and gives "Zrealizowane
            // całkowicie", while StatusEx 9 fails the earlier tests and reaches the bit-1 test,
            // giving "Zrealizowane częściowo".
            query.AppendLine("SELECT " + ogranicz + @"
	 dok.dok_Id AS DOK_ID, 
	dok.dok_Nr AS DOK_NR,
	 dok.dok_Typ As DOK_TYP, 
	 dok.dok_Podtyp AS DOK_PODTYP, 
	 dok.dok_KatId AS DOK_KATEGORIA_ID,
	 kat.kat_Nazwa AS DOK_KATEGORIA,
	 dok.dok_Tytul AS DOK_TYTUL, 
	 dok.dok_Podtytul AS DOK_PODTYTUL, 
	 dok.dok_DataWyst AS DOK_DATA_WYST, 
	 dok.dok_NrPelny AS DOK_NR_PELNY, 
	 dok.dok_NrPelnyOryg AS DOK_NR_PELNY_ORYG,
    dok.dok_SelloId AS ID_ZAM_SELLO, 
	 dok.dok_OdbiorcaId As DOK_ODBIORCA_ID, 
	 dok.dok_AdresDostawyId AS DOK_ADR_DOSTAWY_ID, 
	 'DOK_NAZWA' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9 THEN (SELECT a.adr_Nazwa FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 1) WHEN dok.dok_Typ = 9 THEN (SELECT a.adr_Nazwa FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 7) END,
	 'DOK_NAZWA_PELNA' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9 THEN (SELECT a.adr_NazwaPelna FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 1) WHEN dok.dok_Typ = 9 THEN (SELECT a.adr_NazwaPelna FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 7) END,
	 'KOH_NIP' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9 THEN (SELECT a.adr_NIP FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 1) WHEN dok.dok_Typ = 9 THEN (SELECT a.adr_NIP FROM dbo.adr__Ewid a WHERE a.adr_IdObiektu = dok.dok_OdbiorcaId  AND a.adr_TypAdresu = 7) END,
	'KOH_PESEL' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_PESEL END,
	'KOH_REGON' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_REGON END,
	'KOH_NAZWISKO' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Nazwisko END,
	'KOH_IMIE' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Imie END,
	'KOH_ID_RODZAJ' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Rodzaj END,
	'KOH_CZY_JEDN' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Jednorazowy  END,
	 dok.dok_WartBrutto  As DOK_WART_BRUTTO ,
	(dok.dok_KwGotowkaPrzedplata + dok.dok_KwPrzelewPrzedplata)  As DOK_KW_PRZEDPLATA, 
	dok.dok_KwGotowka AS DOK_KW_GOTOWKA, 
	dok.dok_KwKarta  AS DOK_KW_KARTA, 
	dok.dok_KwKredyt  AS KREDYT_KWOTA, 
	dok.dok_KwPrzelew  AS DOK_KW_PRZELEW, 
	dok.dok_KwDoZaplaty  As DOK_KW_DO_ZAPLATY, 
	dok.dok_Waluta AS DOK_WALUTA,
	fp.fp_Nazwa AS KREDYT_NAZWA, 
	fp_karta.fp_Nazwa AS DOK_KARTA_NAZWA, 
	(SELECT COUNT(*) FROM dbo.dok_Pozycja poz WHERE poz.ob_DokHanId = dok.dok_Id) As DOK_LI_POZYCJI, 
	'KOH_SYMBOL' =  CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_Symbol END,
	'KOH_EMAIL' = CASE WHEN dok.dok_OdbiorcaId > 0 AND  dok.dok_Typ != 9  THEN koh.kh_EMail END, 
	koh.kh_AdresKoresp AS KOH_ADRES_KORESP, 
	koh.kh_AdresDostawy AS KOH_ADRES_DOSTAWY, 
	koh.kh_Osoba AS KOH_CZY_OSOBA, 
	DATEDIFF(day, dok.dok_DataWyst,dok.dok_PlatTermin) AS DOK_ODROCZENIE_PLATNOSCI, 
	dok.dok_Uwagi AS UWAGI, 
	dok.dok_AdresDostawyAdreshId as DOK_ADRH_ID,
	adrh.adrh_Nazwa DOK_ADRH_NAZWA,
	(SELECT p.pa_KodPanstwaUE FROM sl_Panstwo p WHERE p.pa_Id = adrh.adrh_IdPanstwo) AS DOK_ADRH_KRAJ_KOD,
	(SELECT p.pa_Nazwa FROM sl_Panstwo p WHERE p.pa_Id = adrh.adrh_IdPanstwo) AS DOK_ADRH_KRAJ_NAZ,
	adrh.adrh_Kod AS DOK_ADRH_KOD, 
	adrh.adrh_Miejscowosc AS DOK_ADRH_MIASTO,
	adrh.adrh_Ulica AS DOK_ADRH_ULICA,
	adrh.adrh_NrDomu AS DOK_ADRH_NR_DOM,
	adrh.adrh_NrLokalu AS DOK_ADRH_NR_LOKAL,
	adrh.adrh_Telefon AS DOK_ADRH_TELEFON,
	mag.mag_Symbol AS MAGAZYN_SYMBOL, 
	dok.dok_MagId AS MAGAZYN_ID, 
	(SELECT pw1.pwd_Tekst01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST01, 
	(SELECT pw1.pwd_Tekst02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST02, 
	(SELECT pw1.pwd_Tekst03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST03, 
	(SELECT pw1.pwd_Tekst04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST04, 
	(SELECT pw1.pwd_Tekst05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST05, 
	(SELECT pw1.pwd_Tekst06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST06, 
	(SELECT pw1.pwd_Tekst07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST07, 
	(SELECT pw1.pwd_Tekst08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST08, 
	(SELECT pw1.pwd_Tekst09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST09, 
	(SELECT pw1.pwd_Tekst10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_TEKST10, 
	(SELECT pw1.pwd_Fk01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK01, 
	(SELECT pw1.pwd_Fk02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK02, 
	(SELECT pw1.pwd_Fk03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK03, 
	(SELECT pw1.pwd_Fk04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK04, 
	(SELECT pw1.pwd_Fk05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK05, 
	(SELECT pw1.pwd_Fk06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK06, 
	(SELECT pw1.pwd_Fk07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK07, 
	(SELECT pw1.pwd_Fk08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK08, 
	(SELECT pw1.pwd_Fk09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT  ) AS DOK_EXTFIELD_SLOWNIK09, 
	(SELECT pw1.pwd_Fk10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT   ) AS DOK_EXTFIELD_SLOWNIK10, 
	(SELECT pw1.pwd_Liczba01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA01, 
	(SELECT pw1.pwd_Liczba02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA02, 
	(SELECT pw1.pwd_Liczba03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA03, 
	(SELECT pw1.pwd_Liczba04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA04, 
	(SELECT pw1.pwd_Liczba05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA05, 
	(SELECT pw1.pwd_Liczba06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA06, 
	(SELECT pw1.pwd_Liczba07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA07, 
	(SELECT pw1.pwd_Liczba08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA08, 
	(SELECT pw1.pwd_Liczba09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA09, 
	(SELECT pw1.pwd_Liczba10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_LICZBA10, 
	(SELECT pw1.pwd_Kwota01 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA01, 
	(SELECT pw1.pwd_Kwota02 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA02, 
	(SELECT pw1.pwd_Kwota03 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA03, 
	(SELECT pw1.pwd_Kwota04 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA04, 
	(SELECT pw1.pwd_Kwota05 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA05, 
	(SELECT pw1.pwd_Kwota06 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA06, 
	(SELECT pw1.pwd_Kwota07 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA07, 
	(SELECT pw1.pwd_Kwota08 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA08, 
	(SELECT pw1.pwd_Kwota09 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA09, 
	(SELECT pw1.pwd_Kwota10 FROM pw_Dane pw1 WHERE pw1.pwd_IdObiektu = dok.dok_Id AND pw1.pwd_TypObiektu = dok.dok_ObiektGT ) AS DOK_EXTFIELD_KWOTA10, 
	CASE WHEN dok.dok_Typ IN (1,2,3,4,5,6,15,16,21,62,67) 
		THEN  (
			SELECT SUM( CASE WHEN poz.ob_DoId > 0 THEN poz2.ob_Ilosc * tw.tw_Masa ELSE poz.ob_Ilosc * tw.tw_Masa END) 
			FROM dbo.dok_Pozycja poz WITH(NOLOCK)
				LEFT OUTER JOIN dbo.dok_Pozycja poz2 WITH(NOLOCK) ON(poz2.ob_Id = poz.ob_DoId) 
				LEFT OUTER JOIN tw__Towar tw WITH(NOLOCK) ON poz.ob_TowId = tw.tw_Id 
			WHERE poz.ob_DokHanId = dok.dok_Id
		) 
		ELSE (
			SELECT SUM(poz.ob_Ilosc * tw.tw_Masa) 
			FROM dbo.dok_Pozycja poz WITH(NOLOCK)
				LEFT OUTER JOIN tw__Towar tw WITH(NOLOCK) ON poz.ob_TowId = tw.tw_Id 
			WHERE poz.ob_DokMagId = dok.dok_Id
		) 
		END AS DOK_WAGA, 
	 (select TOP 1 tow3.tw_Nazwa 
		from dbo.dok_Pozycja poz3 WITH(NOLOCK)
			LEFT OUTER JOIN dbo.tw__Towar tow3 WITH(NOLOCK) ON poz3.ob_TowId = tow3.tw_Id 
		where poz3.ob_DokHanId = dok.dok_Id order by poz3.ob_DokHanLp asc) AS POZ_1_NAZWA, 
	CASE WHEN dok.dok_Typ IN (1,2,3,4,5,6,15,16,21,62,67) 
		THEN  (
			SELECT SUM( CASE WHEN poz.ob_DoId > 0 THEN poz2.ob_Ilosc ELSE poz.ob_Ilosc END) 
			FROM dbo.dok_Pozycja poz WITH(NOLOCK) 
				LEFT OUTER JOIN dbo.dok_Pozycja poz2 WITH(NOLOCK) ON(poz2.ob_Id = poz.ob_DoId)  
			WHERE poz.ob_DokHanId = dok.dok_Id
		) 
		ELSE (
			SELECT SUM(poz.ob_Ilosc) 
			FROM dbo.dok_Pozycja poz WITH(NOLOCK)
			WHERE poz.ob_DokMagId = dok.dok_Id
		) 
	END AS DOK_LI_TOWAROW,
flw.flw_idFlagi AS FLAGA_ID, 
	 fl.flg_Text AS FLAGA,
(SELECT MIN(d2.dok_Id) FROM dok__Dokument d2 WHERE d2.dok_DoDokId = dok.dok_Id) AS DOK_ID_KONCOWY, 
	(SELECT MIN(d2.dok_NrPelny) FROM dok__Dokument d2 WHERE d2.dok_DoDokId = dok.dok_Id) AS DOK_NR_KONCOWY, 
	(SELECT MIN(d2.dok_Wystawil) FROM dok__Dokument d2 WHERE d2.dok_DoDokId = dok.dok_Id) AS DOK_KONCOWY_WYSTAWIL, 
	dok.dok_DoDokNrPelny AS DOK_NR_ZRODLOWY,
	dok.dok_DoDokId AS DOK_ID_ZRODLOWY,
    (SELECT MIN(d4.dok_NrPelny) FROM dok__Dokument d4 WHERE d4.dok_Id = dok.dok_DoDokId) AS DOK_ZRODLOWY_PELNY, 
	(SELECT MIN(d3.dok_Wystawil) FROM dok__Dokument d3 WHERE d3.dok_Id = dok.dok_DoDokId) AS DOK_ZRODLOWY_WYSTAWIL, 
	dok_Wystawil AS DOK_WYSTAWIL,
	dok.dok_Status AS DOK_STATUS,
	'DOK_STATUS_OPIS'= CASE
        WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 4 = 4 THEN 'Zrealizowane całkowicie'
        WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 16 = 16 AND NOT dok.dok_StatusEx & 1 = 1 THEN 'Zrealizowane fakturą końcową zaliczkową'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 8 = 8 AND NOT dok.dok_StatusEx & 1 = 1 THEN 'Zrealizowane częściowo'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 3 = 3 THEN 'Zrealizowane całkowicie'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 2 = 2 THEN 'Zrealizowane całkowicie'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status <> 2 AND dok.dok_StatusEx & 1 = 1 THEN 'Zrealizowane częściowo'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status = 8 THEN 'Zrealizowane całkowicie'
		WHEN dok.dok_Typ IN (15, 16) AND dok.dok_Status = 2 THEN 'Unieważnione'
		ELSE 'Niezrealizowane' END,
	dok.dok_StatusEx AS DOK_STATUS_EX,
	dok.dok_StatusKsieg AS DOK_STATUS_KSIEGOWY,
	dok.dok_StatusFiskal AS DOK_STATUS_FISKALNY

 FROM dbo.dok__Dokument dok WITH (NOLOCK) 
  LEFT OUTER JOIN dbo.kh__Kontrahent koh WITH (NOLOCK)  ON (dok.dok_OdbiorcaId = koh.kh_Id)  
  LEFT OUTER JOIN dbo.sl_FormaPlatnosci fp WITH (NOLOCK)  ON (dok.dok_KredytId = fp.fp_id)  
  LEFT OUTER JOIN dbo.sl_FormaPlatnosci fp_karta WITH (NOLOCK)  ON (dok.dok_KartaId = fp_karta.fp_id)  
  LEFT OUTER JOIN sl_Magazyn mag WITH (NOLOCK)  ON (dok.dok_MagId = mag.mag_Id)  
  LEFT OUTER JOIN dbo.fl_Wartosc flw WITH (NOLOCK)  ON (dok.dok_Id = flw.flw_IdObiektu AND flw.flw_IdGrupyFlag IN (4,5,6,7,8,9,10,11,12,13)) 
  LEFT OUTER JOIN dbo.fl__Flagi fl WITH (NOLOCK)  ON (flw.flw_IdFlagi = fl.flg_Id) 
 LEFT OUTER JOIN adr_Historia adrh WITH (NOLOCK) ON (dok.dok_AdresDostawyAdreshId = adrh.adrh_Id)
 LEFT OUTER JOIN dbo.sl_Kategoria kat WITH (NOLOCK) ON (kat.kat_Id = dok.dok_KatId) ");

            // Adds an extra column only when the settings name a column that holds the creation
            // date.
            if (!String.IsNullOrWhiteSpace(ustawienia.NazwaKolumnyZDataUtworzenia))
            {
                // IndexOf finds the main FROM clause because the subqueries reference the document
                // table without the "dbo." prefix and under other aliases. The text is therefore
                // inserted just after DOK_STATUS_FISKALNY, which keeps it inside the SELECT list.
                // The leading comma joins it to the previous column.
                query.Insert(query.ToString().IndexOf(" FROM dbo.dok__Dokument dok", StringComparison.Ordinal), ", " + ustawienia.NazwaKolumnyZDataUtworzenia + " AS DOK_DATA_UTWORZENIA" + Environment.NewLine);
            }

            // A WHERE clause with type alternatives and date bounds is built only when some import
            // switch is on or a lower date is given. Otherwise the neutral WHERE in the else
            // branch is used.
            if (ustawienia.ImportFs ||
                ustawienia.ImportKfs ||
                ustawienia.ImportPa ||
                ustawienia.ImportPaIm ||
                ustawienia.ImportZk ||
                ustawienia.ImportZd ||
                ustawienia.ImportWz ||
                ustawienia.ImportWza ||
                ustawienia.ImportWzv ||
                ustawienia.ImportPz ||
                ustawienia.ImportRz ||
                ustawienia.ImportFz ||
                ustawienia.ImportKfz ||
                ustawienia.ImportPm ||
                dataOd > DateTime.MinValue)
            {
                // Opens the WHERE clause. The type alternatives come first, followed by the
                // optional date bounds.
                query.AppendLine(" WHERE ");

                // Collects the document-type alternatives joined with OR. Each branch adds " OR "
                // only when something is already present, so the group never starts with a
                // dangling OR.
                StringBuilder opcjeWhere = new StringBuilder();

                if (ustawienia.ImportFs)
                {
                    // This is the first possible alternative, so it never needs a leading OR.
                    opcjeWhere.AppendLine(" (dok.dok_Typ = 2) ");
                }

                if (ustawienia.ImportKfs)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 6) ");
                }

                if (ustawienia.ImportPaIm)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    // Retail receipts are split by subtype: ImportPaIm selects subtype 2 and
                    // ImportPa selects subtype 0, and the two switches act independently.
                    opcjeWhere.AppendLine(" (dok.dok_Typ = 21 AND dok.dok_Podtyp = 2) ");
                }

                if (ustawienia.ImportPa)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 21 AND dok.dok_Podtyp = 0) ");
                }

                if (ustawienia.ImportZk)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    // If both ZK switches are set, the "only completed" variant wins, because it
                    // is tested first.
                    if (ustawienia.CzyTylkoZrealizowaneZk)
                    {
                        // Status 8 is the same value that the status description CASE maps to
                        // "Zrealizowane całkowicie" for types 15 and 16.
                        opcjeWhere.AppendLine(" (dok.dok_Typ = 16 AND dok.dok_Status = 8) ");
                    }
                    else if (ustawienia.CzyTylkoNiezrealizowaneZk)
                    {
                        // Statuses 6 and 7 are the complement selected by the "only not completed"
                        // switch.
                        opcjeWhere.AppendLine(" (dok.dok_Typ = 16 AND dok.dok_Status IN(6,7)) ");
                    }
                    else
                    {
                        opcjeWhere.AppendLine(" (dok.dok_Typ = 16) ");
                    }
                }

                if (ustawienia.ImportWz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    // The three WZ switches select subtypes 0, 1 and 2 of type 11 independently,
                    // and any combination of them may be on.
                    opcjeWhere.AppendLine(" (dok.dok_Typ = 11 AND dok.dok_Podtyp = 0) ");
                }

                if (ustawienia.ImportWza)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 11 AND dok.dok_Podtyp = 1) ");
                }

                if (ustawienia.ImportWzv)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 11 AND dok.dok_Podtyp = 2) ");
                }

                if (ustawienia.ImportPz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    // PZ documents are matched by type 10 alone, with every subtype included.
                    opcjeWhere.AppendLine(" (dok.dok_Typ = 10) ");
                }

                if (ustawienia.ImportFz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 1 AND dok.dok_PodTyp = 0) ");
                }

                if (ustawienia.ImportKfz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 5 AND dok.dok_PodTyp = 0) ");
                }

                if (ustawienia.ImportZd)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 15) ");
                }

                if (ustawienia.ImportPm)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 9) ");
                }

                if (ustawienia.ImportRz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 3) ");
                }

                if (ustawienia.ImportFz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 1) ");
                }

                if (ustawienia.ImportKfz)
                {
                    if (opcjeWhere.Length > 0)
                        opcjeWhere.Append(" OR ");

                    opcjeWhere.AppendLine(" (dok.dok_Typ = 5) ");
                }

                // The parentheses keep the OR group from binding with the AND filters that follow.
                // For example, "(A OR B) AND date" limits both types by date. When only a lower
                // date triggered this branch, the group is "( 1=1 )", so no type restriction
                // applies.
                query.AppendLine(opcjeWhere.Length > 0 ? string.Format("( {0} )", opcjeWhere) : "( 1=1 )");

                if (dataOd > DateTime.MinValue)
                {
                    // Written as year/month/day at midnight, so every document issued on the start
                    // day is included.
                    query.AppendLine(string.Format(@" AND dok.dok_DataWyst >= CONVERT(datetime, '{0}/{1}/{2} 00:00:00', 120)",
                    dataOd.Year, dataOd.Month, dataOd.Day));
                }

                // The upper bound is checked only inside this branch. With every import switch off
                // and no lower date, dataDo has no effect on the query.
                if (dataDo < DateTime.MaxValue)
                {
                    // The bound is set to 23:59:59, so documents issued at any time on the end day
                    // are still included.
                    query.AppendLine(string.Format(@" AND dok.dok_DataWyst <= CONVERT(datetime, '{0}/{1}/{2} 23:59:59', 120)",
                    dataDo.Year, dataDo.Month, dataDo.Day));
                }
            }
            else
            {
                // A neutral condition, so that every later filter can begin with AND whether or
                // not type or date filters were added.
                query.AppendLine(" WHERE 1=1 ");
            }

            // Status filtering needs both the global feature switch in AdminPrefs and a non-empty
            // list of active statuses. A null list or an empty list skips the filter.
            if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtFiltrowanieStatusuDokumentu == true && (ustawienia.AktywneStatusyDokumentu?.Any() == true))
            {
                // The status enum values are cast to int before being joined into the IN list,
                // because dok_Status is compared numerically.
                string statusy = Laczenie.ZlaczKlauzuleIN(ustawienia.AktywneStatusyDokumentu.Select(x => (int)x).ToList());

                query.AppendLine(" AND dok.dok_Status IN (" + statusy + ") ");
            }

            // Warehouse filter precedence: the parameter symbol first, then the parameter id, then
            // the settings symbol list, then the settings id list. Only the first one present is
            // applied.
            if (!String.IsNullOrWhiteSpace(parametry.SymbolMagazynu))
            {
                // The symbol passes through MsSQLService.Escape before it is placed between quotes
                // in the SQL text.
                query.AppendLine(" AND mag.mag_Symbol = '" + MsSQLService.Escape(parametry.SymbolMagazynu) + "' ");
            }
            else if (parametry.IdMagazynu > 0)
            {
                query.AppendLine($" AND dok.dok_MagId = {parametry.IdMagazynu} ");
            }
            else if (ustawienia.AktywneMagazyny != null && ustawienia.AktywneMagazyny.Any())
            {
                // Filtering on mag.mag_Symbol drops documents with no warehouse, because the
                // left-joined symbol is null for them.
                query.AppendLine(" AND mag.mag_Symbol IN (" + Laczenie.ZlaczKlauzuleIN(ustawienia.AktywneMagazyny) + ") ");
            }
            else if (ustawienia.AktywneMagazyny2 != null && ustawienia.AktywneMagazyny2.Any())
            {
                // Distinct removes repeated warehouse ids before they are joined into the IN list.
                List<int> ids = ustawienia.AktywneMagazyny2.Select(x => x.Id).Distinct().ToList();

                query.AppendLine(" AND dok.dok_MagId IN (" + Laczenie.ZlaczKlauzuleIN(ids) + ") ");
            }

            // Flag filter precedence follows the same pattern as the warehouse filter: the
            // parameter text, then the parameter id, then the settings text list, then the
            // settings id list.
            if (!String.IsNullOrWhiteSpace(parametry.Flaga))
            {
                // Any flag condition drops documents that have no flag value in groups 4 to 13,
                // because the left-joined flag columns are null for them.
                query.AppendLine(" AND fl.flg_Text = '" + MsSQLService.Escape(parametry.Flaga) + "' ");
            }
            else if (parametry.IdFlagi > 0)
            {
                query.AppendLine($" AND flw.flw_IdFlagi = {parametry.IdFlagi} ");
            }
            else if (ustawienia.AktywneFlagi != null && ustawienia.AktywneFlagi.Any())
            {
                query.AppendLine(" AND fl.flg_Text IN (" + Laczenie.ZlaczKlauzuleIN(ustawienia.AktywneFlagi) + ") ");
            }
            else if (ustawienia.AktywneFlagi2 != null && ustawienia.AktywneFlagi2.Any())
            {
                List<int> idFlag = ustawienia.AktywneFlagi2.Select(x => x.Id).Distinct().ToList();

                query.AppendLine(" AND flw.flw_IdFlagi IN (" + Laczenie.ZlaczKlauzuleIN(idFlag) + ") ");
            }

            // A category given in the parameters overrides the category list stored in the
            // settings.
            if (parametry.IdKategorii > 0)
            {
                query.AppendLine($" AND dok.dok_KatId = {parametry.IdKategorii} ");
            }
            else if (ustawienia.AktywneKategorie != null && ustawienia.AktywneKategorie.Any())
            {
                List<int> idsKategorii = ustawienia.AktywneKategorie.Select(x => x.Id).ToList();

                query.AppendLine(" AND dok.dok_KatId IN (" + Laczenie.ZlaczKlauzuleIN(idsKategorii) + ") ");
            }

            // The single-id and id-list filters are ANDed, so when both are given a document must
            // satisfy both to be returned.
            if (parametry.Id > 0)
            {
                query.AppendLine($" AND dok.dok_Id = {parametry.Id}");
            }

            // A null list and an empty list are treated alike, and both skip this filter.
            if (parametry.IdDokumentow?.Any() == true)
            {
                string inClauseDokIds = Laczenie.ZlaczKlauzuleIN(parametry.IdDokumentow);

                query.AppendLine(" AND dok.dok_Id IN (" + inClauseDokIds + ")");
            }

            // IsNullOrEmpty is used here, so a number made only of spaces still adds a filter. The
            // original-number and subtitle filters below use IsNullOrWhiteSpace instead.
            if (!String.IsNullOrEmpty(parametry.NumerPelnyDokumentu))
            {
                string pattern = parametry.NumerPelnyDokumentu;

                // With this setting on, "ABC" becomes "%ABC%" and matches anywhere in the number.
                // With it off, the LIKE pattern has to match the whole number.
                if (ustawienia.DodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze)
                {
                    pattern = "%" + pattern + "%";
                }

                query.AppendLine(" AND dok.dok_NrPelny LIKE '" + MsSQLService.Escape(pattern) + "' ");
            }

            // The running number is compared with = and never receives wildcards, whatever the
            // setting says.
            if (!String.IsNullOrEmpty(parametry.NumerKolejnyDokumentu))
            {
                query.AppendLine(" AND dok.dok_Nr = '" + MsSQLService.Escape(parametry.NumerKolejnyDokumentu) + "' ");
            }

            // The original number follows the same wildcard rule as the full document number.
            if (!String.IsNullOrWhiteSpace(parametry.NumerOryginalu))
            {
                string pattern = parametry.NumerOryginalu;

                if (ustawienia.DodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze)
                {
                    pattern = "%" + pattern + "%";
                }

                query.AppendLine(" AND dok.dok_NrPelnyOryg LIKE '" + MsSQLService.Escape(pattern) + "' ");
            }

            // The subtitle filter also uses the wildcard setting, although that setting is named
            // for number searches.
            if (!String.IsNullOrWhiteSpace(parametry.Podtytul))
            {
                string pattern = parametry.Podtytul;

                if (ustawienia.DodawajWieloznacznikiPrzyWyszukiwaniuPoNumerze)
                {
                    pattern = "%" + pattern + "%";
                }

                query.AppendLine(" AND dok.dok_Podtytul LIKE '" + MsSQLService.Escape(pattern) + "' ");
            }

            if (parametry.IdTowaru > 0)
            {
                // A document matches if any of its positions references the item, through either
                // the commercial link or the warehouse link.
                query.AppendLine($" AND EXISTS(SELECT * FROM dok_Pozycja WHERE ob_TowId = {parametry.IdTowaru} AND (ob_DokHanId = dok.dok_Id OR ob_DokMagId = dok.dok_Id))");
            }

            // "ORDER BY 1" sorts by the first select column, DOK_ID. It also decides which rows a
            // TOP limit keeps.
            if (parametry.SortowanieAsc)
            {
                query.AppendLine(" ORDER BY 1 ASC");
            }
            else
            {
                query.AppendLine(" ORDER BY 1 DESC ");
            }

            // Runs the finished text through the shared database connection and returns its rows
            // unchanged.
            DataTable rozszerzoneDane = _baza.UruchomQuery(query.ToString());

            // Stops the timer started at the beginning of the method and records how long this
            // method took.
            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());

            return rozszerzoneDane;
        }
        #endregion
    }
}
