using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.BAZY.FIREBIRD
{
    /// <summary>
    /// Static helpers for building a Firebird connection string and running statements. Each call
    /// opens its own connection and closes it again before returning.
    /// </summary>
    public static class FirebirdService
    {
        /// <summary>
        /// Adds a "Key=value;" pair only for settings that are not empty, and a null configuration
        /// gives an empty string. Charset, Role, Pooling and ServerType are always written. For
        /// example, setting only Uzytkownik to "a" with TypSerwera equal to 0 gives
        /// "User=a;Charset=NONE;Role=;Pooling=&lt;Pooling&gt;;ServerType=0".
        /// </summary>
        public static string GetConnectionString(KonfiguracjaPolaczeniaFirebird konfiguracja)
        {
            if (konfiguracja == null) return string.Empty;

            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(konfiguracja.Uzytkownik))
            { sb.Append("User=" + konfiguracja.Uzytkownik + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.Haslo))
            { sb.Append("Password=" + konfiguracja.Haslo + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.BazaDanych))
            { sb.Append("Database=" + konfiguracja.BazaDanych + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.Zrodlo))
            { sb.Append("DataSource=" + konfiguracja.Zrodlo + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.Port))
            { sb.Append("Port=" + konfiguracja.Port + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.Dialekt))
            { sb.Append("Dialect=" + konfiguracja.Dialekt + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.Charset))
            {
                sb.Append("Charset=" + konfiguracja.Charset + ";");
            }
            else
            {
                // Without a configured charset, NONE is written explicitly rather than leaving the
                // key out.
                sb.Append("Charset=NONE;");
            }

            if (!string.IsNullOrEmpty(konfiguracja.Rola))
            {
                sb.Append("Role=" + konfiguracja.Rola + ";");
            }
            else
            {
                // An empty role is still written as an empty "Role=" pair.
                sb.Append("Role=;");
            }

            if (!string.IsNullOrEmpty(konfiguracja.CzasZyciaPolaczenia))
            { sb.Append("Connection lifetime=" + konfiguracja.CzasZyciaPolaczenia + ";"); }

            sb.Append(string.Format("Pooling={0};", konfiguracja.Pooling));

            if (!string.IsNullOrEmpty(konfiguracja.PoolMin))
            { sb.Append("MinPoolSize=" + konfiguracja.PoolMin + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.PoolMax))
            { sb.Append("MaxPoolSize=" + konfiguracja.PoolMax + ";"); }

            if (!string.IsNullOrEmpty(konfiguracja.RozmiarPakietu))
            { sb.Append("Packet Size=" + konfiguracja.RozmiarPakietu + ";"); }

            // The server type is written as the integer value of the enum. It is the last pair, so
            // it has no trailing semicolon.
            sb.Append(string.Format("ServerType={0}", (int)konfiguracja.TypSerwera));

            return sb.ToString();
        }

        /// <summary>
        /// Uses Polish culture but with "-" and ":" as date and time separators and "." as the
        /// decimal separator, so 3.5 formats as "3.5". A new instance is built on every call, so
        /// changing it does not affect other callers.
        /// </summary>
        public static CultureInfo GetKulturaDlaFirebird()
        {
            return new CultureInfo("pl-PL")
            {
                DateTimeFormat =
                {
                    DateSeparator = "-",
                    TimeSeparator = ":"
                },
                NumberFormat =
                {
                    NumberDecimalSeparator = "."
                }
            };
        }

        /// <summary>
        /// Uruchamia pojedyncze zapytanie modyfikujące dane
        /// </summary>
        /// <param name="query">Zapytanie do bazy</param>
        /// <returns>Liczba zmodyfikowanych wierszy</returns>
        public static int UruchomNonQuery(string query, string connStr)
        {
            return UruchomNonQuery(new FbCommand(query), connStr);
        }

        /// <summary>
        /// Uruchamia pojedyncze zapytanie modyfikujące dane
        /// </summary>
        /// <param name="cmd">Zapytanie do bazy</param>
        /// <returns>Liczba zmodyfikowanych wierszy</returns>
        public static int UruchomNonQuery(FbCommand cmd, string connStr)
        {
            // A single command goes through the list overload, so it also runs in its own
            // transaction.
            return UruchomNonQuery(new List<FbCommand>() { cmd }, connStr);
        }

        /// <summary>
        /// Uruchamia zapytania modyfikujące dane w jednej transakcji
        /// </summary>
        /// <param name="querys">Zapytania do bazy</param>
        /// <returns>Liczba zmodyfikowanych wierszy</returns>
        public static int UruchomNonQuery(List<string> querys, string connStr)
        {
            var cmds = new List<FbCommand>();
            foreach (var query in querys)
            {
                cmds.Add(new FbCommand(query));
            }

            return UruchomNonQuery(cmds, connStr);
        }

        /// <summary>
        /// Uruchamia zapytania modyfikujące dane w jednej transakcji
        /// </summary>
        /// <param name="cmds">Zapytania do bazy</param>
        /// <returns>Liczba zmodyfikowanych wierszy</returns>
        public static int UruchomNonQuery(List<FbCommand> cmds, string connStr)
        {
            // Runs every command on one connection and in one transaction, and returns the
            // affected rows summed over all commands. On FbException it rolls back and throws
            // ApplicationException with the failing command's type and text. Other exception types
            // are not caught here, but the finally block still runs.
            var rozmiarPomyslnejOdpowiedziBazy = 0;
            var conn = new FbConnection(connStr);
            if (conn.State != ConnectionState.Open)
                conn.Open();
            // Concurrency isolation with Wait: a lock conflict makes the statement wait instead of
            // failing at once.
            var fbto = new FbTransactionOptions { TransactionBehavior = FbTransactionBehavior.Concurrency | FbTransactionBehavior.Wait };
            var trans = conn.BeginTransaction(fbto);
            FbCommand cmd = null;
            try
            {
                foreach (var fbCommand in cmds)
                {
                    // Remembered so the catch block can report which command failed.
                    cmd = fbCommand;
                    // Each command is bound to this connection and transaction, replacing whatever
                    // it carried before.
                    fbCommand.Connection = conn;
                    fbCommand.Transaction = trans;
                    var rozmiarPomyslnejOdpowiedziBazyCzesciowej = fbCommand.ExecuteNonQuery();
                    rozmiarPomyslnejOdpowiedziBazy += rozmiarPomyslnejOdpowiedziBazyCzesciowej;
                }
                // Commit happens only after every command has run, so the batch is applied as a
                // whole or rolled back.
                trans.Commit();
            }
            catch (FbException e)
            {
                trans.Rollback();
                rozmiarPomyslnejOdpowiedziBazy = 0;
                var sb = new StringBuilder();
                sb.AppendLine("Baza danych zwróciła wyjątek: " + e.GetType()?.ToString());
                sb.AppendLine(e.Message);
                sb.AppendLine(cmd.CommandType.ToString());
                sb.AppendLine(cmd.CommandText);
                throw new ApplicationException(sb.ToString(), e);
            }
            finally
            {
                // Runs on both success and failure, so the connection is never left open.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return rozmiarPomyslnejOdpowiedziBazy;
        }

        /// <summary>
        /// Every call advances the generator by one and returns the new value, even if the caller
        /// never uses it.
        /// </summary>
        public static int GenerujId(string nazwaGeneratora, string connStr)
        {
            return UruchomQueryProste("SELECT gen_id(" + nazwaGeneratora + ", 1) FROM RDB$DATABASE", connStr);
        }

        /// <summary>
        /// Uruchamia pojedyncze zapytanie i przekazuje wynik jako liczba
        /// </summary>
        /// <param name="query">Zapytanie do bazy, które powinno zwrócić jedną perację i spodziewany wynik to liczba</param>
        /// <returns>Wartość, która została zwrócona</returns>
        public static int UruchomQueryProste(string query, string connStr)
        {
            // Requires exactly one row and one column, otherwise it throws. The cell is converted
            // through its text form, so "42" gives 42, while a null cell gives "" and
            // Convert.ToInt32 throws FormatException.
            int wynik;
            var result = UruchomQuery(query, connStr);
            if (result.Rows.Count == 1 && result.Columns.Count == 1)
            {
                wynik = Convert.ToInt32(result.Rows[0][0].ToString());
            }
            else
            {
                throw new ApplicationException("Niespodziewana odpowiedź serwera FireBird");
            }
            return wynik;
        }

        /// <summary>
        /// Uruchamia pojedyncze zapytanie i przekazuje wynik jako text
        /// </summary>
        /// <param name="query">Zapytanie do bazy, które powinno zwrócić jedną kolumnę</param>
        /// <returns>Lista tekstów zwróconych przez serwer bazy</returns>
        public static List<string> UruchomQueryLista(string query, string connStr)
        {
            // Takes the first column of every row, in row order. A DBNull cell becomes "". When
            // there are no rows the result is an empty list, never null.
            var result = UruchomQuery(query, connStr);
            if (result != null && result.Rows.Count > 0)
            {
                var list = new List<string>();
                foreach (DataRow row in result.Rows)
                {
                    list.Add(row[0].ToString());
                }
                return list;
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Uruchamia pojedyncze zapytanie i przekazuje wynik do obiektu klasy DataTable
        /// </summary>
        /// <param name="query">Zapytanie do bazy</param>
        /// <returns>Obiekt klasy DataTable</returns>
        public static DataTable UruchomQuery(string query, string connStr)
        {
            // Fills a new DataTable over a fresh connection. Leading and trailing whitespace is
            // trimmed from the query. The connection is closed in finally, also when Fill throws.
            var wynik = new DataTable();
            var conn = new FbConnection(connStr);
            try
            {
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                var trans = conn.BeginTransaction();
                var fda = new FbDataAdapter(new FbCommand(query.Trim(), conn, trans));
                fda.Fill(wynik);
            }
            finally
            {
                if (conn.State != ConnectionState.Closed)
                    conn.Close();
            }
            return wynik;
        }

        /// <summary>
        /// Zabezpiecza tekst przed użyciem apostrofu a bazie danych (zamiast tego używa dwóch apostrofów). Nie escapuje procentu ani podkreślnika.
        /// </summary>
        /// <param name="tekst">Tekst do wytrącenia</param>
        /// <returns>Tekst zabezpieczony - do użytku jako parametr</returns>
        public static string Escape(string tekst)
        {
            // Null, empty or whitespace-only input returns "". Otherwise every apostrophe is
            // doubled, so O'Brien becomes O''Brien. % and _ pass through unchanged, so LIKE
            // wildcards keep working.
            if (string.IsNullOrWhiteSpace(tekst)) return string.Empty;
            return tekst.Replace("'", "''");
        }

        /// <summary>
        /// Zabezpiecza tekst przed użyciem apostrofu w bazie danych (zamiast tego używa dwóch apostrofów). Nie escapuje procentu ani podkreślnika.
        /// </summary>
        /// <param name="tekst">Tekst do wytrącenia</param>
        /// <param name="maksymalnaDlugosc">Oczekiwana maksymalna długość pola - przydatne przy nietrywialnych długościach</param>
        /// <returns>Tekst zabezpieczony - do użytku jako parametr</returns>
        public static string Escape(string tekst, int maksymalnaDlugosc)
        {
            // The length limit is applied before apostrophes are doubled, so each remaining
            // apostrophe can push the result one character past the limit.
            return Escape(StringUtilsStd.Przytnij(tekst, maksymalnaDlugosc));
        }

        /// <summary>
        /// Dzieli polecenia na zawierające nie więcej niż zadana liczba znaków
        /// </summary>
        /// <param name="zapytania">Lista zapytań do wykonania w pierwotnej kolejności</param>
        /// <param name="maxZnakowWBloku">Ograniczenie liczby znaków wymuszające podział</param>
        /// <returns></returns>
        public static List<string> PolaczWBloki(List<string> zapytania, int maxZnakowWBloku)
        {
            // A null or empty list gives an empty list, not an empty block.
            if (zapytania == null || !zapytania.Any())
            {
                return new List<string>();
            }
            var bloki = new List<string>();
            var blokBufor = new StringBuilder();
            foreach (var zapytanie in zapytania)
            {
                // The size is checked before appending, so a block closes only after it has
                // reached the limit and can exceed it by one statement. With a limit of 100 and
                // 60-character statements, each block holds two statements.
                if (blokBufor.Length >= maxZnakowWBloku)
                {
                    bloki.Add(OtoczExecuteBlock(blokBufor.ToString()));
                    blokBufor = new StringBuilder();
                }
                // Statements are only separated by new lines, so each one must carry its own
                // terminator.
                blokBufor.AppendLine(zapytanie);
            }
            // The remaining buffer is always added, so non-empty input gives at least one block.
            bloki.Add(OtoczExecuteBlock(blokBufor.ToString()));
            return bloki;
        }

        /// <summary>
        /// Wraps the statements in EXECUTE BLOCK so they run as one server call. The wrapper adds
        /// about thirty characters that maxZnakowWBloku does not count.
        /// </summary>
        public static string OtoczExecuteBlock(string query)
        {
            return "execute block AS begin " +
                   Environment.NewLine
                   + query + Environment.NewLine
                   + "end ";
        }
    }
}
