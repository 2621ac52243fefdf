/*
 * Reads and writes orders and the records around them in a Firebird database: addresses, contact
 * persons, notes, products, contractors, positions and payments. All database access goes through
 * the Baza object of the injected IHistoriaOgolna. Every insert command built here gets its ID
 * from GenerujId while the command is being built, before it runs. Composite saves use this to
 * stamp child rows with the parent ID and send the parent and children as one command list to a
 * single UruchomNonQuery call: a contractor with its addresses and contacts, or an order with its
 * positions, notes, statuses and payments. Deletions are soft: they set CZY_AKTYWNY to '0' and
 * stamp the modifier, and contractor and product deletions also overwrite SYMBOL with a fresh
 * GUID. List reads filter on CZY_AKTYWNY = '1', lookups by ID or symbol do not, and insert
 * failures end in ZglosWyjatekDodania, which always throws.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.UTILS;
using DorvaTor.Model.ZLECENIA.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
    /// <summary>
    /// Keeps no data of its own beyond the two injected dependencies. Each public method builds its
    /// own SQL text or FbCommand and runs it at once. The private ...Cmd builders only prepare
    /// commands, so the single-object and composite save paths can share them.
    /// </summary>
    public class HistoriaZlecenia : ISynchronizujAdresDostawy,
        ISynchronizacjaKontrahenta,
        ISynchronizacjaAsortymentu
    {
        /// <summary>
        /// Only its Baza member is used here, for GenerujId, UruchomQuery and both UruchomNonQuery
        /// overloads.
        /// </summary>
        private IHistoriaOgolna _ogolna;
        /// <summary>
        /// Status rows are delegated to this object. Order saves put its DodajStatusCmd and
        /// AktualizujStatusCmd results into the same command list as the other child rows, and
        /// PobierzZleceniePelne reads statuses through it.
        /// </summary>
        private IHistoriaDodanieStatusuCmd _statusyWew;

        /// <summary>
        /// Stores both dependencies without checks, so a null argument shows up only on the first
        /// call that uses it.
        /// </summary>
        public HistoriaZlecenia(IHistoriaOgolna historia,
            IHistoriaDodanieStatusuCmd statusyWew)
        {
            _ogolna = historia;
            _statusyWew = statusyWew;
        }

        #region adres
        public int DodajAdres(Adres nowyAdres)
        {
            // A null object throws at once with a short message. The checks below need a real
            // object to serialize into their exception text.
            if (nowyAdres == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nowyAdres.IdKontrahenta == 0)
            {
                // Every validation failure ends the call here, because ZglosWyjatekDodania always
                // throws. The serialized address goes into the message and the query part stays
                // empty, since nothing has run yet.
                ZglosWyjatekDodania("Walidacja - dodawanie adresu: brak identyfikatora kontrahenta",
                    SerializacjaXml.SerializeObjectToString(nowyAdres),
                    String.Empty);
            }

            if (nowyAdres.Audyt == null
                || nowyAdres.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                // This check must come before DodajAdresCmd, which reads Audyt unconditionally.
                // Only the creating user ID has to be non-zero; the modifying user ID may be 0.
                ZglosWyjatekDodania("Walidacja - dodawanie adresu: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(nowyAdres),
                    String.Empty);
            }

            // The new ID is taken from GenerujId with GEN_ADRES_ID while the command is built,
            // before any row is written.
            var cmd = DodajAdresCmd(nowyAdres);

            // If UruchomNonQuery reports fewer than one affected row, the call throws with the
            // INSERT text attached. A successful single insert reports one.
            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowego adresu",
                    SerializacjaXml.SerializeObjectToString(nowyAdres),
                    cmd.CommandText);
            }

            // The result is the generated value held in the ID parameter, so no read-back query is
            // needed.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);
        }

        /// <summary>
        /// Only builds the INSERT for one address and does not run it. DodajKontrahenta and
        /// AktualizujKontrahenta also call it to add addresses to their command lists, and they
        /// must set IdKontrahenta beforehand.
        /// </summary>
        private FbCommand DodajAdresCmd(Adres nowyAdres)
        {
            var id = _ogolna.Baza.GenerujId("GEN_ADRES_ID");

            var cmd = new FbCommand(@"INSERT INTO ADRES(ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_KONTRAHENTA, CZY_JEDNORAZOWY, ID_RODZAJU, CZY_DOMYSLNY, NAZWA_FIRMY, NAZWISKO, IMIE, ID_KRAJU, WOJEWODZTWO, KOD_POCZTOWY, ULICA, NR_DOMU, NR_LOKALU, TELEFON, MIASTO, CZY_AKTYWNY, EMAIL)
                 VALUES(
                @ID,
                @DATA_UTWORZENIA,
                @DATA_MODYFIKACJI,
                @ID_UZYT_WPR,
                @ID_UZYT_MOD,
                @ID_KONTRAHENTA,
                @CZY_JEDNORAZOWY,
                @ID_RODZAJU,
                @CZY_DOMYSLNY,
                @NAZWA_FIRMY,
                @NAZWISKO,
                @IMIE,
                @ID_KRAJU,
                @WOJEWODZTWO,
                @KOD_POCZTOWY,
                @ULICA,
                @NR_DOMU,
                @NR_LOKALU,
                @TELEFON,
                @MIASTO,
                @CZY_AKTYWNY,
                @EMAIL);");

            // Creation and modification stamps both come from the local clock here, not from
            // Audyt. The two DateTime.Now calls are separate, so they can differ by a few ticks.
            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            // Audyt must be non-null. The contractor paths call this builder without DodajAdres's
            // checks, so each address they pass must already carry it.
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowyAdres.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowyAdres.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_KONTRAHENTA", nowyAdres.IdKontrahenta);
            // Booleans are stored as 1 or 0: the flags as Int16, CZY_AKTYWNY below as Int32.
            cmd.Parameters.AddWithValue("CZY_JEDNORAZOWY", Convert.ToInt16(nowyAdres.CzyJednorazowy));
            // Rodzaj and Kraj must be set, because their ID is read with no null check.
            cmd.Parameters.AddWithValue("ID_RODZAJU", nowyAdres.Rodzaj.ID);
            cmd.Parameters.AddWithValue("CZY_DOMYSLNY", Convert.ToInt16(nowyAdres.CzyDomyslny));
            cmd.Parameters.AddWithValue("NAZWA_FIRMY", nowyAdres.NazwaFirmy);
            cmd.Parameters.AddWithValue("NAZWISKO", nowyAdres.Nazwisko);
            cmd.Parameters.AddWithValue("IMIE", nowyAdres.Imie);
            cmd.Parameters.AddWithValue("ID_KRAJU", nowyAdres.Kraj.ID);
            cmd.Parameters.AddWithValue("WOJEWODZTWO", nowyAdres.Wojewodztwo);
            cmd.Parameters.AddWithValue("KOD_POCZTOWY", nowyAdres.KodPocztowy);
            cmd.Parameters.AddWithValue("MIASTO", nowyAdres.Miasto);
            cmd.Parameters.AddWithValue("ULICA", nowyAdres.Ulica);
            cmd.Parameters.AddWithValue("NR_DOMU", nowyAdres.NrDomu);
            cmd.Parameters.AddWithValue("NR_LOKALU", nowyAdres.NrLokalu);
            cmd.Parameters.AddWithValue("TELEFON", nowyAdres.Telefon);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nowyAdres.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("EMAIL", nowyAdres.Email);
            return cmd;
        }

        /// <summary>
        /// Returns only the active addresses of one contractor. An unknown contractor gives an
        /// empty list. The kraje and wartosci lists are passed unchanged to Adres.Konwertuj for
        /// every row.
        /// </summary>
        public List<Adres> PobierzAdresy(int idKontrahenta, List<Kraj> kraje, List<WartoscSlownika> wartosci)
        {
            // idKontrahenta is an int, so it is written straight into the SQL text.
            string query = $"SELECT * FROM ADRES WHERE CZY_AKTYWNY = '1' AND ID_KONTRAHENTA = {idKontrahenta}";
            var resultList = _ogolna.Baza.UruchomQuery(query);
            var adresyList = new List<Adres>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newAdres = Adres.Konwertuj(fields, kraje, wartosci);
                adresyList.Add(newAdres);
            }
            return adresyList;
        }

        /// <summary>
        /// Looks the address up by ID without the CZY_AKTYWNY filter, so a soft-deleted address is
        /// still returned. Any row count other than exactly one yields null.
        /// </summary>
        public Adres PobierzAdres(int idAdresu, List<Kraj> kraje, List<WartoscSlownika> wartosci)
        {
            string query = "SELECT * FROM ADRES WHERE ID = " + idAdresu;
            var result = _ogolna.Baza.UruchomQuery(query);
            if (result.Rows.Count != 1)
            {
                return null;                
            }

            return Adres.Konwertuj(result.Rows[0], kraje, wartosci);
        }

        /// <summary>
        /// Returns false when no row has the given ID. The update leaves DATA_UTWORZENIA and
        /// ID_UZYT_WPR as they were.
        /// </summary>
        public bool AktualizujAdres(Adres edytowanyAdres)
        {
            var cmd = AktualizujAdresCmd(edytowanyAdres);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Unlike the insert, the modification date comes from Audyt.DataModyfikacji rather than
        /// the clock, so the caller must fill it in. CZY_AKTYWNY is written as well, so an update
        /// can also deactivate or reactivate the address.
        /// </summary>
        private FbCommand AktualizujAdresCmd(Adres edytowanyAdres)
        {
            var cmd = new FbCommand(@"UPDATE ADRES SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD= @ID_UZYT_MOD,
                ID_KONTRAHENTA = @ID_KONTRAHENTA,
                CZY_JEDNORAZOWY= @CZY_JEDNORAZOWY,
                ID_RODZAJU= @ID_RODZAJU,
                CZY_DOMYSLNY = @CZY_DOMYSLNY,
                NAZWA_FIRMY= @NAZWA_FIRMY,
                NAZWISKO = @NAZWISKO,
                IMIE = @IMIE,
                ID_KRAJU = @ID_KRAJU,
                WOJEWODZTWO = @WOJEWODZTWO,
                KOD_POCZTOWY= @KOD_POCZTOWY,
                ULICA= @ULICA,
                NR_DOMU= @NR_DOMU,
                NR_LOKALU = @NR_LOKALU,
                TELEFON= @TELEFON,
                MIASTO= @MIASTO,
                CZY_AKTYWNY= @CZY_AKTYWNY,
                EMAIL = @EMAIL
                WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", edytowanyAdres.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowanyAdres.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowanyAdres.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_KONTRAHENTA", edytowanyAdres.IdKontrahenta);
            cmd.Parameters.AddWithValue("CZY_JEDNORAZOWY", Convert.ToInt16(edytowanyAdres.CzyJednorazowy));
            cmd.Parameters.AddWithValue("ID_RODZAJU", edytowanyAdres.Rodzaj.ID);
            cmd.Parameters.AddWithValue("CZY_DOMYSLNY", Convert.ToInt16(edytowanyAdres.CzyDomyslny));
            cmd.Parameters.AddWithValue("NAZWA_FIRMY", edytowanyAdres.NazwaFirmy);
            cmd.Parameters.AddWithValue("NAZWISKO", edytowanyAdres.Nazwisko);
            cmd.Parameters.AddWithValue("IMIE", edytowanyAdres.Imie);
            cmd.Parameters.AddWithValue("ID_KRAJU", edytowanyAdres.Kraj.ID);
            cmd.Parameters.AddWithValue("WOJEWODZTWO", edytowanyAdres.Wojewodztwo);
            cmd.Parameters.AddWithValue("KOD_POCZTOWY", edytowanyAdres.KodPocztowy);
            cmd.Parameters.AddWithValue("MIASTO", edytowanyAdres.Miasto);
            cmd.Parameters.AddWithValue("ULICA", edytowanyAdres.Ulica);
            cmd.Parameters.AddWithValue("NR_DOMU", edytowanyAdres.NrDomu);
            cmd.Parameters.AddWithValue("NR_LOKALU", edytowanyAdres.NrLokalu);
            cmd.Parameters.AddWithValue("TELEFON", edytowanyAdres.Telefon);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(edytowanyAdres.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("EMAIL", edytowanyAdres.Email);
            return cmd;
        }

        /// <summary>
        /// Soft delete: the row stays in ADRES, CZY_AKTYWNY becomes '0' and the modifier is
        /// stamped. PobierzAdresy then skips it, while PobierzAdres by ID still finds it. Returns
        /// false when no row has the ID.
        /// </summary>
        public bool UsunAdres(int idAdresu, DateTime dataModyfikacji, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE ADRES SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idAdresu);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);            

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }
        #endregion

        #region os_kontaktowa
        /// <summary>
        /// dodaje nową osobę kontaktową. Brak danych do dodania JEST wyjątkiem
        /// </summary>
        public int DodajOsobeKontaktowa(OsobaKontaktowa nowaOsoba)
        {
            // Same rule as for addresses: a null object throws directly, before any check that
            // would serialize it.
            if (nowaOsoba == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nowaOsoba.IdKontrahenta == 0)
            {
                // A contact person must belong to a contractor, and an IdKontrahenta of 0 counts
                // as missing.
                ZglosWyjatekDodania("Walidacja - dodawanie osoby: brak identyfikatora kontrahenta",
                    SerializacjaXml.SerializeObjectToString(nowaOsoba),
                    String.Empty);
            }

            if (nowaOsoba.Audyt == null
                || nowaOsoba.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                // The audit check guarantees that DodajOsobeKontaktowaCmd can read Audyt. Name,
                // phone and e-mail are not checked and may be null.
                ZglosWyjatekDodania("Walidacja - dodawanie osoby: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(nowaOsoba),
                    String.Empty);
            }


            // The ID is generated while this command is built, so it is known before the INSERT
            // runs.
            var cmd = DodajOsobeKontaktowaCmd(nowaOsoba);

            // Fewer than one affected row throws, and the message carries the command text.
            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowej osoby kontaktowej",
                    SerializacjaXml.SerializeObjectToString(nowaOsoba),
                    cmd.CommandText);
            }

            // Returns the generated ID from the command's ID parameter.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);

        }

        /// <summary>
        /// Builds the INSERT with a fresh ID from GEN_OS_KONTAKTOWA_ID. Contractor creation and
        /// update also call it, after setting IdKontrahenta on the person.
        /// </summary>
        private FbCommand DodajOsobeKontaktowaCmd(OsobaKontaktowa nowaOsoba)
        {
            var id = _ogolna.Baza.GenerujId("GEN_OS_KONTAKTOWA_ID");

            var cmd =
                new FbCommand(@"INSERT INTO OS_KONTAKTOWA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_KONTRAHENTA, IMIE, NAZWISKO, TELEFON, EMAIL, UWAGI, CZY_AKTYWNY)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @ID_KONTRAHENTA, 
                    @IMIE, 
                    @NAZWISKO, 
                    @TELEFON, 
                    @EMAIL, 
                    @UWAGI,
                    @CZY_AKTYWNY);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowaOsoba.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowaOsoba.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_KONTRAHENTA", nowaOsoba.IdKontrahenta);
            cmd.Parameters.AddWithValue("IMIE", nowaOsoba.Imie);
            cmd.Parameters.AddWithValue("NAZWISKO", nowaOsoba.Nazwisko);
            cmd.Parameters.AddWithValue("TELEFON", nowaOsoba.Telefon);
            cmd.Parameters.AddWithValue("EMAIL", nowaOsoba.Email);
            cmd.Parameters.AddWithValue("UWAGI", nowaOsoba.Uwagi);
            // The active flag is written as 1 or 0 from Audyt.CzyAktywny. A contact inserted with
            // false is stored, but PobierzOsobyKontaktowe will not list it.
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt16(nowaOsoba.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Returns true when at least one row matched the person's ID.
        /// </summary>
        public bool AktualizujOsobeKontaktowa(OsobaKontaktowa modOsobaKontaktowa)
        {
            var cmd = AktualizujOsobeKontaktowaCmd(modOsobaKontaktowa);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }


        /// <summary>
        /// Rewrites every editable column, including IdKontrahenta and CZY_AKTYWNY, so an update
        /// can move a person to another contractor or deactivate it. DATA_MODYFIKACJI comes from
        /// Audyt.
        /// </summary>
        private FbCommand AktualizujOsobeKontaktowaCmd(OsobaKontaktowa modOsobaKontaktowa)
        {
            var cmd =
                new FbCommand(@"UPDATE OS_KONTAKTOWA SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD = @ID_UZYT_MOD, 
                    ID_KONTRAHENTA = @ID_KONTRAHENTA, 
                    IMIE = @IMIE, 
                    NAZWISKO = @NAZWISKO, 
                    TELEFON = @TELEFON, 
                    EMAIL = @EMAIL, 
                    UWAGI = @UWAGI,
                    CZY_AKTYWNY = @CZY_AKTYWNY
                    WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", modOsobaKontaktowa.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", modOsobaKontaktowa.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", modOsobaKontaktowa.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_KONTRAHENTA", modOsobaKontaktowa.IdKontrahenta);
            cmd.Parameters.AddWithValue("IMIE", modOsobaKontaktowa.Imie);
            cmd.Parameters.AddWithValue("NAZWISKO", modOsobaKontaktowa.Nazwisko);
            cmd.Parameters.AddWithValue("TELEFON", modOsobaKontaktowa.Telefon);
            cmd.Parameters.AddWithValue("EMAIL", modOsobaKontaktowa.Email);
            cmd.Parameters.AddWithValue("UWAGI", modOsobaKontaktowa.Uwagi);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt16(modOsobaKontaktowa.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Reads only the active contact persons of one contractor; an unknown contractor gives an
        /// empty list.
        /// </summary>
        public List<OsobaKontaktowa> PobierzOsobyKontaktowe(int idKontrahenta)
        {
            string query = "SELECT * FROM OS_KONTAKTOWA WHERE CZY_AKTYWNY = '1' AND ID_KONTRAHENTA = " + idKontrahenta;
            var result = _ogolna.Baza.UruchomQuery(query);
            var listaOsob = new List<OsobaKontaktowa>();
            foreach (DataRow row in result.Rows)
            {
                // Rows are mapped by hand here rather than through a Konwertuj method. Date and ID
                // columns go through Convert, so they must not be NULL. Text columns use ToString,
                // which turns a NULL (DBNull) into an empty string.
                OsobaKontaktowa os = new OsobaKontaktowa();
                os.ID = Convert.ToInt32(row["ID"]);
                // Audyt.CzyAktywny is not copied from the row, although every row read here is
                // active because of the filter.
                os.Audyt = new DaneAudytowe();
                os.Audyt.DataUtworzenia = Convert.ToDateTime(row["DATA_UTWORZENIA"]);
                os.Audyt.DataModyfikacji = Convert.ToDateTime(row["DATA_MODYFIKACJI"]);
                os.Audyt.IdUzytkownikaWprowadzajacego = Convert.ToInt32(row["ID_UZYT_WPR"]);
                os.Audyt.IdUzytkownikaModyfikujacego = Convert.ToInt32(row["ID_UZYT_MOD"]);
                os.IdKontrahenta = Convert.ToInt32(row["ID_KONTRAHENTA"]);
                os.Nazwisko = row["NAZWISKO"].ToString();
                os.Imie = row["IMIE"].ToString();
                os.Telefon = row["TELEFON"].ToString();
                os.Email = row["EMAIL"].ToString();
                os.Uwagi = row["UWAGI"].ToString();
                listaOsob.Add(os);
            }
            return listaOsob;
        }

        /// <summary>
        /// Soft delete of a contact person, set up like UsunAdres. Returns false when the ID
        /// matches no row.
        /// </summary>
        public bool UsunOsobeKontaktowa(int idOsoby, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE OS_KONTAKTOWA SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idOsoby);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region uwaga

        /// <summary>
        /// Only Rodzaj is validated here, with no audit check. DodajUwageCmd still reads Audyt, so
        /// the caller must set it.
        /// </summary>
        public int DodajUwage(Uwaga nowaUwaga)
        {
            if (nowaUwaga == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nowaUwaga.Rodzaj == null || nowaUwaga.Rodzaj.ID == 0)
            {
                // A null Rodzaj or one with ID 0 stops the insert before any command is built.
                ZglosWyjatekDodania("Walidacja - dodawanie uwagi: Brak wskazania rodzaju", 
                    SerializacjaXml.SerializeObjectToString(nowaUwaga),
                    String.Empty);
            }

            // IdObiektu and RodzajObiektu are not validated, but together they decide which record
            // the note is attached to.
            var cmd = DodajUwageCmd(nowaUwaga);

            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowej uwagi",
                    SerializacjaXml.SerializeObjectToString(nowaUwaga),
                    cmd.CommandText);
            }

            // Returns the generated ID stored in the command's parameter.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);
        }

        /// <summary>
        /// A note attaches to any record through the pair ID_OBIEKTU and ID_RODZAJU_OBIEKTU. Here
        /// RodzajObiektu is an enum stored as its int value. Positions and payments instead store a
        /// dictionary entry's ID in the column of the same name.
        /// </summary>
        private FbCommand DodajUwageCmd(Uwaga nowaUwaga)
        {
            var id = _ogolna.Baza.GenerujId("GEN_UWAGA_ID");

            var cmd =
                new FbCommand(@"INSERT INTO UWAGA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_OBIEKTU, ID_RODZAJU_OBIEKTU, ID_RODZAJU, TRESC, CZY_WAZNA, CZY_ZREALIZOWANA, KOMENTARZ, CZY_AKTYWNY)
                 VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @ID_OBIEKTU, 
                @ID_RODZAJU_OBIEKTU, 
                @ID_RODZAJU, 
                @TRESC, 
                @CZY_WAZNA, 
                @CZY_ZREALIZOWANA, 
                @KOMENTARZ,
                @CZY_AKTYWNY);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowaUwaga.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowaUwaga.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", nowaUwaga.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", (int)nowaUwaga.RodzajObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU", nowaUwaga.Rodzaj.ID);
            cmd.Parameters.AddWithValue("TRESC", nowaUwaga.Tresc);
            // The three flags are stored as 1 or 0. WyszukajZlecenie's unresolved-notes filter
            // looks for CZY_ZREALIZOWANA = '0' on active notes.
            cmd.Parameters.AddWithValue("CZY_WAZNA", Convert.ToInt16(nowaUwaga.CzyWazna));
            cmd.Parameters.AddWithValue("CZY_ZREALIZOWANA", Convert.ToInt16(nowaUwaga.CzyZrealizowana));
            cmd.Parameters.AddWithValue("KOMENTARZ", nowaUwaga.KomentarzRealizacji);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt16(nowaUwaga.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Returns true when the note's ID matched a row.
        /// </summary>
        public bool AktualizujUwage(Uwaga modUwaga)
        {
            var cmd = AktualizujUwageCmd(modUwaga);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Rewrites the note in place, including its owner pair and active flag.
        /// KomentarzRealizacji is stored in the KOMENTARZ column.
        /// </summary>
        private FbCommand AktualizujUwageCmd(Uwaga modUwaga)
        {
            var cmd = new FbCommand(@"UPDATE UWAGA SET
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ID_OBIEKTU = @ID_OBIEKTU,
                ID_RODZAJU_OBIEKTU = @ID_RODZAJU_OBIEKTU,
                ID_RODZAJU = @ID_RODZAJU,
                TRESC = @TRESC,
                CZY_WAZNA = @CZY_WAZNA,
                CZY_ZREALIZOWANA = @CZY_ZREALIZOWANA,
                KOMENTARZ = @KOMENTARZ,
                CZY_AKTYWNY = @CZY_AKTYWNY
                WHERE ID= @ID");

            cmd.Parameters.AddWithValue("ID", modUwaga.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", modUwaga.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", modUwaga.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", modUwaga.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", (int)modUwaga.RodzajObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU", modUwaga.Rodzaj.ID);
            cmd.Parameters.AddWithValue("TRESC", modUwaga.Tresc);
            cmd.Parameters.AddWithValue("CZY_WAZNA", Convert.ToInt32(modUwaga.CzyWazna));
            cmd.Parameters.AddWithValue("CZY_ZREALIZOWANA", Convert.ToInt32(modUwaga.CzyZrealizowana));
            cmd.Parameters.AddWithValue("KOMENTARZ", modUwaga.KomentarzRealizacji);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(modUwaga.Audyt.CzyAktywny));

            return cmd;
        }

        /// <summary>
        /// Both the object ID and the object kind must match, so notes of another record kind with
        /// the same numeric ID are kept out. For example, order 15 read with RodzajObiektu.Zlecenie
        /// does not pick up notes attached to record 15 of a different kind.
        /// </summary>
        public List<Uwaga> PobierzUwagi(long idObiektu, RodzajObiektu rodzajObiektu, List<WartoscSlownika> wartosci)
        {
            string query = $"SELECT * FROM UWAGA WHERE CZY_AKTYWNY = '1' AND ID_OBIEKTU = {idObiektu} AND ID_RODZAJU_OBIEKTU = {(int)rodzajObiektu}";
            var resultList = _ogolna.Baza.UruchomQuery(query);
            var uwagaList = new List<Uwaga>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newUwaga = Uwaga.Konwertuj(fields, wartosci);
                uwagaList.Add(newUwaga);
            }
            return uwagaList;
        }

        /// <summary>
        /// Soft delete of a note. Once CZY_AKTYWNY is '0', the note stops counting in
        /// WyszukajZlecenie's unresolved-notes filter.
        /// </summary>
        public bool UsunUwage(int idUwagi, DateTime dataModyfikacji, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE UWAGA SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idUwagi);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", dataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region asortyment
        /// <summary>
        /// Unlike the other insert paths, the product INSERT is built inline, so no composite save
        /// reuses it. The returned value is the local generated ID.
        /// </summary>
        public int DodajAsortyment(Asortyment nwoyAsortyment)
        {
            if (nwoyAsortyment == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nwoyAsortyment.Rodzaj == null || nwoyAsortyment.Rodzaj.ID == 0)
            {
                // A product without a kind, or with kind ID 0, is rejected.
                ZglosWyjatekDodania("Walidacja - dodawanie asortymentu: brak wskazania rodzaju",
                    SerializacjaXml.SerializeObjectToString(nwoyAsortyment),
                    String.Empty);
            }

            if (nwoyAsortyment.Audyt == null
                || nwoyAsortyment.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                // The audit check must precede the parameter block, which reads both user IDs and
                // CzyAktywny from Audyt.
                ZglosWyjatekDodania("Walidacja - dodawanie asortymentu: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(nwoyAsortyment),
                    String.Empty);
            }


            // The ID is generated before the insert. StawkaVAT must be non-null, because its ID is
            // read below, although nothing checks it.
            var id = _ogolna.Baza.GenerujId("GEN_ASORTYMENT_ID");

            var cmd =
                new FbCommand(@"INSERT INTO ASORTYMENT (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, SYMBOL, NAZWA, OPIS, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, CENA_NETTO, CENA_BRUTTO, ID_STAWKI_VAT, ID_RODZAJU, CZY_AKTYWNY)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @SYMBOL, 
                    @NAZWA, 
                    @OPIS, 
                    @WAGA, 
                    @DLUGOSC, 
                    @SZEROKOSC, 
                    @WYSOKOSC, 
                    @CENA_NETTO, 
                    @CENA_BRUTTO, 
                    @ID_STAWKI_VAT,
                    @ID_RODZAJU,
                    @CZY_AKTYWNY);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nwoyAsortyment.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nwoyAsortyment.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("SYMBOL", nwoyAsortyment.Symbol);
            cmd.Parameters.AddWithValue("NAZWA", nwoyAsortyment.Nazwa);
            cmd.Parameters.AddWithValue("OPIS", nwoyAsortyment.Opis);
            // Weight, dimensions and prices are passed as the model holds them, with no conversion
            // or rounding here.
            cmd.Parameters.AddWithValue("WAGA", nwoyAsortyment.Waga);
            cmd.Parameters.AddWithValue("DLUGOSC", nwoyAsortyment.Dlugosc);
            cmd.Parameters.AddWithValue("SZEROKOSC", nwoyAsortyment.Szerokosc);
            cmd.Parameters.AddWithValue("WYSOKOSC", nwoyAsortyment.Wysokosc);
            cmd.Parameters.AddWithValue("CENA_NETTO", nwoyAsortyment.CenaNetto);
            cmd.Parameters.AddWithValue("CENA_BRUTTO", nwoyAsortyment.CenaBrutto);
            cmd.Parameters.AddWithValue("ID_STAWKI_VAT", nwoyAsortyment.StawkaVAT.ID);
            cmd.Parameters.AddWithValue("ID_RODZAJU", nwoyAsortyment.Rodzaj.ID);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nwoyAsortyment.Audyt.CzyAktywny));

            // Fewer than one affected row throws, and the message includes the INSERT text.
            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowej uwagi",
                    SerializacjaXml.SerializeObjectToString(nwoyAsortyment),
                    cmd.CommandText);
            }

            return id;
        }

        /// <summary>
        /// Has three outcomes: one row gives the product, a null result or no row gives null, and
        /// more than one row throws with the count in the message. There is no CZY_AKTYWNY filter,
        /// so deactivated products are found too.
        /// </summary>
        public Asortyment PobierzAsortyment(int idAsortymentu, List<StawkaPodatku> stawki, List<WartoscSlownika> wartosci)
        {
            string query = $"SELECT * FROM ASORTYMENT WHERE ID = {idAsortymentu}";

            var result = _ogolna.Baza.UruchomQuery(query);

            if (result != null && result.Rows.Count == 1)
            {                
                // Asortyment.Konwertuj takes wartosci before stawki, the reverse of this method's
                // parameter order.
                return Asortyment.Konwertuj(result.Rows[0], wartosci, stawki);
            }
            if (result == null || result.Rows.Count == 0)
            {
                return null;
            }

            throw new Exception($"Za dużo asortymentów ({result.Rows.Count}) z tym samym ID ({idAsortymentu})");
        }

        /// <summary>
        /// Matches SYMBOL exactly, after doubling apostrophes, so it's is sent as it''s inside the
        /// literal. A product removed by UsunAsortyment no longer matches its old symbol, because
        /// that method replaces the symbol with a GUID.
        /// </summary>
        public Asortyment PobierzAsortyment(string symbol, List<StawkaPodatku> stawki, List<WartoscSlownika> wartosci)
        {
            string query = "SELECT * FROM ASORTYMENT WHERE SYMBOL = '" + ZabezpieczTekst(symbol) + "'";

            var result = _ogolna.Baza.UruchomQuery(query);

            if (result != null && result.Rows.Count == 1)
            {
                return Asortyment.Konwertuj(result.Rows[0], wartosci, stawki);
            }
            if (result == null || result.Rows.Count == 0)
            {
                return null;
            }

            throw new Exception($"Za dużo asortymentów ({result.Rows.Count}) z tym samym symbolem ({symbol})");
        }

        /// <summary>
        /// Builds a query such as SELECT FIRST 50 * FROM ASORTYMENT WHERE CZY_AKTYWNY = '1' AND
        /// NAZWA like 'Box%' when limit is 50 and Nazwa is Box%. A limit of 0 or less adds no FIRST
        /// clause, so every matching row is returned.
        /// </summary>
        public List<Asortyment> PobierzAsortymenty(ParametryWyszukiwaniaAsortymentu parametry, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawki, int limit)
        {
            var tekstZapytania = new StringBuilder();
            tekstZapytania.AppendLine("SELECT ");
            if (limit > 0)
            {
                tekstZapytania.AppendLine($" FIRST {limit}");
              
            }
            tekstZapytania.AppendLine(" * FROM ASORTYMENT WHERE CZY_AKTYWNY = '1'");
            // Uses IsNullOrEmpty, so a whitespace-only filter still applies, unlike the contractor
            // and order searches, which use IsNullOrWhiteSpace. The caller's text is the whole
            // LIKE pattern, so without % or _ it matches exactly.
            if (!string.IsNullOrEmpty(parametry.Symbol))
            {
                tekstZapytania.AppendLine("AND SYMBOL like '" + ZabezpieczTekst(parametry.Symbol) + "'");
            }
            if (!string.IsNullOrEmpty(parametry.Nazwa))
            {
                tekstZapytania.AppendLine("AND NAZWA like '" + ZabezpieczTekst(parametry.Nazwa) + "'");
            }
            if (!string.IsNullOrEmpty(parametry.Opis))
            {
                tekstZapytania.AppendLine("AND OPIS like '" + ZabezpieczTekst(parametry.Opis) + "'");
            }

            // A search with no hits gives an empty list.
            var resultList = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString());
            var asortymentList = new List<Asortyment>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newAsortyment = Asortyment.Konwertuj(fields, wartosci, stawki);
                asortymentList.Add(newAsortyment);
            }

            return asortymentList;
        }

        /// <summary>
        /// Overwrites every column except the creation data, including SYMBOL and CZY_AKTYWNY.
        /// Parameters are bound by name, so their order in the list below does not matter.
        /// </summary>
        public bool AktualizujAsortyment(Asortyment edytowanyAsortyment)
        {
            var cmd = new FbCommand(@"UPDATE ASORTYMENT SET 
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                ID_UZYT_MOD = @ID_UZYT_MOD, 
                NAZWA = @NAZWA, 
                OPIS = @OPIS, 
                WAGA = @WAGA, 
                DLUGOSC = @DLUGOSC, 
                SZEROKOSC = @SZEROKOSC, 
                WYSOKOSC = @WYSOKOSC, 
                CENA_NETTO = @CENA_NETTO, 
                CENA_BRUTTO = @CENA_BRUTTO, 
                ID_STAWKI_VAT = @ID_STAWKI_VAT, 
                ID_RODZAJU = @ID_RODZAJU, 
                CZY_AKTYWNY = @CZY_AKTYWNY, 
                SYMBOL = @SYMBOL
                WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", edytowanyAsortyment.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", edytowanyAsortyment.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("NAZWA", edytowanyAsortyment.Nazwa);
            cmd.Parameters.AddWithValue("OPIS", edytowanyAsortyment.Opis);
            cmd.Parameters.AddWithValue("WAGA", edytowanyAsortyment.Waga);
            cmd.Parameters.AddWithValue("DLUGOSC", edytowanyAsortyment.Dlugosc);
            cmd.Parameters.AddWithValue("SZEROKOSC", edytowanyAsortyment.Szerokosc);
            cmd.Parameters.AddWithValue("WYSOKOSC", edytowanyAsortyment.Wysokosc);
            cmd.Parameters.AddWithValue("CENA_NETTO", edytowanyAsortyment.CenaNetto);
            cmd.Parameters.AddWithValue("CENA_BRUTTO", edytowanyAsortyment.CenaBrutto);
            cmd.Parameters.AddWithValue("ID_STAWKI_VAT", edytowanyAsortyment.StawkaVAT.ID);
            cmd.Parameters.AddWithValue("ID_RODZAJU", edytowanyAsortyment.Rodzaj.ID);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(edytowanyAsortyment.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("SYMBOL", edytowanyAsortyment.Symbol);
            cmd.Parameters.AddWithValue("ID", edytowanyAsortyment.ID);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Soft delete that also replaces SYMBOL with a new GUID in N format (32 hex digits, no
        /// hyphens). After this, the old symbol no longer points at this row and PobierzAsortyment
        /// by symbol returns null for it, while lookup by ID still finds it.
        /// </summary>
        public bool UsunAsortyment(int idAsortymentu, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE ASORTYMENT SET 
                SYMBOL = @SYMBOL,
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idAsortymentu);
            // PobierzPozycje joins ASORTYMENT for the symbol, so positions that refer to a deleted
            // product will show this GUID as their product symbol.
            cmd.Parameters.AddWithValue("SYMBOL", Guid.NewGuid().ToString("N"));
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region kontrahent

        /// <summary>
        /// Inserts a contractor together with its addresses and contact persons in one
        /// UruchomNonQuery call. Only the contractor's own audit data and kind are checked. The
        /// child command builders still read each child's Audyt, and each address's Rodzaj and
        /// Kraj, so these must be set.
        /// </summary>
        public int DodajKontrahenta(KontrahentPelny nowyKontrahent)
        {
            if (nowyKontrahent == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nowyKontrahent.Audyt == null
                || nowyKontrahent.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie kontrahenta: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(nowyKontrahent),
                    String.Empty);
            }

            // walidacja
            if (nowyKontrahent.Rodzaj == null || nowyKontrahent.Rodzaj.ID == 0)
            {
                // A contractor without a kind, or with kind ID 0, is rejected before any ID is
                // generated.
                ZglosWyjatekDodania("Walidacja - dodawanie kontrahenta: Brak rodzaju",
                    SerializacjaXml.SerializeObjectToString(nowyKontrahent),
                    String.Empty);
            }

            var cmdList = new List<FbCommand>();
            var cmdKlienta = DodajKontrahentaCmd(nowyKontrahent);
            // The ID is read from the already-built contractor command before anything runs,
            // because the child commands need it.
            var idNowyKontrahent = Convert.ToInt32(cmdKlienta.Parameters["ID"].Value);

            // ustaw wartosc ID w obiektach podrzędnych kontrahenta
            nowyKontrahent.UzupelnijId(idNowyKontrahent);

            // skomponuj transakcję 
            cmdList.Add(cmdKlienta);

            // dodaj pozostale obiekty
            if (nowyKontrahent.Adresy != null)
            {
                // Child commands are built only after UzupelnijId above, since DodajAdresCmd and
                // DodajOsobeKontaktowaCmd copy IdKontrahenta when they are built. The contractor
                // INSERT stays first in the list, ahead of its addresses and contacts.
                foreach (var noweAdres in nowyKontrahent.Adresy)
                {
                    cmdList.Add(DodajAdresCmd(noweAdres));
                }
            }

            if (nowyKontrahent.OsobyKontaktowe != null)
            {
                foreach (var nowaOsoba in nowyKontrahent.OsobyKontaktowe)
                {
                    cmdList.Add(DodajOsobeKontaktowaCmd(nowaOsoba));
                }
            }

            // All commands go to the list overload of UruchomNonQuery. A count below one throws,
            // with the SQL text of every command in the message.
            if (_ogolna.Baza.UruchomNonQuery(cmdList) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowego statusu",
                    SerializacjaXml.SerializeObjectToString(nowyKontrahent),
                    cmdList);
            }

            // Returns the ID generated for the contractor command, which is also the value passed
            // to UzupelnijId.
            return idNowyKontrahent;
        }

        /// <summary>
        /// The contractor row holds its seat address inline (ID_KRAJ, WOJEWODZTWO, city, street and
        /// so on), copied from AdresSiedziby, which must be set together with its Kraj. Further
        /// addresses live in the ADRES table.
        /// </summary>
        private FbCommand DodajKontrahentaCmd(KontrahentPelny nowyKontrahent)
        {
            var id = _ogolna.Baza.GenerujId("GEN_KONTRAHENT_ID");
            var cmd =
                new FbCommand(@"INSERT INTO KONTRAHENT (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_RODZAJU, SYMBOL, 
                        NAZWA_FIRMY, NAZWA_PELNA, NIP,  EMAIL, TELEFON, UWAGI, CZY_AKTYWNY, NAZWISKO, IMIE, 
                        ID_KRAJ, WOJEWODZTWO, KOD_POCZTOWY, MIASTO, ULICA, NR_DOMU, NR_LOKALU, CZY_JEDNORAZOWY)
                 VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @ID_RODZAJU, 
                @SYMBOL, 
                @NAZWA_FIRMY, 
                @NAZWA_PELNA, 
                @NIP, 
                @EMAIL, 
                @TELEFON, 
                @UWAGI,
                @CZY_AKTYWNY,
                @NAZWISKO,
                @IMIE,
                @ID_KRAJ, 
                @WOJEWODZTWO, 
                @KOD_POCZTOWY, 
                @MIASTO, 
                @ULICA, 
                @NR_DOMU, 
                @NR_LOKALU,
                @CZY_JEDNORAZOWY);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowyKontrahent.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowyKontrahent.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_RODZAJU", nowyKontrahent.Rodzaj.ID);
            cmd.Parameters.AddWithValue("SYMBOL", nowyKontrahent.Symbol);
            cmd.Parameters.AddWithValue("NAZWA_FIRMY", nowyKontrahent.NazwaFirmy);
            cmd.Parameters.AddWithValue("NAZWA_PELNA", nowyKontrahent.NazwaFirmyPelna);
            // NIP goes through StringUtils.Standaryzuj with false both here and in
            // AktualizujKontrahentaCmd, so inserts and updates store it in the same form.
            cmd.Parameters.AddWithValue("NIP", StringUtils.Standaryzuj(nowyKontrahent.NIP, false));
            cmd.Parameters.AddWithValue("EMAIL", nowyKontrahent.Email);
            cmd.Parameters.AddWithValue("TELEFON", nowyKontrahent.Telefon);
            cmd.Parameters.AddWithValue("UWAGI", nowyKontrahent.Uwagi);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nowyKontrahent.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("NAZWISKO", nowyKontrahent.Nazwisko);
            cmd.Parameters.AddWithValue("IMIE", nowyKontrahent.Imie);
            cmd.Parameters.AddWithValue("ID_KRAJ", nowyKontrahent.AdresSiedziby.Kraj.ID);
            cmd.Parameters.AddWithValue("WOJEWODZTWO", nowyKontrahent.AdresSiedziby.Wojewodztwo);
            cmd.Parameters.AddWithValue("KOD_POCZTOWY", nowyKontrahent.AdresSiedziby.KodPocztowy);
            cmd.Parameters.AddWithValue("MIASTO", nowyKontrahent.AdresSiedziby.Miasto);
            cmd.Parameters.AddWithValue("ULICA", nowyKontrahent.AdresSiedziby.Ulica);
            cmd.Parameters.AddWithValue("NR_DOMU", nowyKontrahent.AdresSiedziby.NrDomu);
            cmd.Parameters.AddWithValue("NR_LOKALU", nowyKontrahent.AdresSiedziby.NrLokalu);
            cmd.Parameters.AddWithValue("CZY_JEDNORAZOWY", Convert.ToInt32(nowyKontrahent.CzyJednorazowy));
            return cmd;
        }

        /// <summary>
        /// pobiera pojedyńczego kontrahenta o wskazanym id wraz z adresami i osobami kontaktowymi. Przy braku kontrahenta zwraca null
        /// </summary>
        public KontrahentPelny PobierzKontrahenta(int idKontrahenta, List<Kraj> kraje, List<WartoscSlownika> wartosci)
        {
            // Reads the contractor row without an active filter, then fills Adresy and
            // OsobyKontaktowe from PobierzAdresy and PobierzOsobyKontaktowe, which return active
            // rows only. A hit costs three queries, and if several rows shared the ID the first
            // would be used.
            string query = "SELECT * FROM KONTRAHENT WHERE ID = " + idKontrahenta;
            var result = _ogolna.Baza.UruchomQuery(query);
            if (result != null && result.Rows.Count > 0)
            {
                var koontrahent = Kontrahent.Konwertuj(result.Rows[0], wartosci, kraje);
                // The child queries are keyed by the ID of the converted row.
                return new KontrahentPelny(koontrahent)
                {
                    Adresy = PobierzAdresy(koontrahent.ID, kraje, wartosci),
                    OsobyKontaktowe = PobierzOsobyKontaktowe(koontrahent.ID)
                };
            }
            return null;
        }

        public KontrahentPelny PobierzKontrahenta(string symbol, List<Kraj> kraje, List<WartoscSlownika> wartosci)
        {
            // Requires exactly one row with the symbol; zero rows or several give null. The hit is
            // reloaded by ID through the other overload to fill its addresses and contacts, so a
            // found contractor costs four queries.
            string query = "SELECT * FROM KONTRAHENT WHERE SYMBOL = '" + ZabezpieczTekst(symbol) + "'";
            var result = _ogolna.Baza.UruchomQuery(query);
            KontrahentPelny kontrahentPelny = null;
            if (result != null && result.Rows.Count == 1)
            {
                var idKontrahenta = Convert.ToInt32(result.Rows[0]["ID"]); 
                kontrahentPelny = PobierzKontrahenta(idKontrahenta, kraje, wartosci);                           
            }

            return kontrahentPelny;
        }

        /// <summary>
        /// Searches contractors by their own fields. When CzySzukacWAdresach is set, it also
        /// searches their addresses and merges both searches with UNION. Both SELECTs list the same
        /// 24 columns in the same order so UNION can align them. Hits from the address search carry
        /// the address's own values, such as its kind, phone and city, under the contractor column
        /// names.
        /// </summary>
        public List<Kontrahent> WyszukajKontrahentow(ParametryWyszukaniaKontrahenta parametry, List<Kraj> kraje, List<WartoscSlownika> wartosci, int limit)
        {
            var tekstZapytania = new StringBuilder();
            // Gets an entry only from the address-branch symbol filter; otherwise an empty array
            // is passed to UruchomQuery.
            var parametrySql = new List<FbParameter>();
            tekstZapytania.AppendLine("SELECT ");
            if (limit > 0)
            {
                // FIRST is written into each SELECT, so with a limit of 20 and the address search
                // each branch yields at most 20 rows before UNION merges them.
                tekstZapytania.AppendLine($" FIRST {limit} ");
            }
            tekstZapytania.AppendLine(" k.ID, k.CZY_JEDNORAZOWY, k.DATA_UTWORZENIA, k.DATA_MODYFIKACJI, ");
            tekstZapytania.AppendLine(" k.ID_UZYT_WPR, k.ID_UZYT_MOD, k.CZY_AKTYWNY, ");
            tekstZapytania.AppendLine(" k.ID_RODZAJU, k.SYMBOL, k.NAZWA_FIRMY, k.NAZWA_PELNA, k.NAZWISKO, ");
            tekstZapytania.AppendLine(" k.IMIE, k.NIP, k.EMAIL, k.TELEFON, k.ID_KRAJ, k.WOJEWODZTWO, ");
            tekstZapytania.AppendLine(" k.KOD_POCZTOWY, k.MIASTO, k.ULICA, k.NR_DOMU, k.NR_LOKALU, k.UWAGI ");
            tekstZapytania.AppendLine(" FROM KONTRAHENT k ");
            tekstZapytania.AppendLine("WHERE k.CZY_AKTYWNY = '1'");
            // Whitespace-only filters are skipped. Values are pasted into LIKE patterns with
            // apostrophes doubled, so any wildcards must come from the caller.
            if (!string.IsNullOrWhiteSpace(parametry.Symbol))
            {
                tekstZapytania.AppendLine("AND k.SYMBOL like '" + ZabezpieczTekst(parametry.Symbol) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Nazwa))
            {
                // One name value is tried against the short firm name, the full name and the
                // surname.
                tekstZapytania.AppendLine("AND (k.NAZWA_FIRMY like '" + ZabezpieczTekst(parametry.Nazwa) + "' OR k.NAZWA_PELNA like '" + ZabezpieczTekst(parametry.Nazwa) + "' OR k.NAZWISKO like'" + ZabezpieczTekst(parametry.Nazwa) + "')");
            }
            if (!string.IsNullOrWhiteSpace(parametry.NIP))
            {
                tekstZapytania.AppendLine("AND k.NIP like '" + ZabezpieczTekst(parametry.NIP) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Email))
            {
                tekstZapytania.AppendLine("AND k.EMAIL like '" + ZabezpieczTekst(parametry.Email) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Telefon))
            {
                tekstZapytania.AppendLine("AND k.TELEFON like '" + ZabezpieczTekst(parametry.Telefon) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Miasto))
            {
                tekstZapytania.AppendLine("AND k.MIASTO like '" + ZabezpieczTekst(parametry.Miasto) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.KodPocztowy))
            {
                tekstZapytania.AppendLine("AND k.KOD_POCZTOWY like '" + ZabezpieczTekst(parametry.KodPocztowy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.Ulica))
            {
                tekstZapytania.AppendLine("AND k.ULICA like '" + ZabezpieczTekst(parametry.Ulica) + "'");
            }

            // UNION, not UNION ALL, so a row identical in all 24 columns to another appears only
            // once.
            if (parametry.CzySzukacWAdresach)
            {
                tekstZapytania.AppendLine(" UNION ");

                tekstZapytania.AppendLine(" SELECT ");
                if (limit > 0)
                {
                    tekstZapytania.AppendLine($" FIRST {limit} ");
                }
                tekstZapytania.AppendLine(" k.ID, a.CZY_JEDNORAZOWY, a.DATA_UTWORZENIA, a.DATA_MODYFIKACJI, ");
                tekstZapytania.AppendLine(" a.ID_UZYT_WPR, a.ID_UZYT_MOD, a.CZY_AKTYWNY,  ");
                // Columns that ADRES lacks are filled with '' literals. k.ID and k.SYMBOL come
                // from the joined contractor, so each address hit still names its contractor.
                tekstZapytania.AppendLine(" a.ID_RODZAJU, k.SYMBOL, a.NAZWA_FIRMY, '' as NAZWA_PELNA, a.NAZWISKO, ");
                tekstZapytania.AppendLine(" a.IMIE, '' as NIP, '' as EMAIL, a.TELEFON, a.ID_KRAJU AS ID_KRAJ, a.WOJEWODZTWO, ");
                tekstZapytania.AppendLine(" a.KOD_POCZTOWY, a.MIASTO, a.ULICA, a.NR_DOMU, a.NR_LOKALU, '' as UWAGI ");
                tekstZapytania.AppendLine(" FROM ADRES a LEFT OUTER JOIN KONTRAHENT k ON (a.ID_KONTRAHENTA = k.ID)");
                // In this branch the activity filter is applied to the address row.
                tekstZapytania.AppendLine("WHERE a.CZY_AKTYWNY = '1'");
                if (!string.IsNullOrWhiteSpace(parametry.Symbol))
                {
                    // Here the symbol is bound as the @SYMBOL parameter instead of pasted text;
                    // the contractor branch above pastes the same value.
                    tekstZapytania.AppendLine("AND k.SYMBOL like @SYMBOL");
                    parametrySql.Add(new FbParameter("@SYMBOL", parametry.Symbol));
                }
                if (!string.IsNullOrWhiteSpace(parametry.Nazwa))
                {
                    // ADRES has no full-name column, so the address branch matches Nazwa against
                    // firm name and surname only.
                    tekstZapytania.AppendLine("AND (a.NAZWA_FIRMY like '" + ZabezpieczTekst(parametry.Nazwa) + "' OR a.NAZWISKO like'" + ZabezpieczTekst(parametry.Nazwa) + "')");
                }
                if (!string.IsNullOrWhiteSpace(parametry.NIP))
                {
                    // NIP and e-mail filters use the joined contractor's columns, because this
                    // branch selects '' for both.
                    tekstZapytania.AppendLine("AND k.NIP like '" + ZabezpieczTekst(parametry.NIP) + "'");
                }
                if (!string.IsNullOrWhiteSpace(parametry.Email))
                {
                    tekstZapytania.AppendLine("AND k.EMAIL like '" + ZabezpieczTekst(parametry.Email) + "'");
                }
                if (!string.IsNullOrWhiteSpace(parametry.Telefon))
                {
                    tekstZapytania.AppendLine("AND a.TELEFON like '" + ZabezpieczTekst(parametry.Telefon) + "'");
                }
                if (!string.IsNullOrWhiteSpace(parametry.Miasto))
                {
                    tekstZapytania.AppendLine("AND a.MIASTO like '" + ZabezpieczTekst(parametry.Miasto) + "'");
                }
                if (!string.IsNullOrWhiteSpace(parametry.KodPocztowy))
                {
                    tekstZapytania.AppendLine("AND a.KOD_POCZTOWY like '" + ZabezpieczTekst(parametry.KodPocztowy) + "'");
                }
                if (!string.IsNullOrWhiteSpace(parametry.Ulica))
                {
                    tekstZapytania.AppendLine("AND a.ULICA like '" + ZabezpieczTekst(parametry.Ulica) + "'");
                }
            }

            // Every row, from either branch, becomes a Kontrahent through Konwertuj, without
            // loading addresses or contacts.
            var resultList = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString(), parametrySql.ToArray());
            var kontrahenciList = new List<Kontrahent>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newKontrahent = Kontrahent.Konwertuj(fields, wartosci, kraje);
                kontrahenciList.Add(newKontrahent);
            }

            return kontrahenciList;
        }


        /// <summary>
        /// Updates the contractor and upserts the contacts and addresses it lists, all in one
        /// command list. Children missing from the lists are left untouched, not deactivated. The
        /// contractor row takes its modification date and user from the arguments, while each child
        /// uses its own Audyt.
        /// </summary>
        public bool AktualizujKontrahenta(KontrahentPelny edytowanyKontrahent, DateTime data, int idUzytkownika)
        {
            var cmdList = new List<FbCommand>();
            var cmdKlienta = AktualizujKontrahentaCmd(edytowanyKontrahent, data, idUzytkownika);

            cmdList.Add(cmdKlienta);

            // zaktualizuj podobiekty
            if (edytowanyKontrahent.OsobyKontaktowe != null)
            {
                foreach (var osOsobaKontaktowa in edytowanyKontrahent.OsobyKontaktowe)
                {
                    // An ID of 0 marks a contact person that has never been saved, so it is
                    // inserted instead of updated.
                    if (osOsobaKontaktowa.ID == 0)
                    {
                        // Set before the command is built, because DodajOsobeKontaktowaCmd copies
                        // IdKontrahenta when it builds.
                        osOsobaKontaktowa.IdKontrahenta = edytowanyKontrahent.ID;
                        cmdList.Add(DodajOsobeKontaktowaCmd(osOsobaKontaktowa));
                    }
                    else
                    {
                        cmdList.Add(AktualizujOsobeKontaktowaCmd(osOsobaKontaktowa));
                    }
                }
            }

            if (edytowanyKontrahent.Adresy != null)
            {
                foreach (var noweAdres in edytowanyKontrahent.Adresy)
                {
                    if (noweAdres.ID == 0)
                    {
                        // Same rule for new addresses: the owner ID must be set before
                        // DodajAdresCmd reads it.
                        noweAdres.IdKontrahenta = edytowanyKontrahent.ID;
                        cmdList.Add(DodajAdresCmd(noweAdres));
                    }
                    else
                    {
                        cmdList.Add(AktualizujAdresCmd(noweAdres));
                    }
                }
            }

            // wykonaj transakcje
            if (_ogolna.Baza.UruchomNonQuery(cmdList) > 0)
            {
                // True when the list overload reports any affected rows.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rewrites the contractor's fields and its inline seat address from AdresSiedziby.
        /// CZY_AKTYWNY, DATA_UTWORZENIA and ID_UZYT_WPR are not in the SET list, so deactivation
        /// goes only through UsunKontrahenta.
        /// </summary>
        private FbCommand AktualizujKontrahentaCmd(KontrahentPelny edytowanyKontrahent, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE KONTRAHENT SET 
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ID_RODZAJU = @ID_RODZAJU,
                NAZWA_FIRMY = @NAZWA_FIRMY,
                NAZWA_PELNA = @NAZWA_PELNA,
                NAZWISKO = @NAZWISKO,
                IMIE = @IMIE,
                NIP = @NIP,
                EMAIL = @EMAIL,
                TELEFON = @TELEFON,
                UWAGI = @UWAGI,
                SYMBOL = @SYMBOL,
                ID_KRAJ = @ID_KRAJ,
                WOJEWODZTWO = @WOJEWODZTWO,
                KOD_POCZTOWY = @KOD_POCZTOWY,
                MIASTO = @MIASTO,
                ULICA = @ULICA,
                NR_DOMU = @NR_DOMU,
                NR_LOKALU = @NR_LOKALU,
                CZY_JEDNORAZOWY = @CZY_JEDNORAZOWY
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", edytowanyKontrahent.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("ID_RODZAJU", edytowanyKontrahent.Rodzaj.ID);
            cmd.Parameters.AddWithValue("NAZWA_FIRMY", edytowanyKontrahent.NazwaFirmy);
            cmd.Parameters.AddWithValue("NAZWA_PELNA", edytowanyKontrahent.NazwaFirmyPelna);
            cmd.Parameters.AddWithValue("NAZWISKO", edytowanyKontrahent.Nazwisko);
            cmd.Parameters.AddWithValue("IMIE", edytowanyKontrahent.Imie);
            cmd.Parameters.AddWithValue("NIP", StringUtils.Standaryzuj(edytowanyKontrahent.NIP, false));
            cmd.Parameters.AddWithValue("EMAIL", edytowanyKontrahent.Email);
            cmd.Parameters.AddWithValue("TELEFON", edytowanyKontrahent.Telefon);
            cmd.Parameters.AddWithValue("UWAGI", edytowanyKontrahent.Uwagi);
            cmd.Parameters.AddWithValue("SYMBOL", edytowanyKontrahent.Symbol);
            cmd.Parameters.AddWithValue("ID_KRAJ", edytowanyKontrahent.AdresSiedziby.Kraj.ID);
            cmd.Parameters.AddWithValue("WOJEWODZTWO", edytowanyKontrahent.AdresSiedziby.Wojewodztwo);
            cmd.Parameters.AddWithValue("KOD_POCZTOWY", edytowanyKontrahent.AdresSiedziby.KodPocztowy);
            cmd.Parameters.AddWithValue("MIASTO", edytowanyKontrahent.AdresSiedziby.Miasto);
            cmd.Parameters.AddWithValue("ULICA", edytowanyKontrahent.AdresSiedziby.Ulica);
            cmd.Parameters.AddWithValue("NR_DOMU", edytowanyKontrahent.AdresSiedziby.NrDomu);
            cmd.Parameters.AddWithValue("NR_LOKALU", edytowanyKontrahent.AdresSiedziby.NrLokalu);
            cmd.Parameters.AddWithValue("CZY_JEDNORAZOWY", Convert.ToInt32(edytowanyKontrahent.CzyJednorazowy));
            return cmd;
        }

        /// <summary>
        /// Soft delete with a new GUID symbol, as in UsunAsortyment: PobierzKontrahenta by symbol
        /// stops finding the contractor, while lookup by ID still does. Its addresses and contact
        /// persons keep their own active flags.
        /// </summary>
        public bool UsunKontrahenta(int idKontrahenta, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE KONTRAHENT SET 
                SYMBOL = @SYMBOL,
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idKontrahenta);
            cmd.Parameters.AddWithValue("SYMBOL", Guid.NewGuid().ToString("N"));
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region zlecenia

        /// <summary>
        /// Saves an order with its positions, notes, statuses and payments in one command list,
        /// with the order INSERT first.
        /// </summary>
        public int DodajZlecenie(ZleceniePelne noweZlecenie)
        {
            // walidacja
            if (noweZlecenie == null)
            {
                // A null order throws before any ID is generated.
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            if (noweZlecenie.Audyt == null
                || noweZlecenie.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie zlecenia: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(noweZlecenie),
                    String.Empty);
            }

            // walidacja
            if (noweZlecenie.Rodzaj == null || noweZlecenie.Rodzaj.ID == 0)
            {
                // An order without a kind is rejected. Rodzaj.ID is later used as the object kind
                // for its payments and positions when they are read.
                ZglosWyjatekDodania("Walidacja - dodawanie zlecenia: Brak rodzaju",
                    SerializacjaXml.SerializeObjectToString(noweZlecenie),
                    String.Empty);
            }

            var cmdList = new List<FbCommand>();
            var cmdZlecenia = DodajZlecenieCmd(noweZlecenie);
            cmdList.Add(cmdZlecenia); // zlecenie
            // The order's ID is read from the built command before anything runs.
            var idNoweZlecenie = Convert.ToInt32(cmdZlecenia.Parameters["ID"].Value);
            // Must run before the child commands below are built, because their builders copy the
            // owner fields at that moment.
            noweZlecenie.NadajIdObiektom(idNoweZlecenie);

            // pozycje
            if (noweZlecenie.Pozycje != null
                && noweZlecenie.Pozycje.Count > 0)
            {
                // AddRange enumerates the LINQ Select right away, so each DodajPozycjeCmd, with
                // its own ID generation, runs here, after the IDs have been assigned.
                cmdList.AddRange(noweZlecenie.Pozycje.Select(DodajPozycjeCmd));
            }

            // uwagi
            if (noweZlecenie.Uwagi != null
                && noweZlecenie.Uwagi.Count > 0)
            {
                cmdList.AddRange(noweZlecenie.Uwagi.Select(DodajUwageCmd));
            }

            // statusy
            if (noweZlecenie.Statusy != null
                && noweZlecenie.Statusy.Count > 0)
            {
                // Status commands come from _statusyWew but join the same list, so they run
                // together with the other rows.
                cmdList.AddRange(noweZlecenie.Statusy.Select(_statusyWew.DodajStatusCmd));
            }

            // platnosci
            if (noweZlecenie.Platnosci != null
                && noweZlecenie.Platnosci.Count > 0)
            {
                cmdList.AddRange(noweZlecenie.Platnosci.Select(DodajPlatnoscCmd));
            }


            // Fewer than one affected row throws, with every command's SQL text in the message.
            if (_ogolna.Baza.UruchomNonQuery(cmdList) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowego zlecenia",
                    SerializacjaXml.SerializeObjectToString(noweZlecenie),
                    cmdList);
            }

            // Same value as idNoweZlecenie. The running number NR_KOLEJNY assigned by the database
            // is not returned.
            return Convert.ToInt32(cmdZlecenia.Parameters["ID"].Value);

        }

        /// <summary>
        /// NR_KOLEJNY is filled inside the INSERT by gen_id(GEN_ZLECENIE_NR,1), so the database
        /// numbers the order and the model learns the number only on a later read. WyszukajZlecenie
        /// can filter on it through parametry.Numer.
        /// </summary>
        private FbCommand DodajZlecenieCmd(ZleceniePelne noweZlecenie)
        {
            var id = _ogolna.Baza.GenerujId("GEN_ZLECENIE_ID");

            var cmd = new FbCommand(@"INSERT INTO ZLECENIE (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ZRODLO, 
ID_ZRODLA, NUMER_ZRODLOWY, ID_RODZAJU, ID_PRIORYTETU, NR_ZEWNETRZNY, NR_KOLEJNY, NR_PELNY, PODTYTUL, DATA_PRZYJECIA, 
DATA_REALIZACJI, ID_ZLECENIODAWCY, ID_ADRESU_ZALADUNKU, ID_ODBIORCY, ID_ADRESU_DOSTAWY, UWAGA, BAZA_ZRODLA, CZY_AKTYWNY)
                 VALUES (
                @ID, 
                @DATA_UTWORZENIA, 
                @DATA_MODYFIKACJI, 
                @ID_UZYT_WPR, 
                @ID_UZYT_MOD, 
                @ZRODLO, 
                @ID_ZRODLA, 
                @NUMER_ZRODLOWY, 
                @ID_RODZAJU, 
                @ID_PRIORYTETU, 
                @NR_ZEWNETRZNY, 
                gen_id(GEN_ZLECENIE_NR,1), 
                @NR_PELNY, 
                @PODTYTUL, 
                @DATA_PRZYJECIA, 
                @DATA_REALIZACJI, 
                @ID_ZLECENIODAWCY, 
                @ID_ADRESU_ZALADUNKU,
                @ID_ODBIORCY, 
                @ID_ADRESU_DOSTAWY, 
                @UWAGA, 
                @BAZA_ZRODLA,
                @CZY_AKTYWNY)");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", noweZlecenie.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", noweZlecenie.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ZRODLO", (int)noweZlecenie.Zrodlo);
            cmd.Parameters.AddWithValue("ID_ZRODLA", noweZlecenie.IdZrodla);
            cmd.Parameters.AddWithValue("NUMER_ZRODLOWY", noweZlecenie.NumerZrodla);
            cmd.Parameters.AddWithValue("ID_RODZAJU", noweZlecenie.Rodzaj.ID);
            // Rodzaj and Priorytet must be set; the four references below may be null.
            cmd.Parameters.AddWithValue("ID_PRIORYTETU", noweZlecenie.Priorytet.ID);
            cmd.Parameters.AddWithValue("NR_ZEWNETRZNY", noweZlecenie.NumerZewnetrzny);
            cmd.Parameters.AddWithValue("NR_PELNY", noweZlecenie.NumerPelny);
            cmd.Parameters.AddWithValue("PODTYTUL", noweZlecenie.Podtytul);
            cmd.Parameters.AddWithValue("DATA_PRZYJECIA", noweZlecenie.DataPrzyjecia);
            cmd.Parameters.AddWithValue("DATA_REALIZACJI", noweZlecenie.DataSpodziewanejRealizacji);
            // A missing contractor or address reference is stored as 0 through ?. and ??. The
            // readers load only references whose ID is above 0.
            cmd.Parameters.AddWithValue("ID_ZLECENIODAWCY", noweZlecenie.Zleceniodawca?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ADRESU_ZALADUNKU", noweZlecenie.MiejsceZaladunku?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ODBIORCY", noweZlecenie.Odbiorca?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ADRESU_DOSTAWY", noweZlecenie.MiejsceDostawy?.ID ?? 0);
            cmd.Parameters.AddWithValue("UWAGA", noweZlecenie.Uwaga);
            cmd.Parameters.AddWithValue("BAZA_ZRODLA", noweZlecenie.ZrodloNazwaBazy);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(noweZlecenie.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Runs no validation and does not call NadajIdObiektom. New children (ID 0) must therefore
        /// already carry the order's ID as their owner. Each child is inserted or updated according
        /// to its ID, in the order notes, payments, statuses, positions. Children not listed are
        /// left untouched.
        /// </summary>
        public bool AktualizujZlecenie(ZleceniePelne modZlecenie)
        {
            var listaPolecen = new List<FbCommand>();
            listaPolecen.Add(AktualizujZlecenieCmd(modZlecenie));

            // uwagi
            if (modZlecenie.Uwagi != null)
            {
                foreach (var uwaga in modZlecenie.Uwagi)
                {
                    if (uwaga.ID == 0)
                    {
                        listaPolecen.Add(DodajUwageCmd(uwaga));
                    }
                    else
                    {
                        listaPolecen.Add(AktualizujUwageCmd(uwaga));
                    }
                }
            }

            //platnosci
            if (modZlecenie.Platnosci != null)
            {
                foreach (var platnosc in modZlecenie.Platnosci)
                {
                    if (platnosc.ID == 0)
                    {
                        listaPolecen.Add(DodajPlatnoscCmd(platnosc));
                    }
                    else
                    {
                        listaPolecen.Add(AktualizujPlatnoscCmd(platnosc));
                    }
                }
            }

            //statusy
            if (modZlecenie.Statusy != null)
            {
                foreach (var statu in modZlecenie.Statusy)
                {
                    if (statu.ID == 0)
                    {
                        listaPolecen.Add(_statusyWew.DodajStatusCmd(statu));
                    }
                    else
                    {
                        listaPolecen.Add(_statusyWew.AktualizujStatusCmd(statu));
                    }
                }
            }

            //pozycje
            if (modZlecenie.Pozycje != null)
            {
                foreach (var poz in modZlecenie.Pozycje)
                {
                    if (poz.ID == 0)
                    {
                        listaPolecen.Add(DodajPozycjeCmd(poz));
                    }
                    else
                    {
                        listaPolecen.Add(AktualizujPozycjeCmd(poz));
                    }
                }
            }

            // wykonaj transakcje
            if (_ogolna.Baza.UruchomNonQuery(listaPolecen) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// NR_KOLEJNY, NR_PELNY and the creation data are not in the SET list, so an order keeps
        /// its numbers. DATA_MODYFIKACJI comes from Audyt.
        /// </summary>
        private FbCommand AktualizujZlecenieCmd(ZleceniePelne modZlecenie)
        {
            var cmd = new FbCommand(@"UPDATE ZLECENIE SET 
                ZRODLO = @ZRODLO,
                ID_ZRODLA = @ID_ZRODLA,
                NUMER_ZRODLOWY = @NUMER_ZRODLOWY,
                BAZA_ZRODLA = @BAZA_ZRODLA,
                CZY_AKTYWNY = @CZY_AKTYWNY,
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD,
                ID_RODZAJU = @ID_RODZAJU,
                ID_PRIORYTETU = @ID_PRIORYTETU,
                NR_ZEWNETRZNY = @NR_ZEWNETRZNY,
                PODTYTUL = @PODTYTUL,
                DATA_PRZYJECIA = @DATA_PRZYJECIA,
                DATA_REALIZACJI = @DATA_REALIZACJI,
                ID_ZLECENIODAWCY = @ID_ZLECENIODAWCY,
                ID_ADRESU_ZALADUNKU = @ID_ADRESU_ZALADUNKU,
                ID_ODBIORCY = @ID_ODBIORCY,
                ID_ADRESU_DOSTAWY = @ID_ADRESU_DOSTAWY,
                UWAGA = @UWAGA
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", modZlecenie.ID);
            cmd.Parameters.AddWithValue("ZRODLO", (int)modZlecenie.Zrodlo);
            cmd.Parameters.AddWithValue("ID_ZRODLA", modZlecenie.IdZrodla);
            cmd.Parameters.AddWithValue("NUMER_ZRODLOWY", modZlecenie.NumerZrodla);
            cmd.Parameters.AddWithValue("BAZA_ZRODLA", modZlecenie.ZrodloNazwaBazy);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(modZlecenie.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", modZlecenie.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", modZlecenie.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_RODZAJU", modZlecenie.Rodzaj.ID);
            cmd.Parameters.AddWithValue("ID_PRIORYTETU", modZlecenie.Priorytet.ID);
            cmd.Parameters.AddWithValue("NR_ZEWNETRZNY", modZlecenie.NumerZewnetrzny);
            cmd.Parameters.AddWithValue("PODTYTUL", modZlecenie.Podtytul);
            cmd.Parameters.AddWithValue("DATA_PRZYJECIA", modZlecenie.DataPrzyjecia);
            cmd.Parameters.AddWithValue("DATA_REALIZACJI", modZlecenie.DataSpodziewanejRealizacji);
            cmd.Parameters.AddWithValue("ID_ZLECENIODAWCY", modZlecenie.Zleceniodawca?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ADRESU_ZALADUNKU", modZlecenie.MiejsceZaladunku?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ODBIORCY", modZlecenie.Odbiorca?.ID ?? 0);
            cmd.Parameters.AddWithValue("ID_ADRESU_DOSTAWY", modZlecenie.MiejsceDostawy?.ID ?? 0);
            cmd.Parameters.AddWithValue("UWAGA", modZlecenie.Uwaga);
            return cmd;
        }

        /// <summary>
        /// Loads one order by ID, active or not, then fills its references and child lists with
        /// further queries. KWOTA_POBRANIA is computed in SQL as the sum of active payments
        /// attached to the order whose payment kind is in idPozycjiPobraniowych. With a null or
        /// empty list it is the literal '0'.
        /// </summary>
        public ZleceniePelne PobierzZleceniePelne(int idZlecenia, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawki, List<Kraj> kraje, List<int> idPozycjiPobraniowych)
        {
            var tekstZapytania = new StringBuilder();
            tekstZapytania.AppendLine("SELECT z.* ");

            if (idPozycjiPobraniowych != null
                && idPozycjiPobraniowych.Any())
            {
                tekstZapytania.AppendLine(" , (SELECT SUM(pl.KWOTA) FROM PLATNOSC pl WHERE pl.CZY_AKTYWNY = '1'");
                // Payments are matched on ID_RODZAJU_OBIEKTU equal to the order's ID_RODZAJU, the
                // same key that PobierzPlatnosci gets from Rodzaj.ID below.
                tekstZapytania.AppendLine($" AND pl.ID_OBIEKTU = z.ID AND pl.ID_RODZAJU_OBIEKTU = z.ID_RODZAJU ");
                // Laczenie.ZlaczKlauzuleIN turns the list of payment-kind IDs into the text of the
                // IN list.
                tekstZapytania.AppendLine($" AND pl.ID_RODZAJU IN({Laczenie.ZlaczKlauzuleIN(idPozycjiPobraniowych)})) AS KWOTA_POBRANIA  ");
            }
            else
            {
                tekstZapytania.AppendLine($", '0' AS KWOTA_POBRANIA ");
            }

            tekstZapytania.AppendLine($" FROM ZLECENIE z WHERE z.ID = {idZlecenia}");

            var result = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString());
            ZleceniePelne zleceniePelne = null;
            // Zero rows or several rows give null.
            if (result != null
                && result.Rows.Count == 1)
            {
                zleceniePelne = new ZleceniePelne(Zlecenie.Konwertuj(result.Rows[0], wartosci));

                // pobierz adresy i kontrahentow
                if (zleceniePelne.Zleceniodawca != null && zleceniePelne.Zleceniodawca.ID > 0)
                {
                    // Each reference with an ID above 0 is replaced by a full load.
                    // PobierzKontrahenta and PobierzAdres return null for a missing row, which
                    // leaves the reference null.
                    zleceniePelne.Zleceniodawca = PobierzKontrahenta(zleceniePelne.Zleceniodawca.ID, kraje, wartosci);
                }
                if (zleceniePelne.MiejsceZaladunku != null && zleceniePelne.MiejsceZaladunku.ID > 0)
                {
                    zleceniePelne.MiejsceZaladunku = PobierzAdres(zleceniePelne.MiejsceZaladunku.ID, kraje, wartosci);
                }
                if (zleceniePelne.Odbiorca != null && zleceniePelne.Odbiorca.ID > 0)
                {
                    zleceniePelne.Odbiorca = PobierzKontrahenta(zleceniePelne.Odbiorca.ID, kraje, wartosci);
                }
                if (zleceniePelne.MiejsceDostawy != null && zleceniePelne.MiejsceDostawy.ID > 0)
                {
                    zleceniePelne.MiejsceDostawy = PobierzAdres(zleceniePelne.MiejsceDostawy.ID, kraje, wartosci);
                }

                // Notes are keyed by the RodzajObiektu.Zlecenie enum, payments and positions by
                // the order's Rodzaj.ID, and statuses are read through _statusyWew. Rodzaj must
                // therefore be non-null after Konwertuj.
                zleceniePelne.Uwagi = PobierzUwagi(zleceniePelne.ID, RodzajObiektu.Zlecenie, wartosci);
                zleceniePelne.Platnosci = PobierzPlatnosci(zleceniePelne.ID, zleceniePelne.Rodzaj.ID, wartosci);
                zleceniePelne.Statusy = _statusyWew.PobierzStatusy(zleceniePelne.ID, RodzajObiektu.Zlecenie, wartosci);
                zleceniePelne.Pozycje = PobierzPozycje(zleceniePelne.ID, zleceniePelne.Rodzaj.ID, stawki, wartosci);
            }
            return zleceniePelne;
        }
        /// <summary>
        /// Uses the same header query and reference loading as PobierzZleceniePelne, but returns a
        /// plain Zlecenie without notes, payments, statuses or positions, which saves four queries
        /// per order.
        /// </summary>
        public Zlecenie PobierzZlecenie(int idZlecenia, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawki, List<Kraj> kraje, List<int> idPozycjiPobraniowych)
        {
            var tekstZapytania = new StringBuilder();
            tekstZapytania.AppendLine(" SELECT z.* ");

            if (idPozycjiPobraniowych != null
                && idPozycjiPobraniowych.Any())
            {
                tekstZapytania.AppendLine(" , (SELECT SUM(pl.KWOTA) FROM PLATNOSC pl WHERE pl.CZY_AKTYWNY = '1'");
                tekstZapytania.AppendLine($" AND pl.ID_OBIEKTU = z.ID AND pl.ID_RODZAJU_OBIEKTU = z.ID_RODZAJU ");
                tekstZapytania.AppendLine($" AND pl.ID_RODZAJU IN({Laczenie.ZlaczKlauzuleIN(idPozycjiPobraniowych)})) AS KWOTA_POBRANIA  ");
            }
            else
            {
                tekstZapytania.AppendLine($", '0' AS KWOTA_POBRANIA ");
            }

            tekstZapytania.AppendLine($" FROM ZLECENIE z WHERE z.ID = {idZlecenia}");

            var result = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString());
            Zlecenie zlecenie = null;
            if (result != null
                && result.Rows.Count == 1)
            {
                zlecenie = Zlecenie.Konwertuj(result.Rows[0], wartosci);

                // pobierz adresy i kontrahentow
                if (zlecenie.Zleceniodawca != null && zlecenie.Zleceniodawca.ID > 0)
                {
                    zlecenie.Zleceniodawca = PobierzKontrahenta(zlecenie.Zleceniodawca.ID, kraje, wartosci);
                }
                if (zlecenie.MiejsceZaladunku != null && zlecenie.MiejsceZaladunku.ID > 0)
                {
                    zlecenie.MiejsceZaladunku = PobierzAdres(zlecenie.MiejsceZaladunku.ID, kraje, wartosci);
                }
                if (zlecenie.Odbiorca != null && zlecenie.Odbiorca.ID > 0)
                {
                    zlecenie.Odbiorca = PobierzKontrahenta(zlecenie.Odbiorca.ID, kraje, wartosci);
                }
                if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.ID > 0)
                {
                    zlecenie.MiejsceDostawy = PobierzAdres(zlecenie.MiejsceDostawy.ID, kraje, wartosci);
                }
            }

            return zlecenie;
        }

        /// <summary>
        /// Filters active orders by receiver fields on the joined contractor k, by order fields and
        /// by dates, sorted with the newest ID first. Every hit is then reloaded through
        /// PobierzZlecenie.
        /// </summary>
        public List<Zlecenie> WyszukajZlecenie(ParametryWyszukiwaniaZlecen parametry, DateTime dataOd, DateTime dataDo, DateTime dataRealizacji, DateTime dataPrzyjecia, List<WartoscSlownika> wartosci, List<StawkaPodatku> stawki, List<Kraj> kraje, List<int> idPozycjiPobraniowych)
        {
            var tekstZapytania = new StringBuilder();
            tekstZapytania.AppendLine(@"SELECT z.*");

            if (idPozycjiPobraniowych != null
                && idPozycjiPobraniowych.Any())
            {
                tekstZapytania.AppendLine(" , (SELECT SUM(pl.KWOTA) FROM PLATNOSC pl WHERE pl.CZY_AKTYWNY = '1'");
                tekstZapytania.AppendLine($" AND pl.ID_OBIEKTU = z.ID AND pl.ID_RODZAJU_OBIEKTU = z.ID_RODZAJU ");
                tekstZapytania.AppendLine($" AND pl.ID_RODZAJU IN({Laczenie.ZlaczKlauzuleIN(idPozycjiPobraniowych)})) AS KWOTA_POBRANIA  ");
            }
            else
            {
                tekstZapytania.AppendLine($", '0' AS KWOTA_POBRANIA ");
            }

            tekstZapytania.AppendLine($" FROM ZLECENIE z ");
            tekstZapytania.AppendLine(@"LEFT OUTER JOIN KONTRAHENT k ON(z.ID_ODBIORCY = k.ID)");
            tekstZapytania.AppendLine(@"LEFT OUTER JOIN ADRES a ON(z.ID_ADRESU_DOSTAWY = a.ID)");
            tekstZapytania.AppendLine("WHERE z.CZY_AKTYWNY = '1'");
            if (!string.IsNullOrWhiteSpace(parametry.NazwaOdbiorcy))
            {
                // One name value is tried against the receiver's firm name, full name, surname and
                // first name.
                tekstZapytania.AppendLine("AND (k.NAZWA_FIRMY like '" + ZabezpieczTekst(parametry.NazwaOdbiorcy) + "' OR k.NAZWA_PELNA like '" + ZabezpieczTekst(parametry.NazwaOdbiorcy) + "' OR k.NAZWISKO like '" + ZabezpieczTekst(parametry.NazwaOdbiorcy) + "' OR k.IMIE like '" + ZabezpieczTekst(parametry.NazwaOdbiorcy) + "')");
            }
            if (!string.IsNullOrWhiteSpace(parametry.MiastoOdbiorcy))
            {
                tekstZapytania.AppendLine("AND k.MIASTO like '" + ZabezpieczTekst(parametry.MiastoOdbiorcy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.KodPocztowyOdbiorcy))
            {
                tekstZapytania.AppendLine("AND k.KOD_POCZTOWY like '" + ZabezpieczTekst(parametry.KodPocztowyOdbiorcy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.UlicaOdbiorcy))
            {
                tekstZapytania.AppendLine("AND k.ULICA like '" + ZabezpieczTekst(parametry.UlicaOdbiorcy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.SymbolOdbiorcy))
            {
                tekstZapytania.AppendLine("AND k.SYMBOL like '" + ZabezpieczTekst(parametry.SymbolOdbiorcy) + "'");
            }
            if (!string.IsNullOrWhiteSpace(parametry.NumerZewetrzny))
            {
                tekstZapytania.AppendLine("AND z.NR_ZEWNETRZNY like '" + ZabezpieczTekst(parametry.NumerZewetrzny) + "'");
            }
            if (parametry.IdRodzajuZlecenia > 0)
            {
                // This and the two numeric filters below apply only when above 0, so 0 means any.
                tekstZapytania.AppendLine($"AND z.ID_RODZAJU = {parametry.IdRodzajuZlecenia}");
            }
            if (parametry.IdPriorytetu > 0)
            {
                tekstZapytania.AppendLine($"AND z.ID_PRIORYTETU = {parametry.IdPriorytetu}");
            }
            if (parametry.Numer > 0)
            {
                tekstZapytania.AppendLine($@" AND z.NR_KOLEJNY = {parametry.Numer}");
            }
            if (parametry.CzyNierozwiazaneUwagi)
            {
                // Keeps orders that have at least one active note not yet marked as realized.
                tekstZapytania.AppendLine($"AND (select count(*) FROM UWAGA u WHERE u.CZY_AKTYWNY = '1' AND u.ID_OBIEKTU = z.ID AND u.ID_RODZAJU_OBIEKTU = {(int)RodzajObiektu.Zlecenie} AND u.CZY_ZREALIZOWANA = '0') > 0");
            }
            // DateTime.MinValue means no filter for that date. Dates are written as month/day/year
            // text, and only the date part of each argument is used.
            if (dataOd > DateTime.MinValue)
            {
                tekstZapytania.AppendLine($@"AND z.DATA_UTWORZENIA >= '{dataOd.Month}/{dataOd.Day}/{dataOd.Year} 00:00:00'");
            }
            if (dataDo > DateTime.MinValue)
            {
                // The upper creation bound is strictly before 23:59:59 of dataDo's day, so that
                // day is included up to that second.
                tekstZapytania.AppendLine($@"AND z.DATA_UTWORZENIA < '{dataDo.Month}/{dataDo.Day}/{dataDo.Year} 23:59:59'");
            }
            if (dataRealizacji > DateTime.MinValue)
            {
                // A realization date selects that whole day, from 00:00:00 to 23:59:59 inclusive.
                // The acceptance date below works the same way.
                tekstZapytania.AppendLine($@"AND z.DATA_REALIZACJI >= '{dataRealizacji.Month}/{dataRealizacji.Day}/{dataRealizacji.Year} 00:00:00'");
                tekstZapytania.AppendLine($@"AND z.DATA_REALIZACJI <= '{dataRealizacji.Month}/{dataRealizacji.Day}/{dataRealizacji.Year} 23:59:59'");
            }
            if (dataPrzyjecia > DateTime.MinValue)
            {
                tekstZapytania.AppendLine($@"AND z.DATA_PRZYJECIA >= '{dataPrzyjecia.Month}/{dataPrzyjecia.Day}/{dataPrzyjecia.Year} 00:00:00'");
                tekstZapytania.AppendLine($@"AND z.DATA_PRZYJECIA <= '{dataPrzyjecia.Month}/{dataPrzyjecia.Day}/{dataPrzyjecia.Year} 23:59:59'");
            }
            // Sorting by descending ID gives LP 1 to the highest ID.
            tekstZapytania.AppendLine("ORDER BY z.ID DESC");
            var resultList = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString());
            var zleceniaList = new List<Zlecenie>();
            int lp = 1;
            foreach (DataRow fields in resultList.Rows)
            {
                int idZleceniaLocal = Convert.ToInt32(fields["ID"]);
                // Each hit is reloaded by ID with the caller's payment-type list, so KWOTA_POBRANIA
                // on these results uses the same payment types. Each row costs several further queries:
                // the order and its contractors and addresses.
                var newUwaga = PobierzZlecenie(idZleceniaLocal, wartosci, stawki, kraje, idPozycjiPobraniowych);
                // LP numbers the results 1, 2, 3 in the query's order.
                newUwaga.LP = lp;
                lp++;
                // DataImportu is stamped with the search time on every result, not read from the
                // database.
                newUwaga.DataImportu = DateTime.Now; 
                zleceniaList.Add(newUwaga);
            }
            return zleceniaList;
        }

        /// <summary>
        /// Soft delete of the order row alone. Its positions, notes, payments and statuses keep
        /// their own active flags.
        /// </summary>
        public bool UsunZlecenie(int idZlecenia, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE ZLECENIE SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idZlecenia);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds active orders from the given source application whose ID_ZRODLA is in
        /// idDokumentow, querying in batches of 500 IDs. For example, 1200 IDs give 1200 % 500 =
        /// 200, so 1200 / 500 + 1 = 3 batches covering indexes 0–499, 500–999 and 1000–1199. 1000
        /// IDs give exactly 2 batches, and an empty list gives 0 batches and no query.
        /// </summary>
        public List<ZlecenieInfo> WyszukajZlecenia(List<int> idDokumentow, Zrodlo aplikacja, string nazwaBazy, List<WartoscSlownika> wartosci)
        {
            var listaPelnaZlecen = new List<ZlecenieInfo>();
            var wszystkieDokumenty = idDokumentow.Count;
            var maxDokumentow = 500;
            var operacjie = wszystkieDokumenty % maxDokumentow == 0 ? wszystkieDokumenty / maxDokumentow : (wszystkieDokumenty / maxDokumentow) + 1;
            for (int i = 0; i < operacjie; i++)
            {
                List<int> idDokumentowSrednie = new List<int>();
                int minRange = i * maxDokumentow;
                int maxRange = (i + 1) * maxDokumentow;
                for (int poz = minRange; poz < maxRange; poz++)
                {
                    // Stops the last, partial batch at the end of the list; with 1200 IDs the
                    // third batch breaks at index 1200.
                    if ((poz + 1) > wszystkieDokumenty)
                    {
                        break;
                    }
                    idDokumentowSrednie.Add(idDokumentow[poz]);
                }

                var idDokString = Laczenie.ZlaczKlauzuleIN(idDokumentowSrednie);
                var tekstZapytania = new StringBuilder();
                tekstZapytania.AppendLine(" select z.ID, z.DATA_UTWORZENIA, z.ID_ZRODLA, z.ID_PRIORYTETU, z.ID_RODZAJU, z.NR_KOLEJNY, z.DATA_REALIZACJI ");
                tekstZapytania.AppendLine(" from ZLECENIE z where z.CZY_AKTYWNY = '1' ");
                // A null, empty or whitespace nazwaBazy skips the source-database filter.
                if (!string.IsNullOrWhiteSpace(nazwaBazy))
                {
                    tekstZapytania.AppendLine(" AND BAZA_ZRODLA = '" + ZabezpieczTekst(nazwaBazy) + "'");
                }
                // The source-application enum is compared by its int value, matching the way
                // DodajZlecenieCmd stores ZRODLO.
                tekstZapytania.AppendLine($" AND ID_ZRODLA IN ({idDokString}) ");
                tekstZapytania.AppendLine($" AND ZRODLO = {(int)aplikacja} ");
                var result = _ogolna.Baza.UruchomQuery(tekstZapytania.ToString());

                // A null or empty result adds nothing. An ID repeated in two batches returns the
                // same order twice.
                if (result != null && result.Rows.Count > 0)
                {
                    foreach (DataRow fields in result.Rows)
                    {
                        // Only the seven selected columns exist in the row passed to
                        // ZlecenieInfo.Konwertuj.
                        var newUwaga = ZlecenieInfo.Konwertuj(fields, wartosci);
                        listaPelnaZlecen.Add(newUwaga);
                    }
                }
            }

            return listaPelnaZlecen;
        }

        #endregion


        #region pozycja
        /// <summary>
        /// Runs no validation. DodajPozycjeCmd reads Audyt, StawkaVAT and RodzajObiektu, so all
        /// three must be set.
        /// </summary>
        public int DodajPozycje(Pozycja nowaPozycja)
        {
            var cmd = DodajPozycjeCmd(nowaPozycja);

            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowego statusu",
                    SerializacjaXml.SerializeObjectToString(nowaPozycja),
                    cmd.CommandText);
            }

            // Returns the generated ID stored in the command's parameter.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);
        }

        /// <summary>
        /// Unlike notes, RodzajObiektu here is an object whose ID is stored. DodajZlecenie and
        /// AktualizujZlecenie put this command into their lists.
        /// </summary>
        private FbCommand DodajPozycjeCmd(Pozycja nowaPozycja)
        {
            var id = _ogolna.Baza.GenerujId("GEN_POZYCJA_ID");

            var cmd =
                new FbCommand(@"INSERT INTO POZYCJA (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_ASORTYMENTU, ILOSC, CENA_NETTO, CENA_BRUTTO, ID_STAWKI_VAT, CZY_AKTYWNY, ID_OBIEKTU, ID_RODZAJU_OBIEKTU, WAGA)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @ID_ASORTYMENTU, 
                    @ILOSC, 
                    @CENA_NETTO, 
                    @CENA_BRUTTO, 
                    @ID_STAWKI_VAT, 
                    @CZY_AKTYWNY,
                    @ID_OBIEKTU,
                    @ID_RODZAJU_OBIEKTU,
                    @WAGA);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowaPozycja.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowaPozycja.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_ASORTYMENTU", nowaPozycja.IdAsortymentu);
            cmd.Parameters.AddWithValue("ILOSC", nowaPozycja.Ilosc);
            cmd.Parameters.AddWithValue("CENA_NETTO", nowaPozycja.CenaNetto);
            cmd.Parameters.AddWithValue("CENA_BRUTTO", nowaPozycja.CenaBrutto);
            cmd.Parameters.AddWithValue("ID_STAWKI_VAT", nowaPozycja.StawkaVAT.ID);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nowaPozycja.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("ID_OBIEKTU", nowaPozycja.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", nowaPozycja.RodzajObiektu.ID);
            cmd.Parameters.AddWithValue("WAGA", nowaPozycja.Waga);
            return cmd;
        }

        /// <summary>
        /// Returns true when the position's ID matched a row.
        /// </summary>
        public bool AktualizujPozycje(Pozycja modPozycja)
        {
            var cmd = AktualizujPozycjeCmd(modPozycja);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }


        /// <summary>
        /// Rewrites the position in place, including its product, owner pair and active flag.
        /// DATA_MODYFIKACJI comes from Audyt.
        /// </summary>
        private FbCommand AktualizujPozycjeCmd(Pozycja modPozycja)
        {
            var cmd = new FbCommand(@"UPDATE POZYCJA SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD = @ID_UZYT_MOD, 
                    ID_ASORTYMENTU = @ID_ASORTYMENTU, 
                    ILOSC = @ILOSC, 
                    CENA_NETTO = @CENA_NETTO, 
                    CENA_BRUTTO=  @CENA_BRUTTO, 
                    ID_STAWKI_VAT= @ID_STAWKI_VAT, 
                    CZY_AKTYWNY = @CZY_AKTYWNY,
                    ID_OBIEKTU = @ID_OBIEKTU,
                    ID_RODZAJU_OBIEKTU = @ID_RODZAJU_OBIEKTU,
                    WAGA = @WAGA
                    WHERE ID = @ID;");

            cmd.Parameters.AddWithValue("ID", modPozycja.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", modPozycja.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", modPozycja.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_ASORTYMENTU", modPozycja.IdAsortymentu);
            cmd.Parameters.AddWithValue("ILOSC", modPozycja.Ilosc);
            cmd.Parameters.AddWithValue("CENA_NETTO", modPozycja.CenaNetto);
            cmd.Parameters.AddWithValue("CENA_BRUTTO", modPozycja.CenaBrutto);
            cmd.Parameters.AddWithValue("ID_STAWKI_VAT", modPozycja.StawkaVAT.ID);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(modPozycja.Audyt.CzyAktywny));
            cmd.Parameters.AddWithValue("ID_OBIEKTU", modPozycja.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", modPozycja.RodzajObiektu.ID);
            cmd.Parameters.AddWithValue("WAGA", modPozycja.Waga);

            return cmd;
        }

        /// <summary>
        /// Reads only active positions of the given object and kind. The LEFT OUTER JOIN adds the
        /// product's SYMBOL and NAZWA to each position; a position whose product row is missing
        /// still comes back, with those two columns NULL.
        /// </summary>
        public List<Pozycja> PobierzPozycje(int idObiektu, int idRodzajuObiektu, List<StawkaPodatku> stawki, List<WartoscSlownika> wartosci)
        {
            string query = $"SELECT p.*, a.SYMBOL, a.NAZWA FROM POZYCJA p LEFT OUTER JOIN ASORTYMENT a ON (p.ID_ASORTYMENTU = a.ID) WHERE p.CZY_AKTYWNY = '1' AND p.ID_OBIEKTU = {idObiektu} AND p.ID_RODZAJU_OBIEKTU = {idRodzajuObiektu}";
            var resultList = _ogolna.Baza.UruchomQuery(query);
            var pozycjeList = new List<Pozycja>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newPozycje = Pozycja.Konwertuj(fields, stawki, wartosci);
                pozycjeList.Add(newPozycje);
            }
            return pozycjeList;
        }

        /// <summary>
        /// Soft delete of one position; afterwards PobierzPozycje no longer returns it.
        /// </summary>
        public bool UsunPozycje(int idPozycji, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE POZYCJA SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idPozycji);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);

            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region pkatnosc
        /// <summary>
        /// Checks three things: audit data, payment kind, and the owning object, where IdObiektu
        /// and RodzajObiektu.ID must both be non-zero. Each failure throws through
        /// ZglosWyjatekDodania before any ID is generated.
        /// </summary>
        public int DodajPlatosc(Platnosc nowaPlatnosc)
        {
            if (nowaPlatnosc == null)
            {
                throw new InvalidOperationException("Brak obiektu do dodania");
            }

            // walidacja
            if (nowaPlatnosc.Audyt == null
                || nowaPlatnosc.Audyt.IdUzytkownikaWprowadzajacego == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie płatności: Brak danych audytowych",
                    SerializacjaXml.SerializeObjectToString(nowaPlatnosc),
                    String.Empty);
            }

            // walidacja
            if (nowaPlatnosc.Rodzaj == null || nowaPlatnosc.Rodzaj.ID == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodawanie płatności: Brak rodzaju",
                    SerializacjaXml.SerializeObjectToString(nowaPlatnosc),
                    String.Empty);
            }

            // walidacja
            if (nowaPlatnosc.IdObiektu == 0 || nowaPlatnosc.RodzajObiektu == null || nowaPlatnosc.RodzajObiektu.ID == 0)
            {
                ZglosWyjatekDodania("Walidacja - dodanie płatności: Brak wskazania obiektu",
                    SerializacjaXml.SerializeObjectToString(nowaPlatnosc),
                    String.Empty);
            }

            var cmd = DodajPlatnoscCmd(nowaPlatnosc);

            if (_ogolna.Baza.UruchomNonQuery(cmd) < 1)
            {
                ZglosWyjatekDodania("Dodawanie nowego statusu",
                    SerializacjaXml.SerializeObjectToString(nowaPlatnosc),
                    cmd.CommandText);
            }

            // Returns the generated ID held in the command's parameter.
            return Convert.ToInt32(cmd.Parameters["ID"].Value);
        }

        /// <summary>
        /// PobierzZleceniePelne, PobierzZlecenie and WyszukajZlecenie add KWOTA to KWOTA_POBRANIA
        /// when the payment is active and its ID_RODZAJU is in their list.
        /// </summary>
        private FbCommand DodajPlatnoscCmd(Platnosc nowaPlatnosc)
        {
            var id = _ogolna.Baza.GenerujId("GEN_PLATNOSC_ID");

            var cmd =
                new FbCommand(@"INSERT INTO PLATNOSC (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, ID_OBIEKTU, ID_RODZAJU_OBIEKTU, ID_RODZAJU, KWOTA, DATA_WPLATY, CZY_AKTYWNY)
                     VALUES (
                    @ID, 
                    @DATA_UTWORZENIA, 
                    @DATA_MODYFIKACJI, 
                    @ID_UZYT_WPR, 
                    @ID_UZYT_MOD, 
                    @ID_OBIEKTU, 
                    @ID_RODZAJU_OBIEKTU, 
                    @ID_RODZAJU, 
                    @KWOTA, 
                    @DATA_WPLATY,
                    @CZY_AKTYWNY);");

            cmd.Parameters.AddWithValue("ID", id);
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", DateTime.Now);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", nowaPlatnosc.Audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", nowaPlatnosc.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", nowaPlatnosc.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", nowaPlatnosc.RodzajObiektu.ID);
            cmd.Parameters.AddWithValue("ID_RODZAJU", nowaPlatnosc.Rodzaj.ID);
            cmd.Parameters.AddWithValue("KWOTA", nowaPlatnosc.Kwota);
            cmd.Parameters.AddWithValue("DATA_WPLATY", nowaPlatnosc.DataWplaty);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(nowaPlatnosc.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Returns true when the payment's ID matched a row.
        /// </summary>
        public bool AktualizujPlatnosc(Platnosc modPlatnosc)
        {
            var cmd = AktualizujPlatnoscCmd(modPlatnosc);

            return _ogolna.Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Rewrites the payment in place, including amount, owner pair and active flag.
        /// DATA_MODYFIKACJI comes from Audyt.
        /// </summary>
        private FbCommand AktualizujPlatnoscCmd(Platnosc modPlatnosc)
        {
            var cmd = new FbCommand(@"UPDATE PLATNOSC SET
                    DATA_MODYFIKACJI = @DATA_MODYFIKACJI, 
                    ID_UZYT_MOD= @ID_UZYT_MOD, 
                    ID_OBIEKTU = @ID_OBIEKTU, 
                    ID_RODZAJU_OBIEKTU = @ID_RODZAJU_OBIEKTU, 
                    ID_RODZAJU= @ID_RODZAJU, 
                    KWOTA = @KWOTA, 
                    DATA_WPLATY = @DATA_WPLATY,
                    CZY_AKTYWNY = @CZY_AKTYWNY
                    WHERE ID = @ID;");
            cmd.Parameters.AddWithValue("ID", modPlatnosc.ID);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", modPlatnosc.Audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", modPlatnosc.Audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", modPlatnosc.IdObiektu);
            cmd.Parameters.AddWithValue("ID_RODZAJU_OBIEKTU", modPlatnosc.RodzajObiektu.ID);
            cmd.Parameters.AddWithValue("ID_RODZAJU", modPlatnosc.Rodzaj.ID);
            cmd.Parameters.AddWithValue("KWOTA", modPlatnosc.Kwota);
            cmd.Parameters.AddWithValue("DATA_WPLATY", modPlatnosc.DataWplaty);
            cmd.Parameters.AddWithValue("CZY_AKTYWNY", Convert.ToInt32(modPlatnosc.Audyt.CzyAktywny));
            return cmd;
        }

        /// <summary>
        /// Reads active payments of one object. PobierzZleceniePelne passes the order's Rodzaj.ID
        /// as the object kind.
        /// </summary>
        public List<Platnosc> PobierzPlatnosci(int idObiektu, int idRodzajuObiektu, List<WartoscSlownika> wartosci)
        {
            string query = $"SELECT * FROM PLATNOSC WHERE CZY_AKTYWNY = '1' AND ID_OBIEKTU = {idObiektu} AND ID_RODZAJU_OBIEKTU = {idRodzajuObiektu}";
            var resultList = _ogolna.Baza.UruchomQuery(query);
            var platnosciList = new List<Platnosc>();
            foreach (DataRow fields in resultList.Rows)
            {
                var newPLatnosc = Platnosc.Konwertuj(fields, wartosci);
                platnosciList.Add(newPLatnosc);
            }
            return platnosciList;
        }

        /// <summary>
        /// After this, the payment drops out of KWOTA_POBRANIA sums, which count only rows with
        /// CZY_AKTYWNY = '1'.
        /// </summary>
        public bool UsunPlatnosc(int idPlatnosci, DateTime data, int idUzytkownika)
        {
            var cmd = new FbCommand(@"UPDATE PLATNOSC SET 
                CZY_AKTYWNY = '0',
                 DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");

            cmd.Parameters.AddWithValue("ID", idPlatnosci);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", data);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);


            if (_ogolna.Baza.UruchomNonQuery(cmd) > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Doubles apostrophes so a value can sit inside a quoted SQL literal: it's becomes it''s.
        /// A null stays null, and concatenating null gives the empty literal ''.
        /// </summary>
        private static string ZabezpieczTekst(string tekst)
        {
            return tekst?.Replace("'", "''");
        }

        #region wyjatki
        /// <summary>
        /// Joins the SQL text of every command, each after a dashed line, and passes it on. Only
        /// CommandText with its @ placeholders goes into the message; the values appear through the
        /// serialized object.
        /// </summary>
        public static void ZglosWyjatekDodania(string operacja, string obiekt, List<FbCommand> cmds)
        {
            StringBuilder tekst = new StringBuilder();
            foreach (var cmd in cmds)
            {
                tekst.AppendLine("---------------------------------");
                tekst.AppendLine(cmd.CommandText);
            }

            ZglosWyjatekDodania(operacja, obiekt, tekst.ToString());
        }

        /// <summary>
        /// Always throws InvalidOperationException, so a call to it ends the calling method. The
        /// message holds the operation name, the serialized object and the query text, each under
        /// its own header.
        /// </summary>
        public static void ZglosWyjatekDodania(string operacja, string obiekt, string query)
        {
            StringBuilder tekst = new StringBuilder();
            tekst.AppendLine("Przy wykonywaniu operacji '" + operacja + "' nie doszło do zapisu informacji od bazy danych");
            tekst.AppendLine(String.Empty);
            tekst.AppendLine("--------------- OBIEKT -------------");
            tekst.AppendLine(obiekt);
            tekst.AppendLine(String.Empty);
            tekst.AppendLine("--------------- QUERY -------------");
            tekst.AppendLine(query);
            throw new InvalidOperationException(tekst.ToString());
        }
        #endregion

    }
}
