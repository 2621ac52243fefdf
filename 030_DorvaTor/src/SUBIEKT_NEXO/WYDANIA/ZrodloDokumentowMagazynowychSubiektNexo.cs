/*
 * Reads warehouse issue and receipt documents, their positions, product data, barcodes, images,
 * stock levels and suppliers from the source database, and presents them through
 * IZrodloDokumentowMagazynowych. Documents, positions and product units come from SQL text built
 * here and run through _baza; the resulting DataTables are handed to converters that produce the
 * model lists. Other data comes from the _subiekt service. Picking locations are stored as one
 * separator-joined string in a configurable custom product field, which is read, changed in memory
 * and written back whole. Creating documents, issuing sales documents and fetching their printouts
 * always throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.SUBIEKT_NEXO.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using System.Data;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.ModelSTD.WYDANIA.KONWERTERY;
using DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.MAGAZYN.PODJECIE;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    /// <summary>
    /// Shared state is fixed in the constructor: settings, connection configuration, the database
    /// object, the source description and the priority rules. An optional long-lived
    /// SferaNexoService is also kept there. No method changes any of these fields, so the per-call
    /// work only builds queries and lists.
    /// </summary>
    public class ZrodloDokumentowMagazynowychSubiektNexo : IZrodloDokumentowMagazynowych
    {
        #region POLA 

        /// <summary>
        /// Ustawienia parametrów pobierania dokumentów i pozycji
        /// </summary>
        private readonly UstawieniaWydanSubiektNexo _ustawienia;

        /// <summary>
        /// Kept so that GetSfera can build a temporary SferaNexoService with the same connection
        /// data and Sfera user when no shared service was created in the constructor.
        /// </summary>
        private readonly KonfiguracjaPolaczeniaDoSubiektNexo _konfiguracjaPolaczenia;

        /// <summary>
        /// Serwis umożliwiający bezpośredni kontakt z bazą Subiekta nexo
        /// </summary>
        private readonly SubiektNexoService _subiekt;

        /// <summary>
        /// Serwis umożliwiający kontakt z Sferą
        /// </summary>
        private readonly SferaNexoService _sfera;


        /// <summary>
        /// Runs the raw SQL text built in PobierzDokumenty, PobierzPozycjeDokumentow and
        /// PobierzJednostkiAsortymentow, and returns each result as a DataTable.
        /// </summary>
        private readonly Baza _baza;

        /// <summary>
        /// Dane źródła dokumentów
        /// </summary>
        private readonly DaneZrodlaDokumentow _daneZrodla;

        /// <summary>
        /// Priorytety przypisywane dokumentom przy pobieraniu
        /// </summary>
        private readonly PriorytetWydaniaUstawienia _priorytety;
        #endregion POLA

        #region KONSTRUKTORY

        ///<inheritdoc cref="ZrodloDokumentowMagazynowychSubiektNexo"/>
        public ZrodloDokumentowMagazynowychSubiektNexo(UstawieniaWydanSubiektNexo ustawienia,
            KonfiguracjaPolaczeniaDoSubiektNexo konfiguracjaPolaczenia,
           Baza baza,
           DaneZrodlaDokumentow daneZrodla,
           PriorytetWydaniaUstawienia priorytety)
        {
            // Settings and connection configuration are checked before anything uses them. The
            // next lines read konfiguracjaPolaczenia, so the order of these checks matters.
            this._ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            this._konfiguracjaPolaczenia = konfiguracjaPolaczenia ?? throw new ArgumentNullException(nameof(konfiguracjaPolaczenia));
            // The database service is built from the already-checked configuration. It is created
            // for every instance, unlike the Sfera service below.
            _subiekt = new SubiektNexoService(konfiguracjaPolaczenia);
            // A shared Sfera service is created only when automatic reservation is switched on.
            // Otherwise _sfera stays null, and GetSfera creates a short-lived service for each
            // use.
            if (konfiguracjaPolaczenia.UstawieniaSfery.AutomatycznaRezerwacja)
            {
                _sfera = new SferaNexoService(_konfiguracjaPolaczenia, konfiguracjaPolaczenia.UzytkownikSfery, true);
            }
            // baza is null-checked only after the services are created. A null baza therefore
            // fails here, after _subiekt has already been constructed.
            this._baza = baza ?? throw new ArgumentNullException(nameof(baza)); ;
            this._daneZrodla = daneZrodla ?? throw new ArgumentNullException(nameof(daneZrodla));
            this._priorytety = priorytety ?? throw new ArgumentNullException(nameof(priorytety));
        }
        #endregion KONSTRUKTORY

        #region PUBLICZNE

        #region WYDANIA

        #region DANE OGOLNE
        ///<inheritdoc/>
        public DaneZrodlaDokumentow GetReferencja()
        {
            return _daneZrodla;
        }
        #endregion DANE OGOLNE

        #region interface
        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.PobierzDokumentyDoImportu(RodzajDokumentu)"/>
        public List<DokumentZeZrodla> PobierzDokumentyDoImportu(RodzajDokumentu rodzaj)
        {
            DataTable tabelaDokumentow;
            // The document kind only selects which group of download settings drives the query.
            // Wydanie uses PobieranieDokumentow, and Przyjecie uses PobieranieDokumentowPrzyjecia.
            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:
                    tabelaDokumentow = PobierzDokumenty(_ustawienia.PobieranieDokumentow);
                    break;
                case RodzajDokumentu.Przyjecie:
                    tabelaDokumentow = PobierzDokumenty(_ustawienia.PobieranieDokumentowPrzyjecia);
                    break;
                default:
                    // Every kind other than Wydanie and Przyjecie is rejected before any query
                    // runs.
                    throw new Exception($"Pobieranie dokumentow do importu o rodzaju {rodzaj} nie jest obsługiwane");
            }
            return DokumentZeZrodlaKonwerter.KonwertujTabele(tabelaDokumentow);
        }

        /// <inheritdoc cref="IZrodloDokumentowPrzyjec.PobierzDokumentyDoPrzyjecia"/>
        public List<DokumentZeZrodla> PobierzDokumentyDoPrzyjecia()
        {
            // Gives the same result as PobierzDokumentyDoImportu(RodzajDokumentu.Przyjecie):
            // receipt settings, the private query, then conversion of the table.
            return DokumentZeZrodlaKonwerter.KonwertujTabele(PobierzDokumenty(_ustawienia.PobieranieDokumentowPrzyjecia));
        }

        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.PobierzDokumenty(List{string},RodzajDokumentu)"/>
        public List<DokumentZeZrodla> PobierzDokumenty(List<string> idDokumentow, RodzajDokumentu rodzaj)
        {
            ParametryPobieraniaDokumentowSubiektNexo parametry = new ParametryPobieraniaDokumentowSubiektNexo();
            // Each id must be numeric, because Convert.ToInt64 throws FormatException on text such
            // as "A12". Duplicates are not removed here, which is harmless inside an SQL IN list.
            parametry.IdDokumentow = idDokumentow.Select(x => Convert.ToInt64(x)).ToList();
            // Only the reference column is taken from the settings. The id list alone fills the
            // WHERE clause, because it takes precedence over all other filters in
            // PobierzDokumenty. For other kinds KolumnaReferencji stays unset, so the REFERENCJA
            // column is left empty.
            switch (rodzaj)
            {
                case RodzajDokumentu.Wydanie:
                    parametry.KolumnaReferencji = _ustawienia.PobieranieDokumentow.KolumnaReferencji;
                    break;
                case RodzajDokumentu.Przyjecie:
                    parametry.KolumnaReferencji = _ustawienia.PobieranieDokumentowPrzyjecia.KolumnaReferencji;
                    break;
            }
            return DokumentZeZrodlaKonwerter.KonwertujTabele(PobierzDokumenty(parametry));
        }

        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.PobierzPozycjeDokumentow(List{string},RodzajDokumentu)"/>
        public List<PozycjaDokumentuZeZrodla> PobierzPozycjeDokumentow(List<string> idDokumentowZrodla, RodzajDokumentu rodzaj)
        {
            List<long> idDokumentow = StringToLong(idDokumentowZrodla);
            ParametryPobieraniaPozycjiSubiektNexo parametry;
            switch (rodzaj)
            {
                //klonowanie ustawień przez serializację
                case RodzajDokumentu.Wydanie:
                    // The settings object is cloned so that setting IdDokumentow below does not
                    // change the shared _ustawienia instance that later calls reuse.
                    parametry = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(_ustawienia.PobieraniePozycji);
                    break;
                case RodzajDokumentu.Przyjecie:
                    parametry = DorvaTor.ModelSTD.UTILS.SerializacjaXml.KlonujSerializujac(_ustawienia.PobieraniePozycjiPrzyjecia);
                    break;
                default:
                    // Kinds other than Wydanie and Przyjecie have no position settings and are
                    // rejected.
                    throw new Exception($"Pobieranie pozycji dla rodzaju dokumentu {rodzaj} nie jest obsługiwane");
            }
            // The ids come from StringToLong, so they are already distinct. The private overload
            // splits them into batches for the query.
            parametry.IdDokumentow = idDokumentow;
            return PozycjaKonwerter.KonwertujTabele(PobierzPozycjeDokumentow(parametry));
        }

        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.GetIdZrodla"/>
        public string getIdZrodla()
        {
            return _daneZrodla.IdZrodla;
        }
        #endregion interface

        #region SFERA

        ///<inheritdoc/>
        public List<string> GetMagazyny()
        {
            // Only warehouse symbols are returned. Other warehouse data loaded by PobierzMagazyny2
            // is dropped.
            return
                _subiekt.PobierzMagazyny2()
                .Select(x => x.Symbol)
                .ToList();
        }



        #region TOWARY
        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.PobierzTowary(List{string})"/>
        public List<SzczegolyTowaruZrodla> PobierzTowary(List<string> idTowarow)
        {
            // PobierzJednostkiAsortymentow returns null for an empty id list, so both null and an
            // empty table lead to an empty result.
            DataTable tabelaTowarow = PobierzTabeleTowary(idTowarow);
            if (tabelaTowarow == null || tabelaTowarow.Rows.Count == 0)
                return new List<SzczegolyTowaruZrodla>();

            // Barcodes, images and stock are loaded once for the whole id list. They are then
            // matched to each product row in memory, instead of being queried again per product.
            List<KodKreskowyTowaru> kody = PobierzKodytowarow(idTowarow);
            List<DaneZdjeciaTowaru> zdjecia = GetInformacjeOZjeciach(idTowarow);
            List<StanTowaruWMagazynie> stany = PobierzStany(idTowarow);
            // One location service is used for all rows. It works only with the picking zone, the
            // same zone that DodajLokalizacjeTowaru and UsunLokalizacjeTowaru write to.
            MiejsceMagazynoweService serwisMiejscMagazynowych = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynowe, RodzajStrefy.Kompletacji);

            List<SzczegolyTowaruZrodla> towary = new List<SzczegolyTowaruZrodla>();
            // The table holds only basic-unit rows (see PobierzJednostkiAsortymentow with
            // czyTylkoPodstawowe set to true), so each row becomes one product entry.
            foreach (DataRow row in tabelaTowarow.Rows)
            {

                SzczegolyTowaruZrodla towar = new SzczegolyTowaruZrodla();
                towar.DanePodstawowe = DaneTowaruKonwerter.ZDataRow(row);

                towar.KodyKreskowe = kody.Where(x => x.IdTowaru == towar.DanePodstawowe.Id).ToList();
                // The image's IdTowaru is an int (see GetInformacjeOZjeciach), so it is turned
                // into a string before being compared with the string product id.
                towar.Zdjecia = zdjecia.Where(x => x.IdTowaru.ToString() == towar.DanePodstawowe.Id).ToList();
                towar.Stany = stany.Where(x => x.IdTowaru == towar.DanePodstawowe.Id).ToList();
                // Locations are taken from the same row. That row carries the custom-field columns
                // joined in by the product query and filled by UzupelnijWTabeli.
                towar.Miejsca = serwisMiejscMagazynowych.RozdzielZlaczone(row);
                towary.Add(towar);
            }

            return towary;
        }

        /// <summary>
        /// <para>Pobiera identyfikatory towarów na podstawie kodu EAN towaru.</para>
        /// UWAGA: identyfikatory dotyczą towarów NIE JEDNOSTEK. W tym samym towarze mogą być jednostki z różnymi kodami EAN.
        /// </summary>
        /// <param name="kodKreskowy">Kod kreskowy dla którego należy pobrać towary</param>
        /// <returns>Lista Id towarów odpowiadającym temu kodowi</returns>
        public List<string> WyszukajTowaryPoKodzie(string kodKreskowy)
        {
            // A blank code is rejected instead of being sent to the search.
            if (String.IsNullOrWhiteSpace(kodKreskowy))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(kodKreskowy));

            List<MiaraNexoDoKodu> jednostki = _subiekt.PobierzAsortymentyDoKodu(kodKreskowy);
            // A null result and an empty result are both treated as "no product found".
            if (jednostki?.Any() != true)
            {
                return new List<string>();
            }
            // Several units of one product can carry matching codes. Distinct collapses them, so
            // two matching units of product 15 give the single id "15".
            return jednostki.Select(x => x.IdAsortymentu.ToString()).Distinct().ToList();
        }


        /// <summary>
        /// Pobiera tabele z danymi towarów dla identyfikatorów
        /// </summary>
        private DataTable PobierzTabeleTowary(List<string> idTowarow)
        {
            List<long> ids = StringToLong(idTowarow);
            return PobierzJednostkiAsortymentow(ids, true);
        }

        /// <summary>
        /// Pobiera kody kreskowe towarów
        /// </summary> 
        /// <param name="idTowarow">Id towarów dla których należy pobrać kody kreskowe</param>
        public List<KodKreskowyTowaru> PobierzKodytowarow(List<string> idTowarow)
        {
            // Duplicate and non-numeric ids are handled by StringToLong: duplicates are dropped,
            // and non-numeric ids throw.
            List<long> ids = StringToLong(idTowarow);

            List<KodKreskowyPrzelicznikSubiektNexo> kody = _subiekt.PobierzKodyZPrzelicznikiem(ids);
            // A null list and an empty list both give an empty result without calling the
            // converter.
            if (kody?.Any() != true)
            {
                return new List<KodKreskowyTowaru>();
            }

            //usuń kody z przelicznikiem
            var listaDoUsuniecia = kody.Where(x => x.JmKodu != x.JmPodstawowa).Where(x => x.JmPrzeliczana != x.JmPodstawowa).ToList();
            if (listaDoUsuniecia.Any())
            {
                foreach (var element in listaDoUsuniecia)
                {
                    kody.Remove(element);
                }
            }

            return KodKreskowyPrzelicznikSubiektNexoKonwerter.NaKodKreskowyTowaru(kody);

        }

        /// <summary>
        /// Pobiera stany towarów na magazynach
        /// </summary>
        /// <param name="idTowarow">Id towarów dla których należy pobrać stan</param>
        /// <returns>Lista stanów towarów w magazynach</returns>
        public List<StanTowaruWMagazynie> PobierzStany(List<string> idTowarow)
        {
            // This guard runs before StringToLong, which would throw on a null list.
            if (idTowarow?.Any() != true)
            {
                return new List<StanTowaruWMagazynie>();
            }

            List<long> ids = StringToLong(idTowarow);
            // Only the available quantity (IloscDostepna) is returned as Ilosc, one entry per
            // product and warehouse pair returned by the service.
            return _subiekt.PobierzStanyMagazynowe(ids)
                .Select(x => new StanTowaruWMagazynie()
                {
                    IdTowaru = x.IdAsortymentu.ToString(),
                    SymbolMagazynu = x.SymbolMagazynu,
                    Ilosc = x.IloscDostepna
                }).ToList();
        }


        /// <summary>
        /// Pobiera informacje o wszystkich zdjeciach spełniających zadane kryteria
        /// </summary>
        /// <param name="idTowarow"></param>
        /// <returns>Informacje o zdjęciach, id towaru, id grupy, pozycja w galerii za wyjątkiem samych obrazów</returns>
        public List<DaneZdjeciaTowaru> GetInformacjeOZjeciach(List<string> idTowarow)
        {
            List<long> ids = StringToLong(idTowarow);
            // Only image metadata is read here; GetZdjecieTowaru loads the image content
            // separately for a single image id.
            List<DaneMediaSubiektNexo> dane = _subiekt.PobierzDaneGaleriAsortymentow(ids, false);

            List<DaneZdjeciaTowaru> przetworzone = new List<DaneZdjeciaTowaru>();
            foreach (var dana in dane)
            {
                DaneZdjeciaTowaru element = new DaneZdjeciaTowaru();
                element.IdZrodla = dana.IdMediaDokument;
                element.Typ = dana.Typ;
                element.CzyGlowne = dana.CzyZdjecieGlowne;
                // IdTowaru is an int, while product ids elsewhere are strings. PobierzTowary
                // therefore matches images by calling ToString on this value.
                element.IdTowaru = (int)dana.IdObiektu;
                przetworzone.Add(element);

            }
            return przetworzone;
        }


        /// <summary>
        /// Pobiera zdjęcie dla id zdjęcia
        /// </summary>
        /// <param name="idZdjecia">Identyfikator zdjęcia na podstawie którego należy je wyszukać</param>
        /// <returns></returns>
        public ZdjecieTowaru GetZdjecieTowaru(string idZdjecia)
        {


            // An unknown image id gives null instead of an exception, so callers must check the
            // result.
            MediaSubiektNexo media = _subiekt.PobierzZdjecie(idZdjecia);
            if (media == null)
            {
                return null;
            }

            // Unlike GetInformacjeOZjeciach, the returned object also carries the image content
            // (Obraz).
            ZdjecieTowaru wynikowy = new ZdjecieTowaru()
            {
                IdZrodla = idZdjecia.ToString(),
                Obraz = media.Zawartosc,
                Typ = media.Dane.Typ,
                CzyGlowne = media.Dane.CzyZdjecieGlowne,
                IdTowaru = (int)media.Dane.IdObiektu
            };

            return wynikowy;

        }

        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.DodajLokalizacjeTowaru(string, MiejsceMagazynowe)"/>
        public void DodajLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja)
        {
            // Only the picking zone is supported. Any other zone is rejected before the product
            // field is read.
            if (lokalizacja == null) throw new ArgumentNullException(nameof(lokalizacja));
            if (lokalizacja.RodzajStrefy != RodzajStrefy.Kompletacji)
            {
                throw new Exception("Brak obsługi zapisania strefy innej niż kompletacji");
            }

            // This is a read-modify-write of one text field. If the field holds "A1;B2" and the
            // separator is ";", adding "C3" writes back "A1;B2;C3".
            long ID = Convert.ToInt64(idTowaru);
            string pole;
            List<string> lokalizacje = PobierzLokalizacjeTowaru(ID, lokalizacja.RodzajStrefy, out pole);
            // Nothing checks for duplicates, so a code that is already present is appended again.
            lokalizacje.Add(lokalizacja.Kod);

            string wynikowy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(lokalizacje, _ustawienia.MiejsceMagazynowe.ZnakRozdzielenia);
            // The whole field is overwritten with the rebuilt string.
            _subiekt.NadpiszPoleTowaru(ID, pole, wynikowy);
        }
        /// <summary>
        /// Pobiera lokalizacje towaru ze wskazanej strefy
        /// </summary>
        /// <param name="idTowaru">Identyfikator towaru z którego mają być pobrane lokalziacje</param>
        /// <param name="strefa">Strefa z której ma zostać pobrana lokalziacja</param>
        /// <param name="pole">Pole wykorzystywane pobrania lokalizacji</param> 
        /// <returns></returns>
        private List<string> PobierzLokalizacjeTowaru(long idTowaru, RodzajStrefy strefa, out string pole)
        {
            // Only the picking zone has a configured storage field, so any other zone throws.
            if (strefa != RodzajStrefy.Kompletacji)
            {
                throw new Exception($"Brak obsługi pobierania lokalizacji ze strefy: {strefa}");
            }
            // The name of the custom product field that holds the locations comes from the
            // settings. Adding and removing locations both write to this same field.
            pole = _ustawienia.MiejsceMagazynowe.PoleDoZapisu;
            if (string.IsNullOrWhiteSpace(pole))
                throw new Exception("Brak ustawionego pola do zapisu lokalizacji towaru na magazynie");

            // A name passes this check if it starts with "S" or is at most three characters long.
            // Only names that fail both conditions are rejected.
            if (!pole.StartsWith("S") && pole.Length > 3)
                throw new Exception($"Pole {pole} nie jest prawidłowym polem własnym towaru");

            string wartoscPola = _subiekt.PobierzZawartoscPolaTowaru(idTowaru, pole);
            List<string> lokalizacje = new List<string>();
            // Splitting uses StringSplitOptions.None, so empty parts are kept: "A1;;B2" with
            // separator ";" gives "A1", "" and "B2".
            if (wartoscPola.Contains(_ustawienia.MiejsceMagazynowe.ZnakRozdzielenia))
            {
                var tablica = wartoscPola.Split(new string[] { _ustawienia.MiejsceMagazynowe.ZnakRozdzielenia }, StringSplitOptions.None);
                lokalizacje.AddRange(tablica);
            }
            else if (!String.IsNullOrWhiteSpace(wartoscPola))
            {
                // A non-blank value without any separator is a single location. A blank value
                // gives an empty list.
                lokalizacje.Add(wartoscPola);
            }

            return lokalizacje;
        }

        /// <inheritdoc cref="IZrodloDokumentowMagazynowych.UsunLokalizacjeTowaru(string, MiejsceMagazynowe)"/>
        public void UsunLokalizacjeTowaru(string idTowaru, MiejsceMagazynowe lokalizacja)
        {
            if (lokalizacja == null) throw new ArgumentNullException(nameof(lokalizacja));
            if (lokalizacja.RodzajStrefy != RodzajStrefy.Kompletacji)
            {
                throw new Exception($"Brak obsługi usuwania lokalizacji ze strefy: {lokalizacja.RodzajStrefy}");
            }

            int ID = Convert.ToInt32(idTowaru);
            string pole;
            List<string> lokalizacje = PobierzLokalizacjeTowaru(ID, lokalizacja.RodzajStrefy, out pole);
            // A code that is not stored for the product is reported as an error, and the field is
            // not rewritten.
            if (!lokalizacje.Contains(lokalizacja.Kod))
            {
                throw new Exception("Nie ma lokalizacji '" + lokalizacja.Kod + "' w danych towaru");
            }
            // List.Remove removes only the first matching entry. If a code appears twice, one copy
            // stays in the field.
            lokalizacje.Remove(lokalizacja.Kod);

            string wynikowy = DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(lokalizacje, _ustawienia.MiejsceMagazynowe.ZnakRozdzielenia);
            // The remaining codes are joined again and overwrite the whole field. Removing the
            // last code writes the join of an empty list.
            _subiekt.NadpiszPoleTowaru(ID, pole, wynikowy);

        }
        #endregion TOWARY



        #region DOSTAWCY

        ///<inheritdoc/>
        public List<DaneKontrahenta> PobierzDostawcow()
        {
            // The search runs with default parameters and an empty country dictionary, so the
            // result is whatever WyszukajKontrahentow returns for an unfiltered request.
            LokalnySlownikKrajow lokalnySlowniKrajow = new LokalnySlownikKrajow(new List<Kraj>());
            ParametryWyszukiwaniaKontrahentaSubiektNexo parametry = new ParametryWyszukiwaniaKontrahentaSubiektNexo();

            var wyszukaniKontrahenci = _subiekt.WyszukajKontrahentow(parametry, lokalnySlowniKrajow);
            // A null result and an empty result both map to an empty list before conversion.
            if (wyszukaniKontrahenci?.Any() != true)
            {
                return new List<DaneKontrahenta>();
            }

            return DaneKontrahentaKonwerter.ZNexo(wyszukaniKontrahenci);
        }
        #endregion

        ///<inheritdoc/>
        public List<string> PobierzIdTowarow()
        {
            // Every id from the service is turned into its string form, the same form the other
            // product methods expect as input.
            return _subiekt.PobierzIdWszystkichTowarow().Select(x => x.ToString()).ToList();
        }

        #endregion SFERA
        #endregion WYDANIA
        #region WYSZUKIWANIE

        ///<inheritdoc cref="IZrodloDokumentowMagazynowych.UtworzDokument(TworzonyDokument)"/>
        public ReferencjaDokumentuZrodla UtworzDokument(TworzonyDokument dokument)
        {
            // This method always throws, so callers must expect an exception instead of a document
            // reference.
            throw new Exception("Funkcja tworzenia dokumentu nie jest obsługiwana w Subiekcie nexo.");
        }
        #endregion

        #region POWIADOMIENIA O ZDARZENIU W MAGAZYNIE
        ///<inheritdoc/>
        public void PowiadomOZmianieStatusu(ZmianaStatusuDoZrodla info)
        {
        }

        ///<inheritdoc/>
        public void PowiadomOUtworzeniuListu(string daneDokumentuIdDokumentuZrodla, string numerListu)
        {
        }

        ///<inheritdoc/>
        public ReferencjaDokumentuZrodla WystawDokumentSprzedazy(ReferencjaDokumentuZrodla zamowienie)
        {
            // Always throws; no sales document is ever issued through this source.
            throw new Exception("Operacja wystawiania dokumentu sprzedaży nie jest obsługiwana dla Subiekta nexo");
        }

        ///<inheritdoc/>
        public string PobierzWystawDokumentSprzedazy(string idZamowienia)
        {
            // Always throws, in the same way as WystawDokumentSprzedazy.
            throw new Exception("Pobieranie wydruku dokumentu sprzedaży dla Subiekta nexo nie jest obslugiwane.");
        }
        #endregion

        #region PRYWATNE

        /// <summary>
        ///<para> Pobiera serwis obsługujący połączenie ze Sferą. Jeśli serwis sfery został przekazany w konstruktorze używa go. 
        /// W przeciwnym wypadku tworzy nowy serwis.</para>
        /// <para> UWAGA: NALEŻY PAMIĘTAĆ, ŻE SERWISU OTRZYMANEGO Z TEJ METODY NIE MOŻNA UTRZYMYWAĆ, TYLKO ZAWSZE POBIERAĆ I WYKONYWAĆ POLECENIA</para>
        /// </summary>
        /// <returns></returns>
        private SferaNexoService GetSfera()
        {
            // When the constructor created a shared service (automatic reservation), that same
            // instance is returned every time.
            if (_sfera != null) return _sfera;

            // Otherwise each call builds a new service. It must be passed to ZakonczSfere after
            // use so that the connection opened for this call is ended.
            return new SferaNexoService(_konfiguracjaPolaczenia, _konfiguracjaPolaczenia.UzytkownikSfery);
        }

        /// <summary>
        /// Zakończenie połączenia z serwerem, jeżeli połączenie zostało nawiązane na potrzeby realizacji tego polecenia
        /// </summary> 
        /// <param name="sfera">serwis Sfery otrzymany z metody <see cref="GetSfera"/></param>
        private void ZakonczSfere(SferaNexoService sfera)
        {
            if (sfera == null) return;

            // Only a temporary service is ended. If the argument is the shared _sfera instance, it
            // is left open for later calls.
            if (_sfera == null || !_sfera.Equals(sfera))
            {
                sfera.Zakoncz();
            }

        }

        ///<inheritdoc/>
        public bool CzyDostepneDlaApi()
        {
            // The value comes straight from the source description given to the constructor.
            return _daneZrodla.CzyDostepneWApi;
        }


        /// <summary>
        /// Pobiera dokumenty na podstawie podanych kryteriów
        /// </summary>
        /// <param name="parametry">Parametry wyszukiwania pozycji</param>
        /// <returns>Znalezione dokumenty każdy w osobnym wierszu</returns>
        private DataTable PobierzDokumenty(ParametryPobieraniaDokumentowSubiektNexo parametry)
        {
            // The base query returns one row per document, with counterparty, warehouse, status,
            // flag and category columns named through KolDokWydania where callers look them up.
            StringBuilder stringBuilder = new StringBuilder();
            // WITH (NOLOCK) reads without taking shared locks, so rows may include uncommitted
            // changes. For symbol 'ZK' the issue-date column takes DataSprzedazy, and for every
            // other symbol it takes DataWydaniaWystawienia. Each party is joined through
            // PodmiotHistorie on PodmiotDlaKtoregoNajnowsza_Id.
            stringBuilder.AppendLine(
                @"select
	dok.Id AS " + KolDokWydania.ID_DOKUMENTU + @",
	 dok.NumerWewnetrzny_PelnaSygnatura as "+ KolDokWydania.NUMER_DOKUMENTU + @",
	 case dok.Symbol
	WHEN 'FZ' THEN  dok.DataWydaniaWystawienia 
	WHEN 'ZK' THEN dok.DataSprzedazy 
	ELSE   dok.DataWydaniaWystawienia 
	END AS " + KolDokWydania.DATA_WYSTAWIENIA + @", 
	 dok.DataWydaniaWystawienia,
	 dok.DataSprzedazy AS DATA_S,
case dok.Symbol
	WHEN 'FZ' THEN  PodmiotHistorie_podmiot.NazwaSkrocona 
	WHEN 'ZK'  THEN  PodmiotHistorie_podmiot.NazwaSkrocona 
	ELSE  PodmiotHistorie_podmiot.NazwaSkrocona 
	END AS " + KolDokWydania.KONTRAHENT + @", 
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
	  (select sd.Nazwa from ModelDanychContainer.SposobyDostaw sd where sd.Id = dok.SposobDostawyId ) as " + KolDokWydania.SPOSOB_DOSTAWY + @",

	 (select pr.Nazwisko from ModelDanychContainer.Osoby pr where pr.Id = dok.WystawilaOsobaId) as OS_WYST,
    dok.MagazynId AS " + KolDokWydania.ID_MAGAZYNU + @",
	 (select mag.Symbol from ModelDanychContainer.Magazyny mag where mag.Id = dok.MagazynId) as " + KolDokWydania.SYMBOL_MAGAZYNU + @",
	 dok.Wartosc_NettoPoRabacie AS WARTOSC_NETTO,
	 dok.Wartosc_BruttoPoRabacie AS WARTOSC_BRUTTO,
	 dok.TerminRealizacji AS " + KolDokWydania.DATA_REALIZACJI + @",
	 	 dok.Symbol AS SYMBOL,
	 dok.Tytul,
	 dok.Podtytul ,
	 dok.Wystawil ,
	 dok.Uwagi ,
     dok.NumerPrzesylki,
	 dok.MasaTowarow AS MASA_TOW, 
	 dok.NumerZewnetrzny, 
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
	 kat.Nazwa AS " + KolDokWydania.KATEGORIA + @"
     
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
	LEFT OUTER JOIN ModelDanychContainer.KategorieDokumentow kat WITH (NOLOCK) ON (kat.Id = dok.KategoriaDokumentuId) ") ;

            // Collected conditions are joined with AND below. If none is collected, the method
            // throws instead of querying every document.
            List<string> warunki = new List<string>();

            #region WARUNKI WHERE
            // Filters have a fixed precedence: a single id, then an id list, then a document
            // number. Only when none of these is given do the warehouse, type, date, status,
            // category and flag filters apply.
            if (parametry.IdDokumentu > 0)
            {
                warunki.Add($"  dok.Id = {parametry.IdDokumentu}");
            }
            else if (parametry.IdDokumentow?.Any() == true)
            {
                // The id list is placed directly into an IN clause. Unlike positions, documents
                // are not split into batches.
                string test = Laczenie.ZlaczKlauzuleIN(parametry.IdDokumentow);
                warunki.Add($" dok.Id IN (" + test + ")");
            }
            else if (!String.IsNullOrWhiteSpace(parametry.NumerDokumentu))
            {
                // Single quotes are doubled so that the number stays inside the SQL string
                // literal; for example, A'B becomes A''B.
                warunki.Add($" dok.NumerWewnetrzny_PelnaSygnatura = '{parametry.NumerDokumentu.Replace("'", "''")}'");
            }
            else
            {

                // In this branch every filter that is given narrows the result further, because
                // all the conditions are joined with AND.
                if (parametry.IdMagazynow?.Any() == true)
                {
                    warunki.Add($" dok.MagazynId  IN ({Laczenie.ZlaczKlauzuleIN(parametry.IdMagazynow)}) ");
                }
                if (parametry.TypyDokumentow?.Any() == true)
                {
                    warunki.Add($" dok.Symbol IN ({Laczenie.ZlaczKlauzuleIN(parametry.TypyDokumentow)})");
                }

                // The start date is the later of "today minus DniOd" and DataOd. For example, with
                // DniOd = 7 and DataOd set ten days ago, documents created in the last seven days
                // are returned.
                DateTime dataOdOkreslajacDniWTyl = DateTime.Today.AddDays(parametry.DniOd * -1);
                DateTime najstarsza = dataOdOkreslajacDniWTyl;
                if (najstarsza < parametry.DataOd)
                {
                    najstarsza = parametry.DataOd;
                }
                // The filter is added whenever the start date is above DateTime.MinValue. With
                // DniOd = 0 and no DataOd, it starts at midnight today.
                if (najstarsza > DateTime.MinValue)
                {
                    // The date is built as yyyy-MM-dd, the format that CONVERT style 120 expects,
                    // and compared from 00:00:00 of that day.
                    string dataOd = najstarsza.ToString("yyyy") + "-" + najstarsza.ToString("MM") + "-" + najstarsza.ToString("dd");
                    warunki.Add($" ne.Utworzono >= CONVERT(datetime,'{dataOd}  00:00:00', 120) ");
                }
                // Statusy, IdKategorii and IdFlagiWlasnej are read without a null check. Each one
                // adds a condition only when it has at least one item.
                if (parametry.Statusy.Any())
                {
                    warunki.Add($" dok.StatusDokumentuId IN ({Laczenie.ZlaczKlauzuleIN(parametry.Statusy)})");
                }
                if (parametry.IdKategorii.Any())
                {
                    warunki.Add($" dok.KategoriaDokumentuId IN ({Laczenie.ZlaczKlauzuleIN(parametry.IdKategorii)})");
                }
                if (parametry.IdFlagiWlasnej.Any())
                {
                    warunki.Add($" dok.Dokument_FlagaWlasna_Id IN ({Laczenie.ZlaczKlauzuleIN(parametry.IdFlagiWlasnej)})");
                }
            }
            #endregion WARUNKI WHERE
            // Without at least one condition the query would return every document in the
            // database.
            if (warunki.Any() != true)
            {
                throw new Exception("Nie przygotowano żadnego warunku WHERE w zapytaniu pobierania dokumentów na podstawie parametrów");
            }
            // Each condition goes on its own line, separated by AND, after a single WHERE keyword.
            string warunkiWhere = Laczenie.ZlaczStringi(warunki, Environment.NewLine + " AND ");

            stringBuilder.AppendLine(" WHERE ");
            stringBuilder.AppendLine(warunkiWhere);

            // Newest documents come first, by descending id.
            stringBuilder.AppendLine(@" order by dok.Id desc");

            DataTable dane = _baza.UruchomQuery(stringBuilder.ToString());

            // The table name is set for consumers that identify the documents table by
            // TabMag.DOKUMENTY.
            dane.TableName = TabMag.DOKUMENTY;
            // The priority column is always added. It stays DBNull when no scoring rules are
            // configured.
            dane.Columns.Add(KolDokWydania.PRIORYTET, typeof(int));
            if (_priorytety.Punktacja?.Any() == true)
            {
                foreach (DataRow row in dane.Rows)
                {

                    // The score is computed from the row's own column values, using the configured
                    // scoring rules.
                    var priorytet = new NaliczaniePriorytetuService(_priorytety.Punktacja).NaliczDlaKolumn(row);
                    row[KolDokWydania.PRIORYTET] = priorytet;
                }
            }

            // The reference column is always added, as a string. It is filled only when a source
            // column is configured.
            dane.Columns.Add(KolDokWydania.REFERENCJA, typeof(string));
            if (!String.IsNullOrEmpty(parametry.KolumnaReferencji))
            {
                // A configured column name that is missing from the SELECT list is an error; it is
                // not silently skipped.
                if (!dane.Columns.Contains(parametry.KolumnaReferencji))
                {
                    throw new Exception("W wynikach zapytania pobierających dokumenty nie ma kolumny z której ma być pobrana referencja: '" + parametry.KolumnaReferencji + "'");
                }
                foreach (DataRow row in dane.Rows)
                {
                    // The source value is copied as text. DBNull becomes an empty string, because
                    // DBNull.ToString returns an empty string.
                    row[KolDokWydania.REFERENCJA] = row[parametry.KolumnaReferencji].ToString();
                }
            }



            return dane;
        }

        /// <summary>
        /// Pobiera pozycje dla dokumentów na podstawie parametrów wyszukiwania
        /// </summary>
        /// <param name="parametry">Opcje pobierania danych</param>
        /// <returns>Pozycje dokumentu</returns>
        private DataTable PobierzPozycjeDokumentow(ParametryPobieraniaPozycjiSubiektNexo parametry)
        {
            // Product kinds come from the settings. An empty list is reported with a message meant
            // for the user (KomunikatZOpisemException).
            if (parametry.IdRodzajuTowaru?.Any() != true)
            {
                throw new KomunikatZOpisemException($"Nie podano żadnego rodzaju towaru do pobrania. Sprawdź ustawienia pobierania towaró i spróbuj ponownie.");
            }
            // At least one document id is required; this also keeps wynikowy from staying null
            // below.
            if (parametry.IdDokumentow?.Any() != true)
            {
                throw new Exception($"Nie podano żadnego identyfikatora dokumentu dla którego mają być pobrane pozycje");
            }

            DataTable wynikowy = null;
            // Each group of ids runs as its own query. The rows are appended group by group, so LP
            // ordering holds within a group but not across groups.
            foreach (var grupa in IntUtils.PodzielNaGrupy(parametry.IdDokumentow, 500))//po 500 bo inaczej przekracza dopuszczalną liczbe parametrów dla działania IN
            {
                List<long> ids = grupa.Identyfikatory;
                // When a position has no current product (AsortymentAktualnyId is null), its
                // symbol, name and description come from the history record and its product id is
                // null. That null id is replaced with a negative number further down.
                string query = $@"
        select
            pozycje.Dokument_Id AS {KolPozWydania.ID_DOKUMENTU}
                        ,pozycje.Id AS {KolPozWydania.ID_POZYCJI}
            ,pozycje.LP AS LP
            ,pozycje.Opis AS {KolPozWydania.OPIS_POZYCJI}
            ,pozycje.Ilosc AS {KolPozWydania.ILOSC}
                ,pozycje.JednostkaMiaryAsId AS ID_MIARY 
            ,pozycje.JednostkaMiaryAsId AS JM_ID
            ,jednostkiMiarAsortymentow.JednostkaMiary_Id AS POZYCJA_JM_ID 
            ,jednostkiMiar.Symbol AS {KolPozWydania.JEDN_MIARY}
            ,jednostkiMiarAsortymentow.KodKreskowyOpakowania AS EAN
            ,pozycje.IloscWJednostceBazowej AS {KolPozWydania.ILOSC_PODST}
         ,miaraPodst.Id AS  JEDN_MIARY_PODST_ID
        
        ,jmPodst.Symbol AS {KolPozWydania.JEDN_MIARY_PODST}
        
        	,pozycje.RodzajAsortymentuId AS RODZAJ_ID
            ,rodzajeAsortymentu.Nazwa AS RODZAJ
        	 
        	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN null
        		ELSE asortymenty.Id
        		END AS {KolPozWydania.ID_TOWARU}
        	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN asortymentyHistoria.Symbol
        		ELSE asortymenty.Symbol
        		END AS {KolPozWydania.SYMBOL_TOWARU}
        	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN asortymentyHistoria.Nazwa
        		ELSE asortymenty.Nazwa
        		END AS {KolPozWydania.NAZWA_TOWARU}
        	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN null
        		ELSE asortymenty.Numer 
        		END AS NUMER_AS
        	,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN asortymentyHistoria.Opis
        		ELSE asortymenty.Opis
        		END AS OPIS_AS
        ,CASE WHEN pozycje.AsortymentAktualnyId is NULL
        		THEN null
        		ELSE asortymenty.Uwagi
        		END AS UWAGI_AS
,miaraPodst.Masa AS {KolPozWydania.MASA_PODST}
				,jmMasa.Symbol {KolPozWydania.MASA_PODST_JM}
            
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
        	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMasa WITH (NOLOCK) ON (miaraPodst.JednostkaMiaryMasy_Id = jmMasa.Id)
        
        where  
             pozycje.Dokument_Id IN ({DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(ids)})
            AND pozycje.RodzajAsortymentuId IN ({DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(parametry.IdRodzajuTowaru)})
        order by pozycje.LP asc";

                // Each query result is merged into one table so that callers see a single result
                // set.
                var result = _baza.UruchomQuery(query);
                if (wynikowy == null)
                {
                    // Clone copies only the columns of the first result, giving an empty table
                    // with the right schema for all groups.
                    wynikowy = result.Clone();
                }
                foreach (DataRow row in result.Rows)
                {
                    // ImportRow copies each row's values into the merged table, because a DataRow
                    // cannot belong to two tables.
                    wynikowy.ImportRow(row);
                }
            }


            // The numbers run -1, -2, -3 and so on, in row order. Each position without a product
            // therefore gets its own id, different from every other such position.
            int lp = -1;
            //nadanie ujemnych identyfikatorów pozycjom bez towaru
            foreach (DataRow row in wynikowy.Rows)
            {
                // A missing product id can show up as DBNull, an empty string or "0", and all
                // three are treated the same way.
                if (row[KolPozWydania.ID_TOWARU] == DBNull.Value || row[KolPozWydania.ID_TOWARU].ToString() == String.Empty || row[KolPozWydania.ID_TOWARU].ToString() == "0")
                {
                    row[KolPozWydania.ID_TOWARU] = lp;
                    lp--;
                }
            }


            return wynikowy;
        }

        /// <summary>
        /// Pobrać dane jednostek asortymentów
        /// </summary>
        /// <param name="idTowarow">id asortymentów dla których mają być brane dane</param>
        /// <param name="czyTylkoPodstawowe">Jeśli true to pobierze tylko podstawową jednostkę miary, jeśli false to pobierze wszystkie</param>
        /// <returns></returns>
        DataTable PobierzJednostkiAsortymentow(List<long> idTowarow, bool czyTylkoPodstawowe)
        {

            // An empty or null id list gives null, not an empty table. PobierzTowary checks for
            // this case.
            if (idTowarow?.Any() != true)
            {
                return null;
            }

            // One row is returned per unit of measure of each product. The T/N flags mark whether
            // the unit is the stock, basic or comparison unit. pw.* adds the product's
            // custom-field columns, which the location service reads.
            var query = $@"SELECT
                	asortymenty.Id AS {KolTowWydania.ID_TOWARU}
                    ,jm.Symbol AS {KolTowWydania.JM}
                	,asortymenty.Symbol {KolTowWydania.SYMBOL}
                	,asortymenty.Nazwa {KolTowWydania.NAZWA}
                	,asortymenty.Opis AS OPIS
                	,asortymenty.Uwagi AS UWAGI
                    ,asortymenty.Rodzaj_Id AS RODZAJ_ID
                	,rodzaj.Nazwa AS RODZAJ
                
                	,miary.Id AS {KolPozMag.ID_MIARY}
                	-- ,miary.AsortymentMagazynowy_Id 
                    ,CASE WHEN miary.AsortymentMagazynowy_Id = asortymenty.Id
                		THEN 'T'
                		ELSE 'N'
                		END AS CZY_JM_MAG
                	-- ,miary.AsortymentPodstawowej_Id
                    ,CASE WHEN miary.AsortymentPodstawowej_Id = asortymenty.Id
                		THEN 'T'
                		ELSE 'N'
                		END AS CZY_JM_PODS
                	-- ,miary.AsortymentPorownawczy_Id
                    ,CASE WHEN miary.AsortymentPorownawczy_Id = asortymenty.Id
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
					,pw.*
                
                FROM ModelDanychContainer.Asortymenty asortymenty WITH (NOLOCK)
                	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow miary WITH (NOLOCK) ON (asortymenty.Id = miary.Asortyment_Id)
                	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jm WITH (NOLOCK) ON (miary.JednostkaMiary_Id = jm.Id)
                	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmMasy WITH (NOLOCK) ON (miary.JednostkaMiaryMasy_Id = jmMasy.Id)
                	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmObjetosci WITH (NOLOCK) ON (miary.JednostkaMiaryObjetosci_Id = jmObjetosci.Id)
                	LEFT OUTER JOIN ModelDanychContainer.JednostkiMiar jmRozmiaru WITH (NOLOCK) ON (miary.JednostkaMiaryRozmiaru_Id = jmRozmiaru.Id)
                    LEFT OUTER JOIN ModelDanychContainer.RodzajeAsortymentu rodzaj WITH (NOLOCK) ON (asortymenty.Rodzaj_Id = rodzaj.Id)
                    LEFT OUTER JOIN ModelDanychContainer.KodyKreskowe kodyKreskowe WITH (NOLOCK) ON (miary.Id = kodyKreskowe.JednostkaMiaryAsortymentuZKodemPodstawowym_Id)
					LEFT OUTER JOIN ModelDanychContainer.Asortymenty_PolaWlasneAsortyment_Adv2 pw WITH (NOLOCK) ON (asortymenty.Id = pw.Id)
                WHERE
                    asortymenty.Id IN ({DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczKlauzuleIN(idTowarow)})";
            // The query returns rows for every unit. The basic-unit filter is applied afterwards,
            // in memory.
            DataTable wynikowa = _baza.UruchomQuery(query);

            //jeśli trzeba zwróć tylko podst
            if (czyTylkoPodstawowe)
            {
                // Rows whose unit is not the basic one are collected into a list first, because
                // removing rows while enumerating the table's rows would throw.
                var tylkoPodst = wynikowa.JakoEnumerable()
                    .Where(x => x["CZY_JM_PODS"].ToString() == "N")
                    .ToList();
                foreach (var row in tylkoPodst)
                {
                    wynikowa.Rows.Remove(row);
                }

            }

            // The location service fills location data into the table only after filtering, so
            // only the remaining rows are processed.
            MiejsceMagazynoweService service = new MiejsceMagazynoweService(_ustawienia.MiejsceMagazynowe, RodzajStrefy.Kompletacji);
            service.UzupelnijWTabeli(wynikowa);

            return wynikowa;
        }


        /// <summary>
        /// Konwertuje listę Stringów na Int64
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        private List<long> StringToLong(List<string> ids)
        {
            // Ids are converted first and then made distinct, so "5", "05" and "7" give 5 and 7. A
            // non-numeric id throws FormatException, and a null list throws as well.
            return ids.Select(x => Convert.ToInt64(x)).Distinct().ToList();
        }

        #endregion
        #endregion
    }
}
