/*
 * Reads and writes notification history through the database object of the IHistoriaOgolna passed
 * to the constructor, using Firebird commands with named parameters. Each write builds a list of
 * FbCommand objects and hands it to UruchomNonQuery in one call, so a change to POWIADOMIENIE goes
 * together with its matching e-mail, file or source-state command. DodajPowiadomienie generates
 * the notification id before building anything, because every other row it inserts refers to that
 * id. Reads turn DataTable rows into model objects using the shared culture. ZrodloStany, built
 * from the same date format and culture, supplies the SQL text for source-document state rows.
 */
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.Model.BIBLIOTEKA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.POWIADOMIENIA
{
    /// <summary>
    /// Stores notifications in the history database: the notification itself in POWIADOMIENIE, its
    /// e-mail in POWIAD_EMAIL (linked by ID_POW) and its attachments in PLIK with RODZAJ_OBIEKTU
    /// ZalacznikPowiadomienia and ID_OBIEKTU the notification id. A source document is linked
    /// through a ZRODLO_STAN row carrying ID_POWIADOMIENIA. Deletes never remove rows; they set
    /// CZY_AKTYWNY to '0'.
    /// </summary>
    public class HistoriaPowiadomien : IHistoriaPowiadomien
    {
        /// <summary>
        /// Supplies the database (Baza), the culture used to convert rows, and FORMAT_DATY for
        /// ZrodloStany; every method goes through it.
        /// </summary>
        private readonly IHistoriaOgolna HistoriaOgolna;

        public HistoriaPowiadomien(IHistoriaOgolna historia)
        {
            // There is no null check, so a null argument surfaces as a NullReferenceException on
            // the first method call.
            HistoriaOgolna = historia;
        }

        /// <summary>
        /// A positive id returns that notification whatever its active flag and filters. Otherwise
        /// only active notifications, each date bound widened to whole days; MinValue and MaxValue
        /// mean no bound.
        /// </summary>
        public List<Powiadomienie> PobierzPowiadomienia(ParametryWyszukiwaniaPowiadomienia parametry, DateTime dataWyslaniaOd, DateTime dataWyslaniaDo, DateTime dataWygeneroaniaOd, DateTime dataWygenerowanaiDo, int id)
        {
            // SELECT * hands Powiadomienie.Konwertruj every column. The text ends with a space, so
            // the first appended WHERE line joins it correctly.
            var zapytanie = new StringBuilder("SELECT * FROM POWIADOMIENIE p ");
            var parametrySql = new List<FbParameter>();
            // The id branch skips both the active flag and the date bounds. This lets
            // PobierzPowiadomienieEmail load a notification that has been soft-deleted.
            if (id > 0)
            {
                zapytanie.AppendLine("WHERE p.ID = @ID");
                parametrySql.Add(new FbParameter("ID", id));
            }
            else
            {
                // The flag is compared as the character '1', matching the '1'/'0' strings written
                // by DodajPowiadomienie and the soft delete.
                zapytanie.AppendLine("WHERE p.CZY_AKTYWNY = '1'");
                if (dataWyslaniaOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine("AND p.DATA_WYSLANIA >= @WYSLANIA_OD");
                    // Date drops the time part, so a lower bound of 14:30 on some day starts at
                    // midnight of that day.
                    parametrySql.Add(new FbParameter("WYSLANIA_OD", dataWyslaniaOd.Date));
                }
                if (dataWyslaniaDo < DateTime.MaxValue)
                {
                    zapytanie.AppendLine("AND p.DATA_WYSLANIA < @WYSLANIA_DO");
                    // The bound is midnight of the following day, compared with a strict
                    // less-than. A send time of 23:59:59 on the given day still passes, and
                    // midnight of the next day does not.
                    parametrySql.Add(new FbParameter("WYSLANIA_DO", dataWyslaniaDo.Date.AddDays(1)));
                }
                if (dataWygeneroaniaOd > DateTime.MinValue)
                {
                    zapytanie.AppendLine("AND p.DATA_UTWORZENIA >= @UTWORZENIA_OD");
                    parametrySql.Add(new FbParameter("UTWORZENIA_OD", dataWygeneroaniaOd.Date));
                }
                if (dataWygenerowanaiDo < DateTime.MaxValue)
                {
                    zapytanie.AppendLine("AND p.DATA_UTWORZENIA < @UTWORZENIA_DO");
                    parametrySql.Add(new FbParameter("UTWORZENIA_DO", dataWygenerowanaiDo.Date.AddDays(1)));
                }
            }
            // Rows come back in ascending id order. An empty result gives an empty list, never
            // null.
            zapytanie.AppendLine("ORDER BY p.ID");

            var dane = HistoriaOgolna.Baza.UruchomQuery(zapytanie.ToString(), parametrySql.ToArray());
            return dane.Rows.Cast<DataRow>().Select(x => Powiadomienie.Konwertruj(x, HistoriaOgolna.Kultura)).ToList();
        }

        /// <summary>
        /// The e-mail with its notification as DanePowiadomienia; null when either row is missing.
        /// </summary>
        public PowiadomienieEmail PobierzPowiadomienieEmail(int id)
        {
            // MinValue and MaxValue switch off every date bound, and the positive id selects that
            // one row whatever its flag.
            var powiadomienie = PobierzPowiadomienia(null, DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, DateTime.MaxValue, id).FirstOrDefault();
            if (powiadomienie == null)
            {
                return null;
            }
            // Only Rows[0] is used below. If several e-mail rows shared one ID_POW, which one is
            // taken is not fixed, because the query has no ORDER BY.
            var dane = HistoriaOgolna.Baza.UruchomQuery("SELECT * FROM POWIAD_EMAIL e WHERE e.ID_POW = @ID_POW", new FbParameter("ID_POW", id));
            if (dane.Rows.Count == 0)
            {
                return null;
            }
            // The notification becomes DanePowiadomienia of the result, and Konwertuj then fills
            // the e-mail fields from the POWIAD_EMAIL row.
            var wynik = new PowiadomienieEmail(powiadomienie);
            wynik.Konwertuj(dane.Rows[0]);
            return wynik;
        }

        public bool OznaczJakoWyslane(int idPowiadomienia, DateTime dataWyslania, int idUzytkownika)
        {
            // A successful send clears any earlier error text, and it records the send time as the
            // last attempt time too.
            var cmd = new FbCommand(
                @"UPDATE POWIADOMIENIE SET
                CZY_WYSLANE = '1',
                DATA_WYSLANIA = @DATA_WYSLANIA,
                DATA_PROBY = @DATA_WYSLANIA,
                BLEDY = '',
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");
            cmd.Parameters.AddWithValue("DATA_WYSLANIA", dataWyslania);
            // The modification time comes from the local clock, not from dataWyslania.
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("ID", idPowiadomienia);

            // The source document linked to the notification gets the sent state as well.
            var stany = new ZrodloStany(HistoriaOgolna.FORMAT_DATY, HistoriaOgolna.Kultura);
            var cmdStan = new FbCommand(stany.UpdatePowiadomieniaWyslane(idPowiadomienia, idUzytkownika));
            // The notification update runs before the source-state update. The result is true when
            // UruchomNonQuery reports a positive count for the pair.
            return HistoriaOgolna.Baza.UruchomNonQuery(new List<FbCommand>() { cmd, cmdStan }) > 0;
        }

        /// <summary>
        /// Keeps the notification unsent with the error text and the time of the attempt.
        /// </summary>
        public bool OznaczJakoNieWyslane(int idPowiadomienia, String bledy, DateTime dataProby, int idUzytkownika)
        {
            // DATA_WYSLANIA is set to NULL, so any earlier send date is cleared and the
            // notification reads as unsent again.
            var cmd = new FbCommand(
                @"UPDATE POWIADOMIENIE SET
                CZY_WYSLANE = '0',
                DATA_WYSLANIA = NULL,
                DATA_PROBY = @DATA_PROBY,
                BLEDY = @BLEDY,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");
            cmd.Parameters.AddWithValue("DATA_PROBY", dataProby);
            // Null error text is stored as an empty string, the same value OznaczJakoWyslane
            // writes.
            cmd.Parameters.AddWithValue("BLEDY", bledy ?? string.Empty);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("ID", idPowiadomienia);
            // Unlike OznaczJakoWyslane, this runs a single command and adds no ZrodloStany update,
            // so the source-document state is left as it is.
            return HistoriaOgolna.Baza.UruchomNonQuery(cmd) > 0;
        }

        /// <summary>
        /// Stores the notification, its e-mail, its attachments and, when a document is given, the
        /// document's link to it, all in one transaction. Returns the new notification id.
        /// </summary>
        public int DodajPowiadomienie(PowiadomienieEmail nowe, List<PlikZZawartoscia> zalaczniki, DaneZrodla dokument = null)
        {
            var pow = nowe.DanePowiadomienia;
            // The id is taken first because the e-mail row, each attachment row and the source
            // link all use it as their reference.
            int id = HistoriaOgolna.Baza.GenerujId("GEN_POWIADOMIENIE_ID");

            var cmdPow = new FbCommand(
                @"INSERT INTO POWIADOMIENIE (ID, RODZAJ_OBIEKTU, ID_OBIEKTU, NUMER_OBIEKTU, AKCJA, TYP, CZY_WYSLANE, DATA_WYSLANIA, BLEDY, CZY_AKTYWNY, DATA_PROBY, ODBIORCA, GUID_USTAWIEN, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD) VALUES (
                @ID, @RODZAJ_OBIEKTU, @ID_OBIEKTU, @NUMER_OBIEKTU, @AKCJA, @TYP, @CZY_WYSLANE, @DATA_WYSLANIA, @BLEDY, @CZY_AKTYWNY, @DATA_PROBY, @ODBIORCA, @GUID_USTAWIEN, @DATA_UTWORZENIA, @DATA_MODYFIKACJI, @ID_UZYT_WPR, @ID_UZYT_MOD)");
            cmdPow.Parameters.AddWithValue("ID", id);
            cmdPow.Parameters.AddWithValue("RODZAJ_OBIEKTU", (int)pow.RodzajObiektuZrodlowego);
            // Null texts are stored as empty strings, so later reads see '' rather than NULL in
            // these columns.
            cmdPow.Parameters.AddWithValue("ID_OBIEKTU", pow.IdObiektuZrodlowego ?? string.Empty);
            cmdPow.Parameters.AddWithValue("NUMER_OBIEKTU", pow.NumerObiektuZrodlowego ?? string.Empty);
            cmdPow.Parameters.AddWithValue("AKCJA", (int)pow.AkcjaWywolujaca);
            cmdPow.Parameters.AddWithValue("TYP", (int)pow.Typ);
            cmdPow.Parameters.AddWithValue("CZY_WYSLANE", pow.CzyWyslane ? "1" : "0");
            // The send date is written only when CzyWyslane is true; otherwise the column gets
            // NULL even if DataWyslania holds a value.
            cmdPow.Parameters.AddWithValue("DATA_WYSLANIA", pow.CzyWyslane ? (object)pow.DataWyslania : DBNull.Value);
            cmdPow.Parameters.AddWithValue("BLEDY", pow.Bledy ?? string.Empty);
            cmdPow.Parameters.AddWithValue("CZY_AKTYWNY", pow.Audyt.CzyAktywny ? "1" : "0");
            // DateTime.MinValue stands for no attempt yet and is stored as NULL.
            cmdPow.Parameters.AddWithValue("DATA_PROBY", pow.DataOstatniejProby > DateTime.MinValue ? (object)pow.DataOstatniejProby : DBNull.Value);
            cmdPow.Parameters.AddWithValue("ODBIORCA", pow.Odbiorca ?? string.Empty);
            cmdPow.Parameters.AddWithValue("GUID_USTAWIEN", pow.GuidUstawien ?? string.Empty);
            cmdPow.Parameters.AddWithValue("DATA_UTWORZENIA", pow.Audyt.DataUtworzenia);
            cmdPow.Parameters.AddWithValue("DATA_MODYFIKACJI", pow.Audyt.DataModyfikacji);
            cmdPow.Parameters.AddWithValue("ID_UZYT_WPR", pow.Audyt.IdUzytkownikaWprowadzajacego);
            cmdPow.Parameters.AddWithValue("ID_UZYT_MOD", pow.Audyt.IdUzytkownikaModyfikujacego);

            var cmdEmail = new FbCommand(
                @"INSERT INTO POWIAD_EMAIL (ID, ID_POW, TEMAT, TRESC, ODBIORCA, DW, UDW) VALUES (
                @ID, @ID_POW, @TEMAT, @TRESC, @ODBIORCA, @DW, @UDW)");
            // The e-mail row takes its own id from a separate generator, and ID_POW ties it to the
            // notification.
            cmdEmail.Parameters.AddWithValue("ID", HistoriaOgolna.Baza.GenerujId("GEN_POWIAD_EMAIL_ID"));
            cmdEmail.Parameters.AddWithValue("ID_POW", id);
            cmdEmail.Parameters.AddWithValue("TEMAT", nowe.Temat ?? string.Empty);
            // The body is kept as UTF-8 bytes, as PowiadomienieEmail.Konwertuj reads it.
            cmdEmail.Parameters.Add("TRESC", FbDbType.Binary);
            // A null body becomes zero bytes. The parameter type is set to Binary before the value
            // is assigned, so the column receives raw bytes.
            cmdEmail.Parameters["TRESC"].Value = Encoding.UTF8.GetBytes(nowe.Tresc ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("ODBIORCA", nowe.Do ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("DW", nowe.Dw ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("UDW", nowe.Udw ?? string.Empty);

            var zapytania = new List<FbCommand>() { cmdPow, cmdEmail };
            // A null attachment list counts as no attachments.
            foreach (var zalacznik in zalaczniki ?? new List<PlikZZawartoscia>())
            {
                // Each attachment row takes the notification's audit dates and users, so the files
                // share its creation data.
                zapytania.Add(DodajZalacznikCmd(zalacznik, id, pow.Audyt));
            }
            if (dokument != null)
            {
                var stany = new ZrodloStany(HistoriaOgolna.FORMAT_DATY, HistoriaOgolna.Kultura);
                // The link row takes the notification's creation time and creating user, and
                // passes the new id so the state row can point back to it.
                zapytania.Add(new FbCommand(stany.PrzygotujInsert(dokument, pow.Audyt.DataUtworzenia, pow.Audyt.IdUzytkownikaWprowadzajacego,
                    TypStanuRekorduZrodlowego.DodanoPowiadomienie, 0, id)));
            }

            // The reported count is not checked. The generated id is returned once the call
            // completes, and any exception from the call propagates to the caller.
            HistoriaOgolna.Baza.UruchomNonQuery(zapytania);
            return id;
        }

        /// <summary>
        /// Builds the command without running it; DodajPowiadomienie adds it to its batch.
        /// </summary>
        private FbCommand DodajZalacznikCmd(PlikZZawartoscia zalacznik, int idPowiadomienia, DaneAudytowe audyt)
        {
            var plik = zalacznik.DaneNaglowkowe;
            // CZY_AKTYWNY is fixed to '1' in the SQL text itself, so every new attachment starts
            // active.
            var cmd = new FbCommand(
                @"INSERT INTO PLIK (ID, DATA_UTWORZENIA, DATA_MODYFIKACJI, ID_UZYT_WPR, ID_UZYT_MOD, CZY_AKTYWNY, NAZWA_ORYGINAL, NAZWA_W_ZBIORZE, ROZMIAR, NAZWA, ROZSZERZENIE, ZAWARTOSC, RODZAJ_OBIEKTU, ID_OBIEKTU) VALUES (
                @ID, @DATA_UTWORZENIA, @DATA_MODYFIKACJI, @ID_UZYT_WPR, @ID_UZYT_MOD, '1', @NAZWA_ORYGINAL, @NAZWA_W_ZBIORZE, @ROZMIAR, @NAZWA, @ROZSZERZENIE, @ZAWARTOSC, @RODZAJ_OBIEKTU, @ID_OBIEKTU)");
            cmd.Parameters.AddWithValue("ID", HistoriaOgolna.Baza.GenerujId("GEN_PLIK_ID"));
            cmd.Parameters.AddWithValue("DATA_UTWORZENIA", audyt.DataUtworzenia);
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", audyt.DataModyfikacji);
            cmd.Parameters.AddWithValue("ID_UZYT_WPR", audyt.IdUzytkownikaWprowadzajacego);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", audyt.IdUzytkownikaModyfikujacego);
            cmd.Parameters.AddWithValue("NAZWA_ORYGINAL", plik.NazwaOryginalna ?? string.Empty);
            cmd.Parameters.AddWithValue("NAZWA_W_ZBIORZE", plik.NazwaWArchiwum ?? string.Empty);
            cmd.Parameters.AddWithValue("ROZMIAR", plik.Rozmiar);
            cmd.Parameters.AddWithValue("NAZWA", plik.Nazwa ?? string.Empty);
            cmd.Parameters.AddWithValue("ROZSZERZENIE", plik.Rozszerzenie ?? string.Empty);
            // PobierzZalaczniki finds the attachments by this RODZAJ_OBIEKTU and ID_OBIEKTU pair.
            cmd.Parameters.AddWithValue("RODZAJ_OBIEKTU", (int)RodzajObiektu.ZalacznikPowiadomienia);
            cmd.Parameters.AddWithValue("ID_OBIEKTU", idPowiadomienia);
            cmd.Parameters.Add("ZAWARTOSC", FbDbType.Binary);
            cmd.Parameters["ZAWARTOSC"].Value = zalacznik.Zawartosc;
            return cmd;
        }

        /// <summary>
        /// Replaces the stored e-mail and keeps the notification's recipient equal to its To line.
        /// </summary>
        public bool AktualizujWiadomoscEmail(int idPowiadomienia, WiadomoscEmail wiadomosc, int idUzytkonwikaMod)
        {
            // The update matches on ID_POW, so it changes every e-mail row of the notification.
            var cmdEmail = new FbCommand(
                @"UPDATE POWIAD_EMAIL SET
                TEMAT = @TEMAT,
                TRESC = @TRESC,
                ODBIORCA = @ODBIORCA,
                DW = @DW,
                UDW = @UDW
                WHERE ID_POW = @ID_POW");
            cmdEmail.Parameters.AddWithValue("TEMAT", wiadomosc.Temat ?? string.Empty);
            cmdEmail.Parameters.Add("TRESC", FbDbType.Binary);
            cmdEmail.Parameters["TRESC"].Value = Encoding.UTF8.GetBytes(wiadomosc.Tresc ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("ODBIORCA", wiadomosc.Do ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("DW", wiadomosc.Dw ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("UDW", wiadomosc.Udw ?? string.Empty);
            cmdEmail.Parameters.AddWithValue("ID_POW", idPowiadomienia);

            var cmdPow = new FbCommand(
                @"UPDATE POWIADOMIENIE SET
                ODBIORCA = @ODBIORCA,
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");
            // Only the To line is copied into the notification; the DW and UDW values stay in
            // POWIAD_EMAIL.
            cmdPow.Parameters.AddWithValue("ODBIORCA", wiadomosc.Do ?? string.Empty);
            cmdPow.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmdPow.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkonwikaMod);
            cmdPow.Parameters.AddWithValue("ID", idPowiadomienia);
            // The e-mail update runs before the notification update, and a positive reported count
            // gives true.
            return HistoriaOgolna.Baza.UruchomNonQuery(new List<FbCommand>() { cmdEmail, cmdPow }) > 0;
        }

        /// <summary>
        /// Soft delete of the notification and of its source-document link rows.
        /// </summary>
        public bool UsunPowiadomienie(int id, int idUzytkownika)
        {
            // The row stays in place. PobierzPowiadomienia still returns it by id, but its
            // filtered lists leave it out.
            var cmd = new FbCommand(
                @"UPDATE POWIADOMIENIE SET
                CZY_AKTYWNY = '0',
                DATA_MODYFIKACJI = @DATA_MODYFIKACJI,
                ID_UZYT_MOD = @ID_UZYT_MOD
                WHERE ID = @ID");
            cmd.Parameters.AddWithValue("DATA_MODYFIKACJI", DateTime.Now);
            cmd.Parameters.AddWithValue("ID_UZYT_MOD", idUzytkownika);
            cmd.Parameters.AddWithValue("ID", id);

            var stany = new ZrodloStany(HistoriaOgolna.FORMAT_DATY, HistoriaOgolna.Kultura);
            // ZrodloStany builds the SQL for the source-state rows from the same notification id
            // and user.
            var cmdStan = new FbCommand(stany.DeletePowiadomienie(id, idUzytkownika));
            return HistoriaOgolna.Baza.UruchomNonQuery(new List<FbCommand>() { cmd, cmdStan }) > 0;
        }

        public List<PlikZZawartoscia> PobierzZalaczniki(int idPowiadomienia)
        {
            // Only active files of this notification are read, ordered by PLIK id.
            var dane = HistoriaOgolna.Baza.UruchomQuery(
                @"SELECT * FROM PLIK p WHERE p.ID_OBIEKTU = @ID_OBIEKTU AND p.RODZAJ_OBIEKTU = @RODZAJ_OBIEKTU AND p.CZY_AKTYWNY = '1' ORDER BY p.ID",
                new FbParameter("ID_OBIEKTU", idPowiadomienia),
                new FbParameter("RODZAJ_OBIEKTU", (int)RodzajObiektu.ZalacznikPowiadomienia));
            return dane.Rows.Cast<DataRow>().Select(x => new PlikZZawartoscia()
            {
                DaneNaglowkowe = PlikBiblioteki.Konwertuj(x, HistoriaOgolna.Kultura),
                Zawartosc = x["ZAWARTOSC"] != DBNull.Value ? (byte[])x["ZAWARTOSC"] : null
            }).ToList();
        }
    }
}
