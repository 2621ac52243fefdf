/*
 * Stores and reads shipment history, shipment labels, shipment log messages, settings and
 * dictionary values in a Firebird database, with every call going through the Baza wrapper. The
 * configuration constructor builds Baza, fixes a pl-PL culture with a dash date separator and a
 * dot decimal separator, and probes the connection by reading the schema version. From then on,
 * every date or number written into SQL text goes through that culture and FORMAT_DATY. Deletions
 * here are soft: rows get CZY_AKTYWNY set to '0', and the label, log, parcel and settings readers
 * filter on the active flag. A settings change pairs a deactivating update with a fresh insert and
 * passes both to Baza in one call, and three dictionary loaders also cache their results in public
 * properties.
 */
using FirebirdSql.Data.FirebirdClient;
using MySql.Data.MySqlClient;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using ZwroconaEtykieta = DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.HISTORIA
{
    #region KLASY HISTORIIA

    /// <summary>
    /// Implements the history, label, dictionary and settings interfaces over one database
    /// connection. Kultura and Baza are the shared state that nearly every method depends on.
    /// </summary>
    public class HistoriaPp : IBazaUstawien, IHistoriaDodajList, IHistoriaDodajDaneListu, IHistoriaUsunZapisanaEtykiete, IHistoriaSlownikPaczek, IHistoriaWartosciSlownikaKrajow, IHistoriaPobieraneEtykiety, IHistoriaOgolna
    {
        public readonly int WYMAGANA_WERSJA_DB = 66; //UWAGA, ustaw kiedy chcesz przymusowo zaktualizowa� baz�

        public readonly int WERSJA_DB = 211; //aktualny stan bazy

        /// <summary>
        /// A custom pattern is used, so '/' prints the culture's date separator and ':' its time
        /// separator. With Kultura the date parts come out joined by '-', and FFF drops trailing
        /// zeros of the milliseconds.
        /// </summary>
        public string FORMAT_DATY { get { return "MM/dd/yyyy HH:mm:ss.FFF"; } }
        /// <summary>
        /// Set by the configuration constructor and used to format every date or number embedded in
        /// SQL text, and to parse the shipment dates read back in UzupelnijDanezList.
        /// </summary>
        public CultureInfo Kultura { get; protected set; }
        /// <summary>
        /// Only the configuration constructor assigns it, so an instance made with the
        /// parameterless constructor has no database to talk to.
        /// </summary>
        public Baza Baza { get; protected set; }
        /// <summary>
        /// Holds the result of the single probe made at construction and is not refreshed by
        /// anything in this class.
        /// </summary>
        public bool CzyPolaczeniePrawidlowe { get; protected set; }

        /// <summary>
        /// PobierzWartosciSlownikowe() fills WartosciSlownikowe, PobierzKraje fills Kraje and
        /// PobierzWartosciSlownikaPaczek fills WartosciSlownikaPaczek. Each list stays null until
        /// its loader has run once.
        /// </summary>
        public List<WartoscSlownika> WartosciSlownikowe { get; protected set; }
        public List<Kraj> Kraje { get; protected set; }
        public List<StawkaPodatku> StawkiVAT { get; protected set; }
        public List<SLOWNIKI.WartoscSlownikaPaczek> WartosciSlownikaPaczek { get; protected set; }



        #region KONSTRUKTORY


        /// <summary>
        /// Leaves Baza and Kultura null and CzyPolaczeniePrawidlowe false, because nothing is
        /// initialised here.
        /// </summary>
        public HistoriaPp()
        {

        }

        /// <summary>
        /// Baza must be created first because TestPolaczenia queries through it. A failed probe
        /// does not throw out of the constructor, so callers must check CzyPolaczeniePrawidlowe.
        /// </summary>
        public HistoriaPp(DorvaTor.ModelSTD.USTAWIENIA.HISTORIA.Konfiguracja konfiguracja)
        {
            Baza = new Baza(konfiguracja);
            Kultura = GetKulturaDlaFirebird();
            CzyPolaczeniePrawidlowe = TestPolaczenia();
        }

        /// <summary>
        /// pl-PL on its own would format decimals with a comma. Overriding the separator to '.'
        /// keeps numbers valid inside SQL text, for example 12.5m becomes "12.50" in
        /// FormatujLiczbe. Each call returns a new CultureInfo, so the label and log readers build
        /// one per row they parse.
        /// </summary>
        protected static CultureInfo GetKulturaDlaFirebird()
        {
            return new CultureInfo("pl-PL") { DateTimeFormat = { DateSeparator = "-", TimeSeparator = ":" }, NumberFormat = { NumberDecimalSeparator = "." } };
        }

        #endregion

        /// <summary>
        /// Reads the current schema version, lets AktualizizatorBazyHistorii apply the updates
        /// returned for wersjaProgramu from that version toward wersjaDocelowa, then reads the
        /// version again. It returns true only if the database now reports exactly the target. For
        /// example, with the database at 5 and a target of 7, an updater that stops at 6 yields
        /// false. Exceptions from the updater are not caught here.
        /// </summary>
        public bool AktualizujBaze(int wersjaDocelowa, string wersjaProgramu)
        {
            var wersjaBazy = GetWersjeBazy();


            var aktualizator = new AktualizatorBazyHistorii(wersjaDocelowa, AktualizatorBazyHistorii.GetWszystkieAktualizacje(wersjaProgramu));
            aktualizator.Aktualizuj(Baza, wersjaBazy);

            if (GetWersjeBazy() == wersjaDocelowa)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetWersjeBazy()
        {
            // Takes the highest number in the WERSJA table as the schema version, so rows do not
            // need to be stored in any order.
            var query = "SELECT MAX(a.WERSJA) FROM WERSJA a";

            return Baza.UruchomQueryProste(query);
        }

        public string GetHashConnectionString()
        {
            return Baza.GetHashConnectionString();
        }

        public string GetConnectionString()
        {
            return Baza.GetConnectionString();
        }

        /// <summary>
        /// Treats any version above zero as a working connection, and zero or below as not working.
        /// Any exception, such as an unreachable server, is logged through Loger and turned into
        /// false instead of propagating.
        /// </summary>
        protected bool TestPolaczenia()
        {
            var poprawnePolaczeniez = false;
            try
            {
                if (GetWersjeBazy() > 0)
                {
                    poprawnePolaczeniez = true;
                }
                else
                {
                    poprawnePolaczeniez = false;
                }
            }
            catch (Exception e)
            {
                poprawnePolaczeniez = false;

                Loger.Instance.ZalogujBlad(e);
            }
            return poprawnePolaczeniez;
        }



        /// <summary>
        /// Convenience overload that takes the user id and workstation id from the AdminPrefs
        /// singleton. It asks the factory for the country dictionary used when inserting a
        /// shipment, with this instance as the source.
        /// </summary>
        public int DodajList(IZapytanieHistorii nowyList)
        {
            var idUzytkownika = AdminPrefs.Instance.GetIdZalogowanego();
            var idStanowiska = AdminPrefs.Instance.GetIdStanowiskaPracy();

            IHistoriaSlownikKrajow slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(this);
            return DodajList(nowyList, idUzytkownika, idStanowiska, slownikKrajow);
        }

        /// <summary>
        /// Reserves a shipment id and, when there are parcels, a block of parcel ids. It then
        /// builds one execute block holding every insert for the shipment and runs it as a single
        /// command. The return value is the shipment id, or 0 as described below.
        /// </summary>
        public int DodajList(IZapytanieHistorii nowyList, int idUzytkownika, int idStanowiska, IHistoriaSlownikKrajow slownikKrajow)
        {
            var h = new StringBuilder();
            // The shipment id is taken from the generator before any SQL is built, so every insert
            // fragment below can embed the same id.
            var idListu = Baza.GenerujId("GEN_LIST_ID");

            var liczbaPaczek = nowyList.GetLiczbaPodpaczek();

            if (liczbaPaczek > 0)
            {
                // The generator is advanced by liczbaPaczek in one call, and the returned value is
                // treated as the last id of the reserved range. For example, 3 parcels with a
                // returned value of 12 give startPaczki 10 and the ids 10, 11 and 12.
                var startId = Baza.GenerujId("GEN_LIST_PACZKA_ID", liczbaPaczek);
                var startPaczki = startId - liczbaPaczek + 1;
                var idPodpaczek = new List<long>();
                for (int i = startPaczki; i <= startId; i++)
                {
                    idPodpaczek.Add(i);
                }
                // The ids are handed to the shipment before any insert text is generated below.
                // When the shipment has no parcels, nothing is reserved and this call is skipped.
                nowyList.ZapiszIdPodpaczek(idPodpaczek);
            }

            // Everything up to "end" runs as one Firebird execute block, so the shipment, parcel,
            // history, state and status inserts travel to the server in a single statement.
            // A list that takes its values as parameters declares them as the block's input.
            var parametry = (nowyList as IZapytanieHistoriiZParametrami)?.GetParametryZapytania(idListu) ?? new List<KeyValuePair<FbParameter, string>>();
            // Each pair holds an FbParameter and its SQL type text, which turn into block input
            // declarations. A parameter named P1 with type VARCHAR(10) yields "execute block (P1
            // VARCHAR(10) = @P1) AS begin". With no parameters the header is just "execute block
            // AS begin".
            h.AppendLine("execute block" + (parametry.Any() ? " (" + string.Join(", ", parametry.Select(x => x.Key.ParameterName + " " + x.Value + " = @" + x.Key.ParameterName)) + ")" : string.Empty) + " AS begin");
            var slownikKrajowMem = slownikKrajow;
            // The history record is built with the country dictionary chosen by the caller, so the
            // two overloads can differ in how countries are resolved.
            var rekordHistorii = nowyList.GetRekordHistorii(slownikKrajowMem);

            // Audit data and workstation are set on the record before its insert text is
            // generated, so they end up in the SQL.
            rekordHistorii.Audyt = new DaneAudytowe(idUzytkownika);
            rekordHistorii.IdStanowiskaPracy = idStanowiska;
            // The fragments are appended in a fixed order: history record, shipment, parcels,
            // parcel history, states, then the status row. All of them share idListu as the link
            // between rows.
            h.AppendLine(rekordHistorii.GetInsertQueryList(idListu,Kultura,FORMAT_DATY ));

            h.AppendLine(nowyList.GetInsertQueryList(idListu, Kultura, FORMAT_DATY));            
            h.AppendLine(nowyList.GetInsertQueryPodpaczki(idListu, Kultura, FORMAT_DATY));
            h.AppendLine(nowyList.GetInsertQueryPodpaczkiHistorii(idUzytkownika, Kultura, idListu));
            h.AppendLine(nowyList.GetInsertQueryStany(idListu, this.Kultura, FORMAT_DATY, idUzytkownika));

            var builder = new QueryListStatusBuilder(this);
            // The status row is built from the status already held on the history record, not from
            // the shipment object.
            var stInsert = builder.GetInsert(idListu, rekordHistorii.Status);
            h.AppendLine(stInsert);
            h.AppendLine("end");

            // The return value is 0 when the block reports no affected rows. Otherwise it is the
            // generated shipment id. FirebirdClient reports an execute block's rows as -1 (not
            // counted); a failed block throws.
            var polecenie = new FbCommand(h.ToString());
            // Only the parameters declared in the block header are attached, so names in the
            // header and the collection always match.
            polecenie.Parameters.AddRange(parametry.Select(x => x.Key).ToArray());
            if (Baza.UruchomNonQuery(polecenie) != 0)
            {
                return idListu;
            }
            else
            {
                return 0;
            }
        }





        /// <summary>
        /// Inserts one active label row for a shipment, with its id drawn from GEN_LIST_ETYKIETA_ID
        /// inside the SQL. Both audit dates share one local timestamp. It returns true when at
        /// least one row was affected.
        /// </summary>
        public bool DodajEtykieteListu(int idListu, ZwroconaEtykieta etykieta, int idZalogowanego)
        {
            var query = @"INSERT INTO LIST_ETYKIETA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_LIST, NAZWA, ROZSZERZENIE, ZAWARTOSC)
 VALUES (
gen_id(GEN_LIST_ETYKIETA_ID, 1), 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@ID_LIST, 
@NAZWA, 
@ROZSZERZENIE, 
@ZAWARTOSC
);";

            var dataAudytu = DateTime.Now;
            FbCommand cmd = new FbCommand(query);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", dataAudytu);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", idZalogowanego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idZalogowanego);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", FirebirdBool.TRUE);
            cmd.Parameters.AddWithValue("ID_LIST", idListu);

            // The label name falls back in order: the parcel number, else the parcel identifier,
            // else an empty string when both are blank or whitespace.
            string nazwa = string.Empty;
            if (!string.IsNullOrWhiteSpace(etykieta.NumerPaczki))
            {
                nazwa = etykieta.NumerPaczki;
            }
            else if (!string.IsNullOrWhiteSpace(etykieta.IdentyfikatorPaczki))
            {
                nazwa = etykieta.IdentyfikatorPaczki;
            }
            cmd.Parameters.AddWithValue("NAZWA", nazwa);
            cmd.Parameters.AddWithValue("ROZSZERZENIE", etykieta.Rodzaj);
            // The content is bound explicitly as Binary so the byte array is sent as a blob rather
            // than having its type inferred.
            cmd.Parameters.Add("ZAWARTOSC", FbDbType.Binary);
            cmd.Parameters["ZAWARTOSC"].Value = etykieta.Zawartosc;

            return Baza.UruchomNonQuery(cmd) > 0;
        }



        /// <summary>
        /// Loads the active labels of several shipments at once, with the IN list built by
        /// Laczenie.ZlaczKlauzuleIN. A null or empty result table returns an empty list.
        /// </summary>
        public List<ZapisanaEtykieta> PobierzEtykietyDlaListow(List<int> idListow)
        {
            var wynik = new List<ZapisanaEtykieta>();

            var parametry = Laczenie.ZlaczKlauzuleIN(idListow);
            var query = "SELECT * FROM LIST_ETYKIETA WHERE ID_LIST IN (" + parametry + ") AND CZY_AKTYWNY = '1'";
            var dt = Baza.UruchomQuery(query);

            if (dt == null || dt.Rows.Count <= 0)
            {
                return wynik;
            }

            foreach (DataRow item in dt.Rows)
            {
                var etykieta = new ZapisanaEtykieta();

                etykieta.Id = Convert.ToInt32(item["ID"]);
                // The creation date is parsed from its string form using the Firebird culture. A
                // null column becomes DateTime.MinValue.
                etykieta.DataZapisania = item["DATA_UTWORZENIA"] != DBNull.Value ? DateTime.Parse(item["DATA_UTWORZENIA"].ToString(), GetKulturaDlaFirebird()) : DateTime.MinValue;

                etykieta.Nazwa = item["NAZWA"].ToString();
                etykieta.Rozszezenie = item["ROZSZERZENIE"].ToString();
                // The direct cast expects a byte array in ZAWARTOSC. UsunZapisanaEtykiete nulls
                // the content and clears the active flag in the same update, so rows that pass the
                // active filter keep their content.
                etykieta.Zawartosc = (byte[])item["ZAWARTOSC"];
                wynik.Add(etykieta);
            }

            return wynik;
        }

        /// <summary>
        /// Single-shipment variant of PobierzEtykietyDlaListow with the same row mapping. It
        /// returns an empty list when nothing matches.
        /// </summary>
        public List<ZapisanaEtykieta> PobierzEtykietyDlaListu(int idListu)
        {
            var wynik = new List<ZapisanaEtykieta>();

            var query = @"SELECT * FROM LIST_ETYKIETA WHERE ID_LIST = " + idListu + " AND CZY_AKTYWNY = '" + FirebirdBool.TRUE + "'";
            var dt = Baza.UruchomQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var etykieta = new ZapisanaEtykieta();
                    
                    etykieta.Id = Convert.ToInt32(item["ID"]);
                    etykieta.DataZapisania = item["DATA_UTWORZENIA"] != DBNull.Value ? DateTime.Parse(item["DATA_UTWORZENIA"].ToString(), GetKulturaDlaFirebird()) : DateTime.MinValue;

                    etykieta.Nazwa = item["NAZWA"].ToString();
                    etykieta.Rozszezenie = item["ROZSZERZENIE"].ToString();
                    etykieta.Zawartosc = (byte[])item["ZAWARTOSC"];
                    wynik.Add(etykieta);
                }
                return wynik;
            }
            return wynik;
        }

        /// <summary>
        /// Soft-deletes one label: it clears the active flag, frees the blob by setting ZAWARTOSC
        /// to null, and stamps the server's current time and the given user. It returns true when a
        /// row with that id existed.
        /// </summary>
        public bool UsunZapisanaEtykiete(int idEtykiety, int idUzytkownika)
        {
            var query = @"UPDATE LIST_ETYKIETA SET CZY_AKTYWNY = '0', DATA_MODYFIKACJI = cast('Now' as timestamp), " +
                $" ID_UZYT_MOD = {idUzytkownika}, " +
                $" ZAWARTOSC = null " +
                $" WHERE ID = {idEtykiety}";

            return Baza.UruchomNonQuery(query) > 0;
        }

        /// <summary>
        /// Bulk soft-delete of labels created strictly before poDacie. The date is rendered with
        /// FORMAT_DATY and Kultura, so it matches the other SQL literals, and modifications are
        /// recorded under user 0. There is no active-flag condition, so the returned count includes
        /// rows that were already inactive.
        /// </summary>
        public int UsunZapisaneEtykiety(DateTime poDacie)
        {
            var query = @"UPDATE LIST_ETYKIETA SET CZY_AKTYWNY = '0', DATA_MODYFIKACJI = cast('Now' as timestamp), " +
            $" ID_UZYT_MOD = 0, " +
            $" ZAWARTOSC = null " +
            $" WHERE DATA_UTWORZENIA < '" + poDacie.ToString(FORMAT_DATY, Kultura) + "'";

            return Baza.UruchomNonQuery(query);
        }


        /// <summary>
        /// Inserts one active log message for a shipment. The text is bound as FbDbType.Text so
        /// long messages go into a text blob, and it returns true when a row was written.
        /// </summary>
        public bool DodajKomunikatListu(int idListu, string log, int idZalogowanego)
        {

            var query = @"INSERT INTO LIST_LOG (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, ID_LIST, ZAWARTOSC)
 VALUES (
gen_id(GEN_LIST_LOG_ID, 1), 
@DATA_UTWORZENIA, 
@DATA_MODYFIKACJI, 
@ID_UZYT_WPR, 
@ID_UZYT_MOD, 
@CZY_AKTYWNY, 
@ID_LIST, 
@ZAWARTOSC
);";

            var dataAudytu = DateTime.Now;
            FbCommand cmd = new FbCommand(query);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", dataAudytu);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", idZalogowanego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idZalogowanego);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", FirebirdBool.TRUE);
            cmd.Parameters.AddWithValue("ID_LIST", idListu);

            cmd.Parameters.Add("ZAWARTOSC", FbDbType.Text);
            cmd.Parameters["ZAWARTOSC"].Value = log;

            return Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Returns the active log messages of one shipment, with a null creation date mapped to
        /// DateTime.MinValue. An empty result gives an empty list.
        /// </summary>
        public List<ZapisanyKomunikatListu> PobierzKomunikatyListu(int idListu)
        {
            var wynik = new List<ZapisanyKomunikatListu>();

            var query = @"SELECT * FROM LIST_LOG WHERE ID_LIST = " + idListu + " AND CZY_AKTYWNY = '" + FirebirdBool.TRUE + "'";
            var dt = Baza.UruchomQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var komunikat = new ZapisanyKomunikatListu();
                    komunikat.Id = Convert.ToInt32(item["ID"]);

                    komunikat.DataWstawienia = item["DATA_UTWORZENIA"] != DBNull.Value ? DateTime.Parse(item["DATA_UTWORZENIA"].ToString(), GetKulturaDlaFirebird()) : DateTime.MinValue;
                    komunikat.Zawartosc = item["ZAWARTOSC"].ToString();
                    wynik.Add(komunikat);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Same date-based soft-delete as UsunZapisaneEtykiety, applied to LIST_LOG. It returns the
        /// number of affected rows, including ones that were already inactive.
        /// </summary>
        public int UsunZapisaneKomunikaty(DateTime poDacie)
        {
            var query = @"UPDATE LIST_LOG SET CZY_AKTYWNY = '0', DATA_MODYFIKACJI = cast('Now' as timestamp), " +
           $" ID_UZYT_MOD = 0, " +
           $" ZAWARTOSC = null " +
           $" WHERE DATA_UTWORZENIA < '" + poDacie.ToString(FORMAT_DATY, Kultura) + "'";

            return Baza.UruchomNonQuery(query);
        }


        /// <summary>
        /// Maps the active parcel rows of one shipment. The weight and dimension columns must be
        /// non-null, because Convert.ToDecimal throws on DBNull. Niestandard is true only when the
        /// column text equals FirebirdBool.TRUE.
        /// </summary>
        public List<PodpaczkaHistorii> PobierzPodpaczkiDlaListu(int idListu)
        {
            var wynik = new List<PodpaczkaHistorii>();

            var query = @"SELECT * FROM LIST_PACZKA WHERE ID_LIST = " + idListu + " AND CZY_AKTYWNY = '" + FirebirdBool.TRUE + "'";
            var dt = Baza.UruchomQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var paczka = new PodpaczkaHistorii();
                    paczka.Id = Convert.ToInt32(item["ID"]);
                    paczka.IdListu = Convert.ToInt32(item["ID_LIST"]);
                    paczka.Numer = item["NUMER"].ToString();
                    paczka.idOperatora = item["ID_OPERATORA"].ToString();
                    paczka.Typ = item["TYP"].ToString();
                    paczka.Waga = Convert.ToDecimal(item["WAGA"]);
                    paczka.Dlugosc = Convert.ToDecimal(item["DLUGOSC"]);

                    paczka.Szerokosc = Convert.ToDecimal(item["SZEROKOSC"]);

                    paczka.Wysokosc = Convert.ToDecimal(item["WYSOKOSC"]);
                    paczka.Dodatkowe = item["DODATKOWE"].ToString();
                    paczka.Niestandard = item["NIESTANDARD"].ToString() == FirebirdBool.TRUE;
                    wynik.Add(paczka);
                }
            }
            return wynik;
        }

        /// <summary>
        /// Escaping is delegated to FirebirdService, so values built into SQL text by callers
        /// follow one rule.
        /// </summary>
        public string Escape(string tekst)
        {
            return FirebirdService.Escape(tekst);
        }

        public string Escape(string tekst, int maksymalnaDlugosc)
        {
            return FirebirdService.Escape(tekst, maksymalnaDlugosc);
        }

        /// <summary>
        /// Formats dates the same way as the literals used in this class's own date-based queries,
        /// so strings from callers compare consistently.
        /// </summary>
        public string FormatujDate(DateTime data)
        {
            return data.ToString(FORMAT_DATY, Kultura);
        }

        /// <summary>
        /// Always gives two decimal places with a dot and no grouping, for example 1234.5m becomes
        /// "1234.50".
        /// </summary>
        public string FormatujLiczbe(decimal liczba)
        {
            return string.Format(Kultura, "{0:0.00}", liczba);
        }


        /// <summary>
        /// Delegates grouping of the statements to FirebirdService with a fixed second argument.
        /// </summary>
        public List<string> PolaczWBloki(List<string> zapytania)
        {
            return FirebirdService.PolaczWBloki(zapytania, 7000);
        }

        /// <summary>
        /// Zwraca list� ustawie�
        /// </summary>
        public List<Ustawienie> PobierzUstawienia()
        {
            // Returns every active setting regardless of kind, user or profile, each row converted
            // by Ustawienie.Konwertuj. A null or empty table gives an empty list.
            var query = "SELECT * FROM USTAWIENIA WHERE CZY_AKTYWNY = '1'";
            var dt = Baza.UruchomQuery(query);
            var ustawienia = new List<Ustawienie>();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var ustawienie = Ustawienie.Konwertuj(item);
                    ustawienia.Add(ustawienie);
                }
            }

            return ustawienia;
        }

        /// <summary>
        /// Zwraca list� ustawie� na podstawe podanego rodzaju
        /// </summary>
        public List<Ustawienie> PobierzUstawienia(RodzajUstawienia rodzaj)
        {
            // The enum is written as its integer value because RODZAJ is stored as a number.
            var query = String.Format("SELECT * FROM USTAWIENIA WHERE RODZAJ = {0} AND CZY_AKTYWNY = '1'", (int)rodzaj);
            var dt = Baza.UruchomQuery(query);
            var ustawienia = new List<Ustawienie>();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var ustawienie = Ustawienie.Konwertuj(item);
                    ustawienia.Add(ustawienie);
                }
            }

            return ustawienia;
        }

        /// <summary>
        /// Zwraca list� ustawie� na podstawe id profilu podanego jako parametr
        /// </summary>
        public List<Ustawienie> PobierzUstawienia(int idProfilu)
        {
            // Returns all active settings of one profile across every kind.
            var query = String.Format("SELECT * FROM USTAWIENIA WHERE ID_PROFILU = {0} AND CZY_AKTYWNY = '1'", idProfilu);
            var dt = Baza.UruchomQuery(query);
            var ustawienia = new List<Ustawienie>();

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var ustawienie = Ustawienie.Konwertuj(item);
                    ustawienia.Add(ustawienie);
                }
            }

            return ustawienia;
        }

        /// <summary>
        /// Reads the setting of the given kind for the current profile and decodes it to T. When no
        /// setting is selected, it returns a fresh T with its default values. The elapsed time is
        /// logged together with the kind's name.
        /// </summary>
        public T PobierzUstawienieAktualnegoProfilu<T>(RodzajUstawienia rodzaj) where T : new()
        {
            var czasOd = System.Diagnostics.Stopwatch.StartNew();

            var ustawienie = PobierzUstawienie(AdminPrefs.Instance.GetIdProfilu(), rodzaj);
            var wynik = ustawienie != null ? ustawienie.Dekoduj<T>() : new T();

            Loger.Instance.ZalogujWydajnoscMetody(czasOd.Elapsed, -1, rodzaj.ToString());

            return wynik;
        }

        /// <summary>
        /// Uses user 0 and an empty workstation when the selection is made for the whole profile.
        /// </summary>
        public Ustawienie PobierzUstawienie(int idProfilu, RodzajUstawienia rodzaj)
        {
            return PobierzUstawienie(idProfilu, 0, string.Empty, rodzaj);
        }

        /// <summary>
        /// Loads every active setting of the kind from the database and leaves the choice for the
        /// profile, user and workstation to WyborUstawienia in memory, not to the SQL.
        /// </summary>
        public Ustawienie PobierzUstawienie(int idProfilu, int idUzytkownika, string stanowisko, RodzajUstawienia rodzaj)
        {
            var query = String.Format("SELECT * FROM USTAWIENIA WHERE RODZAJ = {0} AND CZY_AKTYWNY = '1'", (int)rodzaj);
            var dt = Baza.UruchomQuery(query);

            var ustawienia = new List<Ustawienie>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var ustawienie = Ustawienie.Konwertuj(item);
                    ustawienia.Add(ustawienie);
                }
            }

            var wyborUstawien = new WyborUstawienia(idProfilu, idUzytkownika, stanowisko);
            return wyborUstawien.Pojedyncze(ustawienia);
        }

        /// <summary>
        /// Zwraca ustawienie z bazy danych na podstawie podanego id ustawienia - Metoda u�ywana podczas aktualizacji, gdzie �le b�dzie wyszuka� na podstawie usera itd.
        /// </summary>
        public Ustawienie PobierzUstawienie(int idUstawienia)
        {
            // Looks the setting up by its ID_USTAWIENIA alone. No match returns null, one match
            // returns that setting, and two or more active matches throw with the count in the
            // message.
            var query = String.Format("SELECT * FROM USTAWIENIA WHERE ID_USTAWIENIA = {0} AND CZY_AKTYWNY = '1'", idUstawienia);
            var dt = Baza.UruchomQuery(query);
            if (dt != null && dt.Rows.Count > 0)
            {
                var ustawienia = new List<Ustawienie>();
                foreach (DataRow item in dt.Rows)
                {
                    var ustawienie = Ustawienie.Konwertuj(item);
                    ustawienia.Add(ustawienie);
                }

                if (ustawienia.Count == 1)
                {
                    return ustawienia[0];
                }
                else
                {
                    throw new Exception(string.Format("Nieprawid�owa ilo�� aktywnych ustawie� o id: {0} = {1}", idUstawienia, ustawienia.Count));
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Aktualiuje ustawienia aktualnego profilu u�ywaj�c id u�ytkownika i id profilu aktualnie pracuj�cego operatora
        /// </summary>
        public bool AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia rodzaj, string zserializowaneUstawienia)
        {
            // Builds a new setting for the current profile and saves it through
            // AktualizujUstawienieBezId. This replaces the active row of that kind by matching
            // kind, user and profile rather than a row id.
            var ustawienie = new Ustawienie(AdminPrefs.Instance.GetIdProfilu(), rodzaj, zserializowaneUstawienia);
            return AktualizujUstawienieBezId(ustawienie, AdminPrefs.Instance.GetIdZalogowanego());
        }



        /// <summary>
        /// The overloads without a user id take the logged-in user from AdminPrefs, and a single
        /// setting is wrapped in a one-item list.
        /// </summary>
        public bool AktualizujUstawienia(Ustawienie ustawienie)
        {
            return AktualizujUstawienia(ustawienie, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
        }
        public bool AktualizujUstawienia(Ustawienie ustawienie, int idUzytkownika)
        {
            return AktualizujUstawienia(new List<Ustawienie>() { ustawienie }, idUzytkownika);
        }

        public bool AktualizujUstawienia(List<Ustawienie> ustawienia)
        {
            return AktualizujUstawienia(ustawienia, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
        }


        /// <summary>
        /// The deactivating update must come before the insert. Otherwise the new row could match
        /// the update's kind, user, profile and active filter and be switched off at once. Both
        /// commands are passed to Baza in a single call.
        /// </summary>
        public bool AktualizujUstawienieBezId(Ustawienie ustawienie, int IdUzytkownika)
        {
            var cmds = new List<FbCommand>();
            cmds.Add(UsunUstawienieBezID(ustawienie, IdUzytkownika));
            cmds.Add(DodajUstawienie(ustawienie, IdUzytkownika));
            return Baza.UruchomNonQuery(cmds) > 0;
        }

        /// <summary>
        /// Adds one deactivate and insert pair per setting, in list order, and hands every command
        /// to Baza together. An empty list produces no commands.
        /// </summary>
        public bool AktualizujUstawienia(List<Ustawienie> ustawienia, int IdUzytkownika)
        {
            var cmds = new List<FbCommand>();
            foreach (var item in ustawienia)
            {
                cmds.Add(UsunUstawienie(item, IdUzytkownika));
                cmds.Add(DodajUstawienie(item, IdUzytkownika));
            }

            return Baza.UruchomNonQuery(cmds) > 0;
        }

        /// <summary>
        /// Matches by kind, owning user and profile only. Workstation and ID_USTAWIENIA are
        /// ignored, so every active row with those three values is switched off.
        /// </summary>
        private FbCommand UsunUstawienieBezID(Ustawienie ustawienie, int IdUzytkownika)
        {
            var dataAudytu = DateTime.Now;
            var cmd = new FbCommand(@"UPDATE USTAWIENIA SET
                CZY_AKTYWNY = '0',
                ID_UZYT_MOD = @ID_UZYT_MOD,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI
                WHERE
                RODZAJ = @RODZAJ
                AND ID_UZYTKOWNIKA = @ID_UZYTKOWNIKA
                AND ID_PROFILU = @ID_PROFILU
                AND CZY_AKTYWNY = '1';");

            cmd.Parameters.AddWithValue("ID_UZYT_MOD", IdUzytkownika);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);

            cmd.Parameters.AddWithValue("RODZAJ", (int)ustawienie.Rodzaj);
            cmd.Parameters.AddWithValue("ID_UZYTKOWNIKA", ustawienie.IdUzytkownika);
            cmd.Parameters.AddWithValue("ID_PROFILU", ustawienie.Profil);


   

            return cmd;
        }

        /// <summary>
        /// When the setting has no row id (Id is 0), the row is found by kind, user, profile and
        /// ID_USTAWIENIA. Otherwise it is found by the row ID alone, and the other fields are not
        /// checked.
        /// </summary>
        private FbCommand UsunUstawienie(Ustawienie ustawienie, int IdUzytkownika)
        {
            var dataAudytu = DateTime.Now;
            if (ustawienie.Id == 0)
            {

                var cmd = new FbCommand(@"UPDATE USTAWIENIA SET
                CZY_AKTYWNY = '0',
                ID_UZYT_MOD = @ID_UZYT_MOD,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI
                WHERE
                RODZAJ = @RODZAJ
                AND ID_UZYTKOWNIKA = @ID_UZYTKOWNIKA
                AND ID_PROFILU = @ID_PROFILU
                AND CZY_AKTYWNY = '1'
                AND ID_USTAWIENIA = @ID_USTAWIENIA;");

                cmd.Parameters.AddWithValue("ID_UZYT_MOD", IdUzytkownika);
                cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);

                cmd.Parameters.AddWithValue("RODZAJ", (int)ustawienie.Rodzaj);
                cmd.Parameters.AddWithValue("ID_UZYTKOWNIKA", ustawienie.IdUzytkownika);
                cmd.Parameters.AddWithValue("ID_PROFILU", ustawienie.Profil);
                cmd.Parameters.AddWithValue("ID_USTAWIENIA", ustawienie.IdUstawienia);

                return cmd;
            }

            var cmdPoId = new FbCommand(@"UPDATE USTAWIENIA SET
                CZY_AKTYWNY = '0',
                ID_UZYT_MOD = @ID_UZYT_MOD,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI
                WHERE
                ID = @ID;");
            cmdPoId.Parameters.AddWithValue("ID_UZYT_MOD", IdUzytkownika);
            cmdPoId.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);
            cmdPoId.Parameters.AddWithValue("ID", ustawienie.Id);

            return cmdPoId;
        }

        /// <summary>
        /// Each save creates a new row with an id from GEN_USTAWIENIA_ID. The value is stored as
        /// UTF-8 bytes in a blob, so Wartosc must not be null because Encoding.GetBytes throws on
        /// null.
        /// </summary>
        private FbCommand DodajUstawienie(Ustawienie ustawienie, int idUzytkownika)
        {
            var cmd = new FbCommand(@"INSERT INTO USTAWIENIA (ID, RODZAJ, ID_UZYTKOWNIKA, ID_PROFILU, WARTOSC, ID_UZYT_WPR, ID_UZYT_MOD, DATA_UTWORZENIA, DATA_MODYFIKACJI, CZY_AKTYWNY, STANOWISKO, ID_USTAWIENIA, NAZWA)  VALUES (
                gen_id(GEN_USTAWIENIA_ID, 1), 
                @RODZAJ, 
                @ID_UZYTKOWNIKA, 
                @ID_PROFILU, 
                @WARTOSC,
                @ID_UZYT_WPR,
                @ID_UZYT_MOD,
                @DATA_UTWORZENIA,
                @DATA_MODYFIKACJI,
                @CZY_AKTYWNY,
                @STANOWISKO,
                @ID_USTAWIENIA,
                @NAZWA);");

            var dataAudytu = DateTime.Now;
            cmd.Parameters.AddWithValue("RODZAJ", (int)ustawienie.Rodzaj);
            cmd.Parameters.AddWithValue("ID_UZYTKOWNIKA", ustawienie.IdUzytkownika);
            cmd.Parameters.AddWithValue("ID_PROFILU", ustawienie.Profil);

            cmd.Parameters.AddWithValue("ID_UZYT_WPR", idUzytkownika);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", dataAudytu);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", FirebirdBool.TRUE);
            cmd.Parameters.AddWithValue("STANOWISKO", ustawienie.Stanowisko);
            cmd.Parameters.AddWithValue("ID_USTAWIENIA", ustawienie.IdUstawienia);
            cmd.Parameters.AddWithValue("NAZWA", ustawienie.Nazwa);

            cmd.Parameters.Add("WARTOSC", FbDbType.Binary);
            cmd.Parameters["WARTOSC"].Value = Encoding.UTF8.GetBytes(ustawienie.Wartosc);

            return cmd;
        }

        /// <summary>
        /// The stub carries only the row id, so a non-zero id deactivates exactly that row through
        /// the by-ID branch. An id of 0 would fall into the kind, user and profile branch with
        /// default values.
        /// </summary>
        public bool UsunUstawienie(int idRekordu, int idUzytkownika)
        {
            var usunUstawienie = new Ustawienie();
            usunUstawienie.Id = idRekordu;

            var cmd = UsunUstawienie(usunUstawienie, idUzytkownika);
            return Baza.UruchomNonQuery(cmd) > 0;
        }

        #region SLOWNIKI
        public List<Kraj> PobierzKraje()
        {
            // Loads every country row with no active-flag filter and, unlike the readers above,
            // uses the table without a null check. The result also replaces the cached Kraje list.
            var dt = Baza.UruchomQuery("SELECT * FROM SLO_KRAJ");

            var listaKrajow = new List<Kraj>();
            foreach (DataRow item in dt.Rows)
            {
                var kraj = Kraj.Konwertuj(item);
                listaKrajow.Add(kraj);
            }
            Kraje = listaKrajow;
            return listaKrajow;
        }

        /// <summary>
        /// Loads every parcel template with no active-flag filter. The cache is replaced even when
        /// the result is empty, so an empty table leaves an empty list rather than null.
        /// </summary>
        public List<WartoscSlownikaPaczek> PobierzWartosciSlownikaPaczek()
        {
            var wynik = new List<WartoscSlownikaPaczek>();

            var query = @"SELECT * FROM SLO_PACZKA";
            var dt = Baza.UruchomQuery(query);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    var wynikPodChe = WartoscSlownikaPaczek.Konwertuj(item);
                    wynik.Add(wynikPodChe);
                }
            }

            WartosciSlownikaPaczek = wynik;

            return wynik;
        }

        /// <summary>
        /// The id is read back from the command's ID parameter, which DodajWartoscSlownikaPaczekCmd
        /// fills from the generator before the insert. The affected-row count is not checked.
        /// </summary>
        public int DodajWartoscSlownikaPaczek(WartoscSlownikaPaczek paczka)
        {
            var query = DodajWartoscSlownikaPaczekCmd(paczka);
            Baza.UruchomNonQuery(query);
            return Convert.ToInt32(query.Parameters["ID"].Value);
        }

        private FbCommand DodajWartoscSlownikaPaczekCmd(WartoscSlownikaPaczek paczka)
        {
            #region WALIDACJA
            // A null object throws at once. A blank name or any negative size throws through
            // ZglosWyjatekDodania with the serialized object and an empty query, while zero sizes
            // are accepted.
            if (paczka == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            if (string.IsNullOrWhiteSpace(paczka.Nazwa))
            {
                ZglosWyjatekDodania(
                    "Walidacja - dodanie do s�ownika paczek - nazwa stawki jest wymagana",
                    Serializacja.SerializeObjectToString(paczka), "");
            }

            if (paczka.Waga < 0 || paczka.Dlugosc < 0 || paczka.Szerokosc < 0 || paczka.Wysokosc < 0)
            {
                ZglosWyjatekDodania(
                    "Walidacja - dodanie do s�ownika paczek - waga, d�ugo��, szeroko�� i wysoko�� nie mog� by� mniejsze od 0",
                    Serializacja.SerializeObjectToString(paczka), string.Empty);
            }

            #endregion

            // The id is generated here, not with gen_id inside the SQL, so
            // DodajWartoscSlownikaPaczek can return it to the caller.
            var id = Baza.GenerujId("GEN_SLO_PACZKA_ID");

            var query = @"INSERT INTO SLO_PACZKA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, NAZWA, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, OPIS, CZY_AKTYWNY)  VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @NAZWA, 
                    @WAGA, 
                    @DLUGOSC, 
                    @SZEROKOSC, 
                    @WYSOKOSC, 
                    @OPIS, 
                    @CZY_AKTYWNY);";

            var dataAudytu = DateTime.Now;
            var cmd = new FbCommand(query);
            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", dataAudytu);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataAudytu);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", AdminPrefs.Instance.GetIdZalogowanego());
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", AdminPrefs.Instance.GetIdZalogowanego());

            cmd.Parameters.AddWithValue("NAZWA", paczka.Nazwa);
            cmd.Parameters.AddWithValue("WAGA", paczka.Waga);
            cmd.Parameters.AddWithValue("DLUGOSC", paczka.Dlugosc);
            cmd.Parameters.AddWithValue("SZEROKOSC", paczka.Szerokosc);
            cmd.Parameters.AddWithValue("WYSOKOSC", paczka.Wysokosc);
            cmd.Parameters.AddWithValue("OPIS", paczka.Opis);
            // The active flag comes from the object's audit data, so a template can be inserted
            // already inactive.
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", paczka.Audyt.CzyAktywny ? FirebirdBool.TRUE : FirebirdBool.FALSE);

            return cmd;
        }

        public bool AktualizujWartoscSlownikaPaczek(WartoscSlownikaPaczek paczka)
        {
            var query = AktualizujWartoscSlownikaPaczekCmd(paczka);
            return Baza.UruchomNonQuery(query) > 0;
        }

        /// <summary>
        /// Uses the same validation as the insert, plus a check on the id. A negative ID is
        /// rejected, while 0 passes and simply updates whichever row has ID 0. Modification time
        /// and user come from the clock and AdminPrefs.
        /// </summary>
        public FbCommand AktualizujWartoscSlownikaPaczekCmd(WartoscSlownikaPaczek paczka)
        {
            #region WALIDACJA
            if (paczka == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            if (paczka.ID < 0)
            {
                ZglosWyjatekDodania(
                    "Walidacja - aktualizacja s�ownika paczek - brak wskazania identyfikaora warto�ci",
                    Serializacja.SerializeObjectToString(paczka), string.Empty);
            }

            if (string.IsNullOrWhiteSpace(paczka.Nazwa))
            {
                ZglosWyjatekDodania(
                    "Walidacja - dodanie do s�ownika paczek - nazwa stawki jest wymagana",
                    Serializacja.SerializeObjectToString(paczka), string.Empty);
            }

            if (paczka.Waga < 0 || paczka.Dlugosc < 0 || paczka.Szerokosc < 0 || paczka.Wysokosc < 0)
            {
                ZglosWyjatekDodania(
                    "Walidacja - dodanie do s�ownika paczek - waga, d�ugo��, szeroko�� i wysoko�� nie mog� by� mniejsze od 0",
                    Serializacja.SerializeObjectToString(paczka), string.Empty);
            }
            #endregion

            var cmd = new FbCommand(@"UPDATE SLO_PACZKA SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD = @ID_UZYT_MOD, 
                    NAZWA = @NAZWA, 
                    WAGA = @WAGA, 
                    DLUGOSC = @DLUGOSC, 
                    SZEROKOSC = @SZEROKOSC, 
                    WYSOKOSC = @WYSOKOSC, 
                    OPIS = @OPIS, 
                    CZY_AKTYWNY = @CZY_AKTYWNY
                    WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", paczka.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", AdminPrefs.Instance.GetIdZalogowanego());
            cmd.Parameters.AddWithValue("NAZWA", paczka.Nazwa);
            cmd.Parameters.AddWithValue("WAGA", paczka.Waga);
            cmd.Parameters.AddWithValue("DLUGOSC", paczka.Dlugosc);
            cmd.Parameters.AddWithValue("SZEROKOSC", paczka.Szerokosc);
            cmd.Parameters.AddWithValue("WYSOKOSC", paczka.Wysokosc);
            cmd.Parameters.AddWithValue("OPIS", paczka.Opis);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", paczka.Audyt.CzyAktywny ? FirebirdBool.TRUE : FirebirdBool.FALSE);

            return cmd;
        }


        #endregion


        /// <summary>
        /// Joins the command texts, each preceded by a dashed separator, and passes them on. The
        /// call never returns normally.
        /// </summary>
        public static void ZglosWyjatekDodania(string operacja, string obiekt, List<FbCommand> cmds)
        {
            var query = new StringBuilder();

            foreach (var cmd in cmds)
            {
                query.AppendLine("---------------------------------");
                query.AppendLine(cmd.CommandText);
            }

            ZglosWyjatekDodania(operacja, obiekt, query.ToString());
        }
        /// <summary>
        /// Always throws InvalidOperationException whose message holds the operation name, the
        /// serialized object and the SQL, each under its own heading.
        /// </summary>
        public static void ZglosWyjatekDodania(string operacja, string obiekt, string query)
        {
            var blad = new StringBuilder();
            blad.AppendLine("Przy wykonywaniu operacji '" + operacja + "' nie dosz�o do zapisu informacji od bazy danych");
            blad.AppendLine(string.Empty);
            blad.AppendLine("--------------- OBIEKT -------------");
            blad.AppendLine(obiekt);
            blad.AppendLine(string.Empty);
            blad.AppendLine("--------------- QUERY -------------");
            blad.AppendLine(query);

            throw new InvalidOperationException(blad.ToString());
        }

        /// <summary>
        /// Returns only a column list for a table aliased l, with no SELECT or FROM. Each column is
        /// renamed with an L_ prefix that UzupelnijDanezList reads back. The last column has no
        /// trailing comma, so the fragment must end the select list or be followed by a comma the
        /// caller adds.
        /// </summary>
        public string SelectZList()
        {
            var query = new StringBuilder();

            query.AppendLine(" l.ID_EXT AS L_ID_EXT,");
            query.AppendLine(" l.PMS AS L_PMS,");
            query.AppendLine(" l.NAZWA_BAZY AS L_NAZWA_BAZY,");
            query.AppendLine(" l.NUMER_PMS AS L_NUMER_PMS,");
            query.AppendLine(" l.NUMER_LP AS L_NUMER_LP,");
            query.AppendLine(" l.METODA_EKSPORTU AS L_METODA_EKSPORTU,");
            query.AppendLine(" l.DATA_IMPORTU AS L_DATA_IMPORTU,");
            query.AppendLine(" l.DATA_EKSPORTU AS L_DATA_EKSPORTU, ");
            query.AppendLine(" l.DATA_ZAMKNIECIA AS L_DATA_ZAMKNIECIA, ");
            query.AppendLine(" l.NUMER_DWP AS L_NUMER_DWP, ");
            query.AppendLine(" l.SYMBOL_STATUSU AS L_SYMBOL_STATUSU,");
            query.AppendLine(" l.NAZWA_KONTA AS L_NAZWA_KONTA,");
            query.AppendLine(" l.GUID_KONTA AS L_GUID_KONTA,");
            query.AppendLine(" l.STATUS_OPIS AS L_OPIS_STATUSU, ");
            query.AppendLine(" l.DATA_WYSTAPIENIA_STATUSU AS L_DATA_STATUSU, ");
            query.AppendLine(" l.DATA_AKTUALIZACJI_STATUSU AS L_DATA_AKTUALIZACJI");

            return query.ToString();
        }

        public List<WartoscSlownika> PobierzWartosciSlownikowe()
        {
            // Loads every dictionary value, including inactive ones, and replaces the cached
            // WartosciSlownikowe list.
            string query = "SELECT * FROM SLO_WARTOSC ";
            var dt = Baza.UruchomQuery(query);
            var slownik = new List<WartoscSlownika>();
            foreach (DataRow item in dt.Rows)
            {
                var wartosc = WartoscSlownika.Konwertuj(item);
                slownik.Add(wartosc);
            }
            WartosciSlownikowe = slownik;
            return slownik;
        }

        public List<WartoscSlownika> PobierzWartosciSlownikowe(SlownikDefionowany slownik)
        {
            // The dictionary is filtered in SQL by its numeric id, while inactive values are
            // skipped in C#. This result is not cached.
            string query = string.Format("SELECT * FROM SLO_WARTOSC WHERE ID_SLOWNIKA = {0}", (int)slownik);
            var dt = Baza.UruchomQuery(query);

            var wartosci = new List<WartoscSlownika>();
            foreach (DataRow item in dt.Rows)
            {
                if (item["CZY_AKTYWNY"].ToString() != FirebirdBool.TRUE)
                {
                    continue;
                }

                var wartosc = WartoscSlownika.Konwertuj(item);
                wartosci.Add(wartosc);
            }

            return wartosci;
        }


        /// <summary>
        /// Fills a shipment from a row produced with SelectZList's aliases. A null PMS becomes enum
        /// value 0, while METODA_EKSPORTU must be non-null because Convert.ToInt32 throws on
        /// DBNull. Null dates become DateTime.MinValue, and all dates are parsed with Kultura.
        /// </summary>
        public void UzupelnijDanezList(RekordNadaniaBase list, DataRow dr)
        {
            list.IdPms = dr["L_ID_EXT"].ToString();
            list.Pms = (Zrodlo)(dr["L_PMS"] == DBNull.Value ? 0 : Convert.ToInt16(dr["L_PMS"]));
            list.NumerPms = dr["L_NUMER_PMS"].ToString();
            list.NazwaBazy = dr["L_NAZWA_BAZY"].ToString();
            list.NumerListu = dr["L_NUMER_LP"].ToString();

            list.NumerZamkniecia = dr["L_NUMER_DWP"].ToString();

            list.MetodaEksportu = (MetodaEksportuEnum)Convert.ToInt32(dr["L_METODA_EKSPORTU"]);
            list.DataImportu = dr["L_DATA_IMPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_IMPORTU"].ToString(), Kultura) : DateTime.MinValue;
            list.DataEksportu = dr["L_DATA_EKSPORTU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_EKSPORTU"].ToString(), Kultura) : DateTime.MinValue;

            list.DataZamkniecia = dr["L_DATA_ZAMKNIECIA"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_ZAMKNIECIA"].ToString(), Kultura) : DateTime.MinValue;

            list.NazwaKonta = dr["L_NAZWA_KONTA"].ToString();
            list.GuidKonta = dr["L_GUID_KONTA"].ToString();
            // A new status object is always assigned, so any status the shipment held before is
            // replaced by the row's values.
            list.Status = new RekordStatusu();
            list.Status.DataAktualizacji = dr["L_DATA_AKTUALIZACJI"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_AKTUALIZACJI"].ToString(), Kultura) : DateTime.MinValue;
            list.Status.DataStatusu = dr["L_DATA_STATUSU"] != DBNull.Value ? DateTime.Parse(dr["L_DATA_STATUSU"].ToString(), Kultura) : DateTime.MinValue;
            list.Status.SymbolStatusu = dr["L_SYMBOL_STATUSU"].ToString();
            list.Status.OpisStatusu = dr["L_OPIS_STATUSU"].ToString();
        }




        #endregion
    }
}
