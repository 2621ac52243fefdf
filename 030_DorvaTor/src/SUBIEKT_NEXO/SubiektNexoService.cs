using DorvaTor;
using DorvaTor.Model;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.Model.SubiektNexo.URZADZENIA;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.SUBIEKT_NEXO.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_NEXO
{
	/// <summary>
	/// Pobiera dane z bazy SubiektNexo
	/// </summary>
	public class SubiektNexoService :  IZapisNrLpWUwagach, IZapisNrLp, ISubiektNexoDefinicjePolWlasnych, ISubiektNexoPoleWlasne, IWyszukiwanieKontrahentaSubiektBexo, IZrodloDoKompletacji, IZapisywanieInformacjiDoPolanexo, IPobieranieDokumentuSubiektNexo
	{
		/// <summary>
		/// The connection wrapper behind every query and update in this class. It is assigned once
		/// in the constructor and has a private setter, so one service instance always works
		/// against the same database.
		/// </summary>
		public Baza Baza { get; private set; }

		/// <summary>
		/// Only wraps the configuration in a new Baza; this class issues no query here, so the
		/// first sign of a bad connection comes from the first data call or from TestujPolaczenie.
		/// </summary>
		public SubiektNexoService(KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja)
		{
			this.Baza = new Baza(konfiguracja);
		}

		/// <summary>
		/// Joins the current culture's short date pattern and long time pattern with a single
		/// space; under en-US this gives "M/d/yyyy h:mm:ss tt". The result follows the thread's
		/// culture, so it differs between machines and users.
		/// </summary>
		public static string GetFormatDaty()
		{
			var zwrot = System.Globalization.CultureInfo.CurrentCulture;
			return string.Format("{0} {1}", zwrot.DateTimeFormat.ShortDatePattern, zwrot.DateTimeFormat.LongTimePattern);
		}

		/// <summary>
		/// Loads one document by id through the general PobierzDokumenty path, so the returned
		/// object carries the same addresses, payments and optional custom fields as a list result.
		/// Returns null when the id matches nothing.
		/// </summary>
		public DokumentSubiektNexo PobierzDokument(int idDokumentu, bool pobierajPolaWlasne,
			UstawieniaWyboruAdresuSubiektNexo wyborAdresu)
		{
			var parametry = new ParametryWyszukiwaniaSubiektNexo();
			parametry.IdDokumentu = idDokumentu;

			// The date range and date kind have no effect here: once IdDokumentu is above zero,
			// PobierzDokumenty skips every date, symbol and text filter, and the empty
			// TypyDokumentow list is accepted because the id is set.
			var lista = PobierzDokumenty(RodzajDatySubiektNexo.Utworzenia, DateTime.MinValue, DateTime.MaxValue, parametry, pobierajPolaWlasne, wyborAdresu);

			if (lista == null || !lista.Any())
			{
				return null;
			}

			// A single id can still return several rows when one of the header query's LEFT JOINs
			// matches more than one row for this document; that case is rejected rather than
			// returning one of the copies at random.
			if (lista.Count > 1)
			{
				throw new InvalidOperationException(string.Format("Są {0} dokumenty od ID: {1}. Nie można pobrać dokumentu.", lista.Count, idDokumentu));
			}

			return lista.FirstOrDefault();
		}


		/// <summary>
		/// Builds one header query from the search parameters, turns each row into a
		/// DokumentSubiektNexo, and then loads payments and, if pobierajPolaWlasne is set, custom
		/// fields in bulk, so the number of queries grows with batches and symbols rather than with
		/// documents. Rows come back newest id first, numbered from 1 in LP.
		/// </summary>
		internal List<DokumentSubiektNexo> PobierzDokumenty(RodzajDatySubiektNexo rodzajDaty, DateTime dataOd, DateTime dataDo,
			ParametryWyszukiwaniaSubiektNexo parametry, bool pobierajPolaWlasne, UstawieniaWyboruAdresuSubiektNexo ustawieniaAdresow)
		{
			// Either a document id or at least one document type is required. TypyDokumentow is
			// read here without a null check, so it must be a non-null list even when only an id
			// is given.
			if (!parametry.TypyDokumentow.Any() && parametry.IdDokumentu == 0)
			{
				throw new KomunikatException("Przed pobraniem dokumentów należy wskazać przynajmniej jeden typ dokumentu.");
			}

			List<DokumentSubiektNexo> dokumentyDoZwrotu = new List<DokumentSubiektNexo>();

			
			// The select below returns one row per document. It covers four party roles (podmiot,
			// odbiorca, nabywcaSprzedawca, dostawca), each with a main and a delivery address,
			// plus the internal and external delivery place, header timestamps, flag, status,
			// category and currency.
			var sb = new StringBuilder();

			// Party names come from PodmiotHistorie joined on PodmiotDlaKtoregoNajnowsza_Id, while
			// addresses come from the AdresHistorie row the document itself references.
			// NR_DOKUMENTU_KONCOWEGO takes the realising document with the highest id, and
			// CZY_ZALICZKA_KONCOWA takes Koncowa from the aspect row with the highest id. Each
			// scalar subquery in the select list must return at most one row, or SQL Server fails
			// the whole query. WHERE 1=1 lets every optional filter below start with AND.
			sb.AppendLine(
				@"select
	dok.Id as ID,
	 dok.NumerWewnetrzny_PelnaSygnatura as NUMER_WEW_PELNY,
	 dok.DataWydaniaWystawienia,
	 dok.DataSprzedazy AS DokumentHandlowy_DataSprzedazy,
    dok.BlokujRealizacje AS BLOKADA_REALIZACJI,

(SELECT  TOP 1
			DokumentRealizujacy.NumerWewnetrzny_PelnaSygnatura 
FROM ModelDanychContainer.DokumentDokument real
LEFT 	OUTER JOIN ModelDanychContainer.Dokumenty DokumentRealizujacy ON (real.DokumentyRealizujace_Id  = DokumentRealizujacy.Id       )
WHERE real.DokumentyRealizowane_Id = dok.Id   
ORDER BY real.DokumentyRealizujace_Id DESC

) AS NR_DOKUMENTU_KONCOWEGO,
	 dok.PodmiotId AS PodmiotId,
	 PodmiotHistorie_podmiot.NazwaSkrocona as PodmiotNazwa,
	 PodmiotHistorie_podmiot.Nazwa as PodmiotNazwaPelna,
	 PodmiotHistorie_podmiot.Sygnatura_PelnaSygnatura as PodmiotSygnatura,
	 ( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 1     and Podmiot_Id = dok.PodmiotId ) as PodmiotTelefon,
	 ( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 3     and Podmiot_Id = dok.PodmiotId ) as PodmiotEmail,
	 dok.AdresKontrahentaId as PodmiotAdresId,
	 Adresy_podmiot.Panstwo_Id As PodmiotPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_podmiot.Panstwo_Id) AS PodmiotPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_podmiot.Panstwo_Id) AS PodmiotPanstwoNazwa,
	 AdresySzczegoly_podmiot.KodPocztowy AS PodmiotKodPocztowy,
	 AdresySzczegoly_podmiot.Miejscowosc AS PodmiotMiejscowosc,
	 AdresySzczegoly_podmiot.Ulica AS PodmiotUlica,
	 AdresySzczegoly_podmiot.NrDomu AS PodmiotNumerDomu,
	 AdresySzczegoly_podmiot.NrLokalu AS PodmiotNumerLokalu,

	 dok.AdresDostawPodmiotuId as PodmiotAdresDostawId,
	 Adresy_podmiotDostawy.Nazwa As PodmiotDostawyNazwa,
	 Adresy_podmiotDostawy.Panstwo_Id As PodmiotDostawyPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_podmiotDostawy.Panstwo_Id) AS PodmiotDostawyPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_podmiotDostawy.Panstwo_Id) AS PodmiotDostawyPanstwoNazwa,
	 AdresySzczegoly_podmiotDostawy.KodPocztowy AS PodmiotDostawyKodPocztowy,
	AdresySzczegoly_podmiotDostawy.Miejscowosc AS PodmiotDostawyMiejscowosc,
	 AdresySzczegoly_podmiotDostawy.Ulica AS PodmiotDostawyUlica,
	 AdresySzczegoly_podmiotDostawy.NrDomu AS PodmiotDostawyNumerDomu,
	 AdresySzczegoly_podmiotDostawy.NrLokalu AS PodmiotDostawyNumerLokalu,

	  dok.OdbiorcaId,
	 ( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 1     and Podmiot_Id = dok.OdbiorcaId ) as OdbiorcaTelefon,
	( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 3     and Podmiot_Id = dok.OdbiorcaId ) as OdbiorcaEmail,
	dok.AdresOdbiorcyId as OdbiorcaAdresId,
	PodmiotHistorie_odbiorca.NazwaSkrocona as OdbiorcaNazwa,
	 PodmiotHistorie_odbiorca.Nazwa as OdbiorcaNazwaPelna,
	 PodmiotHistorie_odbiorca.Sygnatura_PelnaSygnatura as OdbiorcaSygnatura,
	 
Adresy_odbiorca.Panstwo_Id As OdbiorcaPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_odbiorca.Panstwo_Id) AS OdbiorcaPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_odbiorca.Panstwo_Id) AS OdbiorcaPanstwoNazwa,
	 AdresySzczegoly_odbiorca.KodPocztowy AS OdbiorcaKodPocztowy,
	 AdresySzczegoly_odbiorca.Miejscowosc AS OdbiorcaMiejscowosc,
	 AdresySzczegoly_odbiorca.Ulica AS OdbiorcaUlica,
	 AdresySzczegoly_odbiorca.NrDomu AS OdbiorcaNumerDomu,
	 AdresySzczegoly_odbiorca.NrLokalu AS OdbiorcaNumerLokalu,

	 dok.AdresDostawOdbiorcyId as OdbiorcaAdresDostawId,
	 Adresy_odbiorcaDostawy.Nazwa As OdbiorcaDostawyNazwa,
	 Adresy_odbiorcaDostawy.Panstwo_Id As OdbiorcaDostawyPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_odbiorcaDostawy.Panstwo_Id) AS OdbiorcaDostawyPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_odbiorcaDostawy.Panstwo_Id) AS OdbiorcaDostawyPanstwoNazwa,
	 AdresySzczegoly_odbiorcaDostawy.KodPocztowy AS OdbiorcaDostawyKodPocztowy,
	AdresySzczegoly_odbiorcaDostawy.Miejscowosc AS OdbiorcaDostawyMiejscowosc,
	 AdresySzczegoly_odbiorcaDostawy.Ulica AS OdbiorcaDostawyUlica,
	 AdresySzczegoly_odbiorcaDostawy.NrDomu AS OdbiorcaDostawyNumerDomu,
	 AdresySzczegoly_odbiorcaDostawy.NrLokalu AS OdbiorcaDostawyNumerLokalu,

	 dok.NabywcaSprzedawcaId,
	( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 1     and Podmiot_Id = dok.NabywcaSprzedawcaId ) as NabywcaSprzedawcaTelefon,
	( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 3     and Podmiot_Id = dok.NabywcaSprzedawcaId ) as NabywcaSprzedawcaEmail,
	dok.AdresNabywcySprzedawcyId as NabywcaSprzedawcaAdresId,
	PodmiotHistorie_nabywcaSprzedawca.NazwaSkrocona as NabywcaSprzedawcaNazwa,
	 PodmiotHistorie_nabywcaSprzedawca.Nazwa as NabywcaSprzedawcaNazwaPelna,
	 PodmiotHistorie_nabywcaSprzedawca.Sygnatura_PelnaSygnatura as NabwycaSprzedawcaSygnatura,
	 Adresy_nabywcaSprzedawca.Panstwo_Id As NabywcaSprzedawcaPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_nabywcaSprzedawca.Panstwo_Id) AS NabwycaSprzedawcaPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_nabywcaSprzedawca.Panstwo_Id) AS NabywcaSprzedawcaPanstwoNazwa,
	 AdresySzczegoly_nabywcaSprzedawca.KodPocztowy AS NabywcaSprzedawcaKodPocztowy,
	 AdresySzczegoly_nabywcaSprzedawca.Miejscowosc AS NabwycaSprzedawcaMiejscowosc,
	 AdresySzczegoly_nabywcaSprzedawca.Ulica AS NabywcaSprzedawcaUlica,
	 AdresySzczegoly_nabywcaSprzedawca.NrDomu AS NabywcaSprzedawcaNumerDomu,
	 AdresySzczegoly_nabywcaSprzedawca.NrLokalu AS NabywcaSprzedawcaNumerLokalu,

	 dok.AdresDostawNabywcySprzedawcyId as NabywcaSprzedawcaAdresDostawId,
	 Adresy_nabywcaSprzedawcaDostawy.Nazwa As NabywcaSprzedawcaDostawyNazwa,
	 Adresy_nabywcaSprzedawcaDostawy.Panstwo_Id As NabywcaSprzedawcaDostawyPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_nabywcaSprzedawcaDostawy.Panstwo_Id) AS NabywcaSprzedawcaDostawyPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_nabywcaSprzedawcaDostawy.Panstwo_Id) AS NabywcaSprzedawcyDostawyPanstwoNazwa,
	 AdresySzczegoly_nabywcaSprzedawcaDostawy.KodPocztowy AS NabywcaSprzedawcaDostawyKodPocztowy,
	AdresySzczegoly_nabywcaSprzedawcaDostawy.Miejscowosc AS NabywcaSprzedawcaDostawyMiejscowosc,
	 AdresySzczegoly_nabywcaSprzedawcaDostawy.Ulica AS NabywcaSprzedawcaDostawyUlica,
	 AdresySzczegoly_nabywcaSprzedawcaDostawy.NrDomu AS NabywcaSprzedawcaDostawyNumerDomu,
	 AdresySzczegoly_nabywcaSprzedawcaDostawy.NrLokalu AS NabywcaSprzedawcyDostawyNumerLokalu,

	  dok.DostawcaId,
	 ( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 1     and Podmiot_Id = dok.DostawcaId) as DostawcaTelefon,
	( select Wartosc from ModelDanychContainer.Kontakty where Podstawowy = 1 and Rodzaj_Id = 3     and Podmiot_Id = dok.DostawcaId) as DostawcaEmail,
	 dok.AdresDostawcyId as DostawcaAdresId,
	PodmiotHistorie_dostawca.NazwaSkrocona as DostawcaNazwa,
	 PodmiotHistorie_dostawca.Nazwa as DostawcaNazwaPelna,
	 PodmiotHistorie_dostawca.Sygnatura_PelnaSygnatura as DostawcaSygnatura,
	 Adresy_dostawca.Panstwo_Id As DostawcaPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_dostawca.Panstwo_Id) AS DostawcaPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_dostawca.Panstwo_Id) AS DostawcaPanstwoNazwa,
	 AdresySzczegoly_dostawca.KodPocztowy AS DostawcaKodPocztowy,
	 AdresySzczegoly_dostawca.Miejscowosc AS DostawcaMiejscowosc,
	 AdresySzczegoly_dostawca.Ulica AS DostawcaUlica,
	 AdresySzczegoly_dostawca.NrDomu AS DostawcaNumerDomu,
	 AdresySzczegoly_dostawca.NrLokalu AS DostawcaNumerLokalu,
 
 dok.AdresDostawDostawcyId as DostawcaAdresDostawId,
	 Adresy_dostawcaDostawy.Nazwa As DostawcaDostawyNazwa,
	 Adresy_dostawcaDostawy.Panstwo_Id As DostawcaDostawyPanstwoId,
	 (SELECT panstwa.KodPanstwaUE FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_dostawcaDostawy.Panstwo_Id) AS DostawcaDostawyPanstwoKod,
	 (SELECT panstwa.Nazwa FROM ModelDanychContainer.Panstwa panstwa WHERE panstwa.Id = Adresy_dostawcaDostawy.Panstwo_Id) AS DostawcaDostawyPanstwoNazwa,
	 AdresySzczegoly_dostawcaDostawy.KodPocztowy AS DostawcaDostawyKodPocztowy,
	AdresySzczegoly_dostawcaDostawy.Miejscowosc AS DostawcaDostawyMiejscowosc,
	 AdresySzczegoly_dostawcaDostawy.Ulica AS DostawcaDostawyUlica,
	 AdresySzczegoly_dostawcaDostawy.NrDomu AS DostawcaDostawyNumerDomu,
	 AdresySzczegoly_dostawcaDostawy.NrLokalu AS DostawcaDostawyNumerLokalu,
 
	 dok.MiejsceDostawyId as MD_ID,
	 adresHistorieWew.Adres_Id as MD_ID_ADR,
	 (SELECT Nazwa FROM ModelDanychContainer.TypyAdresow WHERE Id = adresHistorieWew.TypAdresu_Id) AS MD_TYP,
	 adresHistorieWew.Nazwa as MD_NAZWA,
	 adresHistorieWew.Linia1 as MD_LINIA1,
	 adresHistorieWew.Linia2 as MD_LINIA2,
	 adresHistorieWew.Linia3 as MD_LINIA3,
	  (SELECT p.Nazwa FROM ModelDanychContainer.Panstwa p WHERE p.Id = adresHistorieWew.Panstwo_Id) AS MD_PANSTWO,
	 (SELECT p.KodPanstwaUE FROM ModelDanychContainer.Panstwa p WHERE p.Id = adresHistorieWew.Panstwo_Id) as MD_PANSTWO_KOD, 
	 dok.MiejsceDostawyZewnetrzneId as MD_ZEW_ID,
	 adresHistorieZewn.Adres_Id as MD_ZEW_ID_ADR,
	 (SELECT Nazwa FROM ModelDanychContainer.TypyAdresow WHERE Id = adresHistorieZewn.TypAdresu_Id) AS MD_ZEW_TYP,
	 adresHistorieZewn.Nazwa as MD_ZEW_NAZWA,
	 adresHistorieZewn.Linia1 as MD_ZEW_LINIA1,
	 adresHistorieZewn.Linia2 as MD_ZEW_LINIA2,
	 adresHistorieZewn.Linia3 as MD_ZEW_LINIA3,
	  (SELECT p.Nazwa FROM ModelDanychContainer.Panstwa p WHERE p.Id = adresHistorieZewn.Panstwo_Id) AS MD_ZEW_PANSTWO,
	 (SELECT p.KodPanstwaUE FROM ModelDanychContainer.Panstwa p WHERE p.Id = adresHistorieZewn.Panstwo_Id) as MD_ZEW_PANSTWO_KOD, 
	 adresySzczegolyZewn.Id AS MDZS_ID,
	 adresySzczegolyZewn.Adres_Id AS MDZS_ID_ADR,
	 adresySzczegolyZewn.KodPocztowy AS MDZS_KOD_POCZT,
	 adresySzczegolyZewn.Miejscowosc AS MDZS_MIEJSCOWOSC,
	 adresySzczegolyZewn.Ulica AS MDZS_ULICA,
	 adresySzczegolyZewn.NrDomu AS MDZS_NR_DOM,
	 adresySzczegolyZewn.NrLokalu AS MDZS_NR_LOKAL, 
 
	 dok.MiejsceDostawyTyp,
	  (select sd.Nazwa from ModelDanychContainer.SposobyDostaw sd where sd.Id = dok.SposobDostawyId ) as SP_DOST,

	 (select pr.Nazwisko from ModelDanychContainer.Osoby pr where pr.Id = dok.WystawilaOsobaId) as OS_WYST,
	 (select mag.Symbol from ModelDanychContainer.Magazyny mag where mag.Id = dok.MagazynId) as MAG,
	 dok.Wartosc_NettoPoRabacie AS WARTOSC_NETTO,
	 dok.Wartosc_BruttoPoRabacie AS WARTOSC_BRUTTO,
    waluty.Symbol AS WALUTA,
	 dok.TerminRealizacji,
	 dok.KwotaDoZaplaty,
	 dok.Symbol,
	 dok.Tytul,
	 dok.Podtytul,
	 dok.Wystawil,
	 dok.Uwagi,
     dok.NumerPrzesylki,
	 dok.MasaTowarow, 
	 dok.NumerZewnetrzny, 
	 MasaOpakowan,
	 ne.Utworzono as DATA_UTW,
	 ne.Zmieniono as DATA_MOD,
	 ne.Usunieto as DATA_US, 
	 ne.Wydrukowano AS DATA_WYDRUKU,
	 ne.WydrukowanoOperatorNazwa AS OSOBA_DRUKUJACA, 
	 dok.Dokument_FlagaWlasna_Id AS DOK_FLAGA_ID, 
	 flagi.Nazwa AS ODK_FLAGA, 
	 dok.StatusDokumentuId AS DOK_STATUS_ID, 
	 statusy.Nazwa AS DOK_STATUS, 
	 statusy.Mnemonik AS DOK_STATUS_MNEMONIK, 
	 dok.KategoriaDokumentuId AS DOK_KATEGORIA_ID,
	 kat.Nazwa AS DOK_KATEGORIA,
    (SELECT TOP 1 aspekt.Koncowa FROM ModelDanychContainer.AspektyZaliczki aspekt WHERE aspekt.DokumentHandlowy_Id = dok.Id ORDER BY aspekt.Id DESC) CZY_ZALICZKA_KONCOWA
 
 FROM ModelDanychContainer.Dokumenty dok WITH (NOLOCK)
	LEFT OUTER JOIN ModelDanychContainer.NaglowkiEncji ne WITH (NOLOCK) ON (dok.Dokument_Naglowek_Id = ne.Id)

	LEFT OUTER JOIN ModelDanychContainer.PodmiotHistorie PodmiotHistorie_podmiot WITH (NOLOCK) ON (PodmiotHistorie_podmiot.PodmiotDlaKtoregoNajnowsza_Id = dok.PodmiotId) 
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_podmiot WITH (NOLOCK) ON (AdresHistorie_podmiot.Id = dok.AdresKontrahentaId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_podmiot WITH (NOLOCK) ON (Adresy_podmiot.Id = AdresHistorie_podmiot.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_podmiot WITH (NOLOCK) ON (AdresySzczegoly_podmiot.Adres_Id = AdresHistorie_podmiot.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_podmiotDostawy WITH (NOLOCK) ON (AdresHistorie_podmiotDostawy.Id = dok.AdresDostawPodmiotuId)
    LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_podmiotDostawy WITH (NOLOCK) ON (Adresy_podmiotDostawy.Id = AdresHistorie_podmiotDostawy.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_podmiotDostawy WITH (NOLOCK) ON (AdresySzczegoly_podmiotDostawy.Adres_Id = AdresHistorie_podmiotDostawy.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.PodmiotHistorie PodmiotHistorie_odbiorca WITH (NOLOCK) ON (PodmiotHistorie_odbiorca.PodmiotDlaKtoregoNajnowsza_Id = dok.OdbiorcaId) 
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_odbiorca WITH (NOLOCK) ON (AdresHistorie_odbiorca.Id = dok.AdresOdbiorcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_odbiorca WITH (NOLOCK) ON (Adresy_odbiorca.Id = AdresHistorie_odbiorca.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_odbiorca WITH (NOLOCK) ON (AdresySzczegoly_odbiorca.Adres_Id = AdresHistorie_odbiorca.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_odbiorcaDostawy WITH (NOLOCK) ON (AdresHistorie_odbiorcaDostawy.Id = dok.AdresDostawOdbiorcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_odbiorcaDostawy WITH (NOLOCK) ON (Adresy_odbiorcaDostawy.Id = AdresHistorie_odbiorcaDostawy.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_odbiorcaDostawy WITH (NOLOCK) ON (AdresySzczegoly_odbiorcaDostawy.Adres_Id = AdresHistorie_odbiorcaDostawy.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.PodmiotHistorie PodmiotHistorie_nabywcaSprzedawca WITH (NOLOCK) ON (PodmiotHistorie_nabywcaSprzedawca.PodmiotDlaKtoregoNajnowsza_Id = dok.NabywcaSprzedawcaId) 
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_nabywcaSprzedawca WITH (NOLOCK) ON (AdresHistorie_nabywcaSprzedawca.Id = dok.AdresNabywcySprzedawcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_nabywcaSprzedawca WITH (NOLOCK) ON (Adresy_nabywcaSprzedawca.Id = AdresHistorie_nabywcaSprzedawca.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_nabywcaSprzedawca WITH (NOLOCK) ON (AdresySzczegoly_nabywcaSprzedawca.Adres_Id = AdresHistorie_nabywcaSprzedawca.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_nabywcySprzedawcyDostawy WITH (NOLOCK) ON (AdresHistorie_nabywcySprzedawcyDostawy.Id = dok.AdresDostawNabywcySprzedawcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_nabywcaSprzedawcaDostawy WITH (NOLOCK) ON (Adresy_nabywcaSprzedawcaDostawy.Id = AdresHistorie_nabywcySprzedawcyDostawy.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_nabywcaSprzedawcaDostawy WITH (NOLOCK) ON (AdresySzczegoly_nabywcaSprzedawcaDostawy.Adres_Id = AdresHistorie_nabywcySprzedawcyDostawy.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.PodmiotHistorie PodmiotHistorie_dostawca WITH (NOLOCK) ON (PodmiotHistorie_dostawca.PodmiotDlaKtoregoNajnowsza_Id = dok.DostawcaId) 
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_dostawca WITH (NOLOCK) ON (AdresHistorie_dostawca.Id = dok.AdresDostawcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_dostawca WITH (NOLOCK) ON (Adresy_dostawca.Id = AdresHistorie_dostawca.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_dostawca WITH (NOLOCK) ON (AdresySzczegoly_dostawca.Adres_Id = AdresHistorie_dostawca.Adres_Id)

	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie AdresHistorie_dostawcaDostawy WITH (NOLOCK) ON (AdresHistorie_dostawcaDostawy.Id = dok.AdresDostawDostawcyId)
	LEFT OUTER JOIN ModelDanychContainer.Adresy Adresy_dostawcaDostawy WITH (NOLOCK) ON (Adresy_dostawcaDostawy.Id = AdresHistorie_dostawcaDostawy.Adres_Id)
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly AdresySzczegoly_dostawcaDostawy WITH (NOLOCK) ON (AdresySzczegoly_dostawcaDostawy.Adres_Id = AdresHistorie_dostawcaDostawy.Adres_Id)
	
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie adresHistorieWew WITH (NOLOCK) ON (dok.MiejsceDostawyId = adresHistorieWew.Id) 
	LEFT OUTER JOIN ModelDanychContainer.AdresHistorie adresHistorieZewn WITH (NOLOCK) ON (dok.MiejsceDostawyZewnetrzneId = adresHistorieZewn.Id) 
	LEFT OUTER JOIN ModelDanychContainer.Adresy adresyZewn WITH (NOLOCK) ON (adresHistorieZewn.Adres_Id = adresyZewn.Id) 
	LEFT OUTER JOIN ModelDanychContainer.AdresySzczegoly adresySzczegolyZewn WITH (NOLOCK) ON (adresHistorieZewn.Adres_Id = adresySzczegolyZewn.Adres_Id) 
	LEFT OUTER JOIN ModelDanychContainer.Panstwa panstwaZewn WITH (NOLOCK) ON (adresyZewn.Panstwo_Id = panstwaZewn.Id) 
	LEFT OUTER JOIN ModelDanychContainer.FlagiWlasne flagi WITH (NOLOCK) ON (dok.Dokument_FlagaWlasna_Id = flagi.Id) 
	LEFT OUTER JOIN ModelDanychContainer.StatusyDokumentow statusy WITH (NOLOCK)  ON (statusy.Id = dok.StatusDokumentuId)
	LEFT OUTER JOIN ModelDanychContainer.KategorieDokumentow kat WITH (NOLOCK) ON (kat.Id = dok.KategoriaDokumentuId)
LEFT OUTER JOIN ModelDanychContainer.Waluty waluty WITH (NOLOCK) ON (dok.Dokument_Waluta_Id = waluty.Id)

 WHERE 1=1");

			// An id filter replaces all other filters; symbol, dates, numbers, statuses and
			// shipment number are ignored in this branch.
			if (parametry.IdDokumentu > 0)
			{
				sb.AppendLine(string.Format(" AND dok.Id ={0}  ", parametry.IdDokumentu));
			}
			else
			{
				// The null check here is redundant for TypyDokumentow, which was already read
				// above, but it guards this block on its own. Symbols are joined into the IN list
				// by Laczenie.ZlaczKlauzuleIN.
				if (parametry.TypyDokumentow != null && parametry.TypyDokumentow.Any())
				{
					sb.AppendLine(" AND dok.Symbol IN (" + Laczenie.ZlaczKlauzuleIN(parametry.TypyDokumentow) + ")");
				}

				// The date kind chooses the column: Utworzenia filters ne.Utworzono, Modyfikacji
				// ne.Zmieniono, Wydania dok.DataWydaniaWystawienia and Sprzedazy
				// dok.DataSprzedazy. Any other value adds no date filter at all.
				if (rodzajDaty == RodzajDatySubiektNexo.Utworzenia)
				{
					// DateTime.MinValue means no lower bound. Only the calendar day of dataOd is
					// used, with the time forced to 00:00:00, and CONVERT style 120 reads the text
					// as yyyy-mm-dd hh:mi:ss.
					if (dataOd > DateTime.MinValue)
					{
						sb.AppendLine(" AND ne.Utworzono >= CONVERT(datetime,'" + dataOd.ToString("yyyy") + "-" +
							dataOd.ToString("MM") + "-" + dataOd.ToString("dd") + "  00:00:00', 120) ");
					}

					// The upper bound is forced to 23:59:59 of dataDo's day, so the whole last day
					// is included and any time part of dataDo is ignored. A range with the same
					// day as dataOd and dataDo therefore covers exactly that day.
					if (dataDo > DateTime.MinValue)
					{
						sb.AppendLine(" AND ne.Utworzono <= CONVERT(datetime,'" + dataDo.ToString("yyyy") + "-" +
							dataDo.ToString("MM") + "-" + dataDo.ToString("dd") + "  23:59:59', 120) ");
					}
				}
				else if (rodzajDaty == RodzajDatySubiektNexo.Modyfikacji)
				{
					// Same whole-day bounds as for creation, applied to the header modification
					// time ne.Zmieniono.
					if (dataOd > DateTime.MinValue)
					{
						sb.AppendLine(" AND ne.Zmieniono >= CONVERT(datetime,'" + dataOd.ToString("yyyy") + "-" +
							dataOd.ToString("MM") + "-" + dataOd.ToString("dd") + "  00:00:00', 120) ");
					}

					if (dataDo > DateTime.MinValue)
					{
						sb.AppendLine(" AND ne.Zmieniono <= CONVERT(datetime,'" + dataDo.ToString("yyyy") + "-" +
							dataDo.ToString("MM") + "-" + dataDo.ToString("dd") + "  23:59:59', 120) ");
					}
				}
				else if (rodzajDaty == RodzajDatySubiektNexo.Wydania)
				{
					// Same whole-day bounds, applied to the document's issue date column on dok
					// rather than to the header table.
					if (dataOd > DateTime.MinValue)
					{
						sb.AppendLine(" AND dok.DataWydaniaWystawienia >= CONVERT(datetime,'" + dataOd.ToString("yyyy") + "-" +
							dataOd.ToString("MM") + "-" + dataOd.ToString("dd") + "  00:00:00', 120) ");
					}

					if (dataDo > DateTime.MinValue)
					{
						sb.AppendLine(" AND dok.DataWydaniaWystawienia <= CONVERT(datetime,'" + dataDo.ToString("yyyy") + "-" +
							dataDo.ToString("MM") + "-" + dataDo.ToString("dd") + "  23:59:59', 120) ");
					}
				}
				else if (rodzajDaty == RodzajDatySubiektNexo.Sprzedazy)
				{
					// Same whole-day bounds, applied to dok.DataSprzedazy.
					if (dataOd > DateTime.MinValue)
					{
						sb.AppendLine(" AND dok.DataSprzedazy >= CONVERT(datetime,'" + dataOd.ToString("yyyy") + "-" +
							dataOd.ToString("MM") + "-" + dataOd.ToString("dd") + "  00:00:00', 120) ");
					}

					if (dataDo > DateTime.MinValue)
					{
						sb.AppendLine(" AND dok.DataSprzedazy <= CONVERT(datetime,'" + dataDo.ToString("yyyy") + "-" +
							dataDo.ToString("MM") + "-" + dataDo.ToString("dd") + "  23:59:59', 120) ");
					}
				}

				// No wildcards are added, so this works as an exact match unless the caller
				// includes % or _ in NumerDokumentu. Apostrophes are doubled so the value stays
				// inside the literal.
				if (!string.IsNullOrWhiteSpace(parametry.NumerDokumentu))
				{
					sb.AppendLine(" AND dok.NumerWewnetrzny_PelnaSygnatura LIKE '" + ZabezpieczTekst(parametry.NumerDokumentu) + "'");
				}

				// This IN list is combined with AND with the other filters, so a listed id is
				// still dropped if its symbol, dates or status fail to match.
				if (parametry.IdDokumentow != null && parametry.IdDokumentow.Any())
				{
					string inString = Laczenie.ZlaczKlauzuleIN(parametry.IdDokumentow);
					sb.AppendLine(" AND dok.Id IN (" + inString + ") ");
				}

				// NumerZewnetrzny is matched with the same rule as the internal number: exact
				// unless the caller supplies wildcards.
				if (!string.IsNullOrWhiteSpace(parametry.NumerOryginalu))
				{
					sb.AppendLine(" AND dok.NumerZewnetrzny LIKE '" + ZabezpieczTekst(parametry.NumerOryginalu) + "'");
				}

				// Status ids restrict the result to documents whose StatusDokumentuId is in the
				// list.
				if (parametry.IdStatusow != null && parametry.IdStatusow.Any())
				{
					sb.AppendLine(" AND dok.StatusDokumentuId IN (" + Laczenie.ZlaczKlauzuleIN(parametry.IdStatusow) + ")");
				}

				// The shipment number is matched as a substring because ZapiszNrLp appends further
				// numbers to NumerPrzesylki separated by spaces, so one field can hold several
				// numbers.
				if (!string.IsNullOrWhiteSpace(parametry.NumerListu))
				{
					sb.AppendLine(" AND dok.NumerPrzesylki LIKE '%" + ZabezpieczTekst(parametry.NumerListu) + "%'");
				}
			}

			// Newest ids first; the LP numbering below follows this order.
			sb.AppendLine(" order by dok.Id desc");


			var wyniki = this.Baza.UruchomQuery(sb.ToString());

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				// LP counts from 1 in the order of the rows; for rows with ids 30, 20 and 10, LP
				// is 1, 2 and 3.
				var lp = 1;
				// Taken once before the loop, so every record from one call carries the same
				// import time.
				var dataImportu = DateTime.Now;

				foreach (DataRow wiersz in wyniki.Rows)
				{
					// The converter fills the record from the row, then Wyznacz picks the shipping
					// address from that record using the postal-code regex in the settings.
					// ustawieniaAdresow must be non-null whenever at least one row is returned.
					var rekord = DataRowDoRekordDokumentu.Go(wiersz);
					rekord.AdresDoWysylki = AdresDoWysylkiSubiektNexoService.Wyznacz(rekord, ustawieniaAdresow.RegexKodowPocztowych);
					rekord.LP = lp;
					rekord.DataImportu = dataImportu;
					// The database name is read from Baza for each record and stored on it, so
					// documents from different service instances can be told apart.
					rekord.NazwaBazyDanych = this.Baza.GetBazaDanych();
					lp++;
					dokumentyDoZwrotu.Add(rekord);
				}
			}

			// Payments and custom fields are loaded only when at least one document was found, so
			// an empty result issues no further queries.
			if (dokumentyDoZwrotu.Any())
			{
				// A fresh list is built here because PobierzPlatnosciDoDokumentow removes every id
				// from the list it receives; passing this copy keeps the documents themselves
				// unaffected.
				var idDokumentow = dokumentyDoZwrotu.Select(x => x.ID).ToList();

				var platnoscie = PobierzPlatnosciDoDokumentow(idDokumentow);

				foreach (var dokument in dokumentyDoZwrotu)
				{
					// Each document gets only its own payments; a document with no payment rows
					// ends up with an empty list, not null.
					dokument.Platnosci = platnoscie.Where(x => x.IdDokumentu == dokument.ID).ToList();
				}

				// Custom fields live in a separate table for each document symbol, chosen by
				// WyborPolaWlasnego2.GetTabela, so documents are grouped by Symbol and one query
				// is run per group.
				if (pobierajPolaWlasne)
				{
					var listaWgTpu = dokumentyDoZwrotu.GroupBy(x => x.Symbol);

					foreach (var grupa in listaWgTpu)
					{
						var idDokWTypie = grupa.Select(x => x.ID).ToList();
						var polaW = PobierzPola2(idDokWTypie, grupa.Key);

						if (polaW.Any())
						{
							foreach (var dokument in grupa)
							{
								// A document with no custom-field row gets null here. When a whole
								// group returns nothing, PolaWlasne2 keeps whatever value the
								// converter gave it.
								dokument.PolaWlasne2 = polaW.FirstOrDefault(x => x.IdDokumentu == dokument.ID);
							}
						}
					}
				}
			}

			return dokumentyDoZwrotu;
		}

		/// <summary>
		/// Loads payment rows for many documents in batches so that no single IN list grows beyond
		/// 500 ids. The list passed in is consumed: on return it is empty, so callers that still
		/// need the ids must pass a copy.
		/// </summary>
		internal List<PlatnoscSubiektNexo> PobierzPlatnosciDoDokumentow(List<int> idDokumentow)
		{
			var platnoscie = new List<PlatnoscSubiektNexo>();

			// Batch size for the IN clause. It bounds the query length, not the number of payments
			// returned.
			var iloscNaPartie = 500;

			// The number of passes. For 1234 ids the quotient is 2.468, and when iloscGrup is its
			// ceiling, 3, the batches hold 500, 500 and 234 ids. With no ids it yields no passes
			// and an empty result.
			var iloscGrup = Zaokraglanie.WGoreDoCalkowitej((decimal)idDokumentow.Count / iloscNaPartie);

			// Not a copy: doPobrania is the caller's list, and the RemoveRange calls below shrink
			// it.
			var doPobrania = idDokumentow;

			for (int i = 0; i < iloscGrup; i++)
			{
				var partia = new List<int>();

				// Takes the first 500 ids and removes them, so the next pass starts with the
				// following ids.
				if (doPobrania.Count > iloscNaPartie)
				{
					partia.AddRange(doPobrania.GetRange(0, iloscNaPartie));
					doPobrania.RemoveRange(0, iloscNaPartie);
				}
				else
				{
					// The last, shorter batch takes whatever is left and empties the list.
					partia.AddRange(doPobrania.GetRange(0, doPobrania.Count));
					doPobrania.RemoveRange(0, doPobrania.Count);
				}

				// LEFT JOIN keeps a payment even when its payment form row is missing, in which
				// case FormaPlatnosci_Nazwa comes back as NULL.
				var query = @"select 
	                pd.Id,
	                pd.DokumentId,
	                pd.FormaPlatnosci_Id,
	                fp.Nazwa as FormaPlatnosci_Nazwa,
	                pd.KwotaPlatnosci,
	                pd.KwotaDokumentu,
	                pd.TerminDni
                from ModelDanychContainer.PlatnosciDokumentow pd
	                LEFT OUTER JOIN ModelDanychContainer.FormyPlatnosci fp ON (pd.FormaPlatnosci_Id = fp.Id) " + Environment.NewLine +
					"WHERE pd.DokumentId IN (" + Laczenie.ZlaczKlauzuleIN(partia) + ")";

				var  wyniki = this.Baza.UruchomQuery(query);

				if (wyniki != null && wyniki.Rows.Count > 0)
				{
					foreach (DataRow wiersz in wyniki.Rows)
					{
						var platnosc = PlatnoscSubiektNexoKonwerter.GetPlatnosc(wiersz);

						platnoscie.Add(platnosc);
					}
				}
			}

			return platnoscie;
		}

		/// <summary>
		/// Reports whether Baza can reach the database. Any exception is swallowed and turned into
		/// false, so the caller learns only yes or no, never the cause.
		/// </summary>
		internal bool TestujPolaczenie()
		{
			var zwrot = false;

			try
			{
				zwrot = Baza.TestujDostep();
			}
			catch (Exception)
			{
				zwrot = false;
			}

			return zwrot;
		}

		/// <summary>
		/// Names of all delivery methods, with no filter on active or inactive.
		/// </summary>
		public List<string> PobierzSposobyDostawy()
		{
			var query = @"select Nazwa from ModelDanychContainer.SposobyDostaw ";

			return PobierzListeWartosci(query);
		}

		/// <summary>
		/// A fixed list of eight symbols that is not read from the database: FS, PA, FSK, PAK, ZK,
		/// RW, WZ and DS, as enum names.
		/// </summary>
		public List<string> PobierzTypyDokumentow()
		{
			return new List<string>()
			{
				SymbolDokumentu.FS.ToString(),
				SymbolDokumentu.PA.ToString(),
				SymbolDokumentu.FSK.ToString(),
				SymbolDokumentu.PAK.ToString(),
				SymbolDokumentu.ZK.ToString(),
				SymbolDokumentu.RW.ToString(),
				SymbolDokumentu.WZ.ToString(),
				SymbolDokumentu.DS.ToString()
			};
		}

		/// <summary>
		/// A fixed list of ten symbols. Compared with PobierzTypyDokumentow it adds FSF, PAF and RO
		/// and leaves out RW.
		/// </summary>
		public List<string> PobierzTypyDrukowanychDokumentow()
		{
			return new List<string>()
			{
				SymbolDokumentu.FS.ToString(),
				SymbolDokumentu.FSF.ToString(),
				SymbolDokumentu.PA.ToString(),
				SymbolDokumentu.PAF.ToString(),
				SymbolDokumentu.FSK.ToString(),
				SymbolDokumentu.PAK.ToString(),
				SymbolDokumentu.WZ.ToString(),
				SymbolDokumentu.RO.ToString(),
				SymbolDokumentu.ZK.ToString(),
				SymbolDokumentu.DS.ToString()
			};
		}

		/// <summary>
		/// Runs a query and returns the first column of every row as text. A missing table gives an
		/// empty list, and a NULL cell becomes DBNull's text.
		/// </summary>
		private List<string> PobierzListeWartosci(string query)
		{
			var zakodowaneMetody = this.Baza.UruchomQuery(query);

			var lista = new List<string>();

			if (zakodowaneMetody != null && zakodowaneMetody.Rows.Count > 0)
			{
				lista.AddRange(from DataRow dt in zakodowaneMetody.Rows select dt[0].ToString());
			}

			return lista;
		}

		/// <summary>
		/// Doubles every apostrophe so the value can be placed inside a T-SQL string literal;
		/// "it's" becomes "it''s". Null stays null, and string concatenation then inserts nothing.
		/// </summary>
		private static string ZabezpieczTekst(string wartosc)
		{
			return wartosc == null ? null : wartosc.Replace("'", "''");
		}

		/// <summary>
		/// Wraps a name in square brackets and doubles any closing bracket so it is read as a
		/// single identifier; "a]b" becomes "[a]]b]".
		/// </summary>
		private static string IdentyfikatorSql(string nazwa)
		{
			return "[" + nazwa.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// Symbols of all warehouses, as plain strings; PobierzMagazyny2 also returns their ids.
		/// </summary>
		public List<string> PobierzMagazyny()
		{
			var query = @"select Symbol from ModelDanychContainer.Magazyny";

			return PobierzListeWartosci(query);
		}

		/// <summary>
		/// Ids and symbols of all warehouses. Id must convert to Int32.
		/// </summary>
		public List<MagazynSubiektNexo> PobierzMagazyny2()
		{
			var query = "select Id, Symbol from ModelDanychContainer.Magazyny";

			var tabela = this.Baza.UruchomQuery(query);

			if (tabela == null || tabela.Rows.Count == 0)
			{
				return new List<MagazynSubiektNexo>();
			}

			var zwrot = new List<MagazynSubiektNexo>();

			foreach (DataRow wiersz in tabela.Rows)
			{
				var magazyn = new MagazynSubiektNexo();

				magazyn.Id = Convert.ToInt32(wiersz["Id"]);
				magazyn.Symbol = wiersz["Symbol"].ToString();

				zwrot.Add(magazyn);
			}

			return zwrot;
		}

		/// <summary>
		/// Names of payment forms with Aktywna = 1 only.
		/// </summary>
		public List<string> PobierzFormyPlatnosci()
		{
			var query = @"select Nazwa
                from ModelDanychContainer.FormyPlatnosci
                where Aktywna = 1";

			return PobierzListeWartosci(query);
		}

		/// <summary>
		/// Active payment forms with their ids, using the same filter as PobierzFormyPlatnosci.
		/// </summary>
		public List<FormaPlatnosciNexo> PobierzFormyPlatnosciPelne()
		{
			var query = @"select Id, Nazwa
                from ModelDanychContainer.FormyPlatnosci
                where Aktywna = 1";

			var tabela = this.Baza.UruchomQuery(query);

			if (tabela == null || tabela.Rows.Count == 0)
			{
				return new List<FormaPlatnosciNexo>();
			}

			var zwrot = new List<FormaPlatnosciNexo>();

			foreach (DataRow wiersz in tabela.Rows)
			{
				var magazyn = new FormaPlatnosciNexo();

				magazyn.Id = Convert.ToInt32(wiersz["Id"]);
				magazyn.Nazwa = wiersz["Nazwa"].ToString();

				zwrot.Add(magazyn);
			}

			return zwrot;

		}

		/// <summary>
		/// Appends the given text to the document's notes and reports whether any row was updated.
		/// The two log entries mark the start and the number of rows affected.
		/// </summary>
		public bool ZapiszNrLpWUwagach(double idDokumentu, string numerDokumentu, string wpis)
		{
			Loger.Instance.ZalogujInformacje(string.Format("Zapisywanie nr lp w uwagach dla {0} - {1}", idDokumentu, numerDokumentu));

			// ISNULL turns an empty notes field into an empty string, so the text is always
			// preceded by one space; notes "A" plus wpis "B" give "A B", and empty notes give "
			// B". The id is written with string.Format, so a whole-number id prints as plain
			// digits.
			var zapytanie = "UPDATE ModelDanychContainer.Dokumenty SET Uwagi = ISNULL(Uwagi, '') + ' " + ZabezpieczTekst(wpis) +"' " +
				string.Format("WHERE Id = {0}", idDokumentu);

			int wynik = this.Baza.UruchomNonQuery(zapytanie);

			Loger.Instance.ZalogujInformacje(string.Format("Zakończono wstawianie numeru dla {0}: {1}", numerDokumentu, wynik)); 

			// True when at least one row changed; an id that matches no document returns false
			// without an exception.
			return wynik > 0;
		}

		/// <summary>
		/// Adds a shipment number to NumerPrzesylki, keeping any numbers already stored there.
		/// </summary>
		public bool ZapiszNrLp(double idDokumentu, string numerDokumentu, string numerListu)
		{
			Loger.Instance.ZalogujInformacje(string.Format("Zapisywanie nr lp dla {0} - {1}", idDokumentu, numerDokumentu));

			// If the field already holds text, the new number is appended after a space ("A1" plus
			// "B2" gives "A1 B2"); if it is NULL or empty, it is simply set. PobierzDokumenty's
			// NumerListu filter uses a substring match so it finds any one of the appended
			// numbers.
			var zapytanie = "UPDATE ModelDanychContainer.Dokumenty SET NumerPrzesylki =" +
				"case when ISNULL(NumerPrzesylki, '') <> '' \r\n            " + "then NumerPrzesylki + ' " + ZabezpieczTekst(numerListu) + "' \r\n            " + "else '" +
				ZabezpieczTekst(numerListu) + "' end " + string.Format("WHERE Id = {0}", idDokumentu);

			int wynik = this.Baza.UruchomNonQuery(zapytanie);

			Loger.Instance.ZalogujInformacje(string.Format("Zakończono wstawianie numeru dla {0}: {1}", numerDokumentu, wynik)); 

			return wynik > 0;
		}

		/// <summary>
		/// Every status row, mapped through its Id, Nazwa and Mnemonik columns; an empty table
		/// gives an empty list.
		/// </summary>
		public List<StatusDokumentuSubiektNexo> PobierzStatusyDokumentow()
		{
			var queary = @"SELECT * FROM ModelDanychContainer.StatusyDokumentow";

			var dane = this.Baza.UruchomQuery(queary);

			if (dane != null && dane.Rows.Count > 0)
			{
				var zwrot = new List<StatusDokumentuSubiektNexo>();

				foreach (DataRow wiersz in dane.Rows)
				{
					var status = new StatusDokumentuSubiektNexo();

					status.Id = Convert.ToInt32(wiersz["Id"]);
					status.Nazwa = wiersz["Nazwa"].ToString();
					status.Mnemonik = wiersz["Mnemonik"].ToString();

					zwrot.Add(status);
				}

				return zwrot;
			}

			return new List<StatusDokumentuSubiektNexo>();
		}

		/// <summary>
		/// Lists custom-field columns of the older per-symbol tables for ZK, WZ, DS and RW
		/// documents from information_schema, leaving out the Id key and the timestamp column.
		/// DATA_TYPE is kept as raw text.
		/// </summary>
		public List<PoleWlasneSubiektNexo> PobierzPolaWlasne()
		{
			var query = @"select 
	            col.COLUMN_NAME,
	            col.TABLE_NAME,
	            col.DATA_TYPE
            from information_schema.columns col 
            where table_name IN (
	            'Dokumenty_PolaWlasneDokumentZK_Adv',
	            'Dokumenty_PolaWlasneDokumentWZ_Adv',
	            'Dokumenty_PolaWlasneDokumentDS_Adv',
                'Dokumenty_PolaWlasneDokumentRW_Adv')
	            and col.COLUMN_NAME NOT IN ('Id', 'timestamp')";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				var zwrot = new List<PoleWlasneSubiektNexo>();

				// The supported table names are the enum members of TabelaPolWlasnychSubiektNexo
				// as strings; tables found in the schema but missing from the enum are skipped.
				var obslugiwaneTabele = EnumExtension.GetObservableCollection<TabelaPolWlasnychSubiektNexo>()
					.Select(x => x.ToString())
					.ToList();

				foreach (DataRow wiersz in wyniki.Rows)
				{
					var nazwaTabeli = wiersz["TABLE_NAME"].ToString();

					if (obslugiwaneTabele.Contains(nazwaTabeli))
					{
						var wpis = new PoleWlasneSubiektNexo();

						// Enum.Parse cannot fail here because only names already found among the
						// enum's strings reach this line.
						wpis.NazwaTabeli = (TabelaPolWlasnychSubiektNexo)Enum.Parse(typeof(TabelaPolWlasnychSubiektNexo),
							nazwaTabeli);

						wpis.NazwaKolumny = wiersz["COLUMN_NAME"].ToString();

						// This raw type text ("nvarchar", "int", "datetime2" and so on) is what
						// ZapiszOgolnyWPoluWlasnym compares against TypPolaNexo names to choose
						// how to write a value.
						wpis.Typ = wiersz["DATA_TYPE"].ToString();

						zwrot.Add(wpis);
					}
				}

				return zwrot;
			}

			return new List<PoleWlasneSubiektNexo>();
		}

		/// <summary>
		/// Istotny jest id dokumentu, a nie  id rekordu połącznenia dokumentu i pola własnego charkterytycznnego
		/// </summary>
		/// <param name="idDokumentu"></param>
		/// <returns></returns>
		public DataTable PobierzPola(long idDokumentu, SymbolDokumentu symbol)
		{
			// The table is chosen from the document symbol, and Id in that table is matched
			// against the document id.
			var tabela = WyborPolaWlasnego.GetTabela(symbol);

			var query = string.Format("SELECT * FROM ModelDanychContainer.{0} WHERE Id = {1}", tabela, idDokumentu);

			try
			{
				var wynik = this.Baza.UruchomQuery(query);
				wynik.TableName = tabela.ToString();
				return wynik;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Reads one column for one document from an older custom-field table. Column and table
		/// names are taken from the PoleWlasneSubiektNexo as they are; the value of the first row
		/// is returned as text, and null when no row matches.
		/// </summary>
		public string PobierzZawartoscPola(PoleWlasneSubiektNexo pole, long idDokumentu)
		{
			var query = string.Format("select adv.{0} from ModelDanychContainer.{1} adv where adv.Id = {2}", pole.NazwaKolumny,
				pole.NazwaTabeli, idDokumentu);

			var dane = this.Baza.UruchomQuery(query);

			if (dane != null && dane.Rows.Count > 0)
			{
				return dane.Rows[0][0].ToString();
			}

			return null;
		}

		/// <summary>
		/// Loads custom-field definitions from the DataExtensions catalogue, keeping only tables
		/// accepted by TabeleZPolamiWlasnymiDokumentow. Each result carries its physical column
		/// name, value type and dictionary details, which PobierzZawartoscPola2,
		/// ZapiszOgolnyWPoluWlasnym2 and WyszukajWPoluWlasnymV2 then use.
		/// </summary>
		public List<PoleWlasne2Nexo> PobierzDefinicjePolWlasnychV2()
		{
			// TypeId 1 to 7 maps to a one-letter code, and the physical column is that letter plus
			// PlaceholderIndex: TypeId 3 with PlaceholderIndex 2 gives column "S2". DataSourceKind
			// selects a dictionary kind and its name and id; kind 2 resolves a name only for
			// DataSourceId 1, and its id is always NULL.
			var query = @"select
	extensionEntities.Id as IdExtension,
	extensionProperties.Id as IdProperties,
	extensionEntities.TableName as [Tabela],
	extensionProperties.[Name] as [Nazwa pola],
	extensionProperties.TypeId ,
	(case extensionProperties.TypeId 
		when 1 then 'I' 
		when 2 then 'G' 
		when 3 then 'S' 
		when 4 then 'D' 
		when 5 then 'T' 
		when 6 then 'B' 
		when 7 then 'L' 
	end) as TypPola,
	(case extensionProperties.TypeId 
		when 1 then 'I' 
		when 2 then 'G' 
		when 3 then 'S' 
		when 4 then 'D' 
		when 5 then 'T' 
		when 6 then 'B' 
		when 7 then 'L' 
	end) + cast(extensionProperties.PlaceholderIndex as nvarchar(2)) as [Nazwa kolumny pola],
	case extensionProperties.DataSourceKind
		when 0 then null
		when 1 then N'Slownik wlasny'
		when 2 then N'Slownik systemowy'
		when 3 then N'Slownik wlasny SQL'
	end as [Rodzaj slownika],
	case extensionProperties.DataSourceKind
		when 0 then null
		when 1 then (select sw.Nazwa from ModelDanychContainer.SlownikiWlasne sw where sw.Id = extensionProperties.DataSourceId)
		when 2 then case extensionProperties.DataSourceId when 1 then N'ModelDanychContainer.Waluty' end
		when 3 then (select sd.[Name] from ModelDanychContainer.SqlDictionaries sd where sd.Id = extensionProperties.DataSourceId)
	end as [Nazwa slownika],
	case extensionProperties.DataSourceKind
		when 0 then null
		when 1 then (select sw.Id from ModelDanychContainer.SlownikiWlasne sw where sw.Id = extensionProperties.DataSourceId)
		when 2 then null
		when 3 then (select sd.Id from ModelDanychContainer.SqlDictionaries sd where sd.Id = extensionProperties.DataSourceId)
	end as [Id slownika]
from DataExtensions.CurrentExtensionEntities extensionEntities inner join 
	DataExtensions.CurrentExtensionProperties extensionProperties on extensionEntities.Id = extensionProperties.EntityId
order by extensionEntities.TableName, extensionProperties.[Name]";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<PoleWlasne2Nexo>();
			}

			var zwrot = new List<PoleWlasne2Nexo>();
			// Filters by table name before any type parsing, so definitions for unsupported tables
			// never reach the throwing switches below.
			var tabeleObslugiwane = new TabeleZPolamiWlasnymiDokumentow();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var pole = new PoleWlasne2Nexo();

				pole.NazwaTabeli = wiersz["Tabela"].ToString();
				if (tabeleObslugiwane.CzyObslugiwana(pole.NazwaTabeli) == false)
				{
					continue;
				}

				pole.IdExtension = Convert.ToInt32(wiersz["IdExtension"]);
				pole.IdProperty = Convert.ToInt32(wiersz["IdProperties"]);
				pole.NazwaPola = wiersz["Nazwa pola"].ToString();

				// The SQL letter becomes the enum type. Both "S" and "L" map to Tekst, so both
				// kinds of text field can be written as text and searched by
				// WyszukajWPoluWlasnymV2.
				var typPola = wiersz["TypPola"].ToString();
				switch (typPola)
				{
					case "I":
						pole.Typ = TypPola2NexoEnum.LiczbaCalkowita;
						break;
					case "G":
						pole.Typ = TypPola2NexoEnum.Guid;
						break;
					case "S":
						pole.Typ = TypPola2NexoEnum.Tekst;
						break;
					case "L":
						pole.Typ = TypPola2NexoEnum.Tekst;
						break;
					case "D":
						pole.Typ = TypPola2NexoEnum.LiczbaRzeczywista;
						break;
					case "T":
						pole.Typ = TypPola2NexoEnum.Data;
						break;
					case "B":
						pole.Typ = TypPola2NexoEnum.WartoscLogiczna;
						break;
					// A TypeId outside 1 to 7 leaves TypPola NULL, which reads as an empty string
					// here and stops loading of all definitions with an exception.
					default:
						throw new Exception("Próba odczytania nieznanego typu pola: " + typPola + " dla pola: " + pole.NazwaPola +
							" w tabeli: " + pole.NazwaTabeli);
				}

				pole.NazwaKolumny = wiersz["Nazwa kolumny pola"].ToString();

				// When DataSourceKind is 0 the SQL gives NULL; DBNull's text is empty, which
				// selects Brak. Any new kind name not listed below throws.
				var rodzajSlownika = wiersz["Rodzaj slownika"].ToString();
				switch (rodzajSlownika)
				{
					case "":
						pole.TypSlownika = RodzajSlownika2Nexo.Brak;
						break;
					case "Slownik wlasny":
						pole.TypSlownika = RodzajSlownika2Nexo.Wlasny;
						break;
					case "Slownik systemowy":
						pole.TypSlownika = RodzajSlownika2Nexo.Systemowy;
						break;
					case "Slownik wlasny SQL":
						pole.TypSlownika = RodzajSlownika2Nexo.Sql;
						break;
					default:
						throw new Exception("Próba odczytania nieznanego typu słownika: " + rodzajSlownika + " dla pola: " +
							pole.NazwaPola + " w tabeli: " + pole.NazwaTabeli);
				}

				pole.NazwaSlownika = wiersz["Nazwa slownika"].ToString();
				// A field with no dictionary, or a system dictionary, has a NULL id and is stored
				// as 0.
				pole.IdSlownika = wiersz["Id slownika"] != DBNull.Value ? Convert.ToInt32(wiersz["Id slownika"]) : 0;
				zwrot.Add(pole);
			}

			return zwrot;
		}

		/// <summary>
		/// Reads one custom-field value for a document. Unlike PobierzZawartoscPola, no schema
		/// prefix is added, because NazwaTabeli from the definitions is used as the full table
		/// name. Returns the first cell as text, or null when no row matches.
		/// </summary>
		public string PobierzZawartoscPola2(PoleWlasne2Nexo pole, long idDokumentu)
		{
			var query = string.Format("select adv.{0} from {1} adv WITH (NOLOCK) where adv.Id = {2}",
				pole.NazwaKolumny, pole.NazwaTabeli, idDokumentu);

			var dane = this.Baza.UruchomQuery(query);

			if (dane != null && dane.Rows.Count > 0)
			{
				return dane.Rows[0][0].ToString();
			}

			return null;
		}

		/// <summary>
		/// Loads the custom-field row of one document into a PolaWlasne2Nexo. No row gives an empty
		/// object rather than null, so callers can read it without a null check.
		/// </summary>
		public PolaWlasne2Nexo PobierzPola2(long idDokumentu, SymbolDokumentu symbol)
		{
			var tabela = WyborPolaWlasnego2.GetTabela(symbol);

			var query = string.Format("SELECT * FROM ModelDanychContainer.{0} WHERE Id = {1}", tabela, idDokumentu);

			try
			{
				var wynik = this.Baza.UruchomQuery(query);

				if (wynik == null || wynik.Rows.Count == 0)
				{
					return new PolaWlasne2Nexo();
				}

				// The Id of a custom-field table should match at most one row; several rows raise
				// an exception, which the catch below logs and rethrows.
				if (wynik.Rows.Count > 1)
				{
					throw new Exception(string.Format("Dla dokumentu {0} o id: {1} isnieje więcej niż 1 rekord z polami własnymi ({2})",
						symbol, idDokumentu, wynik.Rows.Count));
				}

				return PoleWlasne2NexoKonwerter.Konwertuj(wynik.Rows[0]);
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				throw;
			}
		}

		/// <summary>
		/// Bulk version for documents of one symbol: one query with an IN list, one PolaWlasne2Nexo
		/// per row found. Documents without a row are simply missing, so callers match results by
		/// document id, as PobierzDokumenty does.
		/// </summary>
		public List<PolaWlasne2Nexo> PobierzPola2(List<int> idDokumentow, SymbolDokumentu symbol)
		{
			if (idDokumentow == null || !idDokumentow.Any())
			{
				return new List<PolaWlasne2Nexo>();
			}

			var tabela = WyborPolaWlasnego2.GetTabela(symbol);

			var query = string.Format("SELECT * FROM ModelDanychContainer.{0} WHERE Id IN ", tabela) + " (" +
				Laczenie.ZlaczKlauzuleIN(idDokumentow) + ")";

			try
			{
				var wynik = this.Baza.UruchomQuery(query);

				if (wynik == null || wynik.Rows.Count == 0)
				{
					return new List<PolaWlasne2Nexo>();
				}


				var zwrot = new List<PolaWlasne2Nexo>();

				foreach (DataRow dr in wynik.Rows)
				{
					var polaWlasneDokumentu = PoleWlasne2NexoKonwerter.Konwertuj(dr);
					zwrot.Add(polaWlasneDokumentu);
				}

				return zwrot;
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				throw;
			}
		}

		/// <summary>
		/// Istotny jest id dokumentu, a nie  id rekordu połącznenia dokumentu i pola własnego charkterytycznnego
		/// </summary>
		/// <param name="idDokumentu"></param>
		/// <returns></returns>
		public int ZapiszOgolnyWPoluWlasnym2(PoleWlasne2Nexo pole, long dokumentId, SymbolDokumentu symbolDokumentu,
			object wartoscDoZapisania)
		{
			// Appends rather than overwrites for text fields; for every other type it behaves
			// exactly like the full overload.
			return ZapiszOgolnyWPoluWlasnym2(pole, dokumentId, symbolDokumentu, wartoscDoZapisania, false);
		}

		/// <summary>
		/// Istotny jest id dokumentu, a nie  id rekordu połącznenia dokumentu i pola własnego charkterytycznnego
		/// </summary>
		/// <param name="idDokumentu"></param>
		/// <returns></returns>
		public int ZapiszOgolnyWPoluWlasnym2(PoleWlasne2Nexo pole, long dokumentId, SymbolDokumentu symbolDokumentu,
			object wartoscDoZapisania, bool nadpiszJezeliTekstowe)
		{
			// Writes one value into a custom-field column of a document and returns the number of
			// rows updated. The symbol must belong to the field's table; the value's runtime type
			// must match the field type exactly, and for text fields nadpiszJezeliTekstowe decides
			// between overwrite and append. Every check runs before the update, so a rejected
			// value changes nothing.
			var odpowiedniaTabela = WyborPolaWlasnego2.GetTabela(symbolDokumentu);

			// A substring test, so a table name with a schema prefix still matches the bare table
			// name returned for the symbol.
			if (pole.NazwaTabeli.Contains(odpowiedniaTabela.ToString()) == false)
			{
				throw new InvalidOperationException(string.Format(
					"Nie można zapisać wartości {0} do pola {1} z tabeli {2}, dla dokumentu {3} o symbolu {4}",
					wartoscDoZapisania, pole.NazwaKolumny, pole.NazwaTabeli, dokumentId, symbolDokumentu));
			}

			string zapytanie = string.Empty;

			// Text, including "L" fields mapped to Tekst, is written as a quoted literal with its
			// apostrophes doubled.
			if (pole.Typ == TypPola2NexoEnum.Tekst || pole.Typ == TypPola2NexoEnum.Tekst)
			{
				var tekst = ZabezpieczTekst(Convert.ToString(wartoscDoZapisania));

				// Overwrite mode replaces the whole column value with the new text.
				if (nadpiszJezeliTekstowe)
				{
					zapytanie =
						string.Format(@"UPDATE {0} SET {1} = '{2}' 
         WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny, tekst, dokumentId);
				}
				else
				{
					// Append mode joins the texts with no separator: "abc" plus "def" gives
					// "abcdef", while a NULL or empty column just receives "def".
					// ZapiszWPoluWlasnym inserts a space instead.
					zapytanie = string.Format(@"UPDATE {0} SET {1} =
    case when ISNULL({2}, '') <> '' 
    then {3} + '{4}' 
    else '{5}' end 
    WHERE Id = {6}", pole.NazwaTabeli, pole.NazwaKolumny, pole.NazwaKolumny, pole.NazwaKolumny, tekst,
						tekst, dokumentId);
				}
			}
			else if (pole.Typ == TypPola2NexoEnum.Data)
			{
				// The value must be a boxed DateTime exactly; a string or a nullable holding a
				// date is rejected, and a null value fails on GetType.
				if (wartoscDoZapisania.GetType() != typeof(DateTime))
				{
					throw new InvalidOperationException(string.Format("Nie można zapisywać do pola {0} wartości o typie: {1}", pole.Typ,
						wartoscDoZapisania.GetType()));
				}

				var czas = (DateTime)wartoscDoZapisania;
				// Builds yyyy-MM-dd HH:mm:ss for CONVERT style 120, so the stored value keeps
				// whole seconds only and any fractions are dropped.
				var dataString = "CONVERT(datetime,'" + czas.ToString("yyyy") + "-" + czas.ToString("MM") + "-" + czas.ToString("dd") +
					"  " + czas.ToString("HH") + ":" + czas.ToString("mm") + ":" + czas.ToString("ss") + "', 120)";


				zapytanie = string.Format(@"UPDATE {0} SET 
    {1} = {2}
    WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny, dataString, dokumentId);
			}
			else if (pole.Typ == TypPola2NexoEnum.LiczbaCalkowita)
			{
				// Only a boxed int passes; a long or short holding the same number is rejected.
				if (wartoscDoZapisania.GetType() != typeof(int))
				{
					throw new InvalidOperationException(string.Format("Nie można zapisywać do pola {0} wartości o typie: {1}", pole.Typ,
						wartoscDoZapisania.GetType()));
				}

				zapytanie = string.Format(@"UPDATE {0} SET 
    {1} = {2}
    WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny, wartoscDoZapisania, dokumentId);
			}
			else if (pole.Typ == TypPola2NexoEnum.LiczbaRzeczywista)
			{
				// Only decimal passes. The invariant culture writes a dot as decimal separator, so
				// 12.5 becomes "12.5" even where the local culture writes "12,5".
				if (wartoscDoZapisania.GetType() != typeof(decimal))
				{
					throw new InvalidOperationException(string.Format("Nie można zapisywać do pola {0} wartości o typie: {1}", pole.Typ,
						wartoscDoZapisania.GetType()));
				}

				zapytanie = string.Format(@"UPDATE {0} SET 
    {1} = {2}
    WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny,
					((decimal)wartoscDoZapisania).ToString(System.Globalization.CultureInfo.InvariantCulture), dokumentId);
			}
			else if (pole.Typ == TypPola2NexoEnum.WartoscLogiczna)
			{
				// Booleans are stored as 1 for true and 0 for false.
				if (wartoscDoZapisania.GetType() != typeof(bool))
				{
					throw new InvalidOperationException(string.Format("Nie można zapisywać do pola {0} wartości o typie: {1}", pole.Typ,
						wartoscDoZapisania.GetType()));
				}

				zapytanie = string.Format(@"UPDATE {0} SET 
    {1} = {2}
    WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny, Convert.ToInt32((bool)wartoscDoZapisania), dokumentId);
			}
			else if (pole.Typ == TypPola2NexoEnum.Guid)
			{
				// A Guid goes through string.Format, which uses its default hyphenated form, and
				// is written as a quoted literal.
				if (wartoscDoZapisania.GetType() != typeof(Guid))
				{
					throw new InvalidOperationException(string.Format("Nie można zapisywać do pola {0} wartości o typie: {1}", pole.Typ,
						wartoscDoZapisania.GetType()));
				}

				zapytanie = string.Format(@"UPDATE {0} SET 
    {1} = '{2}'
    WHERE Id = {3}", pole.NazwaTabeli, pole.NazwaKolumny, wartoscDoZapisania, dokumentId);
			}
			else
			{
				// Reached only by enum values not handled above.
				throw new Exception(string.Format("Brak możliwości zapisania do pola o typie: {0}", pole.Typ));
			}

			// Returns the affected row count; 0 means no custom-field row exists for this document
			// id, and the value is not inserted.
			return this.Baza.UruchomNonQuery(zapytanie);
		}

		/// <summary>
		/// Returns the Ids of the custom-field table rows whose text column equals or contains the
		/// given value. These Ids are the ones PobierzPola2 and PobierzZawartoscPola2 match against
		/// document ids.
		/// </summary>
		public List<int> WyszukajWPoluWlasnymV2(PoleWlasne2Nexo pole, string wartoscDoWyszukania,
			SposobWyszukiwaniaWPoluSubiektNexo porownanie)
		{
			// Only Tekst fields can be searched; both "S" and "L" definitions map to Tekst and
			// pass this check.
			if (pole.Typ != TypPola2NexoEnum.Tekst)
			{
				throw new InvalidOperationException(string.Format("Nie można wyszukiwać wartości w polach innych niż tekstowe. Próba wyszukania w polu: {0}", pole.Typ));
			}

			var zapytanie = @"SELECT Id 
FROM  " + pole.NazwaTabeli + " ";

			if (porownanie == SposobWyszukiwaniaWPoluSubiektNexo.RownaSie)
			{
				// Exact comparison; the collation of the column decides case sensitivity.
				zapytanie += " WHERE " + pole.NazwaKolumny + "= '" + ZabezpieczTekst(wartoscDoWyszukania) + "'";
			}
			else if (porownanie == SposobWyszukiwaniaWPoluSubiektNexo.Zawiera)
			{
				// Substring search: the value is wrapped in %, so "12" finds "A123".
				zapytanie += " WHERE " + pole.NazwaKolumny + " LIKE '%" + ZabezpieczTekst(wartoscDoWyszukania) + "%'";
			}
			else
			{
				throw new InvalidOperationException(string.Format("Brak możliwości ustawienia zapytania dla sposobu wyszukiwania: {0}",
					porownanie));
			}

			var dane = this.Baza.UruchomQuery(zapytanie);

			if (dane == null || dane.Rows.Count == 0)
			{
				return new List<int>();
			}

			var zwrot = new List<int>();

			foreach (DataRow dr in dane.Rows)
			{
				// DataRow lookup by name falls back to a case-insensitive match, so "id" finds the
				// Id column.
				zwrot.Add(Convert.ToInt32(dr["id"]));
			}

			return zwrot;
		}

		/// <summary>
		/// Searches contractor addresses by any mix of signature, name, email, phone, postal code
		/// and town. Every filter is a substring match combined with AND, and empty parameters add
		/// no condition.
		/// </summary>
		public List<WyszukanyKontrahentSubiektNexo> WyszukajKontrahentow(ParametryWyszukiwaniaKontrahentaSubiektNexo parametry,
			IHistoriaSlownikKrajow kraje)
		{
			var sb = new StringBuilder();

			// Starts from address details, so one contractor with several addresses yields several
			// rows, one per address. Contractor data comes from PodmiotHistorie joined on
			// PodmiotDlaKtoregoNajnowsza_Id through Adresy_AdresPodmiotu.
			sb.AppendLine(
				@"select 
	adresy.Id AS ADR_ID,
		adresy.TypAdresu_Id AS ADR_TYP_ID,
	typyAdresow.Nazwa AS ADR_TYP,
	adresy.Nazwa AS ADR_NAZWA,
	panstwa.KodPanstwaUE AS ADR_PANSTWO_KOD,
	panstwa.Nazwa AS ADR_PANSTWO,
	adresySzczegoly.KodPocztowy AS ADR_KOD_POCZTOWY,
	adresySzczegoly.Miejscowosc AS ADR_MIEJSCOWOSC,
	adresySzczegoly.Ulica AS ADR_ULICA,
	adresySzczegoly.NrDomu AS ADR_NUMER_DOMU,
	adresySzczegoly.NrLokalu AS ADR_NUMER_LOKALU,
	podmiotHistorie.Id AS PODM_HIST_ID,
	podmiotHistorie.PodmiotDlaKtoregoHistoria_Id AS PODM_ID,
	podmiotHistorie.Email AS PODM_EMAIL,
	podmiotHistorie.Telefon AS PODM_TELEFON,
	podmiotHistorie.Imie AS PODM_IMIE,
	podmiotHistorie.Nazwisko AS PODM_NAZWISKO,
	podmiotHistorie.Nazwa AS PODM_NAZWA,
	podmiotHistorie.NazwaSkrocona AS PODM_NAZWA_SKROCONA,
	podmiotHistorie.Sygnatura_PelnaSygnatura AS PODM_SYGNATURA,
       podmiotHistorie .NIPSformatowany
from ModelDanychContainer.AdresySzczegoly adresySzczegoly with (nolock)
left outer join ModelDanychContainer.Adresy adresy with (nolock) ON (adresySzczegoly.Adres_Id = adresy.Id)
left outer join ModelDanychContainer.TypyAdresow typyAdresow with (nolock) ON (adresy.TypAdresu_Id = typyAdresow.Id)
left outer join ModelDanychContainer.Panstwa panstwa with (nolock) ON (adresy.Panstwo_Id = panstwa.Id)
left outer join ModelDanychContainer.Adresy_AdresPodmiotu adresy_AdresPodmiotu with (nolock) ON (adresy_AdresPodmiotu.Id = adresy.Id)
left outer join ModelDanychContainer.PodmiotHistorie podmiotHistorie with (nolock) ON (podmiotHistorie.PodmiotDlaKtoregoNajnowsza_Id = adresy_AdresPodmiotu.Podmiot_Id)
WHERE 1=1");

			if (!string.IsNullOrWhiteSpace(parametry.Symbol))
			{
				sb.AppendLine(" AND podmiotHistorie.Sygnatura_PelnaSygnatura LIKE '%" + ZabezpieczTekst(parametry.Symbol) + "%' ");
			}

			if (!string.IsNullOrWhiteSpace(parametry.Nazwa))
			{
				// The name term matches the short name, the full name or the address type name, so
				// a match on any one of the three is enough.
				sb.AppendLine(" AND (podmiotHistorie.NazwaSkrocona LIKE '%" + ZabezpieczTekst(parametry.Nazwa) +
					"%' OR podmiotHistorie.Nazwa LIKE '%" + ZabezpieczTekst(parametry.Nazwa) + "%' OR typyAdresow.Nazwa LIKE '%" +
					ZabezpieczTekst(parametry.Nazwa) + "%' )");
			}

			if (!string.IsNullOrWhiteSpace(parametry.Email))
			{
				sb.AppendLine(" AND podmiotHistorie.Email LIKE '%" + ZabezpieczTekst(parametry.Email) + "%' ");
			}

			if (!string.IsNullOrWhiteSpace(parametry.Telefon))
			{
				sb.AppendLine(" AND podmiotHistorie.Telefon LIKE '%" + ZabezpieczTekst(parametry.Telefon) + "%' ");
			}

			if (!string.IsNullOrWhiteSpace(parametry.KodPocztowy))
			{
				sb.AppendLine(" AND adresySzczegoly.KodPocztowy LIKE '%" + ZabezpieczTekst(parametry.KodPocztowy) + "%' ");
			}

			if (!string.IsNullOrWhiteSpace(parametry.Miejscowosc))
			{
				sb.AppendLine(" AND adresySzczegoly.Miejscowosc LIKE '%" + ZabezpieczTekst(parametry.Miejscowosc) + "%' ");
			}

			// Orders by the first column, ADR_ID, highest first.
			sb.AppendLine(" order by 1 desc ");

			var dane = this.Baza.UruchomQuery(sb.ToString());
			var zwrot = new List<WyszukanyKontrahentSubiektNexo>();

			if (dane != null && dane.Rows.Count > 0)
			{
				foreach (DataRow wiersz in dane.Rows)
				{
					// The country dictionary is passed to the converter along with each row.
					var kontrahent = WyszukanyKontrahentSubiektNexoKonwerter.Konwertuj(wiersz, kraje);
					zwrot.Add(kontrahent);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Returns the item lines of one document in LP order, with unit of measure, base unit and
		/// product data. The time taken is logged as method performance.
		/// </summary>
		public List<PozycjaDokumentuSubiektNexo> PobierzPozycjeDokumentu(long idDokumentu)
		{
			var stoper = new Benchmark();

			// For each line, product data comes from the current assortment when
			// AsortymentAktualnyId is set, and from the historical snapshot in AsortymentyHistoria
			// otherwise; ASORTYMENT_ID and ASORTYMENT_NUMER are NULL in the historical case.
			var query = string.Format(@"select
    dokumenty.Id AS DOK_ID
    ,dokumenty.NumerWewnetrzny_PelnaSygnatura AS DOK_NR
    ,pozycje.Id AS POZ_ID
    ,pozycje.LP AS POZ_LP
    ,pozycje.Opis AS POZ_OPIS
	,pozycje.JednostkaMiaryAsId AS MIARA_ID
    ,pozycje.Ilosc AS ILOSC
	,jednostkiMiarAsortymentow.JednostkaMiary_Id AS JM_ID
	,jednostkiMiar.Symbol AS JM
	,pozycje.IloscWJednostceBazowej AS ILOSC_PODST
	,jmPodstawowa.Symbol AS JM_PODST
	,pozycje.RodzajAsortymentuId AS ASORTYMENT_RODZAJ_ID
    ,rodzajeAsortymentu.Nazwa AS ASORTYMENT_RODZAJ
	,pozycje.AsortymentAktualnyId
	,pozycje.AsortymentWybranyId
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN null
		ELSE asortymenty.Id
		END AS ASORTYMENT_ID
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Symbol
		ELSE asortymenty.Symbol
		END AS ASORTYMENT_SYMBOL
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Nazwa
		ELSE asortymenty.Nazwa
		END AS ASORTYMENT_NAZWA
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN null
		ELSE asortymenty.Numer 
		END AS ASORTYMENT_NUMER
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Opis
		ELSE asortymenty.Opis
		END AS ASORTYMENT_OPIS
    
from ModelDanychContainer.PozycjeDokumentu pozycje WITH (NOLOCK)
         LEFT OUTER JOIN ModelDanychContainer.Dokumenty dokumenty WITH (NOLOCK) ON (pozycje.Dokument_Id = dokumenty.Id)
         LEFT OUTER JOIN ModelDanychContainer.AsortymentyHistoria asortymentyHistoria WITH (NOLOCK) ON (pozycje.AsortymentWybranyId  = asortymentyHistoria.Id)
         LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK) ON (pozycje.AsortymentAktualnyId  = asortymenty.Id)
         LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jednostkiMiarAsortymentow WITH (NOLOCK) ON (pozycje.JednostkaMiaryAsId = jednostkiMiarAsortymentow.Id)
         LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jednostkiMiar WITH (NOLOCK) ON (jednostkiMiarAsortymentow.JednostkaMiary_Id = jednostkiMiar.Id)
         LEFT OUTER JOIN ModelDanychContainer.RodzajeAsortymentu rodzajeAsortymentu WITH (NOLOCK) ON (pozycje.RodzajAsortymentuId = rodzajeAsortymentu.Id)
		 LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraPodstawowa  WITH (NOLOCK) ON (pozycje.AsortymentAktualnyId = miaraPodstawowa.AsortymentPodstawowej_Id)
		 LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmPodstawowa WITH (NOLOCK) ON (miaraPodstawowa.JednostkaMiary_Id = jmPodstawowa.Id)
where 
pozycje.Dokument_Id = {0}

order by pozycje.LP asc", idDokumentu);

			var wynik = this.Baza.UruchomQuery(query);

			// A null result gives an empty list and skips the performance log entry; an empty
			// table still goes through the converter.
			if (wynik == null)
			{
				return new List<PozycjaDokumentuSubiektNexo>();
			}

			var zwrot = PozycjaDokumentuSubiektNexoKonwerter.Konwertuj(wynik);

			// Stops the timer and logs the duration only on the normal path.
			Loger.Instance.ZalogujWydajnoscMetody(stoper.Stop());
			return zwrot;
		}

		/// <summary>
		/// Returns every unit of measure for the given products, with weight, volume, dimensions
		/// and barcode. The czyTylkoPodstawowe flag filters in memory after the query, not in SQL.
		/// </summary>
		public List<MiaraAsortymentuNexo> PobierzMiaryAsortymentow(List<long> idTowarow, bool czyTylkoPodstawowe)
		{
			// idTowarow must not be null; an empty list returns early with no query.
			if (!idTowarow.Any())
			{
				return new List<MiaraAsortymentuNexo>();
			}

			// The T/N flags mark whether the row is the product's warehouse, base or comparison
			// unit, each by comparing the matching pointer column with Asortyment_Id. The barcode
			// join uses JednostkaMiaryAsortymentuZKodemPodstawowym_Id, so a unit with several such
			// codes appears once per code.
			var query = @"SELECT
	miary.Id AS ID_MIARY
	,miary.Asortyment_Id AS ID_TOWARU
    ,jm.Symbol AS JM
		-- ,miary.AsortymentMagazynowy_Id 
    ,CASE WHEN miary.AsortymentMagazynowy_Id = miary.Asortyment_Id
		THEN 'T'
		ELSE 'N'
		END AS CZY_JM_MAG
	-- ,miary.AsortymentPodstawowej_Id
    ,CASE WHEN miary.AsortymentPodstawowej_Id = miary.Asortyment_Id
		THEN 'T'
		ELSE 'N'
		END AS CZY_JM_PODS
	-- ,miary.AsortymentPorownawczy_Id
    ,CASE WHEN miary.AsortymentPorownawczy_Id = miary.Asortyment_Id
		THEN 'T'
		ELSE 'N'
		END AS CZY_JM_POR
		,miary.Masa AS WAGA_SZTUKA
	,jmMasy.Symbol AS WAGA_SZTUKA_JM
	,miary.Objetosc AS OBJETOSC
	,jmObjetosci.Symbol AS OBJETOSC_JM
	,miary.RozmiarDlugosc AS DLUGOSC
	,miary.RozmiarSzerokosc AS SZEROKOSC
	,miary.RozmiarWysokosc AS WYSOKOSC
	,jmRozmiaru.Symbol AS ROZMIAR_JM
    
    ,kodyKreskowe.Kod AS EAN

FROM  ModelDanychContainer.JednostkiMiarAsortymentow miary WITH (NOLOCK) 
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jm WITH (NOLOCK) ON (miary.JednostkaMiary_Id = jm.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMasy WITH (NOLOCK) ON (miary.JednostkaMiaryMasy_Id = jmMasy.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmObjetosci WITH (NOLOCK) ON (miary.JednostkaMiaryObjetosci_Id = jmObjetosci.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmRozmiaru WITH (NOLOCK) ON (miary.JednostkaMiaryRozmiaru_Id = jmRozmiaru.Id)
        LEFT OUTER JOIN ModelDanychContainer.KodyKreskowe kodyKreskowe WITH (NOLOCK) ON (miary.Id = kodyKreskowe.JednostkaMiaryAsortymentuZKodemPodstawowym_Id)        
WHERE
    miary.Asortyment_Id IN (" + Laczenie.ZlaczKlauzuleIN(idTowarow) + ")";

			var wyniki = DorvaTor.Model.SubiektNexo.KONWERTERY.MiaraAsortymentuNexoKonwerter.Konwertuj(this.Baza.UruchomQuery(query));

			// Keeps only entries whose CzyJmPodstawowa is set, as filled by the converter from
			// CZY_JM_PODS.
			if (czyTylkoPodstawowe)
			{
				wyniki = wyniki.Where(x => x.CzyJmPodstawowa).ToList();
			}

			return wyniki;
		}

		/// <summary>
		/// Finds the units and products carrying an exact barcode. No match gives an empty list;
		/// PobierzAsortymentyDoKodu runs the same query but returns null instead.
		/// </summary>
		public List<MiaraNexoDoKodu> PobierzAsortyment(string kodKreskowy)
		{
			var query = @"select 
	kodyKreskowe.Id AS KODY_ID,
	kodyKreskowe.Kod AS KODY_KOD,
	kodyKreskowe.JednostkaMiaryAsortymentu_Id AS JM_ASORTYMENTU_ID,
	jednostkiMiarAsortymentow.Asortyment_Id AS ASORTYMENTY_ID,
	jednostkiMiarAsortymentow.JednostkaMiary_Id AS JM_ID,
	jednostkiMiar.Symbol AS JM_SYMBOL,
	jednostkiMiar.Nazwa AS JM_NAZWA,
	asortymenty.Symbol AS ASORTYMENTY_SYMBOL,
	asortymenty.Nazwa AS ASORTYMENTY_NAZWA,
	asortymenty.Opis AS ASORTYMENTY_OPIS
from ModelDanychContainer.KodyKreskowe kodyKreskowe WITH(NOLOCK)
LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jednostkiMiarAsortymentow WITH (NOLOCK) ON (kodyKreskowe.JednostkaMiaryAsortymentu_Id = jednostkiMiarAsortymentow.Id)
LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jednostkiMiar WITH (NOLOCK) ON (jednostkiMiarAsortymentow.JednostkaMiary_Id = jednostkiMiar.Id)
LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK) ON (jednostkiMiarAsortymentow.Asortyment_Id = asortymenty.Id)
WHERE kodyKreskowe.Kod = '" + ZabezpieczTekst(kodKreskowy) + "'";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<MiaraNexoDoKodu>();
			}

			var zwrot = new List<MiaraNexoDoKodu>();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var pozycja = MiaraNexoDoKoduKonwerter.Konwertuj(wiersz);
				zwrot.Add(pozycja);
			}

			return zwrot;
		}

		/// <summary>
		/// Same query as PobierzAsortyment, with a different contract: both a null result and zero
		/// rows return null, so callers must check for null before iterating.
		/// </summary>
		public List<MiaraNexoDoKodu> PobierzAsortymentyDoKodu(string kodKreskowy)
		{
			var query = @"select 
	kodyKreskowe.Id AS KODY_ID,
	kodyKreskowe.Kod AS KODY_KOD,
	kodyKreskowe.JednostkaMiaryAsortymentu_Id AS JM_ASORTYMENTU_ID,
	jednostkiMiarAsortymentow.Asortyment_Id AS ASORTYMENTY_ID,
	jednostkiMiarAsortymentow.JednostkaMiary_Id AS JM_ID,
	jednostkiMiar.Symbol AS JM_SYMBOL,
	jednostkiMiar.Nazwa AS JM_NAZWA,
	asortymenty.Symbol AS ASORTYMENTY_SYMBOL,
	asortymenty.Nazwa AS ASORTYMENTY_NAZWA,
	asortymenty.Opis AS ASORTYMENTY_OPIS
from ModelDanychContainer.KodyKreskowe kodyKreskowe WITH(NOLOCK)
LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jednostkiMiarAsortymentow WITH (NOLOCK) ON (kodyKreskowe.JednostkaMiaryAsortymentu_Id = jednostkiMiarAsortymentow.Id)
LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jednostkiMiar WITH (NOLOCK) ON (jednostkiMiarAsortymentow.JednostkaMiary_Id = jednostkiMiar.Id)
LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK) ON (jednostkiMiarAsortymentow.Asortyment_Id = asortymenty.Id)
WHERE kodyKreskowe.Kod = '" + ZabezpieczTekst(kodKreskowy) + "'";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null)
			{
				return null;
			}

			if (wyniki.Rows.Count == 0)
			{
				return null;
			}

			var zwrot = new List<MiaraNexoDoKodu>();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var pozycja = MiaraNexoDoKoduKonwerter.Konwertuj(wiersz);
				zwrot.Add(pozycja);
			}

			return zwrot;
 
		}

		/// <summary>
		/// Turns barcode matches into kit-assembly lines. The product id is stored as text, and a
		/// barcode shared by several units or products yields one line for each.
		/// </summary>
		public List<IPozycjaDoKompletacji> PobierzPozycje(string kodKreskowy)
		{
			var pozycje = PobierzAsortyment(kodKreskowy);

			if (pozycje == null || !pozycje.Any())
			{
				return new List<IPozycjaDoKompletacji>();
			}

			var zwrot = new List<IPozycjaDoKompletacji>();

			foreach (var pozycja in pozycje)
			{
				var doDodania = new PozycjaDoKompletacji();

				doDodania.IdAsortymentu = pozycja.IdAsortymentu.ToString();
				doDodania.Symbol = pozycja.SymbolAsortymentu;
				doDodania.Nazwa = pozycja.NazwaAsortymentu;
				doDodania.OpisTowaru = pozycja.OpisAsortymentu;
				doDodania.Kod = pozycja.KodKreskowy;
				doDodania.JednostkaMiary = pozycja.JmSymbol;

				zwrot.Add(doDodania);
			}

			return zwrot;
		}

		/// <summary>
		/// Loads barcode rows for the given unit ids. The key of the unit whose base code it is may
		/// be NULL and is stored as 0.
		/// </summary>
		public List<KodKreskowySubiektNexo> PobierzKodyKreskowe(List<long> idMiarAsortymentu)
		{
			var zwrot = new List<KodKreskowySubiektNexo>();
			if (idMiarAsortymentu == null || !idMiarAsortymentu.Any())
			{
				return zwrot;
			}

			var query = @"select * from ModelDanychContainer.KodyKreskowe WITH (NOLOCK) WHERE JednostkaMiaryAsortymentu_Id IN (" +
				Laczenie.ZlaczKlauzuleIN(idMiarAsortymentu) + ")";

			var wyniki = this.Baza.UruchomQuery(query);
			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					var kod = new KodKreskowySubiektNexo();

					kod.Id = Convert.ToInt64(wiersz["Id"]);
					kod.Kod = wiersz["Kod"].ToString();
					kod.IdJednostkiMiaryAsortymentu = Convert.ToInt64(wiersz["JednostkaMiaryAsortymentu_Id"]);
					kod.IdJednostkiMiaryAsortymentuPodstawowy = wiersz["JednostkaMiaryAsortymentuZKodemPodstawowym_Id"] != DBNull.Value
						? Convert.ToInt64(wiersz["JednostkaMiaryAsortymentuZKodemPodstawowym_Id"])
						: 0L;
					zwrot.Add(kod);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Loads barcodes for products together with unit conversion data. An empty id list is an
		/// error here, unlike most list methods in this class, which return an empty result.
		/// </summary>
		public List<KodKreskowyPrzelicznikSubiektNexo> PobierzKodyZPrzelicznikiem(List<long> idTowarow)
		{
			if (idTowarow == null || !idTowarow.Any())
			{
				throw new Exception("Nie podano id towarów dla których mają być pobrane kody kreskowe");
			}

			var warunek = Laczenie.ZlaczKlauzuleIN(idTowarow);

			// INNER JOIN keeps only units that have at least one barcode. A unit that appears as
			// the lower unit in several converters yields one row per converter.
			var query = @"select 
	kody.Id AS ID_KODU
	,kody.Kod AS KOD_KRESKOWY
	,jmMiary.Symbol AS JM
	,przel.LiczbaJednostkiNadrzednej AS PRZEL	
	,jmMiaryPrzel.Symbol AS JM_PRZEL
	,jmMiaryPodst.Symbol AS JM_PODST
	,kody.JednostkaMiaryAsortymentu_Id AS ID_MIARY
	,miaraPodst.Id AS ID_MIARY_PODST
	,miary.Asortyment_Id AS ID_TOWARU
	,towar.Symbol AS SYMBOL_TOW
	
	FROM ModelDanychContainer.JednostkiMiarAsortymentow miary  WITH (NOLOCK) 
	INNER JOIN ModelDanychContainer.KodyKreskowe kody WITH (NOLOCK) 
		ON (miary.Id = kody.JednostkaMiaryAsortymentu_Id )
		LEFT OUTER JOIN ModelDanychContainer.PrzelicznikiJednostekMiarAsortymentu przel WITH (NOLOCK)
			ON (miary.Id = przel.JednostkaPodrzedna_Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMiary WITH (NOLOCK) 
		ON (miary.JednostkaMiary_Id = jmMiary.Id)
	
LEFT OUTER JOIN ModelDanychContainer.Asortymenty towar WITH (NOLOCK)
		ON (miary.Asortyment_Id = towar.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow  miaraPodst WITH (NOLOCK) 
		ON (towar.Id = miaraPodst.AsortymentPodstawowej_Id) 
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMiaryPodst WITH (NOLOCK) 
		ON (miaraPodst.JednostkaMiary_Id = jmMiaryPodst.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow  miaraPrzel WITH (NOLOCK) 
		ON (przel.JednostkaNadrzedna_Id = miaraPrzel.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMiaryPrzel WITH (NOLOCK) 
		ON (miaraPrzel.JednostkaMiary_Id = jmMiaryPrzel.Id)

 WHERE miary.Asortyment_Id  IN (" + warunek + ")";

			var wynik = this.Baza.UruchomQuery(query);

			if (wynik == null || wynik.Rows.Count == 0)
			{
				return new List<KodKreskowyPrzelicznikSubiektNexo>();
			}

			return KodKreskowyPrzelicznikSubiektNexoKonwerter.ZBazy(wynik);
		}

		/// <summary>
		/// Returns the Id of every product row, with no filter.
		/// </summary>
		public List<long> PobierzIdWszystkichTowarow()
		{
			var query = @"select  Id
FROM ModelDanychContainer.Asortymenty  kody WITH (NOLOCK) 
	


	";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<long>();
			}

			var zwrot = new List<long>();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var id = Convert.ToInt64(wiersz[0]);
				zwrot.Add(id);
			}

			return zwrot;
		}

		/// <summary>
		/// Maps barcodes to distinct product ids; several barcodes on one product give a single id.
		/// </summary>
		public List<long> PobierzIdTowaru(List<string> kodyKreskowe)
		{
			var query = @"select DISTINCT(miara.Asortyment_Id)
FROM ModelDanychContainer.KodyKreskowe kody WITH (NOLOCK) 
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miara WITH (NOLOCK) ON (kody.JednostkaMiaryAsortymentu_Id = miara.Id)
	WHERE kody.Kod IN (" + Laczenie.ZlaczKlauzuleIN(kodyKreskowe) + ")";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<long>();
			}

			var zwrot = new List<long>();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var id = Convert.ToInt64(wiersz[0]);
				zwrot.Add(id);
			}

			return zwrot;
		}

		/// <summary>
		/// Loads the components of the given kits, one row per component line, highest component
		/// row id first.
		/// </summary>
		public List<SkladnikSubiektNexo> PobierzSkladniki(List<long> idAsortymentow)
		{
			if (idAsortymentow == null || !idAsortymentow.Any())
			{
				return new List<SkladnikSubiektNexo>();
			}

			// The kit's unit is its base unit, found through AsortymentPodstawowej_Id, while the
			// component's unit comes from the unit recorded on the component row.
			var query = @"SELECT
	skladniki.Id AS ID
	,skladniki.LiczbaPorzadkowa AS LP

	,skladniki.Komplet_Id AS KOMPLET_ID
	,asortymentKomplet.Symbol AS KOMPLET_SYMBOL
	,asortymentKomplet.Nazwa AS KOMPLET_NAZWA
	,jmKompletu.Symbol AS KOMPLET_PODST_JM

	,skladniki.Ilosc AS SKLADNIK_ILOSC

	,jmSkladnika.Symbol AS SKLADNIK_JM
	,skladniki.JednostkaMiaryAsortymentu_Id AS SKLADNIK_MIARA_ID
	,skladniki.Skladnik_Id AS SKLADNIK_ID
	,asortymentSkladnik.Symbol SKLADNIK_SYMBOL
	,asortymentSkladnik.Nazwa AS SKLADNIK_NAZWA
	,asortymentSkladnik.Rodzaj_Id AS SKLADNIK_RODZ_ID
	,rodzajeAsortymentuSkladnik.Nazwa AS SKLADNIK_RODZAJ

FROM ModelDanychContainer.SkladnikiKompletu skladniki WITH (NOLOCK)
	LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymentKomplet WITH (NOLOCK) ON (skladniki.Komplet_Id = asortymentKomplet.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraKompletu WITH (NOLOCK) ON (skladniki.Komplet_Id = miaraKompletu.AsortymentPodstawowej_Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmKompletu WITH (NOLOCK) ON (miaraKompletu.JednostkaMiary_Id   = jmKompletu.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraSkladnika WITH (NOLOCK) ON (skladniki.JednostkaMiaryAsortymentu_Id = miaraSkladnika.Id)
	LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymentSkladnik WITH (NOLOCK) ON (skladniki.Skladnik_Id = asortymentSkladnik.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmSkladnika WITH (NOLOCK) ON (miaraSkladnika.JednostkaMiary_Id = jmSkladnika.Id)
    LEFT OUTER JOIN ModelDanychContainer.RodzajeAsortymentu rodzajeAsortymentuSkladnik  WITH (NOLOCK) ON (asortymentSkladnik.Rodzaj_Id = rodzajeAsortymentuSkladnik.Id)
WHERE 
	skladniki.Komplet_Id IN (" + Laczenie.ZlaczKlauzuleIN(idAsortymentow) + @")
ORDER BY 1 desc	";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<SkladnikSubiektNexo>();
			}

			var zwrot = new List<SkladnikSubiektNexo>();

			foreach (DataRow wiersz in wyniki.Rows)
			{
				var wpis = new SkladnikSubiektNexo();

				wpis.Id = Convert.ToInt32(wiersz["ID"]);
				wpis.Lp = Convert.ToInt32(wiersz["LP"]);
				wpis.KompletId = Convert.ToInt64(wiersz["KOMPLET_ID"]);
				wpis.KompletSymbol = wiersz["KOMPLET_SYMBOL"].ToString();
				wpis.KompletNazwa = wiersz["KOMPLET_NAZWA"].ToString();
				wpis.KompletPodstawowaJm = wiersz["KOMPLET_PODST_JM"].ToString();
				wpis.Ilosc = Convert.ToDecimal(wiersz["SKLADNIK_ILOSC"]);
				wpis.SkladnikJm = wiersz["SKLADNIK_JM"].ToString();
				wpis.SkladnikMiaraId = Convert.ToInt64(wiersz["SKLADNIK_MIARA_ID"]);
				wpis.SkladnikId = Convert.ToInt64(wiersz["SKLADNIK_ID"]);
				wpis.SkladnikSymbol = wiersz["SKLADNIK_SYMBOL"].ToString();
				wpis.SkladnikNazwa = wiersz["SKLADNIK_NAZWA"].ToString();
				// A component with no product kind stores 0.
				wpis.SkladnikIdrodzaju = wiersz["SKLADNIK_RODZ_ID"] != DBNull.Value ? Convert.ToInt32(wiersz["SKLADNIK_RODZ_ID"]) : 0;
				wpis.SkladnikRodzaj = wiersz["SKLADNIK_RODZAJ"].ToString();
				zwrot.Add(wpis);
			}

			return zwrot;
		}

		

		/// <summary>
		/// All product kinds, mapped through Id, Symbol and Nazwa.
		/// </summary>
		public List<RodzajAsortymentuSubiektNexo> PobierzRodzajeAsortymentu()
		{
			var zwrot = new List<RodzajAsortymentuSubiektNexo>();

			var query = @"select * from ModelDanychContainer.RodzajeAsortymentu";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					var doDodweiania = new RodzajAsortymentuSubiektNexo();
					doDodweiania.Id = Convert.ToInt32(wiersz["Id"]);
					doDodweiania.Symbol = wiersz["Symbol"].ToString();
					doDodweiania.Nazwa = wiersz["Nazwa"].ToString();
					zwrot.Add(doDodweiania);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Appends text to an older-style custom-field column. The symbol's table must equal the
		/// field's table exactly, otherwise the method throws without running anything; the return
		/// value is the number of rows updated.
		/// </summary>
		public int ZapiszWPoluWlasnym(PoleWlasneSubiektNexo pole, long dokumentId, SymbolDokumentu symbolDokumentu, string wartoscDoZapisania)
		{
			var odpowiedniaTabela = WyborPolaWlasnego.GetTabela(symbolDokumentu);

			if (odpowiedniaTabela == pole.NazwaTabeli)
			{
				// Adds a space before the new text when the column already has a value: "A" plus
				// "B" gives "A B", while a NULL or empty column simply receives "B".
				var zapytanie = string.Format(
					@"UPDATE ModelDanychContainer.{0} SET {1} =
case when ISNULL({2}, '') <> '' 
then {3} + ' {4}' 
else '{5}' end 
WHERE Id = {6}", odpowiedniaTabela.ToString(), pole.NazwaKolumny, pole.NazwaKolumny, pole.NazwaKolumny, ZabezpieczTekst(wartoscDoZapisania),
					ZabezpieczTekst(wartoscDoZapisania), dokumentId);

				return this.Baza.UruchomNonQuery(zapytanie);
			}

			throw new InvalidOperationException(string.Format(
				"Nie można zapisać wartości {0} do pola {1} z tabeli {2}, dla dokumentu {3} o symbolu {4}", wartoscDoZapisania,
				pole.NazwaKolumny, pole.NazwaTabeli, dokumentId, symbolDokumentu));
		}

		/// <summary>
		/// Writes to an older-style custom-field column, choosing how by the raw SQL type name that
		/// PobierzPolaWlasne read from information_schema. Text is appended, while int and
		/// datetime2 values are set, and the return value is the number of rows updated.
		/// </summary>
		public int ZapiszOgolnyWPoluWlasnym(PoleWlasneSubiektNexo pole, long dokumentId, SymbolDokumentu symbolDokumentu,
			string wartoscDoZapisania)
		{
			var odpowiedniaTabela = WyborPolaWlasnego.GetTabela(symbolDokumentu);

			if (odpowiedniaTabela == pole.NazwaTabeli)
			{
				var zapytanie = string.Empty;

				// pole.Typ holds a DATA_TYPE string, so it is compared with enum names; "nvarchar"
				// appends with no separator, "abc" plus "def" giving "abcdef".
				if (pole.Typ == TypPolaNexo.nvarchar.ToString())
				{
					zapytanie =
						string.Format(@"UPDATE ModelDanychContainer.{0} SET {1} =
    case when ISNULL({2}, '') <> '' 
    then {3} + '{4}' 
    else '{5}' end 
    WHERE Id = {6}", odpowiedniaTabela.ToString(), pole.NazwaKolumny, pole.NazwaKolumny, pole.NazwaKolumny,
							ZabezpieczTekst(wartoscDoZapisania), ZabezpieczTekst(wartoscDoZapisania), dokumentId);
				}
				else if (pole.Typ == TypPolaNexo.@int.ToString())
				{
					// The value is inserted as given, so it must already be valid SQL integer
					// text.
					zapytanie = string.Format(@"UPDATE ModelDanychContainer.{0} SET 
    {1} = {2}
    WHERE Id = {3}", odpowiedniaTabela.ToString(), pole.NazwaKolumny, wartoscDoZapisania, dokumentId);
				}
				else if (pole.Typ == TypPolaNexo.datetime2.ToString())
				{
					// Also inserted as given, so the caller must pass a complete SQL date
					// expression, quotes included, because nothing here adds them.
					zapytanie = string.Format(@"UPDATE ModelDanychContainer.{0} SET 
    {1} = {2}
    WHERE Id = {3}", odpowiedniaTabela.ToString(), pole.NazwaKolumny, wartoscDoZapisania, dokumentId);
				}
				else
				{
					// Any other column type, for example bit or decimal, cannot be written through
					// this method.
					throw new NotImplementedException("Brak możliwości zapisania do pola o typie: " + pole.Typ);
				}

				return this.Baza.UruchomNonQuery(zapytanie);
			}

			throw new InvalidOperationException(string.Format(
				"Nie można zapisać wartości {0} do pola {1} z tabeli {2}, dla dokumentu {3} o symbolu {4}", wartoscDoZapisania,
				pole.NazwaKolumny, pole.NazwaTabeli, dokumentId, symbolDokumentu));
		}

		/// <summary>
		/// Returns gallery metadata (size, link, name, type) for the given products, without the
		/// file content. An empty id list returns an empty list with no query.
		/// </summary>
		public List<DaneMediaSubiektNexo> PobierzDaneGaleriAsortymentow(List<long> idAsortymentow, bool tylkoGlowne)
		{
			if (idAsortymentow.Count <= 0)
			{
				return new List<DaneMediaSubiektNexo>();
			}

			var query = @"select 
	mda.Obiekt_Id,
	mediaDokumentElementy.ZdjecieGlowne,
	mediaDokumentElementy.MediaDokument_Id,
	dokumentyDane_MediaDokument.Szerokosc,
	dokumentyDane_MediaDokument.Wysokosc,
	dokumentyDane.Link,
	dokumentyDane.Nazwa,
	dokumentyDane.Rozmiar,
	dokumentyDane.Typ
	
from ModelDanychContainer.MediaDokumentElementy_MediaDokumentElement_Asortyment mda WITH (NOLOCK)
LEFT OUTER JOIN ModelDanychContainer.MediaDokumentElementy mediaDokumentElementy WITH (NOLOCK) ON (mda.Id = mediaDokumentElementy.Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane_MediaDokument dokumentyDane_MediaDokument WITH (NOLOCK) ON (mediaDokumentElementy.MediaDokument_Id = dokumentyDane_MediaDokument .Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane dokumentyDane WITH(NOLOCK) ON (dokumentyDane.Id = dokumentyDane_MediaDokument.Id)

where mda.Obiekt_Id IN (" + Laczenie.ZlaczKlauzuleIN(idAsortymentow) + ")";

			// The main query ends with the closing bracket of the IN list, so this condition
			// extends the same WHERE clause.
			if (tylkoGlowne)
			{
				query = query + " and  mediaDokumentElementy.ZdjecieGlowne = 1 ";
			}

			var wyniki = this.Baza.UruchomQuery(query);

			var zwrot = new List<DaneMediaSubiektNexo>();

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					// A row that fails conversion is logged with its object id (column 0,
					// Obiekt_Id) and skipped, so the other rows are still returned.
					try
					{
						var rekord = DaneMediaSubiektNexoKonwerter.ZBazy(wiersz);

						zwrot.Add(rekord);
					}
					catch (Exception e)
					{
						Loger.Instance.ZalogujBlad("Błąd przy odczytywaniu elementów medium o id: " + wiersz[0].ToString(), e);
					}
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Like PobierzDaneGaleriAsortymentow but also joins ZawartosciDokumentow to fetch the file
		/// content in Dane. An empty id list returns null here, and a row that fails conversion
		/// ends the whole call with an exception.
		/// </summary>
		public List<MediaSubiektNexo> PobierzGalerieAsortymentow(List<long> idAsortymentow, bool tylkoGlowne)
		{
			if (idAsortymentow.Count <= 0)
			{
				return null;
			}

			var query = @"select 
	mda.Obiekt_Id,
	mediaDokumentElementy.ZdjecieGlowne,
	mediaDokumentElementy.MediaDokument_Id,
	dokumentyDane_MediaDokument.Szerokosc,
	dokumentyDane_MediaDokument.Wysokosc,
	dokumentyDane.Link,
	dokumentyDane.Nazwa,
	dokumentyDane.Rozmiar,
	dokumentyDane.Typ,
	zawartosciDokumentow.Dane
from ModelDanychContainer.MediaDokumentElementy_MediaDokumentElement_Asortyment mda WITH (NOLOCK)
LEFT OUTER JOIN ModelDanychContainer.MediaDokumentElementy mediaDokumentElementy WITH (NOLOCK) ON (mda.Id = mediaDokumentElementy.Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane_MediaDokument dokumentyDane_MediaDokument WITH (NOLOCK) ON (mediaDokumentElementy.MediaDokument_Id = dokumentyDane_MediaDokument .Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane dokumentyDane WITH(NOLOCK) ON (dokumentyDane.Id = dokumentyDane_MediaDokument.Id)
LEFT OUTER JOIN ModelDanychContainer.ZawartosciDokumentow zawartosciDokumentow WITH (NOLOCK) ON (zawartosciDokumentow.DokumentDane_Id = dokumentyDane.Id)
where mda.Obiekt_Id IN (" + Laczenie.ZlaczKlauzuleIN(idAsortymentow) + ")";
			if (tylkoGlowne)
			{
				query = query + " and  mediaDokumentElementy.ZdjecieGlowne = 1 ";
			}

			var wyniki = this.Baza.UruchomQuery(query);

			var zwrot = new List<MediaSubiektNexo>();

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					var rekord = MediaSubiektNexoKonwerter.ZBazy(wiersz);

					zwrot.Add(rekord);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Loads a single medium with its content by MediaDokument_Id, which is compared as a
		/// quoted string. No match gives null, and more than one row throws.
		/// </summary>
		public MediaSubiektNexo PobierzZdjecie(string idMedium)
		{
			if (string.IsNullOrWhiteSpace(idMedium))
			{
				return null;
			}

			var query = @"select 
	mda.Obiekt_Id,
	mediaDokumentElementy.ZdjecieGlowne,
	mediaDokumentElementy.MediaDokument_Id,
	dokumentyDane_MediaDokument.Szerokosc,
	dokumentyDane_MediaDokument.Wysokosc,
	dokumentyDane.Link,
	dokumentyDane.Nazwa,
	dokumentyDane.Rozmiar,
	dokumentyDane.Typ,
	zawartosciDokumentow.Dane
from ModelDanychContainer.MediaDokumentElementy_MediaDokumentElement_Asortyment mda WITH (NOLOCK)
LEFT OUTER JOIN ModelDanychContainer.MediaDokumentElementy mediaDokumentElementy WITH (NOLOCK) ON (mda.Id = mediaDokumentElementy.Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane_MediaDokument dokumentyDane_MediaDokument WITH (NOLOCK) ON (mediaDokumentElementy.MediaDokument_Id = dokumentyDane_MediaDokument .Id)
LEFT OUTER JOIN ModelDanychContainer.DokumentyDane dokumentyDane WITH(NOLOCK) ON (dokumentyDane.Id = dokumentyDane_MediaDokument.Id)
LEFT OUTER JOIN ModelDanychContainer.ZawartosciDokumentow zawartosciDokumentow WITH (NOLOCK) ON (zawartosciDokumentow.DokumentDane_Id = dokumentyDane.Id)
where mediaDokumentElementy.MediaDokument_Id = '" + ZabezpieczTekst(idMedium) + "';";

			var wyniki = this.Baza.UruchomQuery(query);

			// Zero rows means the medium does not exist, so null is returned.
			if (wyniki != null && wyniki.Rows.Count == 0)
			{
				return null;
			}

			// Several rows for one medium id, for example when the element is linked to several
			// products, are rejected.
			if (wyniki != null && wyniki.Rows.Count > 1)
			{
				throw new InvalidOperationException(string.Format("Znaleziono więcej elemetnów: {0}", wyniki.Rows.Count));
			}

			return MediaSubiektNexoKonwerter.ZBazy(wyniki.Rows[0]);
		}

		/// <summary>
		/// Logins of users whose Ukryty flag is 0.
		/// </summary>
		public List<string> PobierzUzytkownikow()
		{
			var zwrot = new List<string>();

			var query = @"select Login
from ModelDanychContainer.Uzytkownicy
where Ukryty = 0 ";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					zwrot.Add(wiersz[0].ToString());
				}
			}

			return zwrot;
		}

		/// <summary>
		/// Runs the dictionary's own stored SQL and maps its rows to id and value pairs. A null
		/// dictionary or a blank query gives an empty list.
		/// </summary>
		public List<WartoscSlownikaWlasnegoNexo> PobierzWartosciSlownika(SlownikWlasny slownik)
		{
			if (slownik == null || string.IsNullOrWhiteSpace(slownik.Zapytanie))
			{
				return new List<WartoscSlownikaWlasnegoNexo>();
			}

			var zwrot = new List<WartoscSlownikaWlasnegoNexo>();

			// The query text is run as stored in the dictionary; nothing is added or escaped.
			var query = slownik.Zapytanie;

			var dane = this.Baza.UruchomQuery(query);

			if (dane != null && dane.Rows.Count > 0)
			{
				foreach (DataRow wiersz in dane.Rows)
				{
					var wpis = new WartoscSlownikaWlasnegoNexo();
					// Columns are read by position: the first must convert to Int32 and the second
					// is taken as text, so the dictionary query must return at least two columns
					// in that order.
					wpis.Id = Convert.ToInt32(wiersz[0]);
					wpis.Wartosc = wiersz[1].ToString();
					zwrot.Add(wpis);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// All external device rows, mapped through Id, Model, Typ and Nazwa.
		/// </summary>
		public List<UrzadzenieNexo> PobierzUrzadzenia()
		{
			var zwrot = new List<UrzadzenieNexo>();

			var query = @"select * from ModelDanychContainer.UrzadzeniaZewnetrzne ";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki != null && wyniki.Rows.Count > 0)
			{
				foreach (DataRow wiersz in wyniki.Rows)
				{
					var urzadzenie = new UrzadzenieNexo();
					urzadzenie.Id = Convert.ToInt32(wiersz["Id"]); 
					urzadzenie.Model = wiersz["Model"].ToString();
					// Typ is read as a 16-bit number and cast to the enum; NULL becomes Nieznane.
					urzadzenie.Typ = wiersz["Typ"] != DBNull.Value ? (TypUrzadzeniaNexoEnum) Convert.ToInt16(wiersz["Typ"]) : TypUrzadzeniaNexoEnum.Nieznane;
					urzadzenie.Nazwa = wiersz["Nazwa"].ToString();
					zwrot.Add(urzadzenie);
				}
			}

			return zwrot;
		}

		/// <summary>
		/// All user flags with their domain; a NULL domain is stored as 0.
		/// </summary>
		public List<FlagaSubiektNexo> PobierzFlagi()
		{
			var query = @"SELECT 
	Id
	,Nazwa
	,Domena
FROM ModelDanychContainer.FlagiWlasne";

			var wyniki = this.Baza.UruchomQuery(query);
			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<FlagaSubiektNexo>();
			}

			var zwrot = new List<FlagaSubiektNexo>();
			foreach (DataRow wiersz in wyniki.Rows)
			{
				var wpis = new FlagaSubiektNexo();
				wpis.Id = Convert.ToInt32(wiersz["Id"]);
				wpis.Nazwa = wiersz["Nazwa"].ToString();
				wpis.IdDomeny = wiersz["Domena"] != DBNull.Value ? Convert.ToInt32(wiersz["Domena"]) : 0;

				zwrot.Add(wpis);
			}

			return zwrot;
		}

		/// <summary>
		/// Returns unit converters in which any given unit id is either the higher or the lower
		/// unit. The same IN list is used for both sides.
		/// </summary>
		public List<PrzelicznikMiarySubiektNexo> PobierzPrzeliczniki(List<long> idMiar)
		{
			if (idMiar == null || !idMiar.Any())
			{
				return new List<PrzelicznikMiarySubiektNexo>();
			}

			var idWarunku = Laczenie.ZlaczKlauzuleIN(idMiar);

			// A converter whose two units are both in the list still appears only once, since the
			// OR is checked row by row.
			var query = @"SELECT
	przeliczniki.Id
    ,miaraNadrzedna.Asortyment_Id AS A_ID
	,przeliczniki.JednostkaNadrzedna_Id AS N_ID
	,asortymentNadrzedny.Symbol AS N_SYMBOL
	,przeliczniki.LiczbaJednostkiNadrzednej AS N_ILE
	,jmNadrzedna.Symbol AS N_JM
	,przeliczniki.JednostkaPodrzedna_Id AS P_ID
	,przeliczniki.LiczbaJednostkiPodrzednej AS P_ILE
	,jmPodrzedna.Symbol AS P_JM
	,asortymentPodrzedny.Symbol AS P_SYMBOL
FROM ModelDanychContainer.PrzelicznikiJednostekMiarAsortymentu przeliczniki WITH (NOLOCK)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraNadrzedna WITH (NOLOCK) ON (przeliczniki.JednostkaNadrzedna_Id = miaraNadrzedna.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmNadrzedna WITH (NOLOCK) ON (miaraNadrzedna.JednostkaMiary_Id = jmNadrzedna.Id)
	LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymentNadrzedny WITH (NOLOCK) ON (miaraNadrzedna.Asortyment_Id = asortymentNadrzedny.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraPodrzedna WITH (NOLOCK) ON (przeliczniki.JednostkaPodrzedna_Id = miaraPodrzedna.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmPodrzedna WITH (NOLOCK) ON (miaraPodrzedna.JednostkaMiary_Id = jmPodrzedna.Id)
	LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymentPodrzedny WITH (NOLOCK) ON (miaraPodrzedna.Asortyment_Id = asortymentPodrzedny.Id)
WHERE 
	przeliczniki.JednostkaNadrzedna_Id IN (" + idWarunku + @")
	OR przeliczniki.JednostkaPodrzedna_Id IN (" + idWarunku + ")";

			var wynik = this.Baza.UruchomQuery(query);

			if (wynik == null || wynik.Rows.Count == 0)
			{
				return new List<PrzelicznikMiarySubiektNexo>();
			}

			var zwrot = new List<PrzelicznikMiarySubiektNexo>();

			foreach (DataRow wiersz in wynik.Rows)
			{
				var przelcznik = new PrzelicznikMiarySubiektNexo();

				przelcznik.Id = Convert.ToInt32(wiersz["Id"]);
				przelcznik.IdAsortymentu = Convert.ToInt64(wiersz["A_ID"]);
				przelcznik.IdMiaryNadrzednej = Convert.ToInt32(wiersz["N_ID"]);
				przelcznik.SymbolAsortymentuNadrzednego = wiersz["N_SYMBOL"].ToString();
				przelcznik.IloscMiaryNadrzednej = Convert.ToDecimal(wiersz["N_ILE"]);
				przelcznik.JednostkaMiaryNadrzedna = wiersz["N_JM"].ToString();
				przelcznik.IdMiaryPodrzednej = Convert.ToInt64(wiersz["P_ID"]);
				przelcznik.IloscMiaryPodrzednej = Convert.ToDecimal(wiersz["P_ILE"]);
				przelcznik.JednostkaMiaryPodrzedna = wiersz["P_JM"].ToString();
				przelcznik.SymbolAsortymentuPodrzednego = wiersz["P_SYMBOL"].ToString();

				zwrot.Add(przelcznik);
			}

			return zwrot;
		}

		/// <summary>
		/// Returns the documents linked to the given one in either direction, realised or
		/// realising, without the document itself.
		/// </summary>
		public List<DaneDokumentuNexo> PobierzDokumentyPowiazane(int idDokumentu)
		{
			var query = string.Format(@"select 
	dd.DokumentyRealizowane_Id AS Realizowane
	,dd.DokumentyRealizujace_Id AS Realizujace
FROM ModelDanychContainer.DokumentDokument dd
WHERE dd.DokumentyRealizowane_Id = {0}
OR dd.DokumentyRealizujace_Id = {1}", idDokumentu, idDokumentu);

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<DaneDokumentuNexo>();
			}

			var idDokumentow = new List<int>();
			// Both ends of every link are collected, so the document's own id enters the list at
			// least once.
			foreach (DataRow wiersz in wyniki.Rows)
			{
				var Realizowane = Convert.ToInt32(wiersz["Realizowane"]);
				idDokumentow.Add(Realizowane);
				var Realizujace = Convert.ToInt32(wiersz["Realizujace"]);
				idDokumentow.Add(Realizujace);
			}

			// Duplicates are removed first, then the document's own id. Links 5→9 and 9→12 asked
			// about id 9 give [5, 9, 12], and then [5, 12].
			idDokumentow = idDokumentow.Distinct().ToList();
			idDokumentow.Remove(idDokumentu);

			var queryDanych = @"select 
	dok.Id AS ID
	,dok.Symbol AS SYMBOL
	,dok.NumerWewnetrzny_PelnaSygnatura AS NR
	,dok.Dokument_DokumentPowiazany_Id AS P_ID
    ,dok.MagazynId AS ID_MAG		
FROM ModelDanychContainer.Dokumenty dok
WHERE dok.Id IN (" + Laczenie.ZlaczKlauzuleIN(idDokumentow) + @")
ORDER BY 1 DESC";

			var wynikiDanych = this.Baza.UruchomQuery(queryDanych);

			if (wynikiDanych == null || wynikiDanych.Rows.Count == 0)
			{
				return new List<DaneDokumentuNexo>();
			}

			var zwrot = new List<DaneDokumentuNexo>();
			foreach (DataRow wiersz in wynikiDanych.Rows)
			{
				var dokument = new DaneDokumentuNexo();

				dokument.Id = Convert.ToInt32(wiersz["ID"]);
				dokument.Numer = wiersz["NR"].ToString();
				var symboString = wiersz["SYMBOL"].ToString();
				SymbolDokumentu symbol = 0;
				// An unknown symbol text leaves the symbol as 0, because TryParse resets its
				// output on failure.
				Enum.TryParse(symboString, out symbol);
				dokument.Symbol = symbol;
				dokument.IdMagazynu = Convert.ToInt32(wiersz["ID_MAG"]);

				zwrot.Add(dokument);
			}

			return zwrot;
		}

		/// <summary>
		/// Returns only the documents that realise the given one. The realised side of every row is
		/// the given id, so removing it leaves only the realising documents.
		/// </summary>
		public List<DaneDokumentuNexo> PobierzDokumentyRealizujace(int idDokumentu)
		{
			var query = string.Format(@"select 
	dd.DokumentyRealizowane_Id AS Realizowane
	,dd.DokumentyRealizujace_Id AS Realizujace
FROM ModelDanychContainer.DokumentDokument dd
WHERE dd.DokumentyRealizowane_Id = {0}", idDokumentu);

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<DaneDokumentuNexo>();
			}

			var idDokumentow = new List<int>();
			foreach (DataRow wiersz in wyniki.Rows)
			{
				var Realizowane = Convert.ToInt32(wiersz["Realizowane"]);
				idDokumentow.Add(Realizowane);
				var Realizujace = Convert.ToInt32(wiersz["Realizujace"]);
				idDokumentow.Add(Realizujace);
			}

			idDokumentow = idDokumentow.Distinct().ToList();
			idDokumentow.Remove(idDokumentu);

			var queryDanych = @"select 
	dok.Id AS ID
	,dok.Symbol AS SYMBOL
	,dok.NumerWewnetrzny_PelnaSygnatura AS NR
	,dok.Dokument_DokumentPowiazany_Id AS P_ID
    ,dok.MagazynId AS ID_MAG		
FROM ModelDanychContainer.Dokumenty dok
WHERE dok.Id IN (" + Laczenie.ZlaczKlauzuleIN(idDokumentow) + @")
ORDER BY 1 DESC";

			var wynikiDanych = this.Baza.UruchomQuery(queryDanych);

			if (wynikiDanych == null || wynikiDanych.Rows.Count == 0)
			{
				return new List<DaneDokumentuNexo>();
			}

			var zwrot = new List<DaneDokumentuNexo>();
			foreach (DataRow wiersz in wynikiDanych.Rows)
			{
				var dokument = new DaneDokumentuNexo();

				dokument.Id = Convert.ToInt32(wiersz["ID"]);
				dokument.Numer = wiersz["NR"].ToString();
				var symboString = wiersz["SYMBOL"].ToString();
				SymbolDokumentu symbol = 0;
				Enum.TryParse(symboString, out symbol);
				dokument.Symbol = symbol;
				dokument.IdMagazynu = Convert.ToInt32(wiersz["ID_MAG"]);

				zwrot.Add(dokument);
			}

			return zwrot;
		}

		/// <summary>
		/// Loads id, number, symbol and warehouse id of one document; null when the id does not
		/// exist.
		/// </summary>
		public DaneDokumentuNexo PobierzDaneDokumentu(int idDokumentu)
		{
			var query = string.Format(@"select 
	dok.Id AS ID
	,dok.Symbol AS SYMBOL
	,dok.NumerWewnetrzny_PelnaSygnatura AS NR
	,dok.Dokument_DokumentPowiazany_Id AS P_ID
    ,dok.MagazynId AS ID_MAG		
FROM ModelDanychContainer.Dokumenty dok
WHERE dok.Id =  {0}", idDokumentu);

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return null;
			}

			var dok = wyniki.Rows[0];

			var dokument = new DaneDokumentuNexo();
			dokument.Id = Convert.ToInt32(dok["ID"]);
			dokument.Numer = dok["NR"].ToString();
			var symboString = dok["SYMBOL"].ToString();
			SymbolDokumentu symbol = 0;
			Enum.TryParse(symboString, out symbol);
			dokument.Symbol = symbol;
			dokument.IdMagazynu = Convert.ToInt32(dok["ID_MAG"]);

			return dokument;
		}

		/// <summary>
		/// Returns stock rows for the given products. An empty or null id list is an error rather
		/// than an empty result.
		/// </summary>
		public List<StanTowaruSubiektNexo> PobierzStanyMagazynowe(List<long> idAsortymentu)
		{
			if (idAsortymentu == null || !idAsortymentu.Any())
			{
				throw new ArgumentException("idAsortymentu");
			}

			// StanyMagazynowe holds one row per product and warehouse, so a product stocked in
			// three warehouses yields three entries.
			var query = @"SELECT
	stan.Asortyment_Id
	,stan.Magazyn_Id
	,mag.Symbol
	,stan.IloscDostepna
	,stan.IloscZarezerwowanaDostawowo
	,stan.IloscZarezerwowanaIlosciowo
	,stan.IloscZadysponowana

FROM ModelDanychContainer.StanyMagazynowe stan WITH (NOLOCK)
	LEFT OUTER JOIN ModelDanychContainer.Magazyny mag WITH (NOLOCK) ON (stan.Magazyn_Id = mag.id)
	WHERE 
	 stan.Asortyment_Id IN (" + Laczenie.ZlaczKlauzuleIN(idAsortymentu) + ")";

			var wyniki = this.Baza.UruchomQuery(query);

			if (wyniki == null || wyniki.Rows.Count == 0)
			{
				return new List<StanTowaruSubiektNexo>();
			}

			var zwrot = new List<StanTowaruSubiektNexo>();

			foreach (DataRow row in wyniki.Rows)
			{
				var stan = new StanTowaruSubiektNexo();
				stan.IdAsortymentu = Convert.ToInt64(row["Asortyment_Id"]);
				stan.IdMagazynu = Convert.ToInt32(row["Magazyn_Id"]);
				stan.SymbolMagazynu = row["Symbol"].ToString();
				stan.IloscDostepna = Convert.ToDecimal(row["IloscDostepna"]);
				stan.IloscZadysponowana = Convert.ToDecimal(row["IloscZadysponowana"]);
				stan.IloscZarezerowanaDostawowo = Convert.ToDecimal(row["IloscZarezerwowanaDostawowo"]);
				stan.IloscZarezerwowanaIlosciowo = Convert.ToDecimal(row["IloscZarezerwowanaIlosciowo"]);
				zwrot.Add(stan);
			}

			return zwrot;
		}

		/// <summary>
		/// Reads one product custom field by column name. Both an invalid id and a blank name
		/// throw, and so do a missing row or an unknown column, rather than returning null.
		/// </summary>
		public string PobierzZawartoscPolaTowaru(long idTowaru, string pole)
		{
			if (idTowaru <= 0)
			{
				throw new ArgumentOutOfRangeException("idTowaru");
			}

			if (string.IsNullOrWhiteSpace(pole))
			{
				throw new ArgumentException("Value cannot be null or whitespace.", "pole");
			}

			// All columns are selected and the requested one is picked out in memory, so the
			// column name never enters the SQL text.
			var query = string.Format(@"select *
from ModelDanychContainer.Asortymenty_PolaWlasneAsortyment_Adv2 WITCH (NOLOCK)
WHERE Id ={0}", idTowaru);

			var wynik = this.Baza.UruchomQuery(query);

			if (wynik == null || wynik.Rows.Count == 0)
			{
				throw new Exception(string.Format("Brak pól własnych dla towaru od id: {0}", idTowaru));
			}

			// The column must exist in the fetched row; otherwise an exception names the missing
			// column.
			if (!wynik.Columns.Contains(pole))
			{
				throw new Exception("Nie ma pola własnego towaru o nazwie kolumny: " + pole);
			}

			return wynik.Rows[0][pole].ToString();
		}

		/// <summary>
		/// Overwrites one product custom-field column with new text; no append takes place. The
		/// value must not be null, the id must be positive and the column name must not be blank.
		/// </summary>
		public void NadpiszPoleTowaru(long idTowaruLong, string pole, string nowaWartoscPola)
		{
			if (nowaWartoscPola == null)
			{
				throw new ArgumentNullException("nowaWartoscPola");
			}

			if (idTowaruLong <= 0)
			{
				throw new ArgumentOutOfRangeException("idTowaruLong");
			}

			if (string.IsNullOrWhiteSpace(pole))
			{
				throw new ArgumentException("Value cannot be null or whitespace.", "pole");
			}

			// The column name is bracketed by IdentyfikatorSql and the value has its apostrophes
			// doubled before being quoted.
			var query = string.Format(@"UPDATE ModelDanychContainer.Asortymenty_PolaWlasneAsortyment_Adv2 SET 
{0} = '{1}' 
WHERE Id ={2}", IdentyfikatorSql(pole), ZabezpieczTekst(nowaWartoscPola), idTowaruLong);

			// The row count is ignored, so a product with no custom-field row is not reported and
			// nothing is written.
			this.Baza.UruchomNonQuery(query);
		}
	}
}
