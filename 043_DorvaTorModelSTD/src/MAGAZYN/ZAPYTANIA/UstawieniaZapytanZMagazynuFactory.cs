/*
 * Builds preset query sets: one for a product record and one for document lines. Each entry is a
 * ZapytanieZMagazynu with a table name, a single- or multi-row table type, template names, and SQL
 * text containing a {{ID}} placeholder that GetZapytanie later replaces with a record id.
 * ZapytaniaMagazynuService.DodajDefinicje can turn each entry into a row of the definitions table.
 * Both methods are static and create a new UstawieniaZapytanZMagazynu on every call, so one caller
 * changing its result does not affect another.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;

namespace DorvaTor.ModelSTD.MAGAZYN.ZAPYTANIA
{
    public class UstawieniaZapytanZMagazynuFactory
    {
        /// <summary>
        /// Returns five queries keyed by the product id: general product data, features, barcodes,
        /// kit components and tw_JednMiary rows.
        /// </summary>
        public static UstawieniaZapytanZMagazynu DlaSubiektaGtTowar()
        {
            UstawieniaZapytanZMagazynu ust = new UstawieniaZapytanZMagazynu();

            // Single-row entry with an empty row template; only multi-row entries below set
            // NazwaSzablonuWiersza.
            ZapytanieZMagazynu towarOgolne = new ZapytanieZMagazynu();
            towarOgolne.NazwaTabeli = "SGT_TOWAR_OGOLNE";
            towarOgolne.TypTabeli = TypTabeliDodatkowej.Jednowierszowa;
            towarOgolne.NazwaSzablonu = "SUBIEKT_GT_TOWAR_OGOLNE";
            towarOgolne.NazwaSzablonuWiersza = string.Empty;
            // The LEFT OUTER JOINs keep a product that has no group or producer, returning null
            // for grt_Nazwa and kh_Symbol. WITH (NOLOCK) reads without shared locks, so
            // uncommitted changes may be seen. The CASE columns add text labels next to the
            // numeric codes.
            towarOgolne.Zapytanie = @"SELECT
	tw__Towar.tw_Id
	,tw__Towar.tw_Zablokowany
	,CASE tw__Towar.tw_Zablokowany
		WHEN 0 THEN 'Nie'
		WHEN 1 THEN 'Tak'
	END AS tw_Zablokowany_nazwa
	,tw__Towar.tw_Rodzaj
	,CASE tw__Towar.tw_Rodzaj
		WHEN 1 THEN 'Towar'
		WHEN 2 THEN 'Usługa'
		WHEN 4 THEN 'Opakowanie'
		WHEN 8 THEN 'Komplet'
		END AS tw_Rodzaj_nazwa
	,tw__Towar.tw_Symbol
	,tw__Towar.tw_DostSymbol
	,tw__Towar.tw_Nazwa
	,tw__Towar.tw_UrzNazwa
	,tw__Towar.tw_Opis
	,tw__Towar.tw_PodstKodKresk
	,tw__Towar.tw_JednMiary
	,tw__Towar.tw_KontrolaTW
	,CASE tw__Towar.tw_KontrolaTW
		WHEN 0 THEN 'Nie'
		WHEN 1 THEN 'Tak'
	END AS tw_KontrolaTW_nazwa
	,tw__Towar.tw_StanMin
	,tw__Towar.tw_JednStanMin
	,tw__Towar.tw_DniWaznosc
	,tw__Towar.tw_IdGrupa
	,sl_GrupaTw.grt_Nazwa AS tw_IdGrupa_nazwa
	,tw__Towar.tw_Pole1
	,tw__Towar.tw_Pole2
	,tw__Towar.tw_Pole3
	,tw__Towar.tw_Pole4
	,tw__Towar.tw_Pole5
	,tw__Towar.tw_Pole6
	,tw__Towar.tw_Pole7
	,tw__Towar.tw_Pole8
	,tw__Towar.tw_Uwagi
	,tw__Towar.tw_Objetosc
	,tw__Towar.tw_Masa
	,tw__Towar.tw_Charakter
	,tw__Towar.tw_IdProducenta
	,kh__Kontrahent.kh_Symbol tw_IdProducenta_symbol
	,tw__Towar.tw_Wysokosc
	,tw__Towar.tw_Szerokosc
	,tw__Towar.tw_Glebokosc
	
FROM tw__Towar WITH (NOLOCK)
	LEFT OUTER JOIN sl_GrupaTw WITH (NOLOCK) ON (tw__Towar.tw_IdGrupa = sl_GrupaTw.grt_Id)
	LEFT OUTER JOIN kh__Kontrahent WITH (NOLOCK) ON (tw__Towar.tw_IdProducenta = kh__Kontrahent.kh_Id)
WHERE tw__Towar.tw_Id = {{ID}}";
            
            ust.Zapytania.Add(towarOgolne);

            // Multi-row entries pair a section template (NazwaSzablonu) with a row template
            // (NazwaSzablonuWiersza); this one returns one row per feature linked to the product.
            ZapytanieZMagazynu dodatkoweIndeksy = new ZapytanieZMagazynu();
            dodatkoweIndeksy.NazwaTabeli = "SGT_TOWAR_CECHY";
            dodatkoweIndeksy.TypTabeli = TypTabeliDodatkowej.Wielowierszowa;
            dodatkoweIndeksy.NazwaSzablonu = "SUBIEKT_GT_TOWAR_CECHY";
            dodatkoweIndeksy.NazwaSzablonuWiersza = "SUBIEKT_GT_TOWAR_CECHY_WIERSZ";
            dodatkoweIndeksy.Zapytanie = @"SELECT 
	tw_CechaTw.cht_IdCecha
	,sl_CechaTw.ctw_Nazwa
FROM tw_CechaTw WITH(NOLOCK)
	LEFT OUTER JOIN sl_CechaTw WITH(NOLOCK) ON (tw_CechaTw.cht_IdCecha = sl_CechaTw .ctw_Id)
WHERE tw_CechaTw.cht_IdTowar = {{ID}}";


            ust.Zapytania.Add(dodatkoweIndeksy);

            // Lists the tw_KodKreskowy rows of the product; unlike the other multi-row entries, it
            // sets no row template.
            ZapytanieZMagazynu kodyDostawcy = new ZapytanieZMagazynu();
            kodyDostawcy.NazwaTabeli = "SGT_TOWAR_KODY";
            kodyDostawcy.TypTabeli = TypTabeliDodatkowej.Wielowierszowa;
            kodyDostawcy.NazwaSzablonu = "SUBIEKT_GT_TOWAR_KODY";
            kodyDostawcy.Zapytanie = @"SELECT
	tw_KodKreskowy.kk_Id
	,tw_KodKreskowy.kk_Kod
FROM tw_KodKreskowy WITH(NOLOCK)
WHERE tw_KodKreskowy.kk_IdTowar = {{ID}}";

            ust.Zapytania.Add(kodyDostawcy);

            // Here {{ID}} is compared with kpl_IdKomplet, so the id is the kit and each result row
            // is one component with kpl_Liczba and its symbol and name.
            ZapytanieZMagazynu towarySkladowe = new ZapytanieZMagazynu();
            towarySkladowe.NazwaTabeli = "SGT_TOWAR_SKLADNIKI";
            towarySkladowe.TypTabeli = TypTabeliDodatkowej.Wielowierszowa;
            towarySkladowe.NazwaSzablonu = "SUBIEKT_GT_TOWAR_SKLADNIKI";
            towarySkladowe.NazwaSzablonuWiersza = "SUBIEKT_GT_TOWAR_SKLADNIKI_WIERSZ";
            towarySkladowe.Zapytanie = @"SELECT
	tw_Komplet.kpl_IdKomplet
	,tw_Komplet.kpl_IdSkladnik
	,tw_Komplet.kpl_Liczba
	,tw__Towar.tw_Symbol
	,tw__Towar.tw_Nazwa
FROM tw_Komplet WITH(NOLOCK)
	LEFT OUTER JOIN tw__Towar WITH(NOLOCK) ON (tw_Komplet.kpl_IdSkladnik = tw__Towar.tw_Id)
WHERE tw_Komplet .kpl_IdKomplet = {{ID}}";

            ust.Zapytania.Add(towarySkladowe);

            // One row per tw_JednMiary entry of the product, giving jm_IdJednMiary and
            // jm_Przelicznik.
            ZapytanieZMagazynu przeliczaJM = new ZapytanieZMagazynu();
            przeliczaJM.NazwaTabeli = "SGT_TOWAR_JM";
            przeliczaJM.TypTabeli = TypTabeliDodatkowej.Wielowierszowa;
            przeliczaJM.NazwaSzablonu = "SUBIEKT_GT_TOWAR_JM";
            przeliczaJM.NazwaSzablonuWiersza = "SUBIEKT_GT_TOWAR_JM_WIERSZ";
            przeliczaJM.Zapytanie = @"SELECT
	tw_JednMiary.jm_IdJednMiary
	,tw_JednMiary.jm_Przelicznik
FROM tw_JednMiary WITH(NOLOCK)
WHERE tw_JednMiary .jm_IdTowar = {{ID}}";

            ust.Zapytania.Add(przeliczaJM);
            return ust;
        }


        /// <summary>
        /// Ustawienia wywoływane dla wszystkich
        /// </summary>
        public static UstawieniaZapytanZMagazynu DlaSubiektaGTDokument()
        {
            // The two entries share NazwaTabeli "POZYCJE" and the same section template; only the
            // second is multi-row and carries a row template and SQL.
            UstawieniaZapytanZMagazynu ust = new UstawieniaZapytanZMagazynu();
            ZapytanieZMagazynu sekcjaPozycje = new ZapytanieZMagazynu();
            sekcjaPozycje.NazwaTabeli = "POZYCJE";
            sekcjaPozycje.TypTabeli = TypTabeliDodatkowej.Jednowierszowa;
            sekcjaPozycje.NazwaSzablonu = "SUBIEKT_GT_DOK_SZCZEGOLY_POZYCJE";
            // With an empty query, GetZapytanie finds no {{ID}} and returns the empty string
            // unchanged.
            sekcjaPozycje.Zapytanie = string.Empty;
            ust.Zapytania.Add(sekcjaPozycje);

            ZapytanieZMagazynu sekcjaPozycjeWiersze = new ZapytanieZMagazynu();
            sekcjaPozycjeWiersze.NazwaTabeli = "POZYCJE";
            sekcjaPozycjeWiersze.TypTabeli = TypTabeliDodatkowej.Wielowierszowa;
            sekcjaPozycjeWiersze.NazwaSzablonu = "SUBIEKT_GT_DOK_SZCZEGOLY_POZYCJE";
            sekcjaPozycjeWiersze.NazwaSzablonuWiersza = "SUBIEKT_GT_DOK_SZCZEGOLY_POZYCJE_WIERSZ";
            // Here {{ID}} is the document id compared with ob_DokHanId, giving one row per
            // document line with quantity, unit and the product symbol and name from tw__Towar.
            sekcjaPozycjeWiersze.Zapytanie = @"SELECT 
	dok_Pozycja.ob_DokHanLp
	,dok_Pozycja.ob_Ilosc
	,dok_Pozycja.ob_Jm
	,dok_Pozycja.ob_TowId
	,tw__Towar.tw_Symbol
	,tw__Towar.tw_Nazwa

FROM dok_Pozycja WITH (NOLOCK)
	LEFT OUTER JOIN tw__Towar WITH (NOLOCK) ON (dok_Pozycja.ob_TowId = tw__Towar.tw_Id)
WHERE ob_DokHanId = {{ID}}";

            ust.Zapytania.Add(sekcjaPozycjeWiersze);

            return ust;
        }
    }
}
