/*
 * Reads and writes a Firebird database for shipment-settlement data and for user and group
 * records, as one part of the partial class Historia. GetDaneRozliczenia works in two passes: it
 * resolves document ids to source-record states, then loads the matching active LIST rows with
 * their summed active payments and attaches each list's source data. The user and group methods
 * each build an FbCommand or SQL string and run it through Baza. Deletions are soft: they set
 * CZY_AKTYWNY to '0' and leave the row in place. Group inserts and updates gather their commands
 * into one list and hand it to Baza in a single call, so the group id must be known before the
 * function-assignment commands are built.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;

namespace DorvaTor.Model.HISTORIA {
    public partial class Historia : HistoriaPp, ILogowanieUzytkownika, IUzytkownicyPoLoginie, IUzytkownicyPoPinie, IUzytkownicyPoKodzie, IHistoriaUprawnienia, IBazaDostaw, IHistoriaSlowniki
        , IHistoriaSlownikiOdczyt, IHistoriaStawkiPodatkow, IHistoriaKraje, IhistoriaPobieranieKrajow, IHistoriaSlownikPaczek, IHistoriaList, IBazaUstawien, IHistoriaStatusow, IZmianaStatusuNaZamkniety
        , IHistoriaDodanieStatusuCmd, IRepozytoriumRaportow, IZarzadzanieRaportami, IHistoriaPatronService, IHistoriaInPostService, IHistoriaDpd, IHistoriaRozliczeniaPobran, IUsuwanieListu
        , IPobieraListyHistoryczneDoPowiadomien, IHistoriaDaneUzytkownika, IHistoriaDaneDoRozliczeniaPobrania, IHistoriaStanyHistoryczne, IHistoriaZapisStanow, IPocztaWyszukiwaniePlacowek, IHistoriaManifest {
        /// <summary>
        /// Returns one DaneRozliczeniaPrzesylki per active list reachable from the given document
        /// ids. A null or empty id list returns an empty list without querying.
        /// </summary>
        public List<DaneRozliczeniaPrzesylki> GetDaneRozliczenia(string nazwaBazy, List<string> idDokumentow) {
            if (idDokumentow == null || idDokumentow.Any() == false) {
                return new List<DaneRozliczeniaPrzesylki>();
            }

            // rekordyZrodla keeps every source record across all groups, because the second pass
            // needs them to attach source data to each list row.
            List<StanRekorduZrodla> rekordyZrodla = new List<StanRekorduZrodla>();
            List<int> idListow = new List<int>();
            List<DaneRozliczeniaPrzesylki> wynik = new List<DaneRozliczeniaPrzesylki>();

            // We wez z bazy stany zrodla
            foreach (var gType in StringUtilsStd.PodzielNaGrupy(idDokumentow, 1000)) {
                // The document ids are passed in groups, with 1000 as the size argument, so each
                // lookup gets a bounded list of identifiers. Only SubiektGT source records for the
                // named database are fetched.
                var grupaSq = GetStanyZrodla(gType.Identyfikatory, Zrodlo.SubiektGT, nazwaBazy);

                if (grupaSq.Any()) {
                    rekordyZrodla.AddRange(grupaSq);
                }
                
                // Wyciagnij ID listow
                var idListowZrodla = grupaSq.Select(x => x.IdListu).Distinct().ToList();

                // A group whose documents have no linked lists adds no ids, and the loop moves on
                // to the next group.
                if (idListowZrodla.Any() == false) {
                    continue;
                }

                idListow.AddRange(idListowZrodla);
            }

            // Pobieramy dane list 
            
            // Jakies id rekordow nie istnieją
            if (idListow.Any() == false) {
                return wynik;
            }

            // Each group is de-duplicated on its own, but two groups can still yield the same list
            // id. Without this Distinct, such a list would be queried twice and appear twice in
            // wynik.
            idListow = idListow.Distinct().ToList();
            foreach (var gType in IntUtils.PodzielNaGrupy(idListow, 1000)) {
                // The correlated subquery sums only active payments for each list. By SQL rules,
                // SUM over no matching rows gives NULL, not 0.
                string sql = 
                    
                    $@" select l.*,
                    (SELECT SUM(wp.WPLACONA_KWOTA) FROM WPLATY_POBRANIA wp WHERE wp.CZY_AKTYWNY = '1' AND wp.ID_LIST = l.ID) AS ROZLICZONA_KWOTA_POBRANIA";

                sql += " from LIST l ";
                // Inactive lists are dropped here, so a document linked only to inactive lists
                // adds nothing to the result.
                sql += " WHERE l.AKTYWNY = '1' ";
                sql += " AND Id IN (" + Laczenie.ZlaczKlauzuleIN(gType.Identyfikatory) + ")";

                DataTable tabl = Baza.UruchomQuery(sql);
                if (tabl != null && tabl.Rows.Count > 0) {
                    foreach (DataRow row in tabl.Rows) {
                        DaneRozliczeniaPrzesylki dane = DaneRozliczeniaPrzesylkiKonwerter.Konwertuj(row, Kultura, FORMAT_DATY);
                        // Every source record for this list is attached, so a list linked to three
                        // documents gets three entries in DodatkowePowiazania. The lookup scans
                        // all of rekordyZrodla once for each row.
                        var daneZrodla = rekordyZrodla.Where(x => x.IdListu == dane.ID).Select(x => x.GetDaneZrodla()).ToList();

                        if (daneZrodla.Any()) {
                            dane.DodatkowePowiazania.AddRange(daneZrodla);
                        }

                        wynik.Add(dane);
                    }
                }
            }

            return wynik;
        }

        /// <summary>
        /// Rejects a login already held by any user, active or not, because PobierzUzytkownika does
        /// not filter on CZY_AKTYWNY. A soft-deleted user's login therefore stays taken.
        /// </summary>
        public int DodajUzytkownika(Uzytkownik dane) {

            if (PobierzUzytkownika(dane.Login) != null) {
                throw new KomunikatException($"Użytkownik o loginie '{dane.Login}' już istnieje.");
            }

            FbCommand baza = DodajUzytkownikaCmd(dane);

            Baza.UruchomNonQuery(baza);

            // The returned id is the generator value that DodajUzytkownikaCmd put into the ID
            // parameter, read back after the insert has run.
            return Convert.ToInt32(baza.Parameters["ID"].Value);
        }

        private FbCommand DodajUzytkownikaCmd(Uzytkownik dane) {
            // The id is drawn from the generator before the INSERT, so the caller knows it without
            // a follow-up query.
            int newId = Baza.GenerujId("GEN_UZYTKOWNIK_ID");

            FbCommand baza = new FbCommand(@"INSERT INTO UZYTKOWNIK (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR,
ID_UZYT_MOD, LOGIN, IMIE, NAZWISKO, HASLO, CZY_AKTYWNY, ADMINISTRATOR, PIN, KOD)  VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @LOGIN, 
                @IMIE, 
                @NAZWISKO,
                @HASLO,
                @CZY_AKTYWNY,
                @ADMINISTRATOR,
                @PIN,
                @KOD)");

            baza.Parameters.AddWithValue("ID", newId);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", dane.Audyt.DataModyfikacji);
            baza.Parameters.AddWithValue("DATA_UTWORZENIA", dane.Audyt.DataUtworzenia);
            baza.Parameters.AddWithValue("ID_UZYT_WPR", dane.Audyt.IdUzytkownikaWprowadzajacego);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", dane.Audyt.IdUzytkownikaModyfikujacego);
            baza.Parameters.AddWithValue("LOGIN", dane.Login);
            baza.Parameters.AddWithValue("IMIE", dane.Imie);
            baza.Parameters.AddWithValue("NAZWISKO", dane.Nazwisko);
            baza.Parameters.AddWithValue("HASLO", dane.Haslo);
            // Boolean flags are stored as the strings '1' and '0', the same form the queries in
            // this class test for.
            baza.Parameters.AddWithValue("CZY_AKTYWNY", dane.Audyt.CzyAktywny ? "1" : "0");
            baza.Parameters.AddWithValue("ADMINISTRATOR", dane.CzyAdministrator ? "1" : "0");
            baza.Parameters.AddWithValue("PIN", dane.Pin);
            baza.Parameters.AddWithValue("KOD", dane.Kod);

            return baza;
        }

        /// <summary>
        /// Returns false when no row has the given ID. DATA_UTWORZENIA and ID_UZYT_WPR are not in
        /// the UPDATE, so the creation audit fields stay as they were.
        /// </summary>
        public bool AktualizujUzytkownika(Uzytkownik edytowany) {
            FbCommand baza = AktualizujUzytkownikaCmd(edytowany);

            if (Baza.UruchomNonQuery(baza) > 0) {
                return true;
            }

            return false;
        }

        private FbCommand AktualizujUzytkownikaCmd(Uzytkownik edytowany) {
            FbCommand baza = new FbCommand(@"UPDATE UZYTKOWNIK SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                LOGIN = @LOGIN,
                IMIE = @IMIE,
                NAZWISKO = @NAZWISKO,
                CZY_AKTYWNY = @CZY_AKTYWNY,
                HASLO = @HASLO,
                ADMINISTRATOR = @ADMINISTRATOR,
                PIN = @PIN,
                KOD = @KOD
                WHERE ID = @ID");

            baza.Parameters.AddWithValue("ID", edytowany.ID);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowany.Audyt.DataModyfikacji);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", edytowany.Audyt.IdUzytkownikaModyfikujacego);
            baza.Parameters.AddWithValue("CZY_AKTYWNY", edytowany.Audyt.CzyAktywny ? "1" : "0");
            baza.Parameters.AddWithValue("LOGIN", edytowany.Login);
            baza.Parameters.AddWithValue("IMIE", edytowany.Imie);
            baza.Parameters.AddWithValue("NAZWISKO", edytowany.Nazwisko);
            baza.Parameters.AddWithValue("HASLO", edytowany.Haslo);
            baza.Parameters.AddWithValue("ADMINISTRATOR", edytowany.CzyAdministrator ? "1" : "0");
            baza.Parameters.AddWithValue("PIN", edytowany.Pin);
            baza.Parameters.AddWithValue("KOD", edytowany.Kod);

            return baza;
        }

        public List<string> PobierzLoginyAktywnychUzytkownikow() {
            string sql = "SELECT LOGIN FROM UZYTKOWNIK WHERE CZY_AKTYWNY = '1'";

            return Baza.UruchomQueryLista(sql);
        }

        /// <summary>
        /// Built on PobierzUzytkownikow, so inactive users are included as well.
        /// </summary>
        public List<DaneUzytkownika> PobierzDaneUzytkownikow() {
            return PobierzUzytkownikow().Select(x => new DaneUzytkownika() {
                ID = x.ID,
                Login = x.Login,
                Imie = x.Imie,
                Nazwisko = x.Nazwisko
            }).ToList();
        }

        public List<Uzytkownik> PobierzUzytkownikow() {
            string sql = $"SELECT * FROM UZYTKOWNIK";
            DataTable tabl = Baza.UruchomQuery(sql);
            List<Uzytkownik> wynik = new List<Uzytkownik>();

            if (tabl != null && tabl.Rows.Count > 0) {
                foreach (DataRow row in tabl.Rows) {
                    Uzytkownik dodany = UzytkownikKonwerter.Konwertuj(row);
                    wynik.Add(dodany);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Apostrophes are doubled before the login goes into the SQL literal: a login a'b becomes
        /// 'a''b'. The result is null when the query returns null or no rows, and a
        /// KomunikatException when more than one row matches.
        /// </summary>
        public Uzytkownik PobierzUzytkownika(string login) {
            DataTable tabl = Baza.UruchomQuery($"SELECT * FROM UZYTKOWNIK WHERE LOGIN = '{login?.Replace("'", "''")}'");

            if (tabl != null && tabl.Rows.Count == 1) {
                return UzytkownikKonwerter.Konwertuj(tabl.Rows[0]);
            }
            else if (tabl == null) {
                return null;
            }
            else if (tabl != null && tabl.Rows.Count > 0) {
                throw new KomunikatException($"Zbyt wielu użytkowników o loginie '{login}' - {tabl.Rows.Count}");
            }

            return null;
        }
        /// <summary>
        /// Works like PobierzUzytkownika, but matches on KOD. Inactive users are matched too.
        /// </summary>
        public Uzytkownik PobierzUzytkownikaPoKodzie(string kod) {
            DataTable tabl = Baza.UruchomQuery($"SELECT * FROM UZYTKOWNIK WHERE KOD = '{kod?.Replace("'", "''")}'");

            if (tabl != null && tabl.Rows.Count == 1) {
                return UzytkownikKonwerter.Konwertuj(tabl.Rows[0]);
            }
            else if (tabl == null) {
                return null;
            }
            else if (tabl != null && tabl.Rows.Count > 0) {
                throw new KomunikatException($"Zbyt wielu użytkowników o kodzie '{kod}' - {tabl.Rows.Count}");
            }

            return null;
        }
        public Uzytkownik PobierzUzytkownikaPoPinie(int pin) {
            // The pin is an int, so it goes into the SQL without quotes.
            DataTable tabl = Baza.UruchomQuery($"SELECT * FROM UZYTKOWNIK WHERE PIN = {pin}");

            if (tabl != null && tabl.Rows.Count == 1) {
                return UzytkownikKonwerter.Konwertuj(tabl.Rows[0]);
            }
            else if (tabl == null) {
                return null;
            }
            else if (tabl != null && tabl.Rows.Count > 0) {
                throw new KomunikatException($"Zbyt wielu użytkowników o pinie '{pin}' - {tabl.Rows.Count}");
            }

            return null;
        }
        /// <summary>
        /// Ids of inactive users are still found, since there is no CZY_AKTYWNY filter.
        /// </summary>
        public Uzytkownik PobierzUzytkownikaPoId(int id) {
            DataTable tabl = Baza.UruchomQuery($"SELECT * FROM UZYTKOWNIK WHERE ID = {id}");

            if (tabl != null && tabl.Rows.Count == 1) {
                return UzytkownikKonwerter.Konwertuj(tabl.Rows[0]);
            }
            else if (tabl == null) {
                return null;
            }
            else if (tabl != null && tabl.Rows.Count > 0) {
                throw new KomunikatException($"Zbyt wielu użytkowników o ID'{id}' - {tabl.Rows.Count}");
            }

            return null;
        }
        /// <summary>
        /// Runs three separate queries. DaneUzytkownika is null when no user has the id.
        /// </summary>
        public UprawnieniaUzytkownika PobierzZUprawnieniami(int idUzytkownika) {
            return new UprawnieniaUzytkownika() {
                DaneUzytkownika = PobierzUzytkownikaPoId(idUzytkownika),
                Grupy = PobierzGrupyUzytkownika(idUzytkownika),
                Funkcje = PobierzFunkcjeUzytkownika(idUzytkownika)
            };
        }

        /// <summary>
        /// Soft delete: the row stays, so lookups by login, code, pin or id still find the user.
        /// Returns false when no row has the given ID.
        /// </summary>
        public bool UsunUzytkownika(int idUsuwanego, int idModyfikujacego) {
            FbCommand baza = new FbCommand(@"UPDATE UZYTKOWNIK SET         
                CZY_AKTYWNY = '0' ,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            baza.Parameters.AddWithValue("ID", idUsuwanego);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", idModyfikujacego);

            if (Baza.UruchomNonQuery(baza) > 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The group with the given id is left out of the count, so saving a group under its own
        /// name does not count as a duplicate. Only active groups are counted.
        /// </summary>
        public bool SprawdzCzyGrupaIstnieje(string nazwa, int id) {
            int wynik = Baza.UruchomQueryProste($"SELECT COUNT(*) FROM GRUPA WHERE CZY_AKTYWNY = '1' AND ID <> {id} AND NAZWA = '{nazwa?.Replace("'", "''")}'");

            return wynik > 0;
        }

        public int DodajGrupe(Grupa nowaGrupa, List<Funkcja> funkcjeGrupy) {
            if (string.IsNullOrWhiteSpace(nowaGrupa.Nazwa)) {
                throw new KomunikatException("Nie można dodać grupy bez nazwy.");
            }
            // Passing 0 as the id to exclude makes every active group with this name count.
            if (SprawdzCzyGrupaIstnieje(nowaGrupa.Nazwa, 0)) {
                throw new KomunikatException($"Grupa o nazwie '{nowaGrupa.Nazwa}' już istnieje.");
            }

            var polecenia = new List<FbCommand>();

            // The command is built first because its ID parameter already holds the generated id,
            // and AktualizujFunkcjeGrupyCmd needs that id before anything runs.
            var dodajGrupeCmd = DodajGrupeCmd(nowaGrupa);
            int id = Convert.ToInt32(dodajGrupeCmd.Parameters["ID"].Value);
            polecenia.Add(dodajGrupeCmd);

            // When the function list is null or empty, only the group INSERT is run.
            if (funkcjeGrupy != null && funkcjeGrupy.Any()) {
                polecenia.AddRange(AktualizujFunkcjeGrupyCmd(id, funkcjeGrupy).ToArray());
            }

            // The group insert and its function commands go to Baza together in one call, with the
            // insert first.
            Baza.UruchomNonQuery(polecenia);

            return id;
        }

        private FbCommand DodajGrupeCmd(Grupa nowaGrupa) {
            int newId = Baza.GenerujId("GEN_GRUPA_ID");

            FbCommand baza = new FbCommand(@"INSERT INTO GRUPA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, NAZWA, OPIS, CZY_AKTYWNY)  VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @NAZWA, 
                @OPIS,
                @CZY_AKTYWNY
                )");

            baza.Parameters.AddWithValue("ID", newId);
            // Both timestamps come from DateTime.Now here, while the user insert takes its dates
            // from Audyt.
            baza.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            baza.Parameters.AddWithValue("ID_UZYT_WPR", nowaGrupa.Audyt.IdUzytkownikaWprowadzajacego);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", nowaGrupa.Audyt.IdUzytkownikaModyfikujacego);
            baza.Parameters.AddWithValue("NAZWA", nowaGrupa.Nazwa);
            baza.Parameters.AddWithValue("OPIS", nowaGrupa.Opis);
            baza.Parameters.AddWithValue("CZY_AKTYWNY", "1");

            return baza;
        }

        /// <summary>
        /// Runs the same name checks as DodajGrupe, but excludes the group's own id from the
        /// duplicate check.
        /// </summary>
        public bool AktualizujGrupe(Grupa edytowana, List<Funkcja> funkcjeGrupy, int idUzytkownika) {
            if (string.IsNullOrWhiteSpace(edytowana.Nazwa)) {
                throw new KomunikatException("Nie można dodać grupy bez nazwy.");
            }

            if (SprawdzCzyGrupaIstnieje(edytowana.Nazwa, edytowana.ID)) {
                throw new KomunikatException($"Grupa o nazwie '{edytowana.Nazwa}' już istnieje.");
            }

            var polecenia = new List<FbCommand>();

            var grupa = AktualizujGrupeCmd(edytowana, idUzytkownika);
            polecenia.Add(grupa);

            // A null list leaves the group's functions untouched. A non-null list, even an empty
            // one, is passed on to AktualizujFunkcjeGrupyCmd.
            if (funkcjeGrupy != null) {
                polecenia.AddRange(AktualizujFunkcjeGrupyCmd(edytowana.ID, funkcjeGrupy));
            }

            // Returns true only when Baza reports a positive count for the batch.
            if (Baza.UruchomNonQuery(polecenia) > 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CZY_AKTYWNY is not set, so editing a soft-deleted group leaves it inactive.
        /// </summary>
        private FbCommand AktualizujGrupeCmd(Grupa edytowana, int idUzytkownika) {
            FbCommand baza = new FbCommand(@"UPDATE GRUPA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                NAZWA = @NAZWA,
                OPIS = @OPIS
                WHERE ID = @ID");

            baza.Parameters.AddWithValue("ID", edytowana.ID);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            baza.Parameters.AddWithValue("NAZWA", edytowana.Nazwa);
            baza.Parameters.AddWithValue("OPIS", edytowana.Opis);

            return baza;
        }

        /// <summary>
        /// Soft delete. Returns false when no group has the given ID.
        /// </summary>
        public bool UsunGrupe(int idGrupy, int idUzytkownika) {
            FbCommand baza = new FbCommand(@"UPDATE GRUPA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                CZY_AKTYWNY = '0'
                WHERE ID = @ID");

            baza.Parameters.AddWithValue("ID", idGrupy);
            baza.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            baza.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (Baza.UruchomNonQuery(baza) > 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only active groups are returned. The result is empty, not null, when there are none.
        /// </summary>
        public List<Grupa> PobierzGrupy() {
            string sql = "SELECT * FROM GRUPA WHERE CZY_AKTYWNY = '1'";
            DataTable tabl = Baza.UruchomQuery(sql);
            List<Grupa> wynik = new List<Grupa>();

            if (tabl != null && tabl.Rows.Count > 0) {
                foreach (DataRow row in tabl.Rows) {
                    Grupa dodany = Grupa.Konwertruj(row);
                    wynik.Add(dodany);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Because the attribute's error flag is true, any call to this method fails to compile. It
        /// reads every FUNKCJA row sorted by name.
        /// </summary>
        [Obsolete("Uzyj WszystkieFunkcje.Get", true)]
        public List<Funkcja> PobierzFunkcje() {
            string sql = "SELECT * FROM FUNKCJA ORDER BY NAZWA ASC";
            DataTable tabl = Baza.UruchomQuery(sql);
            var wynik = new List<Funkcja>();

            if (tabl != null && tabl.Rows.Count > 0) {
                foreach (DataRow row in tabl.Rows) {
                    var dodany = Funkcja.Konwertuj(row);
                    wynik.Add(dodany);
                }
            }

            return wynik;
        }
    }
}
