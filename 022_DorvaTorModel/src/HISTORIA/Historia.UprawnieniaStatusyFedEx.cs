/*
 * This partial of Historia keeps the links between users, groups and functions, builds a free-text
 * search filter over shipment fields, counts shipments, writes status changes on LIST together
 * with status-history rows, and loads FedEx shipments with their parcels. All database work goes
 * through Baza: UruchomQuery returns a DataTable, UruchomQueryProste a single integer, and
 * UruchomNonQuery a count of changed rows for one statement or a list of statements. The two
 * Aktualizuj methods replace a link set by deleting every row for the owner and then inserting the
 * given ones, all sent in one command list. FedEx reading joins FEDEX_LIST to LIST, then fetches
 * FEDEX_PACZKA rows in batches of 500 ids and attaches them to the matching records.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.RAPORTY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.HISTORIA
{
    public partial class Historia :
          HistoriaPp
        , ILogowanieUzytkownika
        , IUzytkownicyPoLoginie
        , IUzytkownicyPoPinie
        , IUzytkownicyPoKodzie
        , IHistoriaUprawnienia
        , IBazaDostaw
        , IHistoriaSlowniki
        , IHistoriaSlownikiOdczyt
        , IHistoriaStawkiPodatkow
        , IHistoriaKraje
        , IhistoriaPobieranieKrajow
        , IHistoriaSlownikPaczek
        , IHistoriaList
        , IBazaUstawien
        , IHistoriaStatusow
        , IZmianaStatusuNaZamkniety
        , IHistoriaDodanieStatusuCmd
        , IRepozytoriumRaportow
        , IZarzadzanieRaportami
        , IHistoriaPatronService
        , IHistoriaInPostService
        , IHistoriaDpd
        , IHistoriaRozliczeniaPobran
        , IUsuwanieListu
        , IPobieraListyHistoryczneDoPowiadomien
        , IHistoriaDaneUzytkownika
        , IHistoriaDaneDoRozliczeniaPobrania
        , IHistoriaStanyHistoryczne
        , IHistoriaZapisStanow
        , IPocztaWyszukiwaniePlacowek
        , IHistoriaManifest
    {

        /// <summary>
        /// Returns the user's groups that are active, or an empty list when the query gives null or
        /// no rows. The WHERE test on gr.CZY_AKTYWNY also drops link rows that have no matching
        /// group, because a null column never equals '1'.
        /// </summary>
        public List<Grupa> PobierzGrupyUzytkownika(int idUzytkownika)
        {
            string query = @"SELECT gr.* 
                    FROM UZYTKOWNIK_2_GRUPA u2g 
                    LEFT OUTER JOIN GRUPA gr ON (u2g.ID_GRUPY = gr.ID) 
                    WHERE
                        gr.CZY_AKTYWNY = '1'
                        AND u2g.ID_UZYTKOWNIKA = " + idUzytkownika;

            var wynik = Baza.UruchomQuery(query);
            var listaGrup = new List<Grupa>();
            if (wynik != null && wynik.Rows.Count > 0)
            {
                foreach (DataRow wiersz in wynik.Rows)
                {
                    var grupa = Grupa.Konwertruj(wiersz);
                    listaGrup.Add(grupa);
                }
            }
            return listaGrup;
        }

        /// <summary>
        /// Turns the function ids found for the user into Funkcja objects through
        /// WszystkieFunkcje().Get. When the query gives null or no rows, Get is not called and an
        /// empty list comes back.
        /// </summary>
        public List<Funkcja> PobierzFunkcjeUzytkownika(int idUzytkownika)
        {
            // DISTINCT merges a function that several of the user's groups grant into one id.
            // Only active groups are taken into account, the same as when groups are read.
            string query = @"SELECT DISTINCT
    g2f.ID_FUNKCJI 
FROM GRUPA_2_FUNKCJA g2f 
WHERE g2f.ID_GRUPY IN
    (SELECT u2g.ID_GRUPY 
    FROM UZYTKOWNIK_2_GRUPA u2g
    INNER JOIN GRUPA gr ON (u2g.ID_GRUPY = gr.ID)
    WHERE gr.CZY_AKTYWNY = '1'
    AND u2g.ID_UZYTKOWNIKA = " + idUzytkownika + " )";

            var wynik = Baza.UruchomQuery(query);
            var lista = new List<Funkcja>();
            if (wynik != null && wynik.Rows.Count > 0)
            {
                var listaFunkcji = new List<int>();
                foreach (DataRow wiersz in wynik.Rows)
                {
                    var idF = Convert.ToInt32(wiersz["ID_FUNKCJI"]);
                    listaFunkcji.Add(idF);
                }
                lista = new WszystkieFunkcje().Get(listaFunkcji);
            }
            return lista;
        }

        /// <summary>
        /// Replaces the user's whole group set. Returns true whenever the reported count of changed
        /// rows is above zero, so clearing a user who had links with an empty list still gives
        /// true, while an empty list for a user with no links gives false.
        /// </summary>
        public bool AktualizujGrupyUzytkownika(int idUzytkownika, List<Grupa> grupy)
        {
            var listaCmd = new List<FbCommand>();
            // The DELETE goes into the list first, so it runs before the inserts; in any other
            // order it would also remove the groups just inserted.
            var cmdUsuwanie = new FbCommand(string.Format("DELETE FROM UZYTKOWNIK_2_GRUPA WHERE ID_UZYTKOWNIKA = {0}", idUzytkownika));
            listaCmd.Add(cmdUsuwanie);
            foreach (var grupa in grupy)
            {
                // Each row's ID comes from the Firebird generator GEN_UZYTKOWNIK_2_GRUPA_ID,
                // advanced by one per insert through gen_id.
                var cmd = new FbCommand(@"INSERT INTO UZYTKOWNIK_2_GRUPA (ID, ID_UZYTKOWNIKA, ID_GRUPY)  VALUES (
                        gen_id(GEN_UZYTKOWNIK_2_GRUPA_ID, 1), 
                        @ID_UZYTKOWNIKA, 
                        @ID_GRUPY
                        )");
                cmd.Parameters.AddWithValue("ID_UZYTKOWNIKA", idUzytkownika);
                cmd.Parameters.AddWithValue("ID_GRUPY", grupa.ID);
                listaCmd.Add(cmd);
            }

            int iloscZmiennychRekordow = Baza.UruchomNonQuery(listaCmd);
            if (iloscZmiennychRekordow > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads every function id linked to one group. Unlike the per-user read, this query
        /// neither checks that the group is active nor removes duplicate ids.
        /// </summary>
        public List<Funkcja> PobierzFunkcjeGrupy(int idGrupy)
        {
            string query = string.Format(@"SELECT g2r.ID_FUNKCJI FROM GRUPA_2_FUNKCJA g2r WHERE g2r.ID_GRUPY = {0}", idGrupy);
            var wynik = Baza.UruchomQuery(query);
            var lista = new List<Funkcja>();
            if (wynik != null && wynik.Rows.Count > 0)
            {
                var listaFunkcji = new List<int>();
                foreach (DataRow wiersz in wynik.Rows)
                {
                    var idF = Convert.ToInt32(wiersz["ID_FUNKCJI"]);
                    listaFunkcji.Add(idF);
                }
                lista = new WszystkieFunkcje().Get(listaFunkcji);
            }
            return lista;
        }

        /// <summary>
        /// Runs the commands from AktualizujFunkcjeGrupyCmd in one call and returns true when the
        /// reported count is above zero, following the same rule as AktualizujGrupyUzytkownika.
        /// </summary>
        public bool AktualizujFunkcjeGrupy(int idGrupy, List<Funkcja> funkcje)
        {
            var listaCOmand = AktualizujFunkcjeGrupyCmd(idGrupy, funkcje);
            int iloscZmiennychRekordow = Baza.UruchomNonQuery(listaCOmand);
            if (iloscZmiennychRekordow > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds one DELETE of all the group's links followed by one INSERT per function. The
        /// DELETE stays first so that the rows it clears are the old links and not the new ones.
        /// </summary>
        private List<FbCommand> AktualizujFunkcjeGrupyCmd(int idGrupy, List<Funkcja> funkcje)
        {
            var listaCmd = new List<FbCommand>();
            var cmdUsuwanie = new FbCommand(string.Format("DELETE FROM GRUPA_2_FUNKCJA WHERE ID_GRUPY = {0}", idGrupy));
            listaCmd.Add(cmdUsuwanie);
            foreach (var funkcja in funkcje)
            {
                var cmd = new FbCommand(@"INSERT INTO GRUPA_2_FUNKCJA (ID, ID_GRUPY, ID_FUNKCJI)  VALUES (
                        gen_id(GEN_GRUPA_2_FUNKCJA_ID, 1), 
                        @ID_GRUPY, 
                        @ID_ROLI)");
                cmd.Parameters.AddWithValue("ID_GRUPY", idGrupy);
                // The parameter is named ID_ROLI, but it carries the function id (funkcja.Id cast
                // to int) into the ID_FUNKCJI column.
                cmd.Parameters.AddWithValue("ID_ROLI", (int)funkcja.Id);
                listaCmd.Add(cmd);
            }

            return listaCmd;
        }

        /// <summary>
        /// Builds an OR-joined SQL condition for a search box and returns an empty string for null
        /// or whitespace input. Shipment numbers NUMER_LP and NUMER_PMS are always searched, and
        /// each flag adds its own recipient or content columns. The text is used as the LIKE
        /// pattern exactly as given, so without wildcards supplied by the caller it matches whole
        /// values only. The result has no surrounding parentheses.
        /// </summary>
        public static string GetListeWarunkow(
            string szukanaWartosc
            , bool odbiorcaNazwa
            , bool odbiorcaNazwisko
            , bool odbiorcaImie
            , bool odbiorcaAdres
            , bool odbiorcaEmail
            , bool odbiorcaTelefon
            , bool kwotaPobrania
            , bool kwotaUbezpieczenia
            , bool opisZawartosci)
        {
            if (!String.IsNullOrWhiteSpace(szukanaWartosc))
            {
                // The value is upper-cased to match the UPPER(...) columns, and each single quote
                // is doubled so it stays inside the SQL literal; for example "o'neil" becomes
                // "O''NEIL".
                szukanaWartosc = szukanaWartosc.ToUpper().Replace("'", "''");
                var filtr = new StringBuilder();
                var listaWarunkow = new List<string>();
                listaWarunkow.Add(" NUMER_LP LIKE '" + szukanaWartosc + "' ");
                listaWarunkow.Add(" NUMER_PMS LIKE '" + szukanaWartosc + "' ");
                if (odbiorcaNazwa)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_NAZWA) LIKE '" + szukanaWartosc + "'");
                }
                if (odbiorcaNazwisko)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_NAZWISKO) LIKE '" + szukanaWartosc + "'");
                }
                if (odbiorcaImie)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_IMIE) LIKE '" + szukanaWartosc + "'");
                }
                if (odbiorcaAdres)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_KOD_POCZTOWY) LIKE '" + szukanaWartosc + "'");
                    listaWarunkow.Add(" UPPER(ODBIORCA_MIASTO) LIKE '" + szukanaWartosc + "'");
                    listaWarunkow.Add(" UPPER(ODBIORCA_NR_LOKALU) LIKE '" + szukanaWartosc + "'");
                    listaWarunkow.Add(" UPPER(ODBIORCA_NUMER_DOMU) LIKE '" + szukanaWartosc + "'");
                    listaWarunkow.Add(" UPPER(ODBIORCA_ULICA) LIKE '" + szukanaWartosc + "'");
                }
                if (odbiorcaEmail)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_EMAIL) LIKE '" + szukanaWartosc + "'");
                }
                if (odbiorcaTelefon)
                {
                    listaWarunkow.Add(" UPPER(ODBIORCA_TELEFON) LIKE '" + szukanaWartosc + "'");
                }
                if (opisZawartosci)
                {
                    listaWarunkow.Add(" UPPER(OPIS_ZAWARTOSCI) LIKE '" + szukanaWartosc + "'");
                }
                // The amount columns are searched only when the text parses as a float under the
                // current culture. They are then compared as text wrapped in %, so a search for
                // "12" also matches an amount whose text contains "12", such as 112.
                var dWartosc = 0f;
                if (float.TryParse(szukanaWartosc, out dWartosc))
                {
                    if (kwotaPobrania)
                    {
                        listaWarunkow.Add(" CAST (POBRANIE_KWOTA AS VARCHAR(50)) LIKE '%" + szukanaWartosc + "%'");
                    }
                    if (kwotaUbezpieczenia)
                    {
                        listaWarunkow.Add(" CAST (UBEZPIECZENIE_KWOTA AS VARCHAR(50)) LIKE '%" + szukanaWartosc + "%'");
                    }
                }

                // Conditions after the first are preceded by an OR line, so three conditions give
                // "A OR B OR C" across separate lines.
                for (int i = 0; i < listaWarunkow.Count; i++)
                {
                    if (i >= 1)
                    {
                        filtr.AppendLine(" OR ");
                    }
                    filtr.AppendLine(listaWarunkow[i]);
                }
                return filtr.ToString();
            }
            return "";
        }

        /// <summary>
        /// Counts rows of LIST marked active.
        /// </summary>
        public int PoliczAktywneRekordy()
        {
            string query = "SELECT COUNT(*) FROM LIST WHERE AKTYWNY = '1'";
            return Baza.UruchomQueryProste(query);
        }


        /// <summary>
        /// cast('Now' as date) is today's date at midnight, so the strict &gt; counts shipments
        /// exported today after 00:00:00 and also any with a later export date.
        /// </summary>
        public int PoliczDzisiejszePaczki()
        {
            string query = "SELECT COUNT(*) FROM LIST WHERE DATA_EKSPORTU > cast('Now' as date)";
            return Baza.UruchomQueryProste(query);
        }



        /// <summary>
        /// Writes a new status onto one LIST row and adds a status-history row built by
        /// QueryListStatusBuilder, both sent in a single UruchomNonQuery call. The update and check
        /// dates are both set to the current time, while the occurrence date comes from the caller.
        /// </summary>
        public bool SetStatus(
            int idListu,
            string symbolStatusu,
            DateTime dataWystapieniaStanu,
            string opis,
            bool czyKonczacy)
        {

            var dataAktualizacji = DateTime.Now;
            var listaZapytanSql = new List<string>();


            var queryLista = new StringBuilder();


            queryLista.AppendLine(" UPDATE LIST SET");
            queryLista.AppendLine("SYMBOL_STATUSU = '" + Escape(symbolStatusu, 10) + "', ");
            queryLista.AppendLine("DATA_AKTUALIZACJI_STATUSU = '" + dataAktualizacji.ToString(FORMAT_DATY, Kultura) + "', ");
            queryLista.AppendLine("DATA_SPRAWDZENIA_STATUSU = '" + dataAktualizacji.ToString(FORMAT_DATY, Kultura) + "', ");
            queryLista.AppendLine("DATA_WYSTAPIENIA_STATUSU = '" + dataWystapieniaStanu.ToString(FORMAT_DATY, Kultura) + "', ");
            queryLista.AppendLine("STATUS_OPIS = '" + Escape(opis, 100) + "',");
            // STATUS_KONIEC is stored as '0' or '1'. Rows holding '1' drop out of
            // GetPrzesylkiDoAktualizacjiStatusu, which reads only rows whose value is null or '0'.
            queryLista.AppendLine(string.Format("{0} = '{1}'", "STATUS_KONIEC", Convert.ToInt16(czyKonczacy)));
            queryLista.AppendLine(string.Format(" WHERE {0} = {1}", "Id", idListu));
            listaZapytanSql.Add(queryLista.ToString());



            var builder = new QueryListStatusBuilder(this);
            // The history row gets the current time as its update date and the caller's date as
            // its occurrence date.
            var queryListStatus = builder.GetInsert(idListu, symbolStatusu, opis, dataAktualizacji, dataWystapieniaStanu);



            listaZapytanSql.Add(queryListStatus);

            var iloscZmienionychListow = Baza.UruchomNonQuery(listaZapytanSql);


            // True needs a reported count above 1, so a single changed row is not enough.
            if (iloscZmienionychListow > 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Touches only the date of the last status check, leaving the status itself unchanged.
        /// Returns false when no row has the given id.
        /// </summary>
        public bool SetDataAktualizacjiStatusu(int idListu)
        {
            var dataAktualizacji = DateTime.Now;
            var queryLista = new StringBuilder();
            queryLista.AppendLine(" UPDATE LIST SET");
            queryLista.AppendLine("DATA_SPRAWDZENIA_STATUSU = '" + dataAktualizacji.ToString(FORMAT_DATY, Kultura) + "' ");
            queryLista.AppendLine(string.Format(" WHERE {0} = {1}", "Id", idListu));
            var iloscZmienionychListow = Baza.UruchomNonQuery(queryLista.ToString());
            if (iloscZmienionychListow >= 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [Obsolete("Użyj metody zbiorczej aby było szybciej")]
        public bool SetStatusZamkniecia(int idListu, string symbolStatusu, DateTime dataWystapieniaStanu, string numerDpp)
        {
            return SetStatusZamkniecia(new List<int>() { idListu }, dataWystapieniaStanu, numerDpp);
        }

        /// <summary>
        /// Marks many shipments as finished. A null or empty id list throws before any SQL is
        /// built. The ids are split by IntUtils.PodzielNaGrupy with a group size of 1500, with one
        /// UPDATE per group, and one history insert follows for each id; everything runs in a
        /// single UruchomNonQuery call.
        /// </summary>
        public bool SetStatusZamkniecia(List<int> idListu, DateTime dataWystapieniaStanu, string numerDpp)
        {
            if (idListu?.Any() != true)
            {
                throw new InvalidOperationException("Nie można ustawić statusu zamknięcia: " + numerDpp + " valrelio nie podano identyfikatorów listów");
            }
            var listaZapytanSql = new List<string>();
            // The symbol and description of StatusAplikacji.Zakonczony are escaped once and then
            // reused by every UPDATE and every history insert.
            var escapedSymbol = Escape(StatusAplikacji.Zakonczony.ToString());
            var escapedDuzyOpis = Escape(StatusAplikacji.Zakonczony.GetOpis());
            foreach (var item in IntUtils.PodzielNaGrupy(idListu, 1500))
            {
                var ids = Laczenie.ZlaczKlauzuleIN(item.Identyfikatory);
                var queryLista = new StringBuilder();
                queryLista.AppendLine(" UPDATE LIST SET");
                queryLista.AppendLine("SYMBOL_STATUSU = '" + escapedSymbol + "', ");
                queryLista.AppendLine("STATUS_OPIS = '" + escapedDuzyOpis + "',");
                // DateTime.Now is read again for each group, so the update times of separate
                // groups can differ slightly.
                queryLista.AppendLine("DATA_AKTUALIZACJI_STATUSU = '" + DateTime.Now.ToString(FORMAT_DATY, Kultura) + "', ");
                queryLista.AppendLine("DATA_WYSTAPIENIA_STATUSU = '" + dataWystapieniaStanu.ToString(FORMAT_DATY, Kultura) + "', ");
                // The closing date is set to the same value as the status occurrence date.
                queryLista.AppendLine("DATA_ZAMKNIECIA = '" + dataWystapieniaStanu.ToString(FORMAT_DATY, Kultura) + "', ");
                queryLista.AppendLine("NUMER_DWP = '" + Escape(numerDpp) + "'");
                queryLista.AppendLine(" WHERE Id IN(" + ids + ");");
                listaZapytanSql.Add(queryLista.ToString());
            }

            var builder = new QueryListStatusBuilder(this);
            foreach (var id in idListu)
            {
                // Both date arguments of the history row are the occurrence date, whereas
                // SetStatus passes the current time as the first one.
                var queryZListStatus = builder.GetInsert(id, escapedSymbol, escapedDuzyOpis, dataWystapieniaStanu, dataWystapieniaStanu);
                listaZapytanSql.Add(queryZListStatus);
            }

            var iloscZmienionychListow = Baza.UruchomNonQuery(listaZapytanSql);

            // Any count of one or more counts as success. A count of zero does not return false
            // but throws, with the count and the number of requested ids in the message.
            if (iloscZmienionychListow >= 1)
            {
                return true;
            }
            else
            {
                throw new ApplicationException("Niepoprawna ilość zmienionych listów: " + iloscZmienionychListow + string.Format(". Do zmiany: {0}", idListu.Count));
            }
        }

        /// <summary>
        /// Counts every active shipment, including those whose STATUS_KONIEC is '1', even though
        /// GetPrzesylkiDoAktualizacjiStatusu leaves those out.
        /// </summary>
        internal int PoliczListyDoAktualizacjiStatusu()
        {
            string query = "SELECT COUNT(*) FROM LIST WHERE AKTYWNY='1'";
            return Baza.UruchomQueryProste(query);
        }



        /// <summary>
        /// Loads active shipments whose status is not marked as final, using the select from
        /// DaneListuDoWyswietlenia with a WHERE clause appended.
        /// </summary>
        public List<DaneListuDoWyswietlenia> GetPrzesylkiDoAktualizacjiStatusu()
        {
            var lista = new List<DaneListuDoWyswietlenia>();
            var queryLista = DaneListuDoWyswietlenia.GetSelect();
            queryLista += " WHERE l.AKTYWNY = '1' AND (l.STATUS_KONIEC is null OR l.STATUS_KONIEC = '0')";
            var wynik = Baza.UruchomQuery(queryLista);

            if (wynik != null && wynik.Rows.Count > 0)
            {
                foreach (DataRow wiersz in wynik.Rows)
                {
                    // The active values of the StanowiskoPracy dictionary are handed to each row's
                    // conversion.
                    var wartosciSlownikoweListu = FiltrWartosciSlownika.GetAktywne(WartosciSlownikowe, SlownikDefionowany.StanowiskoPracy);
                    var element = DaneListuDoWyswietlenia.Konwertuj(wiersz, Kultura, FORMAT_DATY, wartosciSlownikoweListu);
                    lista.Add(element);
                }
            }
            return lista;
        }

        private string GetUpdateStatusQuery(int idListu, string symbolStatusu, DateTime dataWystapieniaStanu, string numerDpp)
        {
            var query = new StringBuilder();
            return query.ToString();
        }

        #region FEDEX

        /// <summary>
        /// Loads active FedEx shipments with their parcels. A blank guidKonta matches only rows
        /// whose GUID_KONTA is an empty string. The status flags are joined with AND, so setting
        /// both leaves only NaPaczkomacie. An idListu of zero or less and dates equal to
        /// DateTime.MinValue switch their filters off. Rows are sorted descending by the first
        /// selected column.
        /// </summary>
        public List<RekordListuFedEx> GetListyFedEx(int idListu, bool czyDoWydania, bool czyZeStatusem, DateTime dataOd, DateTime dataDo, string guidKonta)
        {
            var lista = new List<RekordListuFedEx>();
            var query = new StringBuilder();
            query.AppendLine("SELECT fl.*, ");
            query.AppendLine(SelectZList());
            query.AppendLine(" FROM FEDEX_LIST fl ");
            query.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");
            query.AppendLine(" WHERE l.AKTYWNY = '1'");
            if (!String.IsNullOrWhiteSpace(guidKonta))
            {
                // new Guid throws FormatException on text that is not a GUID. Format "N" gives 32
                // hex digits without hyphens, upper-cased here to match the stored form.
                query.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "' ");
            }
            else
            {
                query.AppendLine(" AND l.GUID_KONTA = '' ");
            }
            if (czyDoWydania)
            {
                query.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.NaPaczkomacie));
            }
            if (czyZeStatusem)
            {
                query.AppendLine(string.Format(" AND l.SYMBOL_STATUSU IN ('{0}','{1}') ", StatusAplikacji.NaPaczkomacie, StatusAplikacji.Zakonczony));
            }
            if (idListu > 0)
            {
                query.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }
            if (dataOd > DateTime.MinValue)
            {
                // The literal is written in month/day/year order from the start of the day, while
                // the end date uses 23:59:59, so the last day is included in full.
                query.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }
            if (dataDo > DateTime.MinValue)
            {
                query.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }

            query.AppendLine(" ORDER BY 1 desc ");


            var wynik = Baza.UruchomQuery(query.ToString());

            if (wynik != null && wynik.Rows.Count > 0)
            {
                for (int i = 0; i < wynik.Rows.Count; i++)
                {
                    // LP numbers the records 1, 2, 3 in the order of the result.
                    var element =
                        new RekordListuFedEx
                        { LP = i + 1 };
                    element.Konwertuj(wynik.Rows[i], Kultura, FORMAT_DATY);
                    UzupelnijDanezList(element, wynik.Rows[i]);
                    lista.Add(element);
                }
                // The parcels for all loaded records are fetched in batches and attached through
                // PrzypiszPaczki.DoListow.
                GetPaczkiFedEx(lista);
            }
            else
            {
                lista = new List<RekordListuFedEx>();
            }

            return lista;
        }



        public List<RekordPaczkiFedEx> GetPaczkiFedEx(int idListu)
        {
            var ids = new List<int>();
            ids.Add(idListu);
            return GetPaczkiFedEx(ids);
        }



        /// <summary>
        /// Gathers the records' ids, fetches their parcels in batches and lets
        /// PrzypiszPaczki.DoListow attach them to the records.
        /// </summary>
        public void GetPaczkiFedEx(List<RekordListuFedEx> listyBezPaczek)
        {
            var ids = listyBezPaczek.Select(lp => lp.ID).ToList();
            var paczki = GetPaczkiFedEx(ids);
            PrzypiszPaczki.DoListow(listyBezPaczek, paczki);
        }

        /// <summary>
        /// Runs one FEDEX_PACZKA query per batch of up to 500 ids and merges all rows into one
        /// list. The batch count is count/500 passed through Zaokraglanie.WGoreDoCalkowitej;
        /// rounding up, 1201 ids give 3 batches of 500, 500 and 201. An empty id list gives zero
        /// batches and no query.
        /// </summary>
        public List<RekordPaczkiFedEx> GetPaczkiFedEx(List<int> idListowFedEx)
        {
            var lista = new List<RekordPaczkiFedEx>();
            var rozmiar = 500;
            var iloscIteracji = Zaokraglanie.WGoreDoCalkowitej(idListowFedEx.Count / (float)rozmiar);
            for (int it = 0; it < iloscIteracji; it++)
            {
                var podzielonaLista = new List<int>();
                for (int i = 0; i < rozmiar; i++)
                {
                    var index = it * rozmiar + i;
                    // Stops filling the last batch once the index reaches the end of the id list,
                    // so that batch can be shorter than 500.
                    if (index == idListowFedEx.Count)
                    {
                        break;
                    }
                    podzielonaLista.Add(idListowFedEx[index]);
                }


                var query = new StringBuilder();
                // The {0} placeholder receives the batch ids joined by Laczenie.ZlaczKlauzuleIN.
                // The column name comes from KPPFedEx.LIST_ID.
                query.AppendLine(@"SELECT * FROM FEDEX_PACZKA WHERE " + KPPFedEx.LIST_ID + @" IN({0})");
                string strQuery = string.Format(query.ToString(), Laczenie.ZlaczKlauzuleIN(podzielonaLista));

                var wynik = Baza.UruchomQuery(strQuery);
                // A null result is skipped, so that batch adds no parcels.
                if (wynik != null)
                {
                    foreach (DataRow wiersz in wynik.Rows)
                    {
                        var element = PaczkaFedExKonwerter.Konwertuj(wiersz);
                        lista.Add(element);
                    }
                }
            }

            return lista;
        }




        /// <summary>
        /// Returns one FedEx shipment with its parcels, or null when no row matches. More than one
        /// matching row throws, with the serialized result in the message.
        /// </summary>
        public RekordListuFedEx GetListFedEx(int idListu)
        {
            RekordListuFedEx element = null;
            var query = new StringBuilder();
            query.AppendLine("SELECT FEDEX_LIST.*, ");

            query.AppendLine(SelectZList());
            query.AppendLine("FROM FEDEX_LIST ");
            query.AppendLine("LEFT OUTER JOIN LIST l ON FEDEX_LIST.ID = l.ID ");
            query.AppendLine(string.Format("WHERE FEDEX_LIST.ID = {0}", idListu));

            var wynik = Baza.UruchomQuery(query.ToString());

            if (wynik == null || wynik.Rows.Count == 0)
            {
                element = null;
            }
            else if (wynik.Rows.Count == 1)
            {
                element = new RekordListuFedEx();
                element.Konwertuj(wynik.Rows[0], Kultura, FORMAT_DATY);
                UzupelnijDanezList(element, wynik.Rows[0]);
                // Parcels are fetched through the single-id overload, which wraps the id in a list
                // and uses the batch query.
                var paczki = GetPaczkiFedEx(element.ID);
                element.SetPaczki(paczki);
            }
            else
            {
                throw new ApplicationException("Znaleziono więcej niż 1 obiekt dla danego Id: " + Serializacja.SerializeObjectToString(wynik));
            }

            return element;
        }


        #endregion
    }
}
