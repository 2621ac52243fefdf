/*
 * Stores and reads Allegro marketplace data (accounts with their tokens, site-journal and REST
 * events, post-purchase and checkout forms, delivery methods, countries and parcel-transfer logs)
 * by building SQL text and running it through the database object exposed by the injected
 * IHistoriaOgolna. Text values are passed through Escape or TekstSql, dates are formatted with
 * that object's FORMAT_DATY and Kultura, and new keys come from database generators via gen_id or
 * GenerujId. Several writes first deactivate or delete the old rows and then insert fresh ones in
 * the same list of statements, so the order of that list matters. The read methods then find the
 * current data by filtering on the active flag. Most account, form and event reads are filtered by
 * an account id.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.KONWERTERY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.ENUMS;
using DorvaTor.Model.UTILS;

namespace DorvaTor.Model.ALLEGRO.OPERACJE
{
    /// <summary>
    /// Implements six narrow interfaces with one class, so each consumer can depend only on the
    /// slice it needs (events, account management, account reads, token saving, list logging,
    /// account lookup), while every slice shares the same _ogolna dependency.
    /// </summary>
    public class HistoriaAllegro : IHistoriaAllegroPobierzniaZdarzen, IHIstoriaAllegroZarzadzanieKontami, IHIstoriaAllegroPobieranieKont, 
        IHisotoriaAllegroZapiszToken, IHistoriaAllegroZapiszLogPrzekazanaListu, IHistoriaAllegroWyszukiwanieDanychKonta
    {
        /// <summary>
        /// Sole dependency and shared state: it supplies the database runner (Baza), text escaping,
        /// the date format string and the culture used by every query built here.
        /// </summary>
        IHistoriaOgolna _ogolna;

        /// <summary>
        /// Holds the supplied object as is; every method dereferences _ogolna without a null check,
        /// so a null argument only fails later at the first query.
        /// </summary>
        public HistoriaAllegro(IHistoriaOgolna ogolna)
        {
            _ogolna = ogolna;
        }

        /// <summary>
        /// Turns any value into quoted-literal content: Convert.ToString on an object returns an
        /// empty string for null, so, for example, a null Jti or Waluta ends up as '' in the SQL.
        /// The result is whatever Escape returns for that text.
        /// </summary>
        private string TekstSql(object wartosc)
        {
            return _ogolna.Escape(Convert.ToString(wartosc) ?? string.Empty);
        }

        /// <summary>
        /// Returns only accounts whose AKTYWNY flag equals UstawienieTak.Tak, so rows switched off
        /// by UsunKonto disappear here but are still returned by PobierzKonto(id).
        /// </summary>
        public List<KontoAllegro> PobierzKonta()
        {
            List<KontoAllegro> wynik = new List<KontoAllegro>();
            // The flag is compared as a quoted string of the enum's integer value, the same form
            // in which DodajKonto and UsunKonto write it.
            string tekstQuery = $"SELECT * FROM ALLEGRO_KONTO WHERE AKTYWNY = '{(int)UstawienieTak.Tak}';";
            DataTable kontaTab = _ogolna.Baza.UruchomQuery(tekstQuery);
            // A null table or zero rows both yield an empty list, never null, so callers can
            // iterate the result directly.
            if (kontaTab != null && kontaTab.Rows.Count > 0)
            {
                foreach (DataRow row in kontaTab.Rows)
                {
                    // Each row is mapped by KontoAllegroKonwerter with the shared culture, which
                    // has to match the culture used when dates and numbers were written.
                    KontoAllegro konto = KontoAllegroKonwerter.Konwertuj(row, _ogolna.Kultura);
                    wynik.Add(konto);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Zapisuje konto do bazy danych
        /// </summary>
        /// <param name="konto"></param>
        /// <returns></returns>
        public bool ZapiszKonto(KontoAllegro konto, int idUzytkownika)
        {
            // An ID of 0 marks an account not yet stored; any other value is treated as an
            // existing row key, and the UPDATE simply affects nothing (returning false) if no such
            // row exists.
            if (konto.ID == 0)
            {
                return DodajKonto(konto, idUzytkownika);
            }
            else
            {
                return ZaktualizujKonto(konto, idUzytkownika);
            }
        }

        /// <summary>
        /// Builds one INSERT for a new account. Sensitive values (password, API key, access and
        /// refresh tokens) are passed through Szyfrowanie.Szyfruj and their output is written, so
        /// readers must apply the matching step when loading. Returns true when at least one row
        /// was inserted.
        /// </summary>
        private bool DodajKonto(KontoAllegro konto, int idUzytkownika)
        {
            StringBuilder sb = new StringBuilder();
                

            sb.AppendLine("INSERT INTO ALLEGRO_KONTO(ID, NAZWA, ID_UZYTK, LOGIN, HASLO, KLUCZ_API, CZY_POBIERANIE, AKTYWNY, " +
            "ID_UZYT_MOD, ID_UZYT_WPR, DATA_MODYFIKACJI, DATA_UTWORZENIA, ID_KRAJU, ACCESS_TOKEN, TOKEN_TYP, REFRESH_TOKEN, " +
            "JTI, DATA_ZAPISANIA_TOKENU, TYP_AUTORYZACJI, DATA_WAZNOSCI)  VALUES( ");

			// The key is drawn from the GEN_ALLEGRO_KONTO_ID generator inside the statement, so
			// the new ID is not known to this code and is not written back to konto.
			sb.AppendLine("gen_id(GEN_ALLEGRO_KONTO_ID, 1),");
            sb.AppendLine("'" + _ogolna.Escape(konto.Nazwa ?? string.Empty) + "',");
            // ID_UZYTK comes from the account object, while the idUzytkownika parameter fills the
            // audit columns below; the two can differ.
            sb.AppendLine($"{konto.IdUzytkownika},");
            sb.AppendLine("'" + _ogolna.Escape(konto.Login ?? string.Empty) + "',");

            // Password and API key are passed to Szyfruj without a null fallback, unlike the token
            // fields below, which substitute an empty string first.
            string ewentualneHaslo = Szyfrowanie.Szyfruj(konto.Haslo);
			sb.AppendLine("'" + ewentualneHaslo + "',");

            string ewentKluczAPI = Szyfrowanie.Szyfruj(konto.KluczApi);
            sb.AppendLine("'" + ewentKluczAPI + "',");

            // Convert.ToInt32 on a bool gives 1 or 0, so CzyPobieranie = true is stored as '1'.
            sb.AppendLine($"'{Convert.ToInt32(konto.CzyPobieranie)}',");
            // A newly inserted account is always active, whatever the object says.
            sb.AppendLine($"'{(int)UstawienieTak.Tak}',");
            // On creation the same user is recorded both as last modifier (ID_UZYT_MOD) and as
            // creator (ID_UZYT_WPR).
            sb.AppendLine($"{idUzytkownika},");
            sb.AppendLine($"{idUzytkownika},");
			// Both modification and creation dates use the database's own current time, not
			// DateTime.Now of this process.
			sb.AppendLine("cast('NOW' as timestamp),");
            sb.AppendLine("cast('NOW' as timestamp), ");
            sb.AppendLine($"{konto.IdKraju}, ");

            // When konto.Token is null, the ?. chain yields null and the ?? turns it into an empty
            // string before encryption, so the account can be saved before any authorization took
            // place.
            string ewentAccessToken = Szyfrowanie.Szyfruj(konto.Token?.Token ?? string.Empty);
            sb.AppendLine("'" + ewentAccessToken + "', ");

            sb.AppendLine("'" + TekstSql(konto.Token?.Typ ?? string.Empty) + "', ");

            string ewentRefreshToken = Szyfrowanie.Szyfruj(konto.Token?.TokenOdswiezenia ?? string.Empty);
            sb.AppendLine("'" + ewentRefreshToken + "', ");

            sb.AppendLine("'" + TekstSql(konto.Token?.Jti ?? string.Empty) + "', ");

            // With no token, the ?. chain makes the whole expression null and DateTime.MinValue
            // formatted with FORMAT_DATY and Kultura is stored instead, so the column always
            // receives a date literal.
            string ewentDataTokenu = konto.Token?.DataZapisu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) ?? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);
            sb.AppendLine("'" + ewentDataTokenu + "', ");

            // The authorization type is stored as the enum's integer value, unquoted.
            sb.AppendLine($"{(int)konto.TypAutoryzacji},");

            string ewentDataPrzyszlejWaznosci = konto.Token?.DataWaznosci.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) ?? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);
            sb.AppendLine("'" + ewentDataPrzyszlejWaznosci + "' );");

            // UruchomNonQuery returns an affected-row count; any positive count is reported as
            // success.
            return _ogolna.Baza.UruchomNonQuery(sb.ToString()) > 0;
        }

        /// <summary>
        /// Rewrites every editable column of the row with the given ID, including the token
        /// columns, which get empty strings and MinValue dates when konto.Token is null. AKTYWNY,
        /// creator and creation date are left untouched.
        /// </summary>
        private bool ZaktualizujKonto(KontoAllegro konto, int idUzytkownika)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("UPDATE ALLEGRO_KONTO SET");
            sb.AppendLine("NAZWA = '" + _ogolna.Escape(konto.Nazwa ?? string.Empty) + "',");
            // Owner and country can be changed by an update, so moving an account to another user
            // or country happens here.
            sb.AppendLine($"ID_UZYTK = {konto.IdUzytkownika}, ");
            sb.AppendLine($"ID_KRAJU = {konto.IdKraju}, ");
            sb.AppendLine("LOGIN = '" + _ogolna.Escape(konto.Login ?? string.Empty) + "', ");

            // Encrypts the current plain values again on every update, so the object must carry
            // the plain password and API key, not the stored forms.
            string ewentHaslo = Szyfrowanie.Szyfruj(konto.Haslo);
            sb.AppendLine("HASLO = '" + ewentHaslo + "',");

            string ewentKluczAPI = Szyfrowanie.Szyfruj(konto.KluczApi);
            sb.AppendLine("KLUCZ_API = '" + ewentKluczAPI + "',");

            // Convert.ToInt16 on the bool writes '1' or '0' here, the same values the insert
            // produces through Convert.ToInt32.
            sb.AppendLine($"CZY_POBIERANIE = '{Convert.ToInt16(konto.CzyPobieranie)}',");
            // Only the modifier is updated; the creator column keeps the value written by
            // DodajKonto.
            sb.AppendLine($"ID_UZYT_MOD = {idUzytkownika},");
            sb.AppendLine("DATA_MODYFIKACJI = cast('NOW' as timestamp),");

            string ewentAccessToken = Szyfrowanie.Szyfruj(konto.Token?.Token ?? string.Empty);
            // The extra ?? only matters if Szyfruj returns null; an empty string is then written
            // instead of the text "null"-less concatenation result.
            sb.AppendLine("ACCESS_TOKEN = '" + (ewentAccessToken ?? string.Empty) + "',");
            sb.AppendLine("TOKEN_TYP = '" + TekstSql(konto.Token?.Typ ?? string.Empty) + "',");

            string ewentRefreshToken = Szyfrowanie.Szyfruj(konto.Token?.TokenOdswiezenia ?? string.Empty);
            sb.AppendLine("REFRESH_TOKEN = '" + ewentRefreshToken + "',");

            sb.AppendLine("JTI = '" + TekstSql(konto.Token?.Jti ?? string.Empty) + "',");

            // Same fallback as in DodajKonto: a missing token stores DateTime.MinValue in
            // DATA_ZAPISANIA_TOKENU and DATA_WAZNOSCI.
            string ewentaktualnaData = konto.Token?.DataZapisu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) ?? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);
            sb.AppendLine("DATA_ZAPISANIA_TOKENU = '" + ewentaktualnaData + "',");
            sb.AppendLine($"TYP_AUTORYZACJI = {(int)konto.TypAutoryzacji},");

            string ewentDataWaznosci = konto.Token?.DataWaznosci.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) ?? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);
            sb.AppendLine("DATA_WAZNOSCI = '" + ewentDataWaznosci + "' ");

            // ID is an int, so this key is formatted as plain digits with no quoting needed.
            sb.AppendLine("WHERE ID = " + konto.ID.ToString());

            // Returns false when no row has this ID, which is how a stale or wrong ID surfaces to
            // ZapiszKonto's caller.
            return _ogolna.Baza.UruchomNonQuery(sb.ToString()) > 0;
        }

        /// <summary>
        /// Replaces only the token-related columns of one account, for use after a token refresh
        /// without touching account settings. A null token clears them: empty strings, and MinValue
        /// for both dates.
        /// </summary>
        public void ZapiszToken(int idKonta, TokenAllegro token)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("UPDATE ALLEGRO_KONTO SET");
            

            // Every token field is null-guarded with ?. so the method accepts a null TokenAllegro
            // as a way to wipe stored credentials.
            string ewentAccessToken = Szyfrowanie.Szyfruj(token?.Token ?? string.Empty);
            sb.AppendLine("ACCESS_TOKEN = '" + (ewentAccessToken ?? string.Empty) + "',");
            sb.AppendLine("TOKEN_TYP = '" + TekstSql(token?.Typ ?? string.Empty) + "',");

            string ewentRefreshToken = Szyfrowanie.Szyfruj(token?.TokenOdswiezenia ?? string.Empty);
            sb.AppendLine("REFRESH_TOKEN = '" + ewentRefreshToken + "',");

            sb.AppendLine("JTI = '" + TekstSql(token?.Jti ?? string.Empty) + "',");

            // An explicit null test is used instead of ?., giving the same MinValue fallback as
            // the account methods.
            string ewentaktualnaData = token == null ? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) : 
                token.DataZapisu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);

            sb.AppendLine("DATA_ZAPISANIA_TOKENU = '" + ewentaktualnaData + "', ");


            string ewentDataWaznosci = token == null ? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) : 
                token.DataWaznosci.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura);

            sb.AppendLine("DATA_WAZNOSCI = '" + ewentDataWaznosci + "' ");

            // No AKTYWNY filter: the token is written even to an account already switched off by
            // UsunKonto.
            sb.AppendLine("WHERE ID = " + idKonta.ToString());

            // The affected-row count is discarded, so an idKonta with no row completes silently
            // without any indication to the caller.
            _ogolna.Baza.UruchomNonQuery(sb.ToString());
        }

        /// <summary>
        /// Ustawia odpowiednia flage aktywności na 0, co uniemożliwia dodavanie ogłoszeń na to konto
        /// </summary>
        /// <param name="idKonta"></param>
        /// <returns></returns>
        public bool UsunKonto(int idKonta, int IdUzytkownika)
        {
            // Soft delete: the row stays, only AKTYWNY is set to UstawienieNie.Nie and the
            // modifier and modification time are updated. The time is given as the string 'Now'
            // rather than through the cast used in other methods.
            string tekst = "UPDATE ALLEGRO_KONTO SET AKTYWNY = '" + (int)UstawienieNie.Nie + "', " +
                $"ID_UZYT_MOD ={IdUzytkownika}, " +
                          $"DATA_MODYFIKACJI = 'Now'  WHERE ID = " + idKonta.ToString();

            // True when a row with this ID existed; calling it twice for the same ID still returns
            // true because the row is matched again.
            return _ogolna.Baza.UruchomNonQuery(tekst) > 0;
        }

        /// <summary>
        /// Znajduje identyfikator uzytkownika dla panelu adminastratora na podstawie loginu na koncie allegro
        /// </summary>
        /// <param name="loginUzytkownika"></param>
        /// <returns></returns>
        public long ZnajdzIdUzytkownikaPoLoginie(string loginUzytkownika)
        {
            // Looks up the owning user of an active account by its marketplace login; the login is
            // escaped and compared exactly.
            string tektQuery = "SELECT ID_UZYTK FROM ALLEGRO_KONTO WHERE LOGIN = '" + _ogolna.Escape(loginUzytkownika ?? string.Empty) + "' AND AKTYWNY = '" + (int)UstawienieTak.Tak + "';";
            DataTable tabWynik = _ogolna.Baza.UruchomQuery(tektQuery);
            // Exactly one match is required: for example, two active accounts sharing the same
            // login give two rows and the method returns -1, as does no match at all.
            if (tabWynik != null && tabWynik.Rows.Count == 1)
            {
                foreach (DataRow row in tabWynik.Rows)
                {
                    return Convert.ToInt64(row["ID_UZYTK"]);
                }
            }
            else
            {
                // -1 is the "not found or ambiguous" signal; real user IDs are read from ID_UZYTK
                // as long.
                return -1;
            }

            return -1;
        }

        /// <summary>
        /// Saves site-journal events one at a time, sorted ascending by IdZdarzenia so that, for
        /// example, events 7, 3, 5 are stored as 3, 5, 7. The result of each insert is ignored.
        /// </summary>
        public void ZapiszZdarzenia(List<ZdarzenieAllegro> zdarzenia, int idKontaAllegro)
        {
            // dodaj najpierw te oldest    
            zdarzenia = zdarzenia.OrderBy(x => x.IdZdarzenia).ToList();
            // Each event is a separate UruchomNonQuery call, so a failure part-way leaves the
            // earlier events stored.
            for (int i = 0; i < zdarzenia.Count; i++)
            {
                ZdarzenieAllegro zdarzenie = zdarzenia[i];
                ZapiszZdarzenie(zdarzenie, idKontaAllegro);
            }
        }

        /// <summary>
        /// Inserts one journal deal row with a generated key and the database's current time as
        /// DATA_ZAPISU; the DATA_ZAPISU value is what PobierzIdentyfikatoryTransakcjiDoPobrania
        /// compares against the form's save time.
        /// </summary>
        public int ZapiszZdarzenie(ZdarzenieAllegro zdarzenie, int idKontaAllegro)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("INSERT INTO ALLEGRO_SITE_JOURNAL_DEALS(ID, EVENT_ID, EVENT_TYPE, EVENT_TIME, DEAL_ID, TRANSACTION_ID, SELLER_ID, ITEM_ID, BUYER_ID, QUANTITY, ID_KONTA, DATA_ZAPISU)  VALUES(");
            sb.AppendLine("gen_id(GEN_ALLEGRO_SJD_ID, 1),");
            // Numeric fields are interpolated unquoted, using the default string conversion of
            // each property.
            sb.AppendLine($"{zdarzenie.IdZdarzenia},");
            sb.AppendLine($"{(int)zdarzenie.Typ},");
            sb.AppendLine($"{zdarzenie.CzasZdarzenia},");
            sb.AppendLine($"{zdarzenie.IdAktuZakupowego},");
            sb.AppendLine($"{zdarzenie.IdTransakcji},");
            sb.AppendLine($"{zdarzenie.IdSprzedawcy},");
            sb.AppendLine($"{zdarzenie.IdOferty},");
            sb.AppendLine($"{zdarzenie.IdKupujacego},");
            sb.AppendLine($"{zdarzenie.LiczbaKupionychPrzedmiotow}, ");
            sb.AppendLine($"{idKontaAllegro}, ");
            sb.AppendLine("cast('NOW' as timestamp) );");
            // Returns the raw affected-row count rather than a bool, unlike most writers in this
            // class.
            return _ogolna.Baza.UruchomNonQuery(sb.ToString());
        }



        /// <summary>
        /// REST variant of the batch save: events are ordered by IdZdarzenia using that property's
        /// default comparison and saved one by one. PobierzIdentyfikatorOstatniegoZdarzeniaRest
        /// picks the row with the highest generated ID, so the insertion order decides which event
        /// is reported as the latest.
        /// </summary>
        public void ZapiszZdarzenia(List<ZdarzenieAllegroRest> zdarzenia, int idKontaAllegro, int idUzytkownika)
        {
            // dodaj najpierw te oldest    
            zdarzenia = zdarzenia.OrderBy(x => x.IdZdarzenia).ToList();
            // Each event with its lines is sent as its own batch; a failing event does not stop
            // the loop unless UruchomNonQuery throws.
            for (int i = 0; i < zdarzenia.Count; i++)
            {
                ZdarzenieAllegroRest zdarzenie = zdarzenia[i];
                ZapiszZdarzenie(zdarzenie, idKontaAllegro, idUzytkownika);
            }
        }

        /// <summary>
        /// Writes one event header into ALLEGRO_EVENTS and one ALLEGRO_EVENTS_LINES row per
        /// purchase line, all passed in a single list to UruchomNonQuery. zdarzenie.Kupujacy and
        /// zdarzenie.Pozycje must be non-null, as both are dereferenced without guards.
        /// </summary>
        public bool ZapiszZdarzenie(ZdarzenieAllegroRest zdarzenie, int idKontaAllegro, int idUzytkownika)
        {
            List<string> tekstyZapytan = new List<string>();
            StringBuilder sb = new StringBuilder();

            // One timestamp taken from the local clock serves as both creation and modification
            // date of the header.
            DateTime aktualnaData = DateTime.Now;

            sb.AppendLine(" INSERT INTO ALLEGRO_EVENTS(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_KONTA, ID_ZDARZENIA, " +
                "TYP_ZDARZENIA, DATA_ZDARZENIA, KUPUJACY_EMAIL, KUPUJACY_LOGIN, KUPUJACY_GOSC, ID_SPRZEDAJACEGO, ID_FORMULARZA) " +
                "            VALUES( ");

            sb.AppendLine("gen_id(GEN_ALLEGRO_EVENTS_ID, 1),");
            sb.AppendLine("'" + aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            sb.AppendLine("'" + aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            sb.AppendLine($"{idUzytkownika},");
            sb.AppendLine($"{idUzytkownika},");
            sb.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "',");
            sb.AppendLine($"{ idKontaAllegro},");
            // The event ID is stored as text, and each line below repeats it in its own
            // ID_ZDARZENIA column; that value links lines to their header, not the generated key.
            sb.AppendLine("'" + TekstSql(zdarzenie.IdZdarzenia) + "',");
            sb.AppendLine($"'{(int)zdarzenie.Typ}',");
            sb.AppendLine("'" + zdarzenie.CzasZdarzenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            // Buyer e-mail goes through TekstSql while the login goes through Escape directly; a
            // null login is passed to Escape as is.
            sb.AppendLine("'" + TekstSql(zdarzenie.Kupujacy.Email) + "',");
            sb.AppendLine("'" + _ogolna.Escape(zdarzenie.Kupujacy.Login) + "',");
            // The guest-account flag is written as '1' or '0'.
            sb.AppendLine($"'{Convert.ToInt16(zdarzenie.Kupujacy.CzyKontoGoscia)}',");
            sb.AppendLine("'" + TekstSql(zdarzenie.IdSprzedawcy) + "',");
            sb.AppendLine("'" + TekstSql(zdarzenie.IdFormularza) + "' );");

            tekstyZapytan.Add(sb.ToString());

            // An event with an empty Pozycje list produces only the header statement.
            foreach (var linia in zdarzenie.Pozycje)
            {
                StringBuilder sbs = new StringBuilder();
                sbs.AppendLine("INSERT INTO ALLEGRO_EVENTS_LINES(ID, ID_ZDARZENIA, ID_OFERTY, NAZWA_OFERTY, ID_ZEWN_OFERTY, ID_ZAMOWIENIA, CENA, CENA_WALUTA, CENA_ORYG, CENA_ORYG_WALUTA, LICZBA, DATA_ZAKUPU) " +
                "                VALUES( ");

                sbs.AppendLine("gen_id(GEN_ALLEGRO_EVENTS_LINES_ID,1),");
                // Lines carry the text event ID rather than the generated ALLEGRO_EVENTS.ID,
                // because that key is created inside the header statement and is not known here.
                sbs.AppendLine("'" + TekstSql(zdarzenie.IdZdarzenia) + "',");
                sbs.AppendLine("'" + TekstSql(linia.IdOferty) + "',");
                sbs.AppendLine("'" + _ogolna.Escape(linia.NazwaOferty) + "',");
                sbs.AppendLine("'" + _ogolna.Escape(linia.IdZewnetrzneOferty) + "',");
                sbs.AppendLine("'" + TekstSql(linia.IdZamowienia) + "',");
                // Amounts use the "0.00" pattern with the shared culture, for example 1234.5
                // becomes 1234.50 with Kultura's decimal separator and no grouping. Currency codes
                // sit in separate columns.
                sbs.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", linia.Cena.Kwota));
                sbs.AppendLine("'" + TekstSql(linia.Cena.Waluta) + "',");
                sbs.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", linia.OryginalnaCena.Kwota));
                sbs.AppendLine("'" + TekstSql(linia.OryginalnaCena.Waluta) + "',");
                sbs.AppendLine($"{ linia.Liczba},");
                sbs.AppendLine("'" + linia.DataZakupu.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' );");

                tekstyZapytan.Add(sbs.ToString());
            }
            // Success means the batch as a whole reported more than zero affected rows.
            return _ogolna.Baza.UruchomNonQuery(tekstyZapytan) > 0;
        }

        

        /// <summary>
        /// Returns the highest EVENT_ID saved for the account from the site journal, which lets the
        /// next download continue after it. What UruchomQueryProste2 returns when the account has
        /// no rows (MAX gives NULL) depends on that method.
        /// </summary>
        public long PobierzIdentyfikatorOstatniegoZdarzenia(int idKontaAllegro)
        {
            string tekstQuery = string.Format("SELECT MAX(EVENT_ID) FROM ALLEGRO_SITE_JOURNAL_DEALS WHERE ID_KONTA = {0};", idKontaAllegro);
            return _ogolna.Baza.UruchomQueryProste2(tekstQuery);   
        }

        /// <summary>
        /// REST counterpart: instead of MAX over the text IDs, it takes the ID_ZDARZENIA of the
        /// most recently inserted row (highest generated ID) for the account.
        /// </summary>
        public string PobierzIdentyfikatorOstatniegoZdarzeniaRest(int idKontaAllegro)
        {
            // FIRST 1 with ORDER BY ID DESC selects only that newest row.
            string tekstQuery = string.Format("SELECT FIRST 1 ID_ZDARZENIA FROM ALLEGRO_EVENTS WHERE ID_KONTA = {0} ORDER BY ID DESC;", idKontaAllegro);
            DataTable tab = _ogolna.Baza.UruchomQuery(tekstQuery);
            if (tab != null && tab.Rows.Count > 0)
            {
                // The stored text ID is returned as is; an empty string is returned when the
                // account has no events yet.
                return tab.Rows[0]["ID_ZDARZENIA"].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Zwraca numery identyfikacyjne transakcji na które nie ma zapisanych tablic z szczegołami, albo dane te nie sa aktualne
        /// </summary>
        /// <param name="idKontaAllegro"></param>
        /// <returns></returns>
        public List<long> PobierzIdentyfikatoryTransakcjiDoPobrania(int idKontaAllegro)
        {
            // Result list stays empty (not null) when the query returns nothing.
            List<long> wynik = new List<long>();
            // Two sets are combined with UNION, which also removes duplicates. The first holds
            // journal transactions with no active post-purchase form, skipping transaction 0. The
            // second holds transactions whose journal row was saved later than their active form.
            // For example, a journal row saved at 10:05 for a transaction whose active form was
            // saved at 10:00 is returned again for download.
            string tekstQuery =
                //znajdz transakcje dla ktorych nie ma jeszcze formularza pozakupowego
                "SELECT DISTINCT TRANSACTION_ID FROM ALLEGRO_SITE_JOURNAL_DEALS " +
                "WHERE TRANSACTION_ID NOT IN (SELECT FORM_ID FROM ALLEGRO_POST_BUY_FORM_DATA WHERE AKTYWNY = '" + (int)UstawienieTak.Tak + "') " +
                $"AND ID_KONTA = {idKontaAllegro} " +
                "AND TRANSACTION_ID <> 0 UNION " +
                //znajdz te dla ktorych formularz jest starszy od dołączonére zdarzenia
                "SELECT DISTINCT j.TRANSACTION_ID FROM ALLEGRO_SITE_JOURNAL_DEALS j LEFT OUTER JOIN ALLEGRO_POST_BUY_FORM_DATA f " +
                 " ON (j.TRANSACTION_ID = f.FORM_ID) WHERE j.DATA_ZAPISU > f.DATA_ZAPISU AND f.AKTYWNY = '" + (int)UstawienieTak.Tak + "' " +
                 $"AND j.ID_KONTA = {idKontaAllegro};";

            // Only the first column is read below, so the alias-free TRANSACTION_ID of both UNION
            // branches lines up as column 0.
            DataTable tabWynik = _ogolna.Baza.UruchomQuery(tekstQuery);
            if (tabWynik != null && tabWynik.Rows.Count > 0)
            {
                foreach (DataRow row in tabWynik.Rows)
                {
                    // Values are parsed from their string form with long.Parse; a NULL
                    // TRANSACTION_ID would turn into an empty string and make the parse throw.
                    long idTrans = long.Parse(row[0].ToString());
                    wynik.Add(idTrans);
                }
            }
            return wynik;
        }

        /// <summary>
        /// REST counterpart: returns form IDs seen in events for the account that have no active
        /// checkout form yet; rows with an empty ID_FORMULARZA are skipped.
        /// </summary>
        public List<string> WyszukajFormularzeDoPobrania(int idKonta)
        {
            List<string> wynik = new List<string>();
            // Checkout forms are matched only through ID_FOD and the active flag, so a form stored
            // under any account counts as present.
            string tekstQueru =
                // znajdz formularze dla ktorych nie ma wpisów w bazie danych
                "SELECT DISTINCT ID_FORMULARZA FROM ALLEGRO_EVENTS " +
                "WHERE ID_FORMULARZA NOT IN (SELECT ID_FOD FROM ALLEGRO_CHECKOUTFORM WHERE CZY_AKTYWNY = '" + (int)UstawienieTak.Tak + "') " +
                $"AND ID_KONTA = {idKonta} " +
                "AND ID_FORMULARZA <> ''; ";

            DataTable tab = _ogolna.Baza.UruchomQuery(tekstQueru);
            if (tab != null && tab.Rows.Count > 0)
            {
                foreach (DataRow row in tab.Rows)
                {
                    wynik.Add(row["ID_FORMULARZA"].ToString());
                }
            }
            return wynik;
        }

        /// <summary>
        /// Counts stored post-purchase forms for this form and account regardless of AKTYWNY, so a
        /// deactivated copy still counts as "already saved".
        /// </summary>
        public bool SprawdzCzyFormularzJuzJestZapisany(long identyfikatorFormularza, int idKonta)
        {
            string tekstQuery = "SELECT COUNT(*) FROM ALLEGRO_POST_BUY_FORM_DATA " +
                                $"WHERE FORM_ID = {identyfikatorFormularza}" +
                                $" AND ID_KONTA = {idKonta}";
            // UruchomQueryProste is expected to return the single COUNT value; any positive count
            // means true.
            return _ogolna.Baza.UruchomQueryProste(tekstQuery) > 0;
        }

        /// <summary>
        /// Zapisuje do bazy danych formularz pozakupowy
        /// </summary>
        /// <param name="formularz"></param>
        /// <returns></returns>
        public int ZapiszFormularzPozakupowy(FormularzPozakupowyAllegro formularz, int idKonta)
        {
            // Builds one ordered batch: three deactivation UPDATEs, the form INSERT, then the item
            // and shipment INSERTs, all run with a single UruchomNonQuery call.
            List<string> tekstyZapytan = new List<string>();
            // The key is taken from the generator before any SQL is built, because the item and
            // shipment rows must reference the new form through ID_POST_BUY_FORM.
            int indexRekordu = _ogolna.Baza.GenerujId("GEN_ALLEGRO_PBFD_ID");

            //upewnijmy sie, że nie ma duplikatów
            string queryZaktualizujFormularze = "UPDATE ALLEGRO_POST_BUY_FORM_DATA SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' " +
                                                $" WHERE FORM_ID = {formularz.IdFormularza} AND ID_KONTA = {idKonta};";
            string queryZaktualizujForm_itemy = "UPDATE ALLEGRO_POST_BUY_FORM_ITEM SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' " +
                                                $"WHERE ID_POST_BUY_FORM IN (SELECT ID FROM ALLEGRO_POST_BUY_FORM_DATA WHERE FORM_ID = {formularz.IdFormularza} AND ID_KONTA = {idKonta});";
            string queryZaktualizujPrzesylki = "UPDATE ALLEGRO_SHIPMENT SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' " +
                                               $"WHERE ID_POST_BUY_FORM IN (SELECT ID FROM ALLEGRO_POST_BUY_FORM_DATA WHERE FORM_ID = {formularz.IdFormularza} AND ID_KONTA = {idKonta});";

            
            // The deactivations must precede the inserts: if they ran later, their FORM_ID
            // subqueries would also match the new row and switch off the fresh form, items and
            // shipments.
            tekstyZapytan.Add(queryZaktualizujFormularze);
            tekstyZapytan.Add(queryZaktualizujForm_itemy);
            tekstyZapytan.Add(queryZaktualizujPrzesylki);

            // Column order here must match the value order of the lines that follow one for one;
            // the INSERT names every column explicitly, so the table's own column order does not
            // matter.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(" INSERT INTO ALLEGRO_POST_BUY_FORM_DATA(ID, FORM_ID, BUYER_ID, BYER_LOGIN, AMOUNT, POSTAGE_AMOUNT, INVOICE_OPTION, MSG_TO_SELLER, " +
                "INVOICE_COUNTRY, INVOICE_STREET, INVOICE_POSTCODE, INVOICE_CITY, INVOICE_FULLNAME, INVOICE_COMPANY, INVOICE_PHONE, INVOICE_NIP, INVOICE_CREATED_DATE, INVOICE_ADR_TYPE, " +
                "SHIPMENT_COUNTRY, SHIPMENT_STREET, SHIPMENT_POSTCODE, SHIPMENT_CITY, SHIPMENT_FULLNAME, SHIPMENT_COMPANY, SHIPMENT_PHONE, SHIPMENT_NIP, SHIPMENT_CREATED_DATE, SHIPMENT_ADR_TYPE, " +
                "GD_COUNTRY, GD_STREET, GD_POSTCODE, GD_CITY, GD_FULLNAME, GD_COMPANY, GD_PHONE, GD_NIP, GD_CREATED_DATE, GD_ADR_TYPE, GD_ADDITIONAL_INFO, " +
                "PAY_TYPE, PAY_ID, PAY_STATUS, DATE_INIT, DATE_RECV, DATE_CANCEL, SHIPMENT_ID, PAYMENT_AMOUNT, SENT_BY_SELLER, BUYER_EMAIL, ADDIT_SERV_AMOUNT, ID_KONTA, DATA_ZAPISU, AKTYWNY) VALUES(");
            // The pre-generated key, not gen_id, so the same number can be reused by the child
            // rows.
            sb.AppendLine($"{indexRekordu} ,");
            sb.AppendLine($"{formularz.IdFormularza} ,");
            sb.AppendLine($"{formularz.IdKupujacego} ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.LoginKupujacego ?? string.Empty) + "' ,");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.LacznaCena));
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.KosztDostawy));
            // The VAT-invoice flag is written unquoted as 1 or 0.
            sb.AppendLine($"{Convert.ToInt16(formularz.CzyFakturaVat)} ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.WiadomoscDlaSprzedajacego ?? string.Empty) + "' ,");

            // Each of the three address blocks (invoice, shipment, pickup point) may be null;
            // numeric fields then fall back to 0, text to '' and the type to
            // TypAdresuAllegro.Inny.
            sb.AppendLine($"{formularz.DaneDoFaktury?.IdKraju ?? 0} ,");

            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Ulica ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoFaktury?.KodPocztowy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Miejscowosc ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Nazwa ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.NazwaFirmy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoFaktury?.Telefon ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoFaktury?.Nip ?? string.Empty) + "' ,");
            // With a null address, the ?. expression yields null and string concatenation treats
            // it as empty, so the column receives an empty quoted string instead of a date.
            sb.AppendLine("'" + formularz.DaneDoFaktury?.DataUtworzenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine($"{(int)(formularz.DaneDoFaktury?.Typ ?? TypAdresuAllegro.Inny)} ,");

            sb.AppendLine($"{formularz.DaneDoWysylki?.IdKraju ?? 0} ,");

            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoWysylki?.Ulica ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoWysylki?.KodPocztowy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoWysylki?.Miejscowosc ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoWysylki?.Nazwa ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoWysylki?.NazwaFirmy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoWysylki?.Telefon ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DaneDoWysylki?.Nip ?? string.Empty) + "' ,");
            sb.AppendLine("'" + formularz.DaneDoWysylki?.DataUtworzenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine($"{(int)(formularz.DaneDoWysylki?.Typ ?? TypAdresuAllegro.Inny)} ,");
            sb.AppendLine($"{formularz.DanePunktuOdbioru?.IdKraju ?? 0} ,");

            sb.AppendLine("'" + _ogolna.Escape(formularz.DanePunktuOdbioru?.Ulica ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DanePunktuOdbioru?.KodPocztowy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DanePunktuOdbioru?.Miejscowosc ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DanePunktuOdbioru?.Nazwa ?? string.Empty) + "' ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DanePunktuOdbioru?.NazwaFirmy ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DanePunktuOdbioru?.Telefon ?? string.Empty) + "' ,");
            sb.AppendLine("'" + TekstSql(formularz.DanePunktuOdbioru?.Nip ?? string.Empty) + "' ,");
            sb.AppendLine("'" + formularz.DanePunktuOdbioru?.DataUtworzenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine($"{(int)(formularz.DanePunktuOdbioru?.Typ ?? TypAdresuAllegro.Inny)} ,");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DodatkoweInfoPunktuOdbioru ?? string.Empty) + "' ,");

            // Payment type and transaction status are stored as text, while payment ID and
            // delivery method ID are interpolated as numbers.
            sb.AppendLine("'" + TekstSql(formularz.TypMetodyPlatnosci) + "' ,");
            sb.AppendLine($"{formularz.IdPlatnosci} ,");
            sb.AppendLine("'" + TekstSql(formularz.StatusTransakcji) + "' ,");
            sb.AppendLine("'" + formularz.DataRozpoczecia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine("'" + formularz.DataZakonczenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine("'" + formularz.DataAnulowania.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "' ,");
            sb.AppendLine($"{formularz.IdSposobuDostawy} ,");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.KwotaWplacona));
            sb.AppendLine($"{(int)formularz.WypelnionePrzez},");
            sb.AppendLine("'" + TekstSql(formularz.EmailKupujacego) + "',");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00}, ", formularz.KosztUslugDodatkowych));
            sb.AppendLine($"{idKonta}, ");
            sb.AppendLine("cast('NOW' as timestamp), ");
            // The new form is inserted as active, after its earlier copies were deactivated by the
            // statements at the top of the batch.
            sb.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "' );");

            tekstyZapytan.Add(sb.ToString());

            // A null or empty Zakupy list simply adds no item rows.
            if (formularz.Zakupy != null && formularz.Zakupy.Any())
            {
                foreach (var zakup in formularz.Zakupy)
                {
                    StringBuilder sbPostBuyFormItem = new StringBuilder();
                    sbPostBuyFormItem.AppendLine("INSERT INTO ALLEGRO_POST_BUY_FORM_ITEM(ID, ID_POST_BUY_FORM, QUANTITY, AMOUNT, IT_ID, TITLE, COUNTRY, PRICE, AKTYWNY)  VALUES(");
                    sbPostBuyFormItem.AppendLine("gen_id(GEN_ALLEGRO_PBFI_ID, 1),");
                    // Each item points to the parent by the pre-generated key, which is why the
                    // key had to exist before the batch was built.
                    sbPostBuyFormItem.AppendLine($"{indexRekordu},");
                    sbPostBuyFormItem.AppendLine($"{zakup.LiczbaZakupionychTowarow},");
                    sbPostBuyFormItem.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", zakup.LacznaCena));
                    sbPostBuyFormItem.AppendLine($"{zakup.IdOferty},");
                    sbPostBuyFormItem.AppendLine("'" + _ogolna.Escape(zakup.TytulOferty ?? string.Empty) + "',");
                    sbPostBuyFormItem.AppendLine($"{zakup.IdKraju},");
                    sbPostBuyFormItem.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00}, ", zakup.CenaPojedynczegoTowaru));
                    sbPostBuyFormItem.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "' );");
                    tekstyZapytan.Add(sbPostBuyFormItem.ToString());
                }
            }

            // Shipments follow the same pattern as items: a null or empty list adds nothing, and
            // each row gets its own generated key and the parent's key.
            if (formularz.Przesylki != null && formularz.Przesylki.Any())
            {
                foreach (var przesylka in formularz.Przesylki)
                {
                    StringBuilder sbPrzesylki = new StringBuilder();
                    sbPrzesylki.AppendLine("INSERT INTO ALLEGRO_SHIPMENT(ID, ID_POST_BUY_FORM, AKTYWNY, ID_OPERATORA, NAZWA_OPERATORA, NUMER, STATUS) VALUES( ");
                    sbPrzesylki.AppendLine(" gen_id(GEN_ALLEGRO_SHIP_ID, 1),");
                    sbPrzesylki.AppendLine($"{indexRekordu} ,");
                    sbPrzesylki.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "' ,");
                    sbPrzesylki.AppendLine($"{(int)przesylka.Operator} ,");
                    sbPrzesylki.AppendLine(" '" + TekstSql(przesylka.NazwaInnegoOperatora) + "',");
                    sbPrzesylki.AppendLine(" '" + TekstSql(przesylka.Numer) + "' ,");
                    sbPrzesylki.AppendLine("'" + TekstSql(przesylka.Status) + "' );");
                    tekstyZapytan.Add(sbPrzesylki.ToString());
                }
            }
            // The affected-row count is ignored.
            _ogolna.Baza.UruchomNonQuery(tekstyZapytan);
            // The generated key is returned whatever the database reported.
            return indexRekordu;
        }

        /// <summary>
        /// REST counterpart that stores a checkout form and its lines. Previous active copies with
        /// the same form ID and account are switched off first, then the new header and one row per
        /// line are inserted in one batch; the pre-generated key is returned.
        /// </summary>
        public int ZapiszFormularzPozakupowyRest(FormularzPozakupowyAllegroRest formularz, int idKonta, int idUzytkownika)
        {
            List<string> tekstyZapytan = new List<string>();
            // Generated up front so the same value can be returned to the caller; the lines below
            // link to the form through its text ID instead.
            int indexRekordu = _ogolna.Baza.GenerujId("GEN_ALLEGRO_CHECKOUTFORM_ID");

            DateTime aktualnaData = DateTime.Now;


            //upewnijmy sie, że nie ma duplikatów
            string queryZaktualizujFormularze = "UPDATE ALLEGRO_CHECKOUTFORM SET CZY_AKTYWNY = '" + (int)UstawienieNie.Nie + "' " +
                                                $" WHERE ID_FOD = '{TekstSql(formularz.Id)}' AND ID_KONTA = {idKonta};";
			// Placed first in the list so that it runs before the INSERT and cannot switch off the
			// record being added.
			tekstyZapytan.Add(queryZaktualizujFormularze);

            #region zamówienie
            // More than one item marks the order as Grupowe, and zero or one as Pojedyncze. For
            // example, 3 items give LICZBA_POZ = 3 and RODZAJ_GR = Grupowe.
            int liczbaPozycji = formularz.Pozycje != null ? formularz.Pozycje.Count : 0;
            RodzajZamowieniaEnum rodzaj = liczbaPozycji > 1 ? RodzajZamowieniaEnum.Grupowe : RodzajZamowieniaEnum.Pojedyncze;
            // Both summaries are computed from the same Pozycje list that decides LICZBA_POZ and
            // RODZAJ_GR.
            string numery = ZgrupowaneZamowienia.GetNumery(formularz.Pozycje);
            string nazwyProduktow = ZgrupowaneZamowienia.GetNazwy(formularz.Pozycje);

			#endregion

			StringBuilder sb = new StringBuilder();
            sb.AppendLine("INSERT INTO ALLEGRO_CHECKOUTFORM(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_FOD, KUPUJACY_ID, KUPUJACY_EMAIL, "+
                "KUPUJACY_LOGIN, KUPUJACY_GOSC, KUPUJACY_TELEFON, STATUS, DO_ZAPLATY_KWOTA, DO_ZAPLATY_WALUTA, WIADOMOSC, PLA_ID, PLA_TYP, PLA_OPERATOR, PLA_DATA, " +
                "PLA_WPLACONO_KWOTA, PLA_WPLACONO_WALUTA, ADR_NAZWA, ADR_NAZWISKO, ADR_IMIE, ADR_KRAJ, ADR_KOD_POCZT, ADR_MIEJSCOWOSC, ADR_ULICA, ADR_TELEFON, " +
                "SPOS_DOSTAWY_ID, SPOS_DOSTAWY_NAZWA, PKT_ODB_ID, PKT_ODB_NAZWA, PKT_ODB_OPIS, PKT_ODB_KOD_POCZT, PKT_ODB_MIEJSCOWOSC, PKT_ODB_ULICA, "+
                "KOSZT_DOSTAWY_KWOTA, KOSZT_DOSTAWY_WALUTA, ZAKUP_SMART, CZY_FAKTURA, FV_NAZWA_FIRMY, FV_NAZWISKO, FV_IMIE, FV_KRAJ, FV_KOD_POCZTOWY, FV_MIEJSCOWOSC, FV_ULICA, "+
                "ID_KONTA, DATA_MOD_ALLEGRO, LICZBA_POZ, AUKCJE, AUKCJE_NAZWY, RODZAJ_GR, STATUS_ZAMOWIENIA, STATUS_WYSYLKI) VALUES( ");
            sb.AppendLine($"{indexRekordu},");
            sb.AppendLine("'" + aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            sb.AppendLine("'" + aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            // The user IDs are written as quoted strings here, unlike most other inserts in this
            // class.
            sb.AppendLine($"'{idUzytkownika}',");
            sb.AppendLine($"'{idUzytkownika}',");
            sb.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "',");
            sb.AppendLine("'" + TekstSql(formularz.Id) + "',");
            // Buyer data is accessed without null guards, so formularz.Kupujacy and
            // formularz.SumaDoZaplaty must be set.
            sb.AppendLine("'" + TekstSql(formularz.Kupujacy.Id) + "',");
            sb.AppendLine("'" + TekstSql(formularz.Kupujacy.Email) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.Kupujacy.Login) + "',");
            sb.AppendLine($"'{Convert.ToInt16(formularz.Kupujacy.CzyKontoGoscia)}',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.Kupujacy.Telefon) + "',");
            sb.AppendLine($"{(int)formularz.Status},");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.SumaDoZaplaty.Kwota));
            sb.AppendLine("'" + _ogolna.Escape(formularz.SumaDoZaplaty.Waluta) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.WiadomoscOdKupujacego) + "',");
            sb.AppendLine("'" + TekstSql(formularz.Platnosc?.Id ?? string.Empty) + "',");
            // A missing payment falls back to the Brak values of the payment type and operator
            // enums.
            sb.AppendLine($"{(int)(formularz.Platnosc?.Typ ?? TypPlatnosciAllegro.Brak)},");
            sb.AppendLine($"{(int)(formularz.Platnosc?.Operator ?? OperatorPlatnosciAllegro.Brak)},");
            // Without payment data the finish date becomes DateTime.MinValue in the usual format,
            // and the paid amount below becomes 0.00.
            sb.AppendLine("'" + (formularz.Platnosc?.DataUkonczenia.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) ?? DateTime.MinValue.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura)) + "',");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.Platnosc?.WplaconaKwota?.Kwota ?? 0));
            sb.AppendLine("'" + TekstSql(formularz.Platnosc?.WplaconaKwota?.Waluta ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.NazwaFirmy ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.Nazwisko ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.Imie ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.KodKraju ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.KodPocztowy ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.Miejscowosc ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.Ulica ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.AdresKupujacego?.Telefon ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.IdSposobuDostawy) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.NazwaSposobuDostawy) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.Id ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.Nazwa ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.Opis ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.KodPocztowy ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.Miejscowosc ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.PunktOdbioru?.Ulica ?? string.Empty) + "',");
            sb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", formularz.KosztDostawy?.Kwota ?? 0));
            sb.AppendLine("'" + TekstSql(formularz.KosztDostawy?.Waluta ?? string.Empty) + "',");
            sb.AppendLine($"'{Convert.ToInt16(formularz.CzyZakupSmart)}',");
            sb.AppendLine($"'{Convert.ToInt16(formularz.CzyWystawicFakture)}',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.NazwaFirmy ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Nazwisko ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Imie ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.KodKraju ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.KodPocztowy ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Miejscowosc ?? string.Empty) + "',");
            sb.AppendLine("'" + _ogolna.Escape(formularz.DaneDoFaktury?.Ulica ?? string.Empty) + "',");
            sb.AppendLine($"{idKonta},");
            sb.AppendLine("'" + formularz.DataAktualizacjiAllegro.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura) + "',");
            sb.AppendLine($"{liczbaPozycji}, ");
            // Escape is given an extra argument here and for the names below (200 and 500), unlike
            // the single-argument calls elsewhere.
            sb.AppendLine("'" + _ogolna.Escape(numery, 200) + "',");
            sb.AppendLine("'" + _ogolna.Escape(nazwyProduktow, 500) + "',");
            sb.AppendLine($"{(int)rodzaj},");
            // Order and shipping statuses fall back to the Brak members when StatusZamowienia is
            // null, and are stored as integers.
            sb.AppendLine($"{Convert.ToInt32(formularz.StatusZamowienia?.Status ?? MODEL.StatusZamowieniaEnum.Brak)} ,");
            sb.AppendLine($"{Convert.ToInt32(formularz.StatusZamowienia?.StatusWysylki ?? MODEL.StatusWysylkiEnum.Brak)} );");


            tekstyZapytan.Add(sb.ToString());


            // Lines are inserted only when Pozycje is non-empty; a form without lines still gets
            // its header row.
            if (formularz.Pozycje != null && formularz.Pozycje.Any())
            {
                foreach (var pozycja in formularz.Pozycje)
                {
                    StringBuilder pozsb = new StringBuilder();
                    pozsb.AppendLine("INSERT INTO ALLEGRO_CHECKOUTFORM_IT(ID, ID_FOD, ID_LINII, ID_OFERTY, NAZWA_OFERTY, ID_ZEWN_OFERTY, CENA, CENA_WALUTA, CENA_ORYG, CENA_ORGY_WALUTA, LICZBA, CZY_AKTYWNY) VALUES(");
                    pozsb.AppendLine("gen_id(GEN_ALLEGRO_CHECKOUTFORM_IID,1),");
                    // Each line carries the form's text ID as ID_FOD together with its own line
                    // ID.
                    pozsb.AppendLine("'" + TekstSql(formularz.Id) + "',");
                    pozsb.AppendLine("'" + TekstSql(pozycja.Id) + "',");
                    pozsb.AppendLine("'" + TekstSql(pozycja.IdOferty) + "',");
                    pozsb.AppendLine("'" + _ogolna.Escape(pozycja.NazwaOferty) + "',");
                    pozsb.AppendLine("'" + _ogolna.Escape(pozycja.IdZewnetrzneOferty) + "',");
                    // Cena and OryginalnaCena are dereferenced without guards, so each line must
                    // carry both price objects.
                    pozsb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", pozycja.Cena.Kwota));
                    pozsb.AppendLine("'" + TekstSql(pozycja.Cena.Waluta) + "',");
                    pozsb.AppendLine(string.Format(_ogolna.Kultura, "{0:0.00},", pozycja.OryginalnaCena.Kwota));
                    pozsb.AppendLine("'" + TekstSql(pozycja.OryginalnaCena.Waluta) + "',");
                    pozsb.AppendLine($"{pozycja.Liczba}, ");
                    pozsb.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "' );");
                    tekstyZapytan.Add(pozsb.ToString());
                }
            }

            // The result of the batch is not inspected, so a failed insert is not reflected in the
            // returned key.
            _ogolna.Baza.UruchomNonQuery(tekstyZapytan);
            return indexRekordu;
        }

        /// <summary>
        /// Builds the three statements that switch off one stored post-purchase form by its
        /// generated record ID: the form row itself, its items and its shipments.
        /// </summary>
        private List<string> UsunForularzQueries(int idRekordu)
        {
            #region KWERENDY
            string queryZaktualizujFormularze = "UPDATE ALLEGRO_POST_BUY_FORM_DATA SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' WHERE ID = " + idRekordu.ToString();
            string queryZaktualizujForm_itemy = "UPDATE ALLEGRO_POST_BUY_FORM_ITEM SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' WHERE ID_POST_BUY_FORM = " + idRekordu.ToString();
            string queryZaktualizujPrzesylki = "UPDATE ALLEGRO_SHIPMENT SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' WHERE ID_POST_BUY_FORM = " + idRekordu.ToString();

            return new List<string>() { queryZaktualizujFormularze, queryZaktualizujForm_itemy, queryZaktualizujPrzesylki };
            #endregion
        }

        /// <summary>
        /// Soft delete of one form record; true when the three UPDATEs together affected at least
        /// one row, so an already-deactivated record still returns true.
        /// </summary>
        public bool UsunFormularz(int idRekordu)
        {
            List<string> tekstyZapytan = UsunForularzQueries(idRekordu);
            return _ogolna.Baza.UruchomNonQuery(tekstyZapytan)>0;
        }

        /// <summary>
        /// Reads active post-purchase forms for display, joined with the account. Subqueries add
        /// the summed item quantity, the first item title, the delivery method name and the country
        /// names.
        /// </summary>
        public List<TransakcjaDoWyswietlenia> PobierzTransakcje(DateTime dataOd, DateTime dataDo, ParametryPobieraniaTransakcji parametry)
        {
            List<TransakcjaDoWyswietlenia> wynik = new List<TransakcjaDoWyswietlenia>();
            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT pbfd.*, ");
            // A form with no item rows gets NULL for the sum and for the title.
            sbQuery.AppendLine(" (SELECT SUM(QUANTITY) FROM ALLEGRO_POST_BUY_FORM_ITEM WHERE ID_POST_BUY_FORM = pbfd.ID ) AS ITEM_QUANTITY, ");
            sbQuery.AppendLine(" (SELECT FIRST 1 TITLE FROM ALLEGRO_POST_BUY_FORM_ITEM WHERE ID_POST_BUY_FORM = pbfd.ID ) AS ITEM_NAME, ");
            sbQuery.AppendLine(" k.NAZWA AS NAZWA_KONTA, ");
            // The delivery method name is looked up among active methods for the account's own
            // country, matching the per-country rows stored by ZapiszSposobyDostawy.
            sbQuery.AppendLine(" (SELECT NAZWA FROM ALLEGRO_SPOSOB_DOSTAWY WHERE AKTYWNY = '" + (int)UstawienieTak.Tak + "' AND ID_KRAJU = k.ID_KRAJU AND ID_SPOSOBU = pbfd.SHIPMENT_ID) AS SPOSOB_DOSTAWY, ");
            // Country names are resolved from the list stored for the account's country
            // (ID_KRAJU_REQ), as written by ZapiszKraje.
            sbQuery.AppendLine(" (SELECT NAZWA FROM ALLEGRO_KRAJ WHERE ID_KRAJU = pbfd.INVOICE_COUNTRY AND ID_KRAJU_REQ = k.ID_KRAJU) AS INVOICE_NAZWA_KRAJU,");
            sbQuery.AppendLine(" (SELECT NAZWA FROM ALLEGRO_KRAJ WHERE ID_KRAJU = pbfd.SHIPMENT_COUNTRY AND ID_KRAJU_REQ = k.ID_KRAJU) AS SHIPMENT_NAZWA_KRAJU,");
            sbQuery.AppendLine(" (SELECT NAZWA FROM ALLEGRO_KRAJ WHERE ID_KRAJU = pbfd.GD_COUNTRY AND ID_KRAJU_REQ = k.ID_KRAJU) AS GD_NAZWA_KRAJU");
            sbQuery.AppendLine("FROM ALLEGRO_POST_BUY_FORM_DATA pbfd ");
            sbQuery.AppendLine(" LEFT OUTER JOIN ALLEGRO_KONTO k ON (pbfd.ID_KONTA = k.ID) ");
            sbQuery.AppendLine(" WHERE pbfd.AKTYWNY = '" + (int)UstawienieTak.Tak + "' ");

            // DateTime.MinValue means "no lower bound". The date is written as month/day/year from
            // midnight, so day 5 of month 3 gives '3/5/yyyy 00:00:00'.
            if (dataOd > DateTime.MinValue)
            {
                sbQuery.AppendLine($" AND pbfd.DATE_RECV >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");
            }

            // The upper bound runs to 23:59:59 of the given day, so the whole end day is included.
            if (dataDo > DateTime.MinValue)
            {
                sbQuery.AppendLine($" AND pbfd.DATE_RECV <= '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");
            }

            // The nick is used as a LIKE pattern; without wildcards in the text it behaves as an
            // exact match.
            if (!string.IsNullOrWhiteSpace(parametry.NickKupujacego))
            {
                sbQuery.AppendLine(" AND pbfd.BYER_LOGIN LIKE '" + _ogolna.Escape(parametry.NickKupujacego) + "'");
            }

            if (!string.IsNullOrWhiteSpace(parametry.EmailKupujacego))
            {
                // The e-mail filter works the same way as the nick filter and is added only for
                // non-blank input.
                sbQuery.AppendLine(" AND pbfd.BUYER_EMAIL LIKE '" + _ogolna.Escape(parametry.EmailKupujacego) + "'");
            }


            // Sorts descending by the first selected column, which comes from pbfd.*.
            sbQuery.AppendLine("ORDER BY 1 DESC" );
            DataTable dataTab = _ogolna.Baza.UruchomQuery(sbQuery.ToString());
            if (dataTab != null && dataTab.Rows.Count>0)
            { 
                foreach(DataRow row in dataTab.Rows)
                { 
                    // Every row is mapped with the shared culture; an empty or null result gives
                    // an empty list.
                    TransakcjaDoWyswietlenia pozycja = TransakcjaDoWyswietleniaKonwerter.Konwertuj(row, _ogolna.Kultura);
                    wynik.Add(pozycja);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Replaces delivery methods country by country. For each distinct IdKraju, the currently
        /// active rows are switched off and the new ones inserted in one batch; for example,
        /// methods for countries 1, 1 and 2 give two batches.
        /// </summary>
        public bool ZapiszSposobyDostawy(List<SposobDostawyAllegro> sposoby)
        {
            int rekordyZapisane = 0;
            //pobierz unikalne id krajów
            foreach(var idKraju in sposoby.Select(x=>x.IdKraju).Distinct().ToList())
            {
                // The methods of the current country are picked out of the full input list, so
                // each batch contains only its own country's rows.
                List<SposobDostawyAllegro> pobraneSposoby = sposoby.Where(x => x.IdKraju == idKraju).ToList();
                List<string> tekstyQuery = new List<string>();
                // The deactivation is placed first in the batch so the rows inserted after it stay
                // active.
                tekstyQuery.Add("UPDATE ALLEGRO_SPOSOB_DOSTAWY SET AKTYWNY = '" + (int)UstawienieNie.Nie + "' " +
                    $"WHERE ID_KRAJU = {idKraju} AND AKTYWNY = '" + (int)UstawienieTak.Tak + "';");

                //doadaj rekordy

                foreach (SposobDostawyAllegro spos in pobraneSposoby)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(" INSERT INTO ALLEGRO_SPOSOB_DOSTAWY(ID, AKTYWNY, ID_KRAJU, WERSJA, ID_SPOSOBU, NAZWA, TYP_PLATNOSCI, CZAS_OD, CZAS_DO) VALUES( ");
                    sb.AppendLine("gen_id(GEN_ALLEGRO_SD_ID, 1),");
                    sb.AppendLine("'" + ((int)UstawienieTak.Tak).ToString() + "',");
                    sb.AppendLine($"{spos.IdKraju},");
                    sb.AppendLine($"{spos.Wersja},");
                    sb.AppendLine($"{spos.IdAllegro},");
                    sb.AppendLine("'" + _ogolna.Escape(spos.Nazwa ?? string.Empty) + "',");
                    sb.AppendLine($"{(int)spos.TypPlatnosci},");
                    sb.AppendLine($"{spos.CzasDostawyOd},");
                    sb.AppendLine($"{spos.CzasDostawyDo} );");
                    tekstyQuery.Add(sb.ToString());
                }
                // Counts from all country batches are summed; an empty input list runs no batch
                // and returns false.
                rekordyZapisane += _ogolna.Baza.UruchomNonQuery(tekstyQuery);
            }
            return rekordyZapisane > 0;
        }

        /// <summary>
        /// Replaces the country lists, grouped by the country they were fetched for
        /// (PobraneDlaKraju). All DELETEs and INSERTs go into a single batch, each DELETE placed
        /// before its group's inserts.
        /// </summary>
        public bool ZapiszKraje(List<KrajAllegro> kraje)
        {
            // Old country rows are physically deleted here, not deactivated, so no history of
            // earlier lists remains.
            List<string> tekstyQuery = new List<string>();
            //pobierz unikalne id krajów
            foreach (int id in kraje.Select(x=>x.PobraneDlaKraju).Distinct().ToList())
            {
                //jeżeli kraje dla danego multikonta aktualnie istnieja, usuń wszystkie
                tekstyQuery.Add("DELETE FROM ALLEGRO_KRAJ WHERE ID_KRAJU_REQ = " + id.ToString());

                //doadaj rekordy

                foreach (KrajAllegro kraj in kraje.Where(x => x.PobraneDlaKraju == id).ToList())
            {
                    StringBuilder sb = new StringBuilder();
					// ID_KRAJU_REQ holds the requesting country and ID_KRAJU the listed one;
					// PobierzTransakcje joins on both.
					sb.AppendLine("INSERT INTO ALLEGRO_KRAJ(ID, ID_KRAJU_REQ, ID_KRAJU, NAZWA) VALUES( ");
                    sb.AppendLine("gen_id(GEN_ALLEGRO_KRAJ_ID, 1),");
                    sb.AppendLine($"{kraj.PobraneDlaKraju},");
                    sb.AppendLine($"{kraj.IdKraju},");
                    sb.AppendLine("'" + _ogolna.Escape(kraj.Nazwa ?? string.Empty) + "' );");
                    tekstyQuery.Add(sb.ToString());
                }
            }
            // An empty input produces an empty batch, and the method returns whatever
            // UruchomNonQuery reports for it compared with zero.
            return _ogolna.Baza.UruchomNonQuery(tekstyQuery) > 0;
        }

        /// <summary>
        /// Inserts REST delivery methods as new rows in ALLEGRO_DELIVERY_METHOD; unlike
        /// ZapiszSposobyDostawy, no earlier rows are deactivated or deleted first, so repeated
        /// calls add rows again.
        /// </summary>
        public bool ZapiszSposobyDostawyRest(List<SposobDostawyAllegroRest> sposoby)
        {
            int rekordyZapisane = 0;
            List<string> tekstyQuery = new List<string>();
            
            // The input list is used directly without grouping, and all inserts run in one batch.
            List<SposobDostawyAllegroRest> pobraneSposoby = sposoby;

            //doadaj rekordy

            foreach (SposobDostawyAllegroRest spos in pobraneSposoby)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(" INSERT INTO ALLEGRO_DELIVERY_METHOD(ID, ID_METODY, NAZWA, TYP_PLATNOSCI) VALUES( ");
                sb.AppendLine("gen_id(GEN_ALLEGRO_DLV_METHOD_ID, 1),");
                sb.AppendLine("'" + TekstSql(spos.IdAllegro) + "',");


                sb.AppendLine("'" + _ogolna.Escape(spos.Nazwa ?? string.Empty) + "',");

                sb.AppendLine($"{(int)spos.TypPlatnosci} );");
                tekstyQuery.Add(sb.ToString());
            }
            // True when the batch reported at least one affected row; an empty list yields an
            // empty batch.
            rekordyZapisane += _ogolna.Baza.UruchomNonQuery(tekstyQuery);

            return rekordyZapisane > 0;
        }

        /// <summary>
        /// Records one log row per parcel-list transfer, all in one batch and all sharing the same
        /// timestamp and user for the audit columns.
        /// </summary>
        public bool ZapiszLogPrzekazanaListu(List<LogPrzekazanaListuDoZapisu> logi, int idUzytkownika)
        {
            List<string> tekstyZapytan = new List<string>();

            // Taken once before the loop, so every log in the batch carries an identical creation
            // time.
            DateTime aktualnaData = DateTime.Now;
            foreach(LogPrzekazanaListuDoZapisu log in logi)
            {

                // CZY_AKTYWNY is written as the literal '1' here, not through UstawienieTak. The
                // status description is escaped with an extra argument of 100.
                string zapytanie = $@"INSERT INTO ALLEGRO_LOG_LISTU(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_FORM, ID_FORM_REST, ID_KONTA, ID_SELLER, ID_LIST, NR_LIST, METODA, STATUS, STATUS_OPIS)
                VALUES(
                    gen_id(GEN_ALLEGRO_LOG_LISTU_ID, 1),
                    '{aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura)}',
                    '{aktualnaData.ToString(_ogolna.FORMAT_DATY, _ogolna.Kultura)}',
                    {idUzytkownika},
                    {idUzytkownika},
                    '1',
                    {log.IdFormularza},
                    '{TekstSql(log.IdFormularzaRest)}',
                    {log.IdKonta},
                    {log.IdSprzedawcy},
                    {log.IdListu},
                    '{TekstSql(log.NumerListu)}',
                    {(int)log.Metoda},
                    {(int)log.Status},
                    '{_ogolna.Escape(log.OpisStatusu, 100)}'); ";
                tekstyZapytan.Add(zapytanie);
            }
            
            // An empty logi list produces an empty batch and the result reflects whatever
            // UruchomNonQuery reports for it.
            return _ogolna.Baza.UruchomNonQuery(tekstyZapytan) > 0;
        }

        /// <summary>
        /// Loads one account by key without checking AKTYWNY, so accounts switched off by UsunKonto
        /// can still be read here.
        /// </summary>
        public KontoAllegro PobierzKonto(int id)
        {
            string zapytanie = $@"SELECT * FROM ALLEGRO_KONTO WHERE ID = {id};";
            DataTable tabele = _ogolna.Baza.UruchomQuery(zapytanie);
            if (tabele != null && tabele.Rows.Count > 0)
            {
                // More than one row for a key is treated as a data error and raises
                // InvalidOperationException.
                if (tabele.Rows.Count > 1)
                {
                    throw new InvalidOperationException($"Znaleziono dwa rekordy z kotami Allegro o id = {id}");
                }
                else
                {
                    return KontoAllegroKonwerter.Konwertuj(tabele.Rows[0], _ogolna.Kultura);
                }
            }
            else
            {
                // A missing account returns null rather than throwing, so callers must check the
                // result.
                return null;
            }
        }
    }
}
