/*
 * Supplies warehouse documents and their positions from a Subiekt nexo database as DataTables and
 * DataSets built from raw SQL text. The constructor calls WczytajUstawienia, which creates the
 * database and Sfera services and caches file and profile settings in fields that every later
 * query reads. A warehouse context chosen with UstawKontekstMagazynu narrows document queries to
 * one warehouse, and listings that are not given explicit ids refuse to run without it. Document
 * rows from PobierzDokumenty or PobierzDokumentyDoPodjecia can be passed to PobierzPozycje. It
 * loads their positions, splits sets into components and adds units, barcodes, locations and stock
 * through one TworzeniePozycjiSubiektNexo builder. Status changes may run configured actions, and
 * Dispose ends the Sfera session.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.MAGAZYN.ZAPYTANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.MODEL.MAGAZYN.AKCJE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_NEXO.MAGAZYN
{
    /// <summary>
    /// One instance keeps an open Sfera session from construction until Dispose, and its cached
    /// settings stay fixed until WczytajUstawienia is called again.
    /// </summary>
    public class ZrodloPozycjiDoMagazynuSubiektNexo : IZrodloPozycjiDoMagazynu, IZrodloPozycjiDoMagazynuFiltrowanie, IDisposable
    {
        #region Pola

        /// <summary>
        /// Both are replaced on every reload. _baza is the handle through which every query in this
        /// class runs, and it also supplies the database name written into each document row.
        /// </summary>
        private SubiektNexoService _subiekt;
        private Baza _baza;
        /// <summary>
        /// May stay null, or keep its previous instance, when creating the Sfera service fails,
        /// because that failure is only logged. It is handed to status actions and ended in
        /// Dispose.
        /// </summary>
        private SferaNexoService _sfera;

        /// <summary>
        /// Filters for ordinary document listings: date kind, allowed symbols, allowed statuses and
        /// the configured warehouse list that the context is checked against on reload.
        /// </summary>
        private ParametryImportuZSubiektaNexoMagazyn _ustawieniaDokumentow;
        /// <summary>
        /// Separate filter set used only by PobierzDokumentyDoPodjecia, so that list can use its
        /// own date kind, symbols and statuses.
        /// </summary>
        private ParametryPodejmowaniaZSubiektaNexoMagazyn _ustawieniaDokumentowDoPodjecia;
        /// <summary>
        /// Its PobieraneRodzaje ids decide which assortment kinds PobierzPozycje loads. An empty
        /// list makes position loading throw.
        /// </summary>
        private ParametryTowarowSubiektNexoMagazyn _ustawieniaProduktow;
        /// <summary>
        /// Scoring rules passed to NaliczaniePunktowDlaDokumentuNexo when document prioritisation
        /// is enabled in AdminPrefs.
        /// </summary>
        private UstawieniaPunktacjiSubiektNexo _ustawieniaPunktacji;

        private IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;

        /// <summary>
        /// Maps a warehouse completion status to the list of actions that ZmienionoStatusDokumentu
        /// runs for it.
        /// </summary>
        private UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych _ustawieniaAkcjiDlaStatusuDokumentu;
        
        /// <summary>
        /// Profile-defined detail queries for documents and for products, loaded together with the
        /// other profile settings.
        /// </summary>
        private UstawieniaZapytanZMagazynu _zapytaniaSzczegolowDokumentu;
        private UstawieniaZapytanZMagazynu _zapytaniaSzczegolowTowaru;
        
        /// <summary>
        /// Location settings applied to the joined positions by UzupelnijMiejsceMagazynowe inside
        /// PobierzPozycje.
        /// </summary>
        private MiejsceMagazynoweUstawienia _miejsceMagazynowe;
        /// <summary>
        /// Current warehouse, null until UstawKontekstMagazynu runs. When it has an Id above zero,
        /// document listings add a MagazynId condition. Listings without explicit ids throw while
        /// it is null.
        /// </summary>
        private MagazynSubiektNexo _kontekstMagazynu;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Settings are loaded immediately, so services and filters are ready once construction
        /// returns. The warehouse context starts empty, so the reload step leaves it untouched
        /// here.
        /// </summary>
        public ZrodloPozycjiDoMagazynuSubiektNexo(IBazaUstawienPlikowych bazaUstawienPlikowych, IBazaUstawien bazaUstawien)
        {
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _bazaUstawien = bazaUstawien;

            WczytajUstawienia();
        }

        #endregion


        #region Metody

        /// <summary>
        /// Can be called again after settings change. It rebuilds the services, ends the previous
        /// Sfera session before opening a new one, reloads every settings object and re-resolves an
        /// existing warehouse context against the fresh configured list.
        /// </summary>
        public void WczytajUstawienia()
        {
            var konfiguracja = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();

            // A new service is built on each call, so _baza always follows the connection
            // configuration read just above.
            _subiekt = new SubiektNexoService(konfiguracja);
            _baza = _subiekt.Baza;

            try
            {
                // If either the end call or the construction throws, the error is only logged and
                // loading continues. In that case _sfera keeps the reference it had before the
                // failing step, which is null on the first load.
                _sfera?.Zakoncz();
                _sfera = new SferaNexoService(konfiguracja, konfiguracja.UzytkownikSfery, konfiguracja.UstawieniaSfery.AutomatycznaRezerwacja);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
            }

            // Must be loaded before the context block below, which reads PobierajTylkoZMagazynow
            // from this object.
            _ustawieniaDokumentow = _bazaUstawienPlikowych.ZPliku<ParametryImportuZSubiektaNexoMagazyn>(ParametryImportuZSubiektaNexoMagazyn.NAZWA_PLIKU);
            _ustawieniaDokumentowDoPodjecia = _bazaUstawienPlikowych.ZPliku<ParametryPodejmowaniaZSubiektaNexoMagazyn>(ParametryPodejmowaniaZSubiektaNexoMagazyn.NAZWA_PLIKU);

            // Re-resolution example: a context with Id 4 and configured warehouses 2 and 4 becomes
            // the configured entry 4. With only warehouse 2 configured it becomes 2. With 2 and 3
            // configured it is cleared to null.
            if (_kontekstMagazynu != null)
            {
                // Matching is by Id, and a match swaps in the configured object, so later queries
                // use the configured warehouse data rather than the instance chosen earlier.
                var magazyn = _ustawieniaDokumentow.PobierajTylkoZMagazynow.FirstOrDefault(x => x.Id == _kontekstMagazynu.Id);

                if (magazyn != null)
                {
                    _kontekstMagazynu = magazyn;
                }
                else if (_ustawieniaDokumentow.PobierajTylkoZMagazynow.Count == 1)
                {
                    _kontekstMagazynu = _ustawieniaDokumentow.PobierajTylkoZMagazynow.FirstOrDefault();
                }
                else
                {
                    _kontekstMagazynu = null;
                }
            }
            

            _ustawieniaProduktow = _bazaUstawienPlikowych.ZPliku<ParametryTowarowSubiektNexoMagazyn>(ParametryTowarowSubiektNexoMagazyn.NAZWA_PLIKU);

            // Profile settings are read from the profile active at this moment and cached. A
            // profile switch affects queries only after the next reload.
            _ustawieniaPunktacji = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPunktacjiSubiektNexo>(RodzajUstawienia.SubiektNexoPunktacjaDokumentu);

            _ustawieniaAkcjiDlaStatusuDokumentu = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaAkcjiSubiektNexoDlaStatusowMagazynowych>(RodzajUstawienia.SubiektNexoAkcjePoStatusieMagazynowym);

            _zapytaniaSzczegolowDokumentu= _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZapytanZMagazynu>(RodzajUstawienia.SubiektNexoZapytaniaSzczegolowDokumentu);
            _zapytaniaSzczegolowTowaru = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZapytanZMagazynu>(RodzajUstawienia.SubiektNexoZapytaniaSzczegolowTowaru);

            _miejsceMagazynowe = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<MiejsceMagazynoweUstawienia>(RodzajUstawienia.SubiektNexoMagazynMiejsceMagazynowe);
        }

        /// <summary>
        /// Afterwards, date-based listings and PobierzDokumentyDoPodjecia throw until a context is
        /// set again. Fetching by explicit ids still works, and it is not limited to one warehouse.
        /// </summary>
        public void UsunKontekstMagazynu()
        {
            _kontekstMagazynu = null;
        }

        /// <summary>
        /// Looks the symbol up among every warehouse the service returns, not only the configured
        /// list reported by GetMagazyny. A later WczytajUstawienia can therefore replace or clear
        /// this choice. The symbol comparison is exact and case-sensitive.
        /// </summary>
        public void UstawKontekstMagazynu(string symbolMagazynu)
        {
            // A null, empty or whitespace symbol throws before any database call is made.
            if (string.IsNullOrWhiteSpace(symbolMagazynu))
            {
                throw new Exception("Nie można ustawić pustego magazynu jako kontekst");
            }

            var magazyn = _subiekt.PobierzMagazyny2().FirstOrDefault(x => x.Symbol == symbolMagazynu);

            if (magazyn == null)
            {
                throw new Exception("Wybrano magazyn którego nie ma w źródle: " + symbolMagazynu);
            }

            _kontekstMagazynu = magazyn;
        }

        #endregion

        #region Funkcje

        /// <summary>
        /// Core document query. It builds one SELECT over documents joined to parties, addresses,
        /// flags, statuses and categories. It then appends AND conditions in this order: warehouse,
        /// symbols, date range, number, single id, id list, statuses. Arguments that are empty,
        /// null, MinValue or "0" add no condition.
        /// </summary>
        private DataTable PobierzDokumenty(DateTime dataOd
            , DateTime dataDo
            , List<string> idDokumentow 
            , string numerDokumentu
            , string idDokumentu)
        {
            var zapytanie = new StringBuilder();

            // NAZWA_BAZY, ZRODLO, PRIORYTET and STAN are constant columns, and PRIORYTET stays 0
            // unless scoring runs further down. Party names come from history rows joined on
            // PodmiotDlaKtoregoNajnowsza_Id. WHERE 1=1 lets every later condition start with AND.
            zapytanie.AppendLine($@"select
'{_baza.GetBazaDanych()}' AS {KolDokMag.NAZWA_BAZY},
1 AS {KolDokMag.ZRODLO},
0 AS {KolDokMag.PRIORYTET},
'' AS {KolDokMag.STAN},
	dok.Id AS {KolDokMag.ID},
	 dok.NumerWewnetrzny_PelnaSygnatura as {KolDokMag.NUMER},
	 dok.DataWydaniaWystawienia AS DATA_W,
	 dok.DataSprzedazy AS DATA_S,
    dok.BlokujRealizacje AS BR,

	 dok.PodmiotId AS PODMIOT_ID,
	 PodmiotHistorie_podmiot.NazwaSkrocona as PODMIOT_NAZWA,
	PodmiotHistorie_podmiot.Sygnatura_PelnaSygnatura as PODMIOT_SYG,
	 	 
	  dok.OdbiorcaId AS ODBIORCA_ID,
	 		PodmiotHistorie_odbiorca.NazwaSkrocona as ODBIORCA_NAZWA,
	 PodmiotHistorie_odbiorca.Sygnatura_PelnaSygnatura as ODBIORCA_SYG,
	 
	 dok.NabywcaSprzedawcaId AS NAB_SPRZ_ID,
	PodmiotHistorie_nabywcaSprzedawca.NazwaSkrocona as NAB_SPRZ_NAZWA,
	 PodmiotHistorie_nabywcaSprzedawca.Sygnatura_PelnaSygnatura as NAB_SPRZ_SYG,

	  dok.DostawcaId AS DOST_ID,
	PodmiotHistorie_dostawca.NazwaSkrocona as DOST_NAZWA,
	 PodmiotHistorie_dostawca.Sygnatura_PelnaSygnatura as DOST_SYG,
 
	  dok.MiejsceDostawyTyp SP_DOST_ID,
	  (select sd.Nazwa from ModelDanychContainer.SposobyDostaw sd where sd.Id = dok.SposobDostawyId ) as SP_DOST,

	 (select pr.Nazwisko from ModelDanychContainer.Osoby pr where pr.Id = dok.WystawilaOsobaId) as OS_WYST,
    dok.MagazynId AS {KolPozMag.MAGAZYN_ID},
	 (select mag.Symbol from ModelDanychContainer.Magazyny mag where mag.Id = dok.MagazynId) as {KolDokMag.MAGAZYN},
	 dok.Wartosc_NettoPoRabacie AS WARTOSC_NETTO,
	 dok.Wartosc_BruttoPoRabacie AS WARTOSC_BRUTTO,
	 dok.TerminRealizacji AS TERMIN_REALIZACJI,
	 	 dok.Symbol AS SYMBOL,
	 dok.Tytul AS TYTUL,
	 dok.Podtytul AS PODTYTUL,
	 dok.Wystawil AS WYSTAWIL,
	 dok.Uwagi AS UWAGI,
     dok.NumerPrzesylki AS NR_LP,
	 dok.MasaTowarow AS MASA_TOW, 
	 dok.NumerZewnetrzny AS NR_ZEWN, 
	 MasaOpakowan AS MASA_OPAK,
	 ne.Utworzono as DATA_UTW,
	 ne.Zmieniono as DATA_MOD,
	 ne.Usunieto as DATA_US, 
	 dok.Dokument_FlagaWlasna_Id AS FLAGA_ID, 
	 flagi.Nazwa AS FLAGA, 
	 dok.StatusDokumentuId AS STATUS_ID, 
	 statusy.Nazwa AS STATUS_NAZWA, 
	 statusy.Mnemonik AS STATUS, 
	 dok.KategoriaDokumentuId AS KATEGORIA_ID,
	 kat.Nazwa AS KATEGORIA
     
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

 WHERE 1=1");

            // With a null context, ?. yields null and null > 0 is false, so no warehouse condition
            // is added. A context whose Id is 0 is skipped the same way.
            if (_kontekstMagazynu?.Id > 0)
            {
                zapytanie.AppendLine($@" AND dok.MagazynId = {_kontekstMagazynu.Id} ");
            }

            // The symbol restriction applies only when the flag is on and the list has at least
            // one entry. An enabled flag with an empty list leaves all symbols allowed.
            if (_ustawieniaDokumentow.OgraniczPobieraneDokumenty && _ustawieniaDokumentow.PobieraneDokumenty != null && _ustawieniaDokumentow.PobieraneDokumenty.Any())
            {
                zapytanie.AppendLine($@" AND dok.Symbol IN (" + Laczenie.ZlaczKlauzuleIN(_ustawieniaDokumentow.PobieraneDokumenty) + ")");
            }

            // Exactly one date column is filtered, chosen by RodzajDaty. Any other RodzajDaty
            // value adds no date limit at all. A MinValue bound leaves that side open.
            if (_ustawieniaDokumentow.RodzajDaty == RodzajDatySubiektNexo.Utworzenia)
            {
                if (dataOd > DateTime.MinValue)
                {
                    // Only the yyyy, MM and dd parts are written, with style 120 (yyyy-mm-dd
                    // hh:mi:ss). Any time of day on dataOd is dropped, so the whole starting day
                    // is included.
                    zapytanie.AppendLine($@" AND ne.Utworzono >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }

                if (dataDo > DateTime.MinValue)
                {
                    // The upper bound is the end day at 23:59:59, so the whole end day is
                    // included. DateTime.MaxValue also passes the MinValue test and yields a bound
                    // that every stored date meets.
                    zapytanie.AppendLine($@" AND ne.Utworzono <= CONVERT(datetime,'{dataDo.ToString("yyyy")}-{dataDo.ToString("MM")}-{dataDo.ToString("dd")}  23:59:59', 120) ");
                }
            }
            else if (_ustawieniaDokumentow.RodzajDaty == RodzajDatySubiektNexo.Modyfikacji)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND ne.Zmieniono >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }

                if (dataDo > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND ne.Zmieniono <= CONVERT(datetime,'{dataDo.ToString("yyyy")}-{dataDo.ToString("MM")}-{dataDo.ToString("dd")}  23:59:59', 120) ");
                }
            }
            else if (_ustawieniaDokumentow.RodzajDaty == RodzajDatySubiektNexo.Wydania)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataWydaniaWystawienia >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }

                if (dataDo > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataWydaniaWystawienia <= CONVERT(datetime,'{dataDo.ToString("yyyy")}-{dataDo.ToString("MM")}-{dataDo.ToString("dd")}  23:59:59', 120) ");
                }

            }
            else if (_ustawieniaDokumentow.RodzajDaty == RodzajDatySubiektNexo.Sprzedazy)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataSprzedazy >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }

                if (dataDo > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataSprzedazy <= CONVERT(datetime,'{dataDo.ToString("yyyy")}-{dataDo.ToString("MM")}-{dataDo.ToString("dd")}  23:59:59', 120) ");
                }
            }


            // Single quotes are doubled so the number stays one SQL literal. For example, A'1 is
            // sent as 'A''1'. The match is exact on the full internal signature.
            if (!string.IsNullOrWhiteSpace(numerDokumentu))
            {
                zapytanie.AppendLine(" AND dok.NumerWewnetrzny_PelnaSygnatura = '" + numerDokumentu.Replace("'", "''") + "'");
            }

            // The string "0" counts as absent. A non-numeric value makes Convert.ToInt64 throw
            // FormatException before the query runs.
            if (!string.IsNullOrWhiteSpace(idDokumentu) && idDokumentu != "0")
            {
                zapytanie.AppendLine(" AND dok.Id = " + Convert.ToInt64(idDokumentu));
            }

            // Ids are converted to long and deduplicated by StringToLong. Any non-numeric entry
            // throws FormatException here.
            if (idDokumentow != null && idDokumentow.Any())
            {
                var idLaczne = Laczenie.ZlaczKlauzuleIN(StringToLong(idDokumentow));

                zapytanie.AppendLine(" AND dok.Id IN (" + idLaczne + ")");
            }

            // Statuses are compared by Id. As with symbols, the restriction needs both the flag
            // and a non-empty list.
            if (_ustawieniaDokumentow.PobierajTylkoZeStatusami && _ustawieniaDokumentow.PobierajTylkoZeStatusamiStatusy != null && _ustawieniaDokumentow.PobierajTylkoZeStatusamiStatusy.Any())
            {
                var statusy = _ustawieniaDokumentow.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList();
                zapytanie.AppendLine(" AND dok.StatusDokumentuId IN (" + Laczenie.ZlaczKlauzuleIN(statusy) + ")");
            }

            // The highest document Id comes first.
            zapytanie.AppendLine(" order by dok.Id desc");

            var result = _baza.UruchomQuery(zapytanie.ToString());

            // The table name lets the result be placed into the warehouse DataSet under the key
            // the position builder expects.
            result.TableName = TabMag.DOKUMENTY;
            
            // Scoring runs only when this feature flag is set. Otherwise every row keeps PRIORYTET
            // 0 from the SELECT.
            if (AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektNexoPriorytetyzacja)
            {
                NaliczaniePunktowDlaDokumentuNexo.Nalicz(result, _ustawieniaPunktacji, SubiektNexoService.GetFormatDaty());
            }

            return result;
        }

        /// <summary>
        /// Keeps only entries whose Rodzaj matches NexoMagazyn and whose NazwaBazy matches the
        /// current database, without duplicates. For example, three entries where two point at id
        /// 10 here and one belongs to another database give the list [10]. If nothing matches, the
        /// list is empty and a warehouse context becomes mandatory.
        /// </summary>
        public DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<DaneZrodla> dokumenty)
        {
            var idDokumentow = dokumenty.Where(x => x.Rodzaj == RodzajZrodla && x.NazwaBazy == NazwaBazy).Select(x => x.Id).Distinct().ToList();

            return PobierzDokumenty(dataOd, dataDo, idDokumentow);
        }

        public DataTable PobierzDokumenty(List<string> idDokumentow)
        {
            // MinValue leaves the lower bound open, and MaxValue still adds an upper bound that
            // every date meets. An empty list falls under the context requirement of the overload
            // below.
            return PobierzDokumenty(DateTime.MinValue ,DateTime.MaxValue ,idDokumentow);
        }

        /// <summary>
        /// A context is required only when no ids are given. With ids and no context, the documents
        /// are fetched from any warehouse. With a context, the ids are additionally limited to that
        /// warehouse.
        /// </summary>
        public DataTable PobierzDokumenty(DateTime dataOd, DateTime dataDo, List<string> idDokumentow)
        {
            if(idDokumentow == null || !idDokumentow.Any())
            {
                if(_kontekstMagazynu == null)
                {
                    throw new Exception("Wymagane ustawienie kontekstu magazynu przed pobraniem dokumentów");
                }
            }

            // Empty strings for the number and the single id mean neither condition is added.
            return PobierzDokumenty(dataOd, dataDo, idDokumentow, string.Empty, string.Empty);
        }

        /// <summary>
        /// Uses the same column set as the private PobierzDokumenty, but filters with
        /// _ustawieniaDokumentowDoPodjecia. It applies only a lower date bound and always restricts
        /// results to the context warehouse, so a context must be set first.
        /// </summary>
        public DataTable PobierzDokumentyDoPodjecia(DateTime dataOd)
        {
            if (_kontekstMagazynu == null)
            {
                throw new Exception("Wymagane ustawienie kontekstu magazynu przed pobraniem dokumentów");
            }

            #region Zapytanie
            var zapytanie = new StringBuilder();

            zapytanie.AppendLine($@"select
'{_baza.GetBazaDanych()}' AS {KolDokMag.NAZWA_BAZY},
1 AS {KolDokMag.ZRODLO},
0 AS {KolDokMag.PRIORYTET},
'' AS {KolDokMag.STAN},
	dok.Id AS {KolDokMag.ID},
	 dok.NumerWewnetrzny_PelnaSygnatura as {KolDokMag.NUMER},
	 dok.DataWydaniaWystawienia AS DATA_W,
	 dok.DataSprzedazy AS DATA_S,
    dok.BlokujRealizacje AS BR,

	 dok.PodmiotId AS PODMIOT_ID,
	 PodmiotHistorie_podmiot.NazwaSkrocona as PODMIOT_NAZWA,
	PodmiotHistorie_podmiot.Sygnatura_PelnaSygnatura as PODMIOT_SYG,
	 	 
	  dok.OdbiorcaId AS ODBIORCA_ID,
	 		PodmiotHistorie_odbiorca.NazwaSkrocona as ODBIORCA_NAZWA,
	 PodmiotHistorie_odbiorca.Sygnatura_PelnaSygnatura as ODBIORCA_SYG,
	 
	 dok.NabywcaSprzedawcaId AS NAB_SPRZ_ID,
	PodmiotHistorie_nabywcaSprzedawca.NazwaSkrocona as NAB_SPRZ_NAZWA,
	 PodmiotHistorie_nabywcaSprzedawca.Sygnatura_PelnaSygnatura as NAB_SPRZ_SYG,

	  dok.DostawcaId AS DOST_ID,
	PodmiotHistorie_dostawca.NazwaSkrocona as DOST_NAZWA,
	 PodmiotHistorie_dostawca.Sygnatura_PelnaSygnatura as DOST_SYG,
 
	  dok.MiejsceDostawyTyp SP_DOST_ID,
	  (select sd.Nazwa from ModelDanychContainer.SposobyDostaw sd where sd.Id = dok.SposobDostawyId ) as SP_DOST,

	 (select pr.Nazwisko from ModelDanychContainer.Osoby pr where pr.Id = dok.WystawilaOsobaId) as OS_WYST,
    dok.MagazynId AS {KolPozMag.MAGAZYN_ID},
	 (select mag.Symbol from ModelDanychContainer.Magazyny mag where mag.Id = dok.MagazynId) as {KolDokMag.MAGAZYN},
	 dok.Wartosc_NettoPoRabacie AS WARTOSC_NETTO,
	 dok.Wartosc_BruttoPoRabacie AS WARTOSC_BRUTTO,
	 dok.TerminRealizacji AS TERMIN_REALIZACJI,
	 	 dok.Symbol AS SYMBOL,
	 dok.Tytul AS TYTUL,
	 dok.Podtytul AS PODTYTUL,
	 dok.Wystawil AS WYSTAWIL,
	 dok.Uwagi AS UWAGI,
     dok.NumerPrzesylki AS NR_LP,
	 dok.MasaTowarow AS MASA_TOW, 
	 dok.NumerZewnetrzny AS NR_ZEWN, 
	 MasaOpakowan AS MASA_OPAK,
	 ne.Utworzono as DATA_UTW,
	 ne.Zmieniono as DATA_MOD,
	 ne.Usunieto as DATA_US, 
	 dok.Dokument_FlagaWlasna_Id AS FLAGA_ID, 
	 flagi.Nazwa AS FLAGA, 
	 dok.StatusDokumentuId AS STATUS_ID, 
	 statusy.Nazwa AS STATUS_NAZWA, 
	 statusy.Mnemonik AS STATUS, 
	 dok.KategoriaDokumentuId AS KATEGORIA_ID,
	 kat.Nazwa AS KATEGORIA
     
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

 WHERE 1=1");
            #endregion

            // Added unconditionally, unlike the Id > 0 test in the ordinary listing. The null
            // check above guarantees that _kontekstMagazynu exists here.
            zapytanie.AppendLine($@" AND dok.MagazynId = {_kontekstMagazynu.Id} ");

            if (_ustawieniaDokumentowDoPodjecia.OgraniczPobieraneDokumenty && _ustawieniaDokumentowDoPodjecia.PobieraneDokumenty != null && _ustawieniaDokumentowDoPodjecia.PobieraneDokumenty.Any())
            {
                zapytanie.AppendLine($@" AND dok.Symbol IN (" + Laczenie.ZlaczKlauzuleIN(_ustawieniaDokumentowDoPodjecia.PobieraneDokumenty) + ")");
            }

            // Only a lower bound is applied in each branch, so every matching document from dataOd
            // onward is returned. An unrecognised RodzajDaty adds no date condition.
            if (_ustawieniaDokumentowDoPodjecia.RodzajDaty == RodzajDatySubiektNexo.Utworzenia)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND ne.Utworzono >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }
            }
            else if (_ustawieniaDokumentowDoPodjecia.RodzajDaty == RodzajDatySubiektNexo.Modyfikacji)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND ne.Zmieniono >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }
            }
            else if (_ustawieniaDokumentowDoPodjecia.RodzajDaty == RodzajDatySubiektNexo.Wydania)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataWydaniaWystawienia >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }
            }
            else if (_ustawieniaDokumentowDoPodjecia.RodzajDaty == RodzajDatySubiektNexo.Sprzedazy)
            {
                if (dataOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine($@" AND dok.DataSprzedazy >= CONVERT(datetime,'{dataOd.ToString("yyyy")}-{dataOd.ToString("MM")}-{dataOd.ToString("dd")}  00:00:00', 120) ");
                }
            }

            if (_ustawieniaDokumentowDoPodjecia.PobierajTylkoZeStatusami && _ustawieniaDokumentowDoPodjecia.PobierajTylkoZeStatusamiStatusy != null && _ustawieniaDokumentowDoPodjecia.PobierajTylkoZeStatusamiStatusy.Any())
            {
                var statusy = _ustawieniaDokumentowDoPodjecia.PobierajTylkoZeStatusamiStatusy.Select(x => x.Id).ToList();
                zapytanie.AppendLine(" AND dok.StatusDokumentuId IN (" + Laczenie.ZlaczKlauzuleIN(statusy) + ")");
            }

            zapytanie.AppendLine(" order by dok.Id desc");

            var result = _baza.UruchomQuery(zapytanie.ToString());

            result.TableName = TabMag.DOKUMENTY;

            if (AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektNexoPriorytetyzacja)
            {
                NaliczaniePunktowDlaDokumentuNexo.Nalicz(result, _ustawieniaPunktacji, SubiektNexoService.GetFormatDaty());
            }

            return result;
        }

        /// <summary>
        /// Calls the five-argument overload directly, so no warehouse context is required. If one
        /// is set, it still narrows the search, and both date bounds are effectively open.
        /// </summary>
        public DataTable PobierzDokumentPoNumerze(string numerDokumentu)
        {
            return PobierzDokumenty(DateTime.MinValue, DateTime.MaxValue, null, numerDokumentu, string.Empty);
        }

        /// <summary>
        /// The steps run in this order: documents, positions, set decomposition, units, table join,
        /// barcodes, locations, then stock. Each step feeds the shared TworzeniePozycjiSubiektNexo
        /// builder, whose Utworzone DataSet is returned. All documents must come from one
        /// warehouse.
        /// </summary>
        public DataSet PobierzPozycje(List<DataRow> dokumenty, out List<DaneZrodla> dokumentyBezPozycji)
        {
            // The out list is always created, even on the early returns, so callers never receive
            // null.
            dokumentyBezPozycji = new List<DaneZrodla>();

            var pozycje = new TworzeniePozycjiSubiektNexo();

            // With no documents, the builder's initial DataSet is returned and no query runs.
            if (dokumenty == null || !dokumenty.Any())
            {
                return pozycje.Utworzone;
            }

            // Despite its name, this list holds warehouse ids. For example, rows with MAGAZYN_ID 3
            // and 5 make it throw with the text 3;5.
            var nazwyMagazynow = dokumenty.Select(x => x[KolPozMag.MAGAZYN_ID].ToString()).Distinct().ToList();

            if (nazwyMagazynow.Count > 1)
            {
                throw new Exception("Nie można pobierać pozycji z kilku magazyn ów: " + Laczenie.ZlaczStringi(nazwyMagazynow, ";"));
            }

            // A row without a warehouse id turns into an empty string here, which int.Parse
            // rejects with FormatException.
            var idMagazynu = int.Parse(nazwyMagazynow[0]);

            // Documents are added before positions so the builder can tell which documents
            // received none.
            pozycje.DodajDokumenty(dokumenty);

            var idDokumentow = dokumenty.Select(x => Convert.ToInt64(x[KolDokMag.ID])).ToList();
            // The assortment kinds come from the product settings. If that list is empty,
            // PobierzPozycjeDokumentow throws KomunikatZOpisemException.
            var rodzajeTowarow = _ustawieniaProduktow.PobieraneRodzaje.Select(x => x.Id).ToList();

            var pozycjeDokumentow = PobierzPozycjeDokumentow(idDokumentow, rodzajeTowarow);

            pozycje.DodajPozycje(pozycjeDokumentow);

            // Documents the builder found without positions are reported to the caller through the
            // out list.
            if (pozycje.DokumentyBezPozycji?.Any() ?? false)
            {
                dokumentyBezPozycji.AddRange(pozycje.DokumentyBezPozycji);
            }

            // With no positions at all, empty tables shaped after the position schema are added.
            // The method then returns before the component, unit, barcode and stock queries run.
            if (pozycjeDokumentow.Rows.Count == 0)
            {
                pozycje.DodajPusteTabeleNaPodstawiePozycji(pozycjeDokumentow);
                return pozycje.Utworzone;
            }

            // Only ids above zero are kept, which drops the negative placeholder ids that
            // PobierzPozycjeDokumentow gives to positions lacking a current assortment.
            var idTowarow = pozycje.Utworzone.Tables[TabMag.POZYCJE].JakoEnumerable().Where(x => x[KolPozMag.ID_TOWARU] != DBNull.Value).Select(x => Convert.ToInt64(x[KolPozMag.ID_TOWARU])).Where(x => x > 0).Distinct().ToList();

            var skladnikiWszystkich = _subiekt.PobierzSkladniki(idTowarow);

            // Produces a new position table in which rows for products that are sets are handed to
            // the decomposition step. Other rows are copied unchanged.
            var zdekompletowaneDane = DekompletujPozycje(pozycje.Utworzone.Tables[TabMag.POZYCJE], skladnikiWszystkich);

            pozycje.DodajZdekompletowane(zdekompletowaneDane);

            // The ids are read from the builder's DataSet after the decomposed rows were added.
            // Units are then loaded for whatever ids GetIdTowarow returns there.
            var idSkladnikow = WyciagnijDanePozycji.GetIdTowarow(pozycje.Utworzone).ToList();
            
            // Passing false keeps every unit of measure, not only the basic one.
            var jednostkiAsortymentu = PobierzJednostkiAsortymentow(idSkladnikow, false);

            pozycje.DodajJednostkiAsortymentow(jednostkiAsortymentu);

            // Joins the tables collected so far. Barcodes, locations and stock are added to the
            // joined result afterwards.
            pozycje.PolaczTabele();

            // Barcodes are fetched only for the product ids taken from the original positions, not
            // for the ids gathered after decomposition.
            var kodyKreskowe = PobierzKodyKreskowe(idTowarow);

            pozycje.DodajKodyKreskowe(kodyKreskowe);

            pozycje.UzupelnijMiejsceMagazynowe(_miejsceMagazynowe);
            
            // Stock is limited to the one warehouse the documents share. If every position carried
            // a placeholder id, idTowarow is empty and PobierzStanyMagazynowe throws
            // ArgumentException.
            var stanyMagazynowe = PobierzStanyMagazynowe(idTowarow, idMagazynu);

            pozycje.DodajStanyMagazynowe(stanyMagazynowe, idMagazynu);

            return pozycje.Utworzone;
        }

        /// <summary>
        /// Zwraca wszystkie kody kreskowe dla towarów
        /// </summary>
        /// <param name="idTowarow"></param>
        /// <returns></returns>
        private DataTable PobierzKodyKreskowe(List<long> idTowarow)
        {
            // An empty id list returns a typed, empty table with the three expected columns, so
            // DodajKodyKreskowe still finds its schema.
            if (idTowarow == null || !idTowarow.Any())
            {
                var pustaTabela = new DataTable();
                pustaTabela.TableName = TabMag.KODY_KRESKOWE;

                pustaTabela.Columns.Add(KolKodKreskowyMag.ID_TOWARU, typeof(int));
                pustaTabela.Columns.Add(KolKodKreskowyMag.ID_MIARY, typeof(int));
                pustaTabela.Columns.Add(KolKodKreskowyMag.KOD_KRESKOWY, typeof(string));

                return pustaTabela;
            }

            var idLacznie = Laczenie.ZlaczKlauzuleIN(idTowarow);

            // Barcodes are reached through the unit-of-measure table, so the product id is the
            // unit's Asortyment_Id. A code whose unit row is missing fails the WHERE condition and
            // is not returned.
            var zapytanie = $@"select 
	kody.Id
	,kody.Kod AS {KolKodKreskowyMag.KOD_KRESKOWY}
	,kody.JednostkaMiaryAsortymentuZKodemPodstawowym_Id
	,kody.JednostkaMiaryAsortymentu_Id AS {KolKodKreskowyMag.ID_MIARY}
	,miary.Asortyment_Id AS {KolKodKreskowyMag.ID_TOWARU}
from ModelDanychContainer.KodyKreskowe kody WITH (NOLOCK) 
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miary WITH (NOLOCK) ON (kody.JednostkaMiaryAsortymentu_Id = miary.Id)
	 WHERE miary.Asortyment_Id IN ({Laczenie.ZlaczKlauzuleIN(idTowarow)})";

            var tabela = _baza.UruchomQuery(zapytanie);

            tabela.TableName = TabMag.KODY_KRESKOWE;

            return tabela;
        }

        /// <summary>
        /// Loads positions in batches of document ids and merges them into one table. It then gives
        /// each position without a current assortment a unique negative id. The id list must be
        /// non-empty; PobierzPozycje calls this only after it has confirmed that documents exist.
        /// </summary>
        private DataTable PobierzPozycjeDokumentow(List<long> idDokumentow, List<int> idRodzajuTowarow)
        {
            // An empty kind list throws before any query, because an IN () condition with no
            // values could not be built.
            if (idRodzajuTowarow == null || !idRodzajuTowarow.Any())
            {
                throw new KomunikatZOpisemException("Nie podano żadnego rodzaju towaru do pobrania. Sprawdź ustawienia pobierania towaró i spróbuj ponownie.");
            }

            DataTable result = null;
            // Each IN list holds at most 500 document ids.
            int iloscNaPaczke = 500;

            // For example, 1203 ids give 1203 / 500 = 2.406, which rounds up to 3 batches of 500,
            // 500 and 203.
            var ileZapytan = Zaokraglanie.WGoreDoCalkowitej((decimal)idDokumentow.Count / (decimal)iloscNaPaczke);

            for (int i = 0; i < ileZapytan; i++)
            {
                var idDokumentowNaPaczke = new List<long>();

                // Batches are taken from the front and removed, so the list passed in is empty
                // when the loop ends. PobierzPozycje passes a freshly built list.
                if (idDokumentow.Count > iloscNaPaczke)
                {
                    idDokumentowNaPaczke = idDokumentow.GetRange(0, iloscNaPaczke);
                    idDokumentow.RemoveRange(0, iloscNaPaczke);
                }
                else
                {
                    idDokumentowNaPaczke = idDokumentow.GetRange(0, idDokumentow.Count);
                    idDokumentow.RemoveRange(0, idDokumentow.Count);
                }

                // When AsortymentAktualnyId is null, the symbol, name and description come from
                // the history row of the chosen assortment, and ID_TOWARU, NUMER_AS and UWAGI stay
                // null. ILOSC_POR is always 0.00. Rows are ordered by LP within each batch.
                var zapytanie = $@"
select
    pozycje.Dokument_Id AS {KolPozMag.DOK_ID}
    ,dokumenty.NumerWewnetrzny_PelnaSygnatura AS {KolPozMag.DOK_NUMER}
    ,pozycje.Id AS {KolPozMag.ID_POZYCJI}
    ,pozycje.LP AS LP
    ,pozycje.Opis AS {KolPozMagNexo.POZ_OPIS}
    ,pozycje.Ilosc AS {KolPozMag.ILOSC}
        ,pozycje.JednostkaMiaryAsId AS {KolPozMag.ID_MIARY} 
    ,pozycje.JednostkaMiaryAsId AS JM_ID    ,jednostkiMiarAsortymentow.JednostkaMiary_Id AS POZYCJA_JM_ID 
    ,jednostkiMiar.Symbol AS {KolPozMag.JM}
    ,jednostkiMiarAsortymentow.KodKreskowyOpakowania AS {KolPozMag.EAN}
    ,pozycje.IloscWJednostceBazowej AS {KolPozMag.ILOSC_PODST}
 ,miaraPodst.Id AS {KolPozMagNexo.ID_MIARY_PODST}
-- ,miaraPodst.KodKreskowyOpakowania AS EAN_PODST
,jmPodst.Symbol AS {KolPozMag.JM_PODS}
,0.00 AS {KolPozMag.ILOSC_POR}
-- ,miaraPor.KodKreskowyOpakowania AS EAN_POR 
,jmPor.Symbol AS {KolPozMag.JM_POR}
	,pozycje.RodzajAsortymentuId AS {KolPozMagNexo.RODZAJ_ID}
    ,rodzajeAsortymentu.Nazwa AS {KolPozMagNexo.RODZAJ}
	-- ,pozycje.AsortymentAktualnyId 
	-- ,pozycje.AsortymentWybranyId 
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN null
		ELSE asortymenty.Id
		END AS {KolPozMag.ID_TOWARU}
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Symbol
		ELSE asortymenty.Symbol
		END AS {KolPozMag.SYMBOL}
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Nazwa
		ELSE asortymenty.Nazwa
		END AS {KolPozMag.NAZWA}
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN null
		ELSE asortymenty.Numer 
		END AS {KolPozMagNexo.NUMER_AS}
	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN asortymentyHistoria.Opis
		ELSE asortymenty.Opis
		END AS {KolPozMagNexo.OPIS}
,CASE WHEN pozycje.AsortymentAktualnyId is NULL
		THEN null
		ELSE asortymenty.Uwagi
		END AS {KolPozMagNexo.UWAGI}
    
from ModelDanychContainer.PozycjeDokumentu pozycje WITH (NOLOCK)
         LEFT OUTER JOIN ModelDanychContainer.Dokumenty dokumenty WITH (NOLOCK) ON (pozycje.Dokument_Id = dokumenty.Id)
         LEFT OUTER JOIN ModelDanychContainer.AsortymentyHistoria asortymentyHistoria WITH (NOLOCK) ON (pozycje.AsortymentWybranyId  = asortymentyHistoria.Id)
         LEFT OUTER JOIN ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK) ON (pozycje.AsortymentAktualnyId  = asortymenty.Id)
         LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jednostkiMiarAsortymentow WITH (NOLOCK) ON (pozycje.JednostkaMiaryAsId = jednostkiMiarAsortymentow.Id)
         LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jednostkiMiar WITH (NOLOCK) ON (jednostkiMiarAsortymentow.JednostkaMiary_Id = jednostkiMiar.Id)
         LEFT OUTER JOIN ModelDanychContainer.RodzajeAsortymentu rodzajeAsortymentu WITH (NOLOCK) ON (pozycje.RodzajAsortymentuId = rodzajeAsortymentu.Id)
LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraPodst WITH(NOLOCK) ON  (pozycje.AsortymentAktualnyId = miaraPodst.AsortymentMagazynowy_Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmPodst WITH(NOLOCK) ON (miaraPodst.JednostkaMiary_Id = jmPodst.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miaraPor WITH(NOLOCK) ON  (pozycje.AsortymentAktualnyId = miaraPor.AsortymentPorownawczy_Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmPor WITH(NOLOCK) ON (miaraPor.JednostkaMiary_Id = jmPor.Id)

where  
     pozycje.Dokument_Id IN ({Laczenie.ZlaczKlauzuleIN(idDokumentowNaPaczke)})
    AND pozycje.RodzajAsortymentuId IN ({Laczenie.ZlaczKlauzuleIN(idRodzajuTowarow)})
order by pozycje.LP asc";

                var pozycje = _baza.UruchomQuery(zapytanie);

                // The first batch's schema is cloned, so every later batch is imported into the
                // same column set.
                if (result == null)
                {
                    result = pozycje.Clone();
                }

                foreach (DataRow pozycja in pozycje.Rows)
                {
                    result.ImportRow(pozycja);
                }
            }

            // Positions with a missing, empty or zero product id get -1, -2, -3 and so on in both
            // ID_TOWARU and ID_MIARY. For example, three such rows become -1, -2 and -3, so each
            // one stays a distinct key in later joins and is skipped by the > 0 filter in
            // PobierzPozycje.
            var bledneId = -1;

            foreach (DataRow pozycja in result.Rows)
            {
                if (pozycja[KolPozMag.ID_TOWARU] == DBNull.Value || pozycja[KolPozMag.ID_TOWARU].ToString() == string.Empty || pozycja[KolPozMag.ID_TOWARU].ToString() == "0")
                {
                    pozycja[KolPozMag.ID_TOWARU] = bledneId;
                    pozycja[KolPozMag.ID_MIARY] = bledneId;
                    bledneId--;
                }
            }

            return result;
        }

        /// <summary>
        /// Jeżeli podamy skałdniki to funkcja utworzy nową poprawioną tabele pozycji
        /// </summary>
        /// <param name="dtPozycje"></param>
        /// <param name="wszystkieSkladniki"></param>
        /// <returns></returns>
        private DataTable DekompletujPozycje(DataTable dtPozycje, List<SkladnikSubiektNexo> wszystkieSkladniki)
        {
            // The result starts as an empty copy of the input schema. Rows are added below, either
            // copied unchanged or produced by the decomposition helper.
            var result = dtPozycje.Clone();

            // With no components at all, every position is copied unchanged and no unit or
            // conversion query runs.
            if (wszystkieSkladniki == null || !wszystkieSkladniki.Any())
            {
                foreach (DataRow pozycja in dtPozycje.Rows)
                {
                    result.ImportRow(pozycja);
                }

                return result;
            }

            var idSkladnikow = wszystkieSkladniki.Select(x => x.SkladnikId).Distinct().ToList();
            // Units for all component ids and conversion factors for all of their unit ids are
            // loaded once and then reused for every position in the loop.
            var jednostkiSkladnikow = PobierzJednostkiAsortymentow(idSkladnikow, false);

            var idMiar = jednostkiSkladnikow.JakoEnumerable().Select(x => Convert.ToInt64(x[KolPozMag.ID_MIARY])).Distinct().ToList();
            var przelicznikiMiar = _subiekt.PobierzPrzeliczniki(idMiar);

            foreach (DataRow pozycja in dtPozycje.Rows)
            {
                // ID_TOWARU is never null at this point, because PobierzPozycjeDokumentow replaced
                // missing ids with negative numbers.
                var idTowaru = Convert.ToInt64(pozycja[KolPozMag.ID_TOWARU]);

                // A position counts as a set when some component's KompletId equals its product
                // id. Otherwise the row is copied unchanged.
                var skladnikiPozycji = wszystkieSkladniki.Where(x => x.KompletId == idTowaru).ToList();

                if (!skladnikiPozycji.Any())
                {
                    result.ImportRow(pozycja);
                    continue;
                }

                var idSkladnikowDlaPozycji = skladnikiPozycji.Select(x => x.SkladnikId.ToString()).Distinct().ToList();

                // Ids are compared as strings, because the component ids were turned into strings
                // just above.
                var jednostkiSkladnikowDlaPozycji = jednostkiSkladnikow.JakoEnumerable().Where(x => idSkladnikowDlaPozycji.Contains(x[KolPozMag.ID_TOWARU].ToString())).ToList();

                var dekompletacja = new DekompletacjaPozycjiNexo();

                // This loop does not import the set row itself. RozbijNaSkladniki receives result
                // and writes the rows for this position into it.
                dekompletacja.RozbijNaSkladniki(pozycja, skladnikiPozycji, result, jednostkiSkladnikowDlaPozycji, przelicznikiMiar);
            }

            return result;
        }

        /// <summary>
        /// Pobiera jednostki miar dla podanych towarów
        /// </summary>
        /// <param name="idTowarow"></param>
        /// <returns></returns>
        private DataTable PobierzJednostkiAsortymentow(List<long> idTowarow, bool czyTylkoPodstawowe)
        {
            if (!idTowarow.Any())
            {
                return null;
            }

            // MIEJSCE is an empty column here, kept so the table has the location column. The left
            // join to barcodes can produce several rows for one unit.
            var zapytanie = $@"SELECT
	asortymenty.Id AS {KolPozMag.ID_TOWARU}
    ,jm.Symbol AS {KolPozMag.JM}
	,asortymenty.Symbol {KolPozMag.SYMBOL}
	,asortymenty.Nazwa {KolPozMag.NAZWA}
	,asortymenty.Opis AS {KolPozMagNexo.OPIS}
	,asortymenty.Uwagi AS {KolPozMagNexo.UWAGI}
    ,asortymenty.Rodzaj_Id AS {KolPozMagNexo.RODZAJ_ID}
	,rodzaj.Nazwa AS {KolPozMagNexo.RODZAJ}

	,miary.Id AS {KolPozMag.ID_MIARY}
	-- ,miary.AsortymentMagazynowy_Id 
    ,CASE WHEN miary.AsortymentMagazynowy_Id = asortymenty.Id
		THEN 'T'
		ELSE 'N'
		END AS {KolPozMagNexo.CZY_JM_MAG}
	-- ,miary.AsortymentPodstawowej_Id
    ,CASE WHEN miary.AsortymentPodstawowej_Id = asortymenty.Id
		THEN 'T'
		ELSE 'N'
		END AS {KolPozMagNexo.CZY_JM_PODS}
	-- ,miary.AsortymentPorownawczy_Id
    ,CASE WHEN miary.AsortymentPorownawczy_Id = asortymenty.Id
		THEN 'T'
		ELSE 'N'
		END AS {KolPozMagNexo.CZY_JM_POR}
		,miary.Masa AS {KolPozMag.WAGA_SZTUKA}
	,jmMasy.Symbol AS {KolPozMagNexo.WAGA_SZTUKA_JM}
	,miary.Objetosc AS {KolPozMagNexo.OBJETOSC}
	,jmObjetosci.Symbol AS {KolPozMagNexo.OBJETOSC_JM}
	,miary.RozmiarDlugosc AS {KolPozMagNexo.DLUGOSC}
	,miary.RozmiarSzerokosc AS {KolPozMagNexo.SZEROKOSC}
	,miary.RozmiarWysokosc AS {KolPozMagNexo.WYSOKOSC}
	,jmRozmiaru.Symbol AS {KolPozMagNexo.ROZMIAR_JM}
    ,'' AS {KolPozMag.MIEJSCE}
    ,kodyKreskowe.Kod AS {KolPozMag.EAN}

FROM ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miary WITH (NOLOCK) ON (asortymenty.Id = miary.Asortyment_Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jm WITH (NOLOCK) ON (miary.JednostkaMiary_Id = jm.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMasy WITH (NOLOCK) ON (miary.JednostkaMiaryMasy_Id = jmMasy.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmObjetosci WITH (NOLOCK) ON (miary.JednostkaMiaryObjetosci_Id = jmObjetosci.Id)
	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmRozmiaru WITH (NOLOCK) ON (miary.JednostkaMiaryRozmiaru_Id = jmRozmiaru.Id)
    LEFT OUTER JOIN ModelDanychContainer.RodzajeAsortymentu rodzaj WITH (NOLOCK) ON (asortymenty.Rodzaj_Id = rodzaj.Id)
    LEFT OUTER JOIN ModelDanychContainer.KodyKreskowe kodyKreskowe WITH (NOLOCK) ON (miary.Id = kodyKreskowe.JednostkaMiaryAsortymentuZKodemPodstawowym_Id)
WHERE
    asortymenty.Id IN ({Laczenie.ZlaczKlauzuleIN(idTowarow)})";

            var tabela = _baza.UruchomQuery(zapytanie);

            // The rows are materialised with ToList first, so they can be removed from the table
            // without breaking the enumeration. Both calls in this class pass false.
            if (czyTylkoPodstawowe)
            {
                foreach (var row in tabela.JakoEnumerable().Where(x => x[KolPozMagNexo.CZY_JM_PODS].ToString() == "N").ToList())
                {
                    tabela.Rows.Remove(row);
                }
            }

            return tabela;
        }

        /// <summary>
        /// Duplicate ids collapse to one value. A non-numeric string throws FormatException.
        /// </summary>
        private List<long> StringToLong(List<string> ids)
        {
            return ids.Select(x => Convert.ToInt64(x)).Distinct().ToList();
        }

        /// <summary>
        /// Returns the available and reserved quantity per product and warehouse. A null or empty
        /// id list throws ArgumentException.
        /// </summary>
        private DataTable PobierzStanyMagazynowe(List<long> idTowarow, int idMagazynu)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                throw new ArgumentException("Brak podanych identyfikatór towarów: idTowarow");
            }

            var idLaczne = Laczenie.ZlaczKlauzuleIN(idTowarow);

            var zapytanie = $@"SELECT
	stany.Asortyment_Id AS {KolPozMag.ID_TOWARU}
	,stany.IloscDostepna AS {KolPozMag.M_STAN}
	,stany.IloscZarezerwowanaIlosciowo AS {KolPozMag.M_REZ}
	,stany.Magazyn_Id AS {KolPozMag.MAGAZYN_ID}
	,magazyny.Symbol AS {KolPozMag.MAGAZYN}

FROM ModelDanychContainer.StanyMagazynowe stany WITH (NOLOCK) 
	LEFT OUTER JOIN ModelDanychContainer.Magazyny magazyny WITH (NOLOCK) ON (stany.Magazyn_Id = magazyny.Id)

	WHERE stany.Asortyment_Id IN ({idLaczne})";

            // An idMagazynu of zero or below leaves the query open to every warehouse.
            if (idMagazynu > 0)
            {
                zapytanie = $@"{zapytanie} AND stany.Magazyn_Id = {idMagazynu}";
            }

            var tabela = _baza.UruchomQuery(zapytanie);

            return tabela;
        }

        /// <summary>
        /// Runs a configured query built for one id and names the resulting table after that
        /// query's NazwaTabeli.
        /// </summary>
        private DataTable UruchomZapytanieMagazynu(ZapytanieZMagazynu zapytanie, string id)
        {

            var skompletowaneZapytanie = zapytanie.GetZapytanie(id);

            var result = _baza.UruchomQuery(skompletowaneZapytanie);

            result.TableName = zapytanie.NazwaTabeli;

            return result;
        }

        /// <summary>
        /// Does nothing unless the feature flag is set and settings exist for this status. Only the
        /// first settings entry whose StatusMagazynowy matches is used.
        /// </summary>
        public void ZmienionoStatusDokumentu(DaneZrodla dokument, StanKompletacjiDokumentu status, IKontekstOperacjiMagazynowejDoAkcji kontekst)
        {
            if(!AdminPrefs.Instance.FunkcjeWWersjach.MagazynSubiektNexoAkcjePoStatusie)
            {
                return;
            }

            var wybraneUstawienia = _ustawieniaAkcjiDlaStatusuDokumentu.UstawieniaDlaStatusow.FirstOrDefault(x => x.StatusMagazynowy == status);

            if(wybraneUstawienia == null)
            {
                return;
            }

            foreach (var akcjaUstawienie in wybraneUstawienia.UstawieniaAkcji)
            {

                // Actions receive the current services. _sfera can be null here if creating it
                // failed during the last reload.
                var akcja = AkcjaSubiektNexoPoStatusieMagazynowymFactory.Get(akcjaUstawienie, _subiekt, _sfera);
                // Actions run in their configured order. An exception from one of them stops the
                // remaining actions and propagates to the caller.
                akcja.Wykonaj(dokument);
            }
        }

        /// <summary>
        /// Ends the Sfera session if one is running and logs any error instead of throwing. The
        /// database service is left as it is.
        /// </summary>
        public void Dispose()
        {
            if (_sfera!=null)
            {
                try
                {
                    if (_sfera.CzyJestSfera())
                    {
                        _sfera.Zakoncz();
                    }
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                }
                finally
                {
                    // Clearing the reference makes a second Dispose call do nothing.
                    _sfera = null;
                }
            }
        }

        /// <summary>
        /// Returns the symbols of the configured warehouses in settings order.
        /// UstawKontekstMagazynu also accepts warehouses that are missing from this list.
        /// </summary>
        public List<string> GetMagazyny()
        {
            var wszystkie = _ustawieniaDokumentow.PobierajTylkoZMagazynow.Select(x => x.Symbol).ToList();
            
            return wszystkie;
        }

        /// <summary>
        /// Together with NazwaBazy, this is what the DaneZrodla overload of PobierzDokumenty
        /// matches entries against.
        /// </summary>
        public Zrodlo RodzajZrodla => Zrodlo.NexoMagazyn;

        /// <summary>
        /// Reads the database name from the current service on each access, so it changes after a
        /// reload that points at a different database.
        /// </summary>
        public string NazwaBazy => _baza.GetBazaDanych();

        #endregion

        /// <summary>
        /// Builds a new DataSet holding only the chosen documents from one already produced by
        /// PobierzPozycje. It expects the DOKUMENTY, POZYCJE, POZYCJE_ZDEKOMPLETOWANE, TOWARY and
        /// KODY_KRESKOWE tables to exist in ds.
        /// </summary>
        public DataSet TylkoDokument(DataSet ds, List<string> idDokumentow)
        {
            var kopiaPozycji = new TworzeniePozycjiSubiektNexo();

            // Ids are compared as strings against each row's ID value. For example, "15" matches a
            // row whose id is 15.
            var dokumentyDocelowe = ds.Tables[TabMag.DOKUMENTY].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolDokMag.ID].ToString())).ToList();
            kopiaPozycji.DodajDokumenty(dokumentyDocelowe);

            var pozycje = ds.Tables[TabMag.POZYCJE].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolPozMag.DOK_ID].ToString())).ToList();
            kopiaPozycji.DodajPozycje(pozycje);

            var pozycjeZdekompletowane = ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].JakoEnumerable().Where(x => idDokumentow.Contains(x[KolPozMag.DOK_ID].ToString())).ToList();
            kopiaPozycji.DodajZdekompletowane(pozycjeZdekompletowane);

            // The unit and barcode tables are passed on whole, without filtering by the selected
            // documents, and then joined like the other tables.
            kopiaPozycji.DodajJednostkiAsortymentow(ds.Tables[TabMag.TOWARY]);
            kopiaPozycji.DodajKodyKreskowe(ds.Tables[TabMag.KODY_KRESKOWE]);

            kopiaPozycji.PolaczTabele();

            return kopiaPozycji.Utworzone;
        }
    }
}
