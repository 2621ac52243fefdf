/*
 * Adapts the Subiekt GT database and services into a warehouse document source: it loads issue and
 * receipt documents and their positions, converts them into source models, and builds goods
 * details from raw SQL plus service calls for barcodes, photos, stock levels and locations.
 * Location codes and status, packing and shipping details are written back by reading and
 * overwriting text or custom fields through the service. Documents are created either through
 * Sfera on a separate STA thread or through a socket service that fulfils orders and prints
 * documents. The settings, service, database wrapper and an optional shared Sfera instance are set
 * once in the constructor and used by every call; temporary Sfera instances from GetSfera must be
 * passed to ZakonczSfere afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Threading;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.KONWERTERY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.POLA;
using DorvaTor.SUBIEKT_GT.MODEL.ZDJECIA;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using DorvaTor.SUBIEKT_GT.WYDANIA.SOCKET;
using DorvaTor.SUBIEKT_GT.ENUMS; 

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    public class ZrodloDokumentowMagazynowychSubiektGt : IZrodloDokumentowMagazynowych
    {
        private readonly UstawieniaWydanSubiektGt _ustawienia;
        private readonly SubiektGTService _subiekt;
        /// <summary>
        /// Created only when Sfera settings are given with automatic reservation switched on,
        /// otherwise null. When set, GetSfera hands it out and ZakonczSfere never closes it.
        /// </summary>
        private readonly SFERA.SferaGtService _sfera;
        /// <summary>
        /// May be null. GetSfera reads the user and password from it whenever _sfera is null, so
        /// creating documents needs these settings.
        /// </summary>
        private readonly INTERFEJSY.UstawieniaSfery _ustawieniaSfery;

        /// <summary>
        /// Built from the database configuration; every raw SQL query in this class goes through
        /// it.
        /// </summary>
        private readonly BazaSybiektGT _baza;
        private readonly DaneZrodlaDokumentow _daneZrodla;
        private readonly PriorytetWydaniaUstawienia _priorytety;
           
        /// <summary>
        /// All arguments except ustawieniaSfery are required, and a null one throws
        /// ArgumentNullException with its name.
        /// </summary>
        public ZrodloDokumentowMagazynowychSubiektGt(UstawieniaWydanSubiektGt ustawienia, SubiektGTService subiekt, KonfiguracjaBazySubiektGT konfiguracjaBazySubiekta, DaneZrodlaDokumentow daneZrodla, PriorytetWydaniaUstawienia priorytety, UstawieniaSfery ustawieniaSfery)
        {
            if (konfiguracjaBazySubiekta == null)
            {
                throw new ArgumentNullException("konfiguracjaBazySubiekta");
            }

            _ustawienia = ustawienia ?? throw new ArgumentNullException("ustawienia");
            _subiekt = subiekt ?? throw new ArgumentNullException("subiekt");
            _daneZrodla = daneZrodla ?? throw new ArgumentNullException("daneZrodla");
            _priorytety = priorytety ?? throw new ArgumentNullException("priorytety");

            _baza = new BazaSybiektGT(konfiguracjaBazySubiekta);
            _ustawieniaSfery = ustawieniaSfery;

            // The shared instance is built with true as its last argument, while the temporary
            // ones from GetSfera pass false.
            if (_ustawieniaSfery != null && _ustawieniaSfery.CzyAutomatycznaRezerwacja)
            {
                _sfera = new SFERA.SferaGtService(_baza, _ustawieniaSfery.Uzytkownik, _ustawieniaSfery.Haslo2, true);
            }
        }

        public string getIdZrodla()
        {
            return _daneZrodla.IdZrodla;
        }

        public DaneZrodlaDokumentow GetReferencja()
        {
            return _daneZrodla;
        }

        /// <summary>
        /// Only issues and receipts are handled; any other kind throws. Each branch works on a copy
        /// of its configured fetch parameters from KlonujSerializujac rather than on the settings
        /// object itself.
        /// </summary>
        public List<DokumentZeZrodla> PobierzDokumentyDoImportu(RodzajDokumentu rodzaj)
        {
            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:

                    PobierzDokumentySubiektGtParametry parametryWydania = SerializacjaXml.KlonujSerializujac<PobierzDokumentySubiektGtParametry>(_ustawienia.ParametryPobieraniaDokumentowDoWydania);
                    List<DokumentSubiektGtDoMagazynu> dokumentyWydania = _subiekt.PobierzDokumentyDoMagazynu(parametryWydania);

                    return KonwertujDokumentyJakoWydanie(dokumentyWydania);
                case RodzajDokumentu.Przyjecie:

                    PobierzDokumentySubiektGtParametry parametryPrzyjecia = SerializacjaXml.KlonujSerializujac<PobierzDokumentySubiektGtParametry>(_ustawienia.ParametryPobieraniaDokumentowDoPrzyjecia);
                    List<DokumentSubiektGtDoMagazynu> dokumentyPrzyjecia = _subiekt.PobierzDokumentyDoMagazynu(parametryPrzyjecia);

                    return KonwertujDokumentyJakoPrzyjecie(dokumentyPrzyjecia);
                default:
                    throw new Exception(string.Format("Pobieranie dokumentów do importu o rodzaju: {0} nie jest obsługiwane", rodzaj));
            }
        }

        private List<DokumentZeZrodla> KonwertujDokumentyJakoWydanie(List<DokumentSubiektGtDoMagazynu> dokumenty)
        {
            // Issues are converted with the configured extra-field mappings and cash-on-delivery
            // recognition settings.
            return DokumentZeZrodlaSubiektGtKonwerter.KonwertujListeZSubiekta(dokumenty, this._ustawienia.PolaDodatkoweWydania, this._ustawienia.RozpoznaniePobrania);
        }

        private List<DokumentZeZrodla> KonwertujDokumentyJakoPrzyjecie(List<DokumentSubiektGtDoMagazynu> dokumenty)
        {
            // Receipts get an empty mapping list and default recognition settings, so they carry
            // no extra fields from the issue configuration.
            return DokumentZeZrodlaSubiektGtKonwerter.KonwertujListeZSubiekta(dokumenty, new List<MapowaniePolaSubiektGtWydania>(), new RozpoznaniePobraniaUstawienia());
        }

        /// <summary>
        /// Unlike the import fetch, this builds fresh parameters that hold only the ids, so none of
        /// the configured filters apply. Each id must parse as Int32; Convert.ToInt32 throws
        /// FormatException on non-numeric text.
        /// </summary>
        public List<DokumentZeZrodla> PobierzDokumenty(List<string> idDokumentow, RodzajDokumentu rodzaj)
        {
            PobierzDokumentySubiektGtParametry parametry = new PobierzDokumentySubiektGtParametry();
            parametry.IdDokumentow = idDokumentow.Select(x => Convert.ToInt32(x)).ToList();

            List<DokumentSubiektGtDoMagazynu> dokumenty = _subiekt.PobierzDokumentyDoMagazynu(parametry);

            if (rodzaj == RodzajDokumentu.Wydanie)
            {
                return KonwertujDokumentyJakoWydanie(dokumenty);
            }
            if (rodzaj == RodzajDokumentu.Przyjecie)
            {
                return KonwertujDokumentyJakoPrzyjecie(dokumenty);
            }

            throw new Exception(string.Format("Brak mechanizmu pobrania dokumentów o rodzaju: {0}", rodzaj));
        }

        /// <summary>
        /// Ids are parsed and deduplicated before the query, e.g. ["5","5","7"] becomes [5, 7]. The
        /// chosen parameter set is cloned from settings, and its id list is replaced by these ids.
        /// </summary>
        public List<PozycjaDokumentuZeZrodla> PobierzPozycjeDokumentow(List<string> idDokumentowZrodla, RodzajDokumentu rodzaj)
        {
            List<int> idDokumentow = idDokumentowZrodla.Select(x => Convert.ToInt32(x)).Distinct().ToList();
            PobierzPozycjeSubiektGtParametry parametry;

            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:
                    parametry = SerializacjaXml.KlonujSerializujac<PobierzPozycjeSubiektGtParametry>(_ustawienia.ParametryPobieraniaPozycji);
                    break;
                case RodzajDokumentu.Przyjecie:
                    parametry = SerializacjaXml.KlonujSerializujac<PobierzPozycjeSubiektGtParametry>(_ustawienia.ParametryPobieraniaPozycjiPrzyjecia);
                    break;
                default:
                    throw new Exception(string.Format("Pobieranie pozycji do rodzaju dokumentu {0} nie jest obsługiwane", rodzaj));
            }

            parametry.IdDokumentow = idDokumentow;
            // The private overload throws on an empty id list, so callers must pass at least one
            // document id.
            DataTable tabela = PobierzPozycjeDokumentow(parametry);
            return PozycjaKonwerter.KonwertujTabele(tabela);
        }

        public List<string> GetMagazyny()
        {
            // Returns warehouse symbols, which PobierzStany also uses to label stock rows.
            return _subiekt.GetMagazyny2().Select(x => x.Symbol).ToList();
        }

        /// <summary>
        /// When the goods query returns no rows, an empty list comes back and the barcode, photo
        /// and stock lookups are skipped. Otherwise each row is joined in memory with barcodes,
        /// photos and stocks loaded once for all ids, matched by goods id as text.
        /// </summary>
        public List<SzczegolyTowaruZrodla> PobierzTowary(List<string> idTowarow)
        {
            DataTable tabela = PobierzTabeleTowary(idTowarow);

            if (tabela == null || tabela.Rows.Count == 0)
            {
                return new List<SzczegolyTowaruZrodla>();
            }

            List<KodKreskowyTowaru> kody = PobierzKodytowarow(idTowarow);
            List<DaneZdjeciaTowaru> informacjeOZdjeciach = GetInformacjeOZjeciach(idTowarow);

            List<StanTowaruWMagazynie> stany = PobierzStany(idTowarow);

            // These services are built with the same settings and zones as in PobierzTabeleTowary,
            // which already ran UzupelnijWTabeli on the table whose rows are split here.
            MiejsceMagazynoweService miejsceMagazynoweService = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynowe, RodzajStrefy.Kompletacji);
            MiejsceMagazynoweService miejscaSkladowaniaService = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynoweSkladowanie, RodzajStrefy.Skladowania);

            List<SzczegolyTowaruZrodla> wynik = new List<SzczegolyTowaruZrodla>();

            foreach (DataRow wiersz in tabela.Rows)
            {
                SzczegolyTowaruZrodla nowe = new SzczegolyTowaruZrodla();

                nowe.DanePodstawowe = DaneTowaruKonwerter.ZDataRow(wiersz);
                nowe.KodyKreskowe = kody.Where(x => x.IdTowaru == nowe.DanePodstawowe.Id).ToList();
                
                if (_ustawienia.SymbolTowaruJakoKodKreskowy)
                {
                    // The symbol counts as a barcode only when no entry already has that code with
                    // quantity 1. For example, symbol "ABC" with barcodes "590123" and "ABC" at
                    // quantity 1 adds nothing, but without the "ABC" entry one is added with the
                    // goods unit.
                    if (!nowe.KodyKreskowe.Any(x => x.Kod == nowe.DanePodstawowe.Symbol && x.Ilosc == 1.0M))
                    {
                        nowe.KodyKreskowe.Add(new KodKreskowyTowaru()
                        {
                            IdTowaru = nowe.DanePodstawowe.Id,
                            Kod = nowe.DanePodstawowe.Symbol,
                            Ilosc = 1.0M,
                            JednostkaMiary = nowe.DanePodstawowe.Jm,
                        });
                    }
                }

                // Photo metadata keeps the goods id in its own type, so it is turned into text
                // before comparing with the string id.
                nowe.Zdjecia = informacjeOZdjeciach.Where(x => x.IdTowaru.ToString() == nowe.DanePodstawowe.Id).ToList();
                nowe.Stany = stany.Where(x => x.IdTowaru == nowe.DanePodstawowe.Id).ToList();

                // Picking-zone locations come first, and storage-zone locations are appended after
                // them when any exist.
                nowe.Miejsca = miejsceMagazynoweService.RozdzielZlaczone(wiersz);

                List<MiejsceMagazynowe> miejscaSkladowania = miejscaSkladowaniaService.RozdzielZlaczone(wiersz);
                if (miejscaSkladowania != null && miejscaSkladowania.Any())
                {
                    nowe.Miejsca.AddRange(miejscaSkladowania);
                }
                

                wynik.Add(nowe);
            }
            return wynik;
        }

        /// <summary>
        /// Blank input throws. Goods found by barcode are merged with goods whose symbol equals the
        /// text when the symbol-as-barcode setting is on.
        /// </summary>
        public List<string> WyszukajTowaryPoKodzie(string kodKreskowy)
        {
            if (string.IsNullOrWhiteSpace(kodKreskowy))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(kodKreskowy));
            }

            List<int> towary = _subiekt.PobierzIdTowaru(kodKreskowy);

            if (_ustawienia.SymbolTowaruJakoKodKreskowy)
            {
                List<int> poSymbolu = _subiekt.GetIdTowaruPoSymbolu(kodKreskowy);
                if (poSymbolu != null && poSymbolu.Any())
                {
                    towary.AddRange(poSymbolu);
                }
            }

            if (towary == null || !towary.Any())
            {
                return new List<string>();
            }

            // Ids found both ways appear once: barcode hits [12] plus symbol hits [12, 30] give
            // ["12", "30"].
            return towary.Select(x => x.ToString()).Distinct().ToList();
        }

        /// <summary>
        /// Returns null rather than an empty table when no ids are given, because the long overload
        /// of PobierzTowary does so. Ids are parsed as Int64 here, while other lookups use Int32.
        /// </summary>
        private DataTable PobierzTabeleTowary(List<string> idTowarow)
        {
            List<long> id = idTowarow.Select(x => Convert.ToInt64(x)).ToList();
            DataTable tabela = PobierzTowary(id);

            if (tabela == null)
            {
                return null;
            }

            // The table name is set before the location services run on the table.
            tabela.TableName = TabMag.TOWARY;

            // Each location service fills the table for its own zone, picking first and storage
            // second, using the matching settings block.
            MiejsceMagazynoweService miejscaPickingService = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynowe, RodzajStrefy.Kompletacji);
            miejscaPickingService.UzupelnijWTabeli(tabela);

            MiejsceMagazynoweService miejscaSkladowaniaService = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynoweSkladowanie, RodzajStrefy.Skladowania);
            miejscaSkladowaniaService.UzupelnijWTabeli(tabela);
            
            return tabela;
        }

        /// <summary>
        /// Ids are deduplicated before querying. A null quantity becomes 0, and every other column
        /// is read as text.
        /// </summary>
        private List<KodKreskowyTowaru> PobierzKodytowarow(List<string> idTowarow)
        {
            List<int> id = idTowarow.Select(x => Convert.ToInt32(x)).Distinct().ToList();

            DataTable tabela = PobierzKodyKreskowe(id);

            if (tabela == null || tabela.Rows.Count == 0)
            {
                return new List<KodKreskowyTowaru>();
            }

            List<KodKreskowyTowaru> wynik = new List<KodKreskowyTowaru>();

            foreach (DataRow wiersz in tabela.Rows)
            {
                KodKreskowyTowaru nowy = new KodKreskowyTowaru();
                nowy.IdTowaru = wiersz[KolKodKreskowyMag.ID_TOWARU].ToString();
                nowy.Kod = wiersz[KolKodKreskowyMag.KOD_KRESKOWY].ToString();
                nowy.JednostkaMiary = wiersz[KolKodKreskowyMag.JEDN_MIARY].ToString();
                nowy.Ilosc = wiersz[KolKodKreskowyMag.ILOSC] != DBNull.Value ? Convert.ToDecimal(wiersz[KolKodKreskowyMag.ILOSC]) : 0.0M;

                wynik.Add(nowy);
            }

            return wynik;
        }

        private List<StanTowaruWMagazynie> PobierzStany(List<string> idTowarow)
        {
            // No ids, or no stock rows from the service, yields an empty list.
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<StanTowaruWMagazynie>();
            }
            List<int> id = StringToInt(idTowarow);
            List<StanTowaruSubiektGt> stanyNaMagazynach = _subiekt.PobierzStanyMagazynowe(id);

            if (stanyNaMagazynach == null || !stanyNaMagazynach.Any())
            {
                return new List<StanTowaruWMagazynie>();
            }

            // Warehouses are loaded once per call and matched by id; a stock row whose warehouse
            // id is not in the list gets a null symbol.
            List<MagazynSubiektGt> magazyny = _subiekt.GetMagazyny2();

            return stanyNaMagazynach.Select(x => new StanTowaruWMagazynie()
            {
                IdTowaru = x.IdTowaru.ToString(),
                SymbolMagazynu = magazyny.FirstOrDefault(m => m.Id == x.IdMagazynu)?.Symbol,
                Ilosc = x.Stan
            }).ToList();
        }


        private List<int> StringToInt(List<string> id)
        {
            return id.Select(x => Convert.ToInt32(x)).ToList();
        }

        private DataTable PobierzKodyKreskowe(List<int> idTowarow)
        {
            // With no ids, an empty table with the expected columns is returned, so no query with
            // an empty IN clause is sent.
            if (idTowarow == null || !idTowarow.Any())
            {
                return new DataTable()
                {
                    TableName = TabMag.KODY_KRESKOWE,
                    Columns =
                    {
                        { KolKodKreskowyMag.ID_TOWARU, typeof(int) },
                        { KolKodKreskowyMag.KOD_KRESKOWY, typeof(string) },
                        { KolKodKreskowyMag.ID_MIARY, typeof(string) },
                        { KolKodKreskowyMag.JEDN_MIARY, typeof(string) },
                        { KolKodKreskowyMag.ILOSC, typeof(decimal) },
                    }
                };
            }

            // The IN list is built from integers only, which is what lets it be placed straight
            // into the query text.
            string id = Laczenie.ZlaczKlauzuleIN(idTowarow);

            // The first half lists each goods item's main barcode and the second half its extra
            // barcodes, both with quantity 1.0 and the unit from the goods row. UNION drops rows
            // that are identical in both halves. Through the LEFT JOIN, an extra barcode whose
            // goods row is missing still appears, with a null unit.
            string query = $@"select
            towar.tw_Id AS {KolKodKreskowyMag.ID_TOWARU}
        	,towar.tw_PodstKodKresk AS {KolKodKreskowyMag.KOD_KRESKOWY}
        	,towar.tw_JednMiary AS {KolKodKreskowyMag.JEDN_MIARY}
        	,1.0 AS {KolKodKreskowyMag.ILOSC}
        from tw__Towar towar
        where towar.tw_Id IN ({id})
        
        UNION
        
        select 
        dodatkowe.kk_IdTowar AS {KolKodKreskowyMag.ID_TOWARU}
        	,dodatkowe.kk_Kod AS {KolKodKreskowyMag.KOD_KRESKOWY}
        	,towar.tw_JednMiary AS {KolKodKreskowyMag.JEDN_MIARY}
        	,1.0 AS {KolKodKreskowyMag.ILOSC}
        from tw_KodKreskowy dodatkowe
            LEFT OUTER JOIN tw__Towar towar ON (dodatkowe.kk_IdTowar  = towar.tw_Id)
            where dodatkowe.kk_IdTowar IN ({id})";

            DataTable tabela = _baza.UruchomQuery(query);
            // The name is set again because the table built by UruchomQuery does not carry it.
            tabela.TableName = TabMag.KODY_KRESKOWE;

            return tabela;
        }

        /// <summary>
        /// Only photo metadata is loaded here; image bytes are loaded one photo at a time by
        /// GetZdjecieTowaru. Every entry gets type "JPG".
        /// </summary>
        private List<DaneZdjeciaTowaru> GetInformacjeOZjeciach(List<string> idTowarow)
        {
            if (idTowarow == null || !idTowarow.Any())
            {
                return new List<DaneZdjeciaTowaru>();
            }

            List<int> id = idTowarow.Select(x => Convert.ToInt32(x)).ToList();
            List<DaneZdjeciaSubiektGt> daneZdjec = _subiekt.PobierzDaneZdjecTowarow(id);

            List<DaneZdjeciaTowaru> wynik = new List<DaneZdjeciaTowaru>();
            foreach (DaneZdjeciaSubiektGt dane in daneZdjec)
            {
                DaneZdjeciaTowaru nowe = new DaneZdjeciaTowaru();
                nowe.IdZrodla = dane.Id.ToString();
                nowe.IdTowaru = dane.IdTowaru;
                nowe.Typ = "JPG";
                nowe.CzyGlowne = dane.CzyGlowne;

                wynik.Add(nowe);
            }

            return wynik;
        }

        /// <summary>
        /// The id must parse as Int32. Returns null when the service finds no photo, otherwise
        /// copies the image and metadata and sets the type to "JPG".
        /// </summary>
        public ZdjecieTowaru GetZdjecieTowaru(string idZdjecia)
        {
            int id = Convert.ToInt32(idZdjecia);
            ZdjecieTowaruSubiektGt? zdjecie = _subiekt.PobierzZdjecie(id);

            if (zdjecie == null)
            {
                return null;
            }

            ZdjecieTowaru wynik = new ZdjecieTowaru();

            wynik.IdZrodla = zdjecie.Dane.Id.ToString();
            wynik.IdTowaru = zdjecie.Dane.IdTowaru;
            wynik.Obraz = zdjecie.Zdjecie;
            wynik.Typ = "JPG";
            wynik.CzyGlowne = zdjecie.Dane.CzyGlowne;

            return wynik;
        }

        /// <summary>
        /// Locations are stored as one text field per zone holding codes joined by the zone
        /// separator. The current codes are read, the new code is appended even if already present,
        /// and the whole field is overwritten. With separator ";" and field "A1;B2", adding "C3"
        /// stores "A1;B2;C3".
        /// </summary>
        public void DodajLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja)
        {
            if (lokalizacja == null)
            {
                throw new ArgumentNullException(nameof(lokalizacja));
            }

            int id = Convert.ToInt32(idTowaru);


            PoleTekstoweTowaruSubiektGt pole;
            List<string> dotychczas = PobierzLokalizacjeTowaru(id, lokalizacja.RodzajStrefy, out pole);

            dotychczas.Add(lokalizacja.Kod);

            string separator = GetSeparatorLokalizacji(lokalizacja.RodzajStrefy);
            string noweWartosc = Laczenie.ZlaczStringi(dotychczas, separator);
            _subiekt.NadpiszPoleTowaru(id, pole, noweWartosc);
        }

        /// <summary>
        /// Picking and storage zones each have their own separator in settings; any other zone
        /// throws.
        /// </summary>
        private string GetSeparatorLokalizacji(RodzajStrefy strefa)
        {
            if (strefa == RodzajStrefy.Kompletacji)
            {
                return _ustawienia.MiejsceMagazynowe.ZnakRozdzielenia;
            }

            if (strefa == RodzajStrefy.Skladowania)
            {
                return _ustawienia.MiejsceMagazynoweSkladowanie.ZnakRozdzielenia;
            }

            throw new Exception(string.Format("Brak mechanizmu ustalania separatora w ustawieniach dla strefy: {0}", strefa));
        }

        /// <summary>
        /// Settings name the goods field for each zone as text. It must be a valid
        /// PoleTekstoweTowaruSubiektGt member name, and the parsed value is returned through pole
        /// so callers can write back to the same field.
        /// </summary>
        private List<string> PobierzLokalizacjeTowaru(int idTowaru, RodzajStrefy strefa, out PoleTekstoweTowaruSubiektGt pole)
        {
            string nazwaPola;
            if (strefa == RodzajStrefy.Kompletacji)
            {
                nazwaPola = _ustawienia.MiejsceMagazynowe.PoleDoZapisu;
            }
            else if (strefa == RodzajStrefy.Skladowania)
            {
                nazwaPola = _ustawienia.MiejsceMagazynoweSkladowanie.PoleDoZapisu;
            }
            else
            {
                throw new Exception(string.Format("Brak obsługi pobierania pola do zapisania lokalizacji w strefie: {0}", strefa));
            }

            if (string.IsNullOrWhiteSpace(nazwaPola))
            {
                throw new Exception(string.Format("Brak ustawionego pola do zapisu lokalizacji towaru na magazynie w strefie: {0}", strefa));
            }
            if (!Enum.TryParse(nazwaPola, out pole))
            {
                throw new Exception($"Podane w ustawieniach pole ({nazwaPola}) ma nieprawidłową wartość.");
            }

            string wartosc = _subiekt.PobierzZawartoscPolaTowaru(idTowaru, pole);

            string separator = GetSeparatorLokalizacji(strefa);
            List<string> rozdzielone = new List<string>();
            // When the separator is present, the value is split keeping empty entries, so "A1;;B2"
            // gives ["A1", "", "B2"]. A single non-blank value becomes one entry, and a blank
            // value gives an empty list.
            if (wartosc.Contains(separator))
            {
                string[] cztso = wartosc.Split(new string[] { separator }, StringSplitOptions.None);
                rozdzielone.AddRange(cztso);
            }
            else if (!string.IsNullOrWhiteSpace(wartosc))
            {
                rozdzielone.Add(wartosc);
            }
            return rozdzielone;
        }

        /// <summary>
        /// Throws when the code is not currently stored in the zone's field. List.Remove drops only
        /// the first match, so with separator ";" removing "A1" from "A1;B2;A1" stores "B2;A1".
        /// </summary>
        public void UsunLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja)
        {
            if (lokalizacja == null)
            {
                throw new ArgumentNullException(nameof(lokalizacja));
            }

            int id = Convert.ToInt32(idTowaru);

            PoleTekstoweTowaruSubiektGt pole;

            List<string> dotychczas = PobierzLokalizacjeTowaru(id, lokalizacja.RodzajStrefy, out pole);

            if (!dotychczas.Contains(lokalizacja.Kod))
            {
                throw new Exception($"Nie ma lokalizacji '{lokalizacja.Kod}' w strefie: {lokalizacja.RodzajStrefy}");
            }

            dotychczas.Remove(lokalizacja.Kod);

            string separator = GetSeparatorLokalizacji(lokalizacja.RodzajStrefy);

            string noweWartosc = Laczenie.ZlaczStringi(dotychczas, separator);
            _subiekt.NadpiszPoleTowaru(id, pole, noweWartosc);
        }

        /// <summary>
        /// Searches only suppliers and passes an empty local country dictionary. No results give an
        /// empty list without calling the converter.
        /// </summary>
        public List<DaneKontrahenta> PobierzDostawcow()
        {
            ParametryWyszukiwaniaKontrahenta ppk = new ParametryWyszukiwaniaKontrahenta();
            ppk.TylkoDostawcy = true;

            LokalnySlownikKrajow lokalnySlownik = new LokalnySlownikKrajow(new List<Kraj>());
            List<KontrahentSubiektGT> wynik = _subiekt.WyszukajKontrahentow(ppk, lokalnySlownik);

            if (wynik == null || !wynik.Any())
            {
                return new List<DaneKontrahenta>();
            }

            return DaneKontrahentaKonwerter.Konwertuj(wynik);
        }

        /// <summary>
        /// Returns the id of every goods item known to the service, as text.
        /// </summary>
        public List<string> PobierzIdTowarow()
        {
            return _subiekt.PobierzIdWszysktichTowarow().Select(x => x.ToString()).ToList();
        }

        /// <summary>
        /// Only external receipts can be created; every other kind throws. The warehouse is found
        /// by symbol, and First throws InvalidOperationException when no symbol matches.
        /// </summary>
        public ReferencjaDokumentuZrodla UtworzDokument(TworzonyDokument dokument)
        {
            if (dokument.Rodzaj == RodzajTworzonegoDokumentu.PrzyjecieZewnetrzne)
            {
                SFERA.SferaGtService tymczasowaSfera = GetSfera();

                List<MagazynSubiektGt> magazyny = _subiekt.GetMagazyny2();
                MagazynSubiektGt magazyn = magazyny.First(x => x.Symbol == dokument.SymbolMagazynu);

                ReferencjaDokumentuZrodla utworzony = null;
                Exception blad = null;

                // The Sfera call runs on a dedicated thread set to single-threaded apartment, and
                // Join blocks the caller until it ends. Any exception is logged inside the thread
                // and kept so it can be rethrown here.
                Thread watek = new Thread(() =>
                {
                    try
                    {
                        utworzony = tymczasowaSfera.UtworzPrzyjecieZewnetrzne(magazyn.Id, dokument, false);
                    }
                    catch (Exception e)
                    {
                        Loger.Instance.ZalogujBlad(e);
                        blad = e;
                    }
                });
                watek.SetApartmentState(ApartmentState.STA);
                watek.Start();
                watek.Join();

                // Runs before the stored error is rethrown, so a temporary Sfera is closed whether
                // or not creation succeeded.
                ZakonczSfere(tymczasowaSfera);

                if (blad != null)
                {
                    // throw with the variable rethrows the captured exception on the calling
                    // thread; its stack trace starts here, but the original was already logged in
                    // the thread.
                    throw blad;
                }

                return utworzony;
            }

            throw new Exception(string.Format("Brak możliwości utworzenia dokumentu typu: {0}", dokument.Rodzaj));
        }

        /// <summary>
        /// Each enabled write option is checked on its own, so one status change can update several
        /// fields. Every option applies only to issue documents, and failed writes are logged and
        /// swallowed by SprobujZapiszLogStatusu.
        /// </summary>
        public void PowiadomOZmianieStatusu(ZmianaStatusuDoZrodla info)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            ZapisStanuSubiektGt zapis = _ustawienia.ZapisStatusu;

            if (zapis.StatusWPoluTekstowym && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie)
            {
                // The entry holds the status description, the change time as yyyy-MM-dd HH:mm:ss,
                // the modifying login and the assigned login, and ends with "; ", which separates
                // entries when the field is appended to rather than overwritten.
                string wiadomosc = string.Format("{0} {1:yyyy-MM-dd HH:mm:ss} mod:{2}, przyp:{3}; ", info.Log.NowyStatus.GetOpis(), info.Log.CzasZMiany, info.Modyfikujacy?.Login, info.Przypisany?.Login);
                SprobujZapiszLogStatusu(info, zapis.StatusWPoluTekstowymUstawienia, wiadomosc);
            }

            // Records only statuses in the picking-related set, with the modifying login.
            if (zapis.ZapisKompletujacego && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie
                && StanDokumentuHelpers.ZwiazaneZKompletacja().Contains(info.Log.NowyStatus))
            {
                string wiadomosc = string.Format("{0} {1:yyyy-MM-dd HH:mm:ss} {2}; ", info.Log.NowyStatus.GetOpis(), info.Log.CzasZMiany, info.Modyfikujacy?.Login);
                SprobujZapiszLogStatusu(info, zapis.ZapisKompletujacegoUstawienia, wiadomosc);
            }

            // On a picked status, the full name of the modifying user is written; a null modifier
            // passes a null text.
            if (zapis.ZapisOsobyKompletujacej && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie
                && StanDokumentuHelpers.CzyStatusSkompletowania(info.Log.NowyStatus))
            {
                SprobujZapiszLogStatusu(info, zapis.ZapisOsobyKompletujacejUstawienia, info.Modyfikujacy?.GetImieINazwisko());
            }

            if (zapis.ZapisDatySkompletowania && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie
                && StanDokumentuHelpers.CzyStatusSkompletowania(info.Log.NowyStatus))
            {
                SprobujZapiszLogStatusu(info, zapis.ZapisDatySkompletowaniaUstawienia, info.Log.CzasZMiany.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // The packing options mirror the picking ones: a name and a timestamp written on a
            // packed status.
            if (zapis.ZapisOsobyPakujacej && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie
                && StanDokumentuHelpers.CzyStatusSpakowania(info.Log.NowyStatus))
            {
                SprobujZapiszLogStatusu(info, zapis.ZapisOsobyPakujacejUstawienia, info.Modyfikujacy?.GetImieINazwisko());
            }

            if (zapis.ZapisDatySpakowania && info.Log.RodzajDokumentu == RodzajDokumentu.Wydanie
                && StanDokumentuHelpers.CzyStatusSpakowania(info.Log.NowyStatus))
            {
                SprobujZapiszLogStatusu(info, zapis.ZapisDatySpakowaniaUstawienia, info.Log.CzasZMiany.ToString("yyyy-MM-dd HH:mm:ss"));
            }
        }

        /// <summary>
        /// The document id must parse as long and the label number must not be empty; both are
        /// checked before the settings.
        /// </summary>
        public void PowiadomOUtworzeniuListu(string idDokumentu, string numerListu)
        {
            long idLong;
            if (!long.TryParse(idDokumentu, out idLong))
            {
                throw new ArgumentException($"Podano nieprawidłowy numer dokumentu : ;{idDokumentu};", nameof(idDokumentu));
            }
            if (string.IsNullOrEmpty(numerListu))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(numerListu));
            }

            // Missing shipping settings, or the text-field option switched off, return without
            // writing anything. An enabled option without field settings throws.
            ZapisDanychWysylkiSubiektGt ustawienie = _ustawienia.ZapisNumeruListu;
            if (ustawienie == null)
            {
                return;
            }

            if (!ustawienie.NumerWPoluTekstowym)
            {
                return;
            }

            ZapisDoPolaSubiektGt konf = ustawienie.NumerWPoluTekstowymUstawienia;
            if (konf == null)
            {
                throw new Exception("Brak zdefiniowanych ustawień do zapisu numeru listu w polu własnym dokumentu.");
            }

            // Writes the number into the configured text custom field of the configured document
            // type, overwriting or not as the settings say.
            _subiekt.AktualizujPoleWlasne(ustawienie.NumerWPoluTekstowymUstawienia.Pole.ToString(), TypPolaWlasnegoSubiektGT.Tekstowe, konf.TypDokumentu, idLong, numerListu, ustawienie.NumerWPoluTekstowymUstawienia.Nadpisuj);
        }

        /// <summary>
        /// Fulfils the order through the socket service and returns the last document it reports as
        /// created. An empty result gives null. Any failure is logged with the order reference and
        /// rethrown with throw, which keeps the original stack trace.
        /// </summary>
        public ReferencjaDokumentuZrodla WystawDokumentSprzedazy(ReferencjaDokumentuZrodla zamowienie)
        {
            try
            {
                int idZamowienia = int.Parse(zamowienie.IdDokumentu);
                SocketSubiektGtService socket = new SocketSubiektGtService(_ustawienia.SerwerSfery.AdresIp, _ustawienia.SerwerSfery.Port);

                List<ZapisanyDokumentSubiektGt>? wystawione = socket.RealizujZamowienie(idZamowienia);

                if (wystawione != null && !wystawione.Any())
                {
                    return null;
                }

                ZapisanyDokumentSubiektGt dokument = wystawione.Last();

                return new ReferencjaDokumentuZrodla()
                {
                    IdDokumentu = dokument.Id.ToString(),
                    NumerDokumentu = dokument.Numer
                };
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad($"Błąd dla wystawiania DS ds: {zamowienie}", e);
                throw;
            }
        }

        /// <summary>
        /// Returns the output of DrukujDokumentDoPliku for the order's commercial document. An
        /// order that is not yet fulfilled is fulfilled first and its last created document is
        /// printed; an already fulfilled order prints its final document. Every exception,
        /// including those thrown here, is logged once more by the outer catch and rethrown.
        /// </summary>
        public string? PobierzWystawDokumentSprzedazy(string idZamowienia)
        {
            try
            {
                int id = int.Parse(idZamowienia);

                bool czyZamowienieNieZrealizowane = _subiekt.PobierzDokumentDoMagazynu(id).CzyZkNiezrealizowane();

                if (czyZamowienieNieZrealizowane)
                {
                    SocketSubiektGtService socket = new SocketSubiektGtService(_ustawienia.SerwerSfery.AdresIp, _ustawienia.SerwerSfery.Port);

                    List<ZapisanyDokumentSubiektGt>? wystawioneDokumenty = socket.RealizujZamowienie(id);

                    // The check covers both a null result and an empty one.
                    if (wystawioneDokumenty?.Any() != true)
                    {
                        throw new Exception("W wyniku realizacji zamowienia nie utworzono żadnego dokumentu");
                    }

                    ZapisanyDokumentSubiektGt zapisanyDokument = wystawioneDokumenty.Last();

                    // The created document is loaded again from the service because only that
                    // model tells whether it is a commercial document.
                    DokumentSubiektGtDoMagazynu dokumentSubiekta = _subiekt.PobierzDokumentDoMagazynu(zapisanyDokument.Id);

                    if (dokumentSubiekta.CzyHandlowy)
                    {
                        try
                        {
                            return socket.DrukujDokumentDoPliku(zapisanyDokument.Id);
                        }
                        catch (Exception e)
                        {
                            Loger.Instance.ZalogujBlad(e);
                            // The new message names the created document, so the caller knows it
                            // exists even though printing failed.
                            throw new Exception("Utworzono dokument " + dokumentSubiekta.Numer + " ale nie udało się go zapisać do pliku: " + e.Message);
                        }
                    }

                    throw new Exception($"Ostatni utworzony dokument nie jest dokumentem handlowym:  {dokumentSubiekta.Numer} - {dokumentSubiekta.TypDokumentu}");
                }
                // For an already fulfilled order the final document is looked up, and it must
                // exist and be commercial before it is printed with a new socket service.
                InfoODokumencieSubiektGt dokument = _subiekt.PobierzDaneDokumentuKoncowego(id);

                if (dokument == null)
                {
                    throw new Exception($"Nie znaleziono dokumentu końcowego dla zamóienia o id: {id}.");
                }

                if (!dokument.CzyHandlowy)
                {
                    throw new Exception($"Pobrany z Subiekta dokument końcowy nie jest dokumentem hadnllowym: {dokument.NumerPelny} - {dokument.TypDokumentu}");

                }
                SocketSubiektGtService socketDla2 = new SocketSubiektGtService(_ustawienia.SerwerSfery.AdresIp, _ustawienia.SerwerSfery.Port);
                return socketDla2.DrukujDokumentDoPliku(dokument.Id);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad("Błąd dla pobierania  wydruku DS dla zamówienia: " + idZamowienia, e);
                throw;
            }
        }

        /// <summary>
        /// Null settings throw before the try block and so reach the caller. Write failures are
        /// logged with the change and message and then swallowed, so the other writes in
        /// PowiadomOZmianieStatusu still run. The document id comes from the log's external id,
        /// which must parse as Int64.
        /// </summary>
        private void SprobujZapiszLogStatusu(ZmianaStatusuDoZrodla info, ZapisDoPolaSubiektGt ustawienia, string wiadomosc)
        {
            if (ustawienia == null)
            {
                throw new ArgumentNullException(nameof(ustawienia));
            }

            try
            {
                this._subiekt.AktualizujPoleWlasne(ustawienia.Pole.ToString(), TypPolaWlasnegoSubiektGT.Tekstowe, ustawienia.TypDokumentu, Convert.ToInt64(info.Log.IdDokumentuExt), wiadomosc, ustawienia.Nadpisuj);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad($"Błąd zmiany statusu  {info} z wiadomością: '{wiadomosc}'", e);
            }
        }

        /// <summary>
        /// The shared instance from the constructor is left open for later calls; only temporary
        /// instances from GetSfera are closed.
        /// </summary>
        private void ZakonczSfere(SFERA.SferaGtService sfera)
        {
            if (_sfera != null && _sfera.Equals(sfera))
            {
                return;
            }

            sfera.ZakonczSfere();
        }

        /// <summary>
        /// Reuses the shared instance when there is one. Otherwise it creates a temporary one from
        /// _ustawieniaSfery, which must then be set, and the caller must pass it to ZakonczSfere.
        /// </summary>
        private SFERA.SferaGtService GetSfera()
        {
            if (_sfera != null)
            {
                return _sfera;
            }

            return new SFERA.SferaGtService(_baza, _ustawieniaSfery.Uzytkownik, _ustawieniaSfery.Haslo2, false);
        }

        public bool CzyDostepneDlaApi()
        {
            return _daneZrodla.CzyDostepneWApi;
        }

        /// <summary>
        /// Returns null when no ids are given, and PobierzTabeleTowary passes that null on. The
        /// query reads with NOLOCK and maps the tw_Rodzaj codes 1, 2, 4 and 8 to names; any other
        /// code gives a NULL name because the CASE has no ELSE.
        /// </summary>
        private DataTable PobierzTowary(List<long> idTowarow)
        {
            if (!idTowarow.Any())
            {
                return null;
            }

            // tw_Pole1 to tw_Pole8 and pwd_Tekst01 to pwd_Tekst09 keep their database column names
            // in the result. tw_Glebokosc is returned as DLUGOSC. The LEFT JOIN keeps goods that
            // have no pw_Dane row, with those columns null.
            string query = $@"
select 
    tow.tw_Id AS {KolTowWydania.ID_TOWARU}
    ,tow.tw_Symbol AS {KolTowWydania.SYMBOL}
	,tow.tw_PodstKodKresk AS EAN
	,tow.tw_Nazwa AS {KolTowWydania.NAZWA}
	,tow.tw_Opis AS OPIS
    ,tw_JednMiary AS {KolTowWydania.JM}
	,tow.tw_Rodzaj AS RODZAJ
	,CASE tow.tw_Rodzaj
		WHEN 1 THEN 'Towar'
		WHEN 2 THEN 'Usługa'
		WHEN 4 THEN 'Opakowanie'
		WHEN 8 THEN 'Komplet'
		END AS RODZAJ_NAZWA
	,tow.tw_Uwagi AS UWAGI
	,tow.tw_Masa AS WAGA_SZTUKA
		,tow.tw_Objetosc AS OBJETOSC
	,tow.tw_Wysokosc AS WYSOKOSC
	,tow.tw_Szerokosc AS SZEROKOSC
	,tow.tw_Glebokosc AS DLUGOSC
    ,tow.tw_DostSymbol AS DOST_SYM
	,tow.tw_Pole1 
	,tow.tw_Pole2 
	,tow.tw_Pole3 
	,tow.tw_Pole4 
	,tow.tw_Pole5 
	,tow.tw_Pole6 
	,tow.tw_Pole7 
	,tow.tw_Pole8 
	,pw.pwd_Tekst01 
	,pw.pwd_Tekst02 
	,pw.pwd_Tekst03 
	,pw.pwd_Tekst04 
	,pw.pwd_Tekst05 
	,pw.pwd_Tekst06 
	,pw.pwd_Tekst07 
	,pw.pwd_Tekst08 
	,pw.pwd_Tekst09 

from dbo.tw__Towar tow WITH(NOLOCK)
	LEFT OUTER JOIN pw_Dane pw WITH(NOLOCK) ON (pw.pwd_IdObiektu = tow.tw_Id AND pw.pwd_TypObiektu = -14)
where tow.tw_Id IN ({Laczenie.ZlaczKlauzuleIN(idTowarow)})";

            DataTable wynik = _baza.UruchomQuery(query);

            return wynik;
        }

        /// <summary>
        /// Both the document id list and the goods kind list must be non-empty. Ids are split by
        /// IntUtils.PodzielNaGrupy with 500 as the group size, and each group gets its own query.
        /// </summary>
        private DataTable PobierzPozycjeDokumentow(PobierzPozycjeSubiektGtParametry parametry)
        {
            if (!parametry.IdDokumentow.Any())
            {
                throw new Exception("Nie podano id dokumentu / dokumentów dla których mają być pobierane pozycje");
            }

            if (!parametry.IdRodzajuTowaru.Any())
            {
                throw new Exception("Nie wybrano żadnego rodzaju towaru do pobrania");
            }

            DataTable? dane = null;
            List<GrupaIdentyfikatorowInt> dokumentyPogrupowane = IntUtils.PodzielNaGrupy(parametry.IdDokumentow, 500);

            foreach (GrupaIdentyfikatorowInt grupa in dokumentyPogrupowane)
            {
                List<int> idDokumentow = grupa.Identyfikatory;
                string queryZakupowe = QueryPobieraniaPozycji.Get(idDokumentow, true, parametry.IdRodzajuTowaru);
                string queryNieZakupowe = QueryPobieraniaPozycji.Get(idDokumentow, false, parametry.IdRodzajuTowaru);

                // The purchase and non-purchase queries for one group are joined with a SQL union,
                // which also drops rows repeated across the two halves.
                string query = queryZakupowe + "\r\n\r\nunion \r\n\r\n" + queryNieZakupowe;

                DataTable tabela = _baza.UruchomQuery(query);

                if (dane == null)
                {
                    // The first group's table supplies the column layout, and rows from every
                    // group are copied into it with ImportRow.
                    dane = tabela.Clone();
                }

                foreach (DataRow wiersz in tabela.Rows)
                {
                    dane.ImportRow(wiersz);
                }
            }

            // Positions with a null, empty or "0" goods id get distinct negative ids counting down
            // from -1, so each can still be told apart by goods id. Three such rows get -1, -2 and
            // -3.
            int index = -1;
            foreach (DataRow wiersz in dane.Rows)
            {
                if (wiersz[KolPozWydania.ID_TOWARU] == DBNull.Value
                    || wiersz[KolPozWydania.ID_TOWARU].ToString() == string.Empty
                    || wiersz[KolPozWydania.ID_TOWARU].ToString() == "0")
                {
                    wiersz[KolPozWydania.ID_TOWARU] = index;
                    index--;
                }
            }

            return dane;
        }
    }
}
