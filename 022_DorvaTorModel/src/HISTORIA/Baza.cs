/*
 * Builds a Firebird connection string once from a Konfiguracja and runs SQL against it, opening a
 * new FbConnection for every call. All non-query overloads funnel into the List<FbCommand>
 * overload. That overload runs every command in one transaction and commits after the loop. On
 * other failures it rolls back and rethrows an ApplicationException that includes the SQL with
 * parameter values filled in. Reads go through UruchomQuery, which fills a DataTable; the scalar,
 * generator and list helpers are built on it. Each public method times itself with Benchmark and
 * logs the time only when the matching Loger flag is on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.USTAWIENIA.HISTORIA;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.HISTORIA
{
    public class Baza
    {
        /// <summary>
        /// Set once in the constructor by UtworzConnectionStringOwn and never changed afterwards;
        /// every query and command opens its own connection from it.
        /// </summary>
        private string _connectionString;


        /// <summary>
        /// Read by the accessor methods at the end of the class for the password, database path,
        /// server type and source, instead of parsing them back out of the connection string.
        /// </summary>
        private Konfiguracja _konfiguracja;

        public string ConnectionString
        {
            get { return _connectionString; }
        }


        /// <summary>
        /// The configuration's properties are read straight away, so konfiguracja must not be null;
        /// the configuration is stored only after the string has been built.
        /// </summary>
        public Baza(Konfiguracja konfiguracja)
        {
            UtworzConnectionString(
                konfiguracja.Charset,
                konfiguracja.BazaDanych,
                konfiguracja.Zrodlo,
                konfiguracja.Dialekt,
                konfiguracja.Uzytkownik,
                konfiguracja.Haslo,
                konfiguracja.Biblioteka,
                konfiguracja.CzasZyciaPolaczenia,
                konfiguracja.Timeout,
                konfiguracja.PoolMax,
                konfiguracja.PoolMin,
                konfiguracja.RozmiarPakietu,
                konfiguracja.Pooling,
                konfiguracja.Port,
                konfiguracja.Rola,
                konfiguracja.TypSerwera
                );
            _konfiguracja = konfiguracja;
        }

        /// <summary>
        /// Forwards every argument to the hand-built variant. clientLibrary and connectionTimeout
        /// are passed along, but that variant never writes them into the string.
        /// </summary>
        private void UtworzConnectionString(string charset, string database,
            string dataSource, string dialect, string userId, string password,
            string clientLibrary, string connectionLifeTime, string connectionTimeout,
            string maxPoolSize, string minPoolSize, string packetSize,
            bool pooling, string port, string role, string fbServerType)
        {
            UtworzConnectionStringOwn(charset, database,
                dataSource, dialect, userId, password,
                clientLibrary, connectionLifeTime, connectionTimeout,
                maxPoolSize, minPoolSize, packetSize,
                pooling, port, role, fbServerType);
        }

        /// <summary>
        /// Joins key=value pairs in a fixed order and skips null or empty values, except Charset,
        /// Role and Pooling, which are always written. Example: userId "u", database "d.fdb",
        /// pooling false and everything else empty gives
        /// "User=u;Database=d.fdb;Charset=NONE;Role=;Pooling=False;".
        /// </summary>
        private void UtworzConnectionStringOwn(string charset, string database,
            string dataSource, string dialect, string userId, string password,
            string clientLibrary, string connectionLifeTime, string connectionTimeout,
            string maxPoolSize, string minPoolSize, string packetSize,
            bool pooling, string port, string role, string fbServerType)
        {
            var builder = new StringBuilder();
            if (!string.IsNullOrEmpty(userId))
            {
                builder.Append($"User={userId};");
            }
            if (!string.IsNullOrEmpty(password))
            {
                builder.Append($"Password={password};");
            }
            if (!string.IsNullOrEmpty(database))
            {
                builder.Append($"Database={database};");
            }

            if (!string.IsNullOrEmpty(dataSource))
            {
                builder.Append($"DataSource={dataSource};");
            }
            if (!string.IsNullOrEmpty(port))
            {
                builder.Append($"Port={port};");
            }

            if (!string.IsNullOrEmpty(dialect))
            {
                builder.Append($"Dialect={dialect};");
            }

            if (!string.IsNullOrEmpty(charset))
            {
                builder.Append($"Charset={charset};");
            }
            else
            {
                // An empty charset is written explicitly as NONE rather than left out.
                builder.Append($"Charset=NONE;");
            }

            if (!string.IsNullOrEmpty(role))
            {
                builder.Append($"Role={role};");
            }
            else
            {
                // The Role key is written even when no role is configured, with an empty value.
                builder.Append($"Role=;");
            }
            if (!string.IsNullOrEmpty(connectionLifeTime))
            {
                builder.Append($"Connection lifetime={connectionLifeTime};");
            }

            // bool.ToString gives "True" or "False", and the pair is always emitted regardless of
            // the other settings.
            builder.Append($"Pooling={pooling.ToString()};");

            if (!string.IsNullOrEmpty(minPoolSize))
            {
                builder.Append($"MinPoolSize={minPoolSize};");
            }
            if (!string.IsNullOrEmpty(maxPoolSize))
            {
                builder.Append($"MaxPoolSize={maxPoolSize};");
            }
            if (!string.IsNullOrEmpty(packetSize))
            {
                builder.Append($"Packet Size={packetSize};");
            }
            if (!string.IsNullOrEmpty(fbServerType))
            {
                // This pair has no trailing semicolon, so it must stay the last entry or the next
                // pair would run into its value.
                builder.Append($"ServerType={fbServerType}");
            }
            _connectionString = builder.ToString();
        }

        /// <summary>
        /// Sets typed properties on FbConnectionStringBuilder instead of concatenating text.
        /// Numeric settings go through Convert.ToInt32, so a non-numeric dialect, port or pool size
        /// throws FormatException. Pooling is assigned only when true, leaving the builder's own
        /// default otherwise. Server type "1" selects Embedded, and any other non-blank value
        /// selects Default.
        /// </summary>
        private void UtworzConnectionStringBuilder(string charset, string database,
                    string dataSource, string dialect, string userId, string password,
                    string clientLibrary, string connectionLifeTime, string connectionTimeout,
                    string maxPoolSize, string minPoolSize, string packetSize,
                    bool pooling, string port, string role, string fbServerType)
        {
            var builder = new FbConnectionStringBuilder();
            if (!string.IsNullOrWhiteSpace(charset))
            {
                builder.Charset = charset;
            }
            else
            {
                builder.Charset = "NONE";
            }
            builder.Database = database;
            builder.DataSource = dataSource;
            if (!string.IsNullOrEmpty(dialect))
            {
                builder.Dialect = Convert.ToInt32(dialect);
            }
            builder.UserID = userId;
            builder.Password = password;
            if (!string.IsNullOrWhiteSpace(clientLibrary))
            {
                builder.ClientLibrary = clientLibrary;
            }
            if (!string.IsNullOrWhiteSpace(connectionLifeTime))
            {
                builder.ConnectionLifeTime = Convert.ToInt32(connectionLifeTime);
            }
            if (!string.IsNullOrWhiteSpace(connectionTimeout))
            {
                builder.ConnectionTimeout = Convert.ToInt32(connectionTimeout);
            }
            if (!string.IsNullOrWhiteSpace(maxPoolSize))
            {
                builder.MaxPoolSize = Convert.ToInt32(maxPoolSize);
            }
            if (!string.IsNullOrWhiteSpace(minPoolSize))
            {
                builder.MinPoolSize = Convert.ToInt32(minPoolSize);
            }
            if (!string.IsNullOrWhiteSpace(packetSize))
            {
                builder.PacketSize = Convert.ToInt32(packetSize);
            }
            if (pooling)
            {
                builder.Pooling = pooling;
            }
            if (!string.IsNullOrWhiteSpace(port))
            {
                builder.Port = Convert.ToInt32(port);
            }
            if (!string.IsNullOrWhiteSpace(role))
            {
                builder.Role = role;
            }
            if (!string.IsNullOrWhiteSpace(fbServerType))
            {
                if (fbServerType == "1")
                {
                    builder.ServerType = FbServerType.Embedded;
                }
                else if (fbServerType == "0")
                {
                    builder.ServerType = FbServerType.Default;
                }
                else
                {
                    builder.ServerType = FbServerType.Default;
                }
            }
            _connectionString = builder.ConnectionString;
        }

        /// <summary>
        /// Wraps the text in a parameterless FbCommand and goes through the single-command
        /// overload. Each layer runs its own Benchmark, so one call can log several performance
        /// entries.
        /// </summary>
        public int UruchomNonQuery(string query)
        {
            Benchmark benchmark = new Benchmark();
            FbCommand cmd = new FbCommand(query);

            int affected = UruchomNonQuery(cmd);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), affected);
            }
            return affected;
        }

        public int UruchomNonQuery(FbCommand cmd)
        {
            Benchmark benchmark = new Benchmark();
            // A one-element list makes a single command run inside its own transaction, just like
            // a batch.
            var affected = UruchomNonQuery(new List<FbCommand>() { cmd });
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), affected);
            }

            return affected;
        }

        /// <summary>
        /// Each string becomes a parameterless command, and the whole list runs as one transaction.
        /// An empty list still opens a connection, commits an empty transaction and returns 0.
        /// </summary>
        public int UruchomNonQuery(List<string> querys)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje("Uruchomiono zapytań:" + querys.Count);
            }

            Benchmark benchmark = new Benchmark();
            var cmds = new List<FbCommand>();
            foreach (string query in querys)
            {
                cmds.Add(new FbCommand(query));
            }
            int affected = UruchomNonQuery(cmds);

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), affected);
            }
            return affected;
        }

        /// <summary>
        /// Core executor: one new connection, one transaction, and the commands run in list order.
        /// The return value is the sum of each command's ExecuteNonQuery count, e.g. 2 + 0 + 5 = 7.
        /// </summary>
        public int UruchomNonQuery(List<FbCommand> cmds)
        {
            if (Loger.Instance.CzyInformacja)
            {
                Loger.Instance.ZalogujInformacje("Uruchomiono zapytań: " + cmds.Count);
            }

            Benchmark benchmark = new Benchmark();
            var affected = 0;
            var con = new FbConnection(_connectionString);
            if (con.State != ConnectionState.Open)
            {
                con.Open();
            }

            var trans = con.BeginTransaction();

            // Holds the command currently executing so the catch blocks can report which one
            // failed.
            FbCommand cmdTmp = null;
            try
            {
                foreach (var cmd in cmds)
                {
                    // Logs both the raw command text and the text with parameter values
                    // substituted by GetSqlFromCmd.
                    Loger.Instance.ZalogujSqlWewnetrzny(cmd.CommandText);
                    Loger.Instance.ZalogujSqlWewnetrzny(GetSqlFromCmd(cmd));

                    cmdTmp = cmd;
                    // The caller's command objects are rebound to this method's connection and
                    // transaction, so they are modified in place.
                    cmd.Connection = con;
                    cmd.Transaction = trans;
                    var affectedTmp = cmd.ExecuteNonQuery();
                    affected += affectedTmp;
                    if (Loger.Instance.CzyInformacja)
                    {
                        Loger.Instance.ZalogujInformacje($"affected: {affectedTmp}");
                    }
                    if (Loger.Instance.CzyWydajnoscMetody)
                    {
                        // GetStan reports the running time after each command without stopping the
                        // benchmark; Stop is called once after the commit.
                        Loger.Instance.ZalogujWydajnoscMetody(benchmark.GetStan(), affectedTmp);
                    }
                }
                trans.Commit();
            }
            catch (FbException e)
            {
                Loger.Instance.ZalogujBlad(e);
                var kod = e.ErrorCode;
                // && binds tighter than ||, so a message containing the PRIMARY/UNIQUE KEY text
                // matches on its own, whatever the error code. Matching errors reach the caller as
                // KomunikatException with a fixed user message instead of the detailed
                // ApplicationException.
                if (kod == 335544665 && e.Message.Contains("SYMBOL") ||
                    e.Message.Contains("violation of PRIMARY or UNIQUE KEY"))
                {
                    throw new KomunikatException("Naruszenie klucza głównego, który musi być unikalny");
                }

                // Rolls back every command already run in this batch. The thrown message combines
                // the exception type, message, command type, raw text and substituted SQL, and the
                // original exception is kept as the inner exception.
                trans.Rollback();
                affected = 0;
                var sql = GetSqlFromCmd(cmdTmp);
                Loger.Instance.ZalogujBlad(sql);
                var builder = new StringBuilder();
                builder.AppendLine("Baza danych zwróciła wyjątek: " + e.GetType().ToString());
                builder.AppendLine(e.Message);
                builder.AppendLine(cmdTmp.CommandType.ToString());
                builder.AppendLine(cmdTmp.CommandText);
                builder.Append($"------- spreparowany SQL -------");
                builder.AppendLine(sql);
                throw new ApplicationException(builder.ToString(), e);
            }
            catch (Exception e)
            {
                // Non-Firebird failures get the same rollback and detailed ApplicationException,
                // without the key-violation check.
                Loger.Instance.ZalogujBlad(e);
                trans.Rollback();
                affected = 0;
                var sql = GetSqlFromCmd(cmdTmp);
                Loger.Instance.ZalogujBlad(sql);
                var builder = new StringBuilder();
                builder.AppendLine("Baza danych zwróciła wyjątek: " + e.GetType().ToString());
                builder.AppendLine(e.Message);
                builder.AppendLine(cmdTmp.CommandType.ToString());
                builder.AppendLine(cmdTmp.CommandText);
                builder.Append($"------- spreparowany SQL -------");
                builder.AppendLine(sql);
                throw new ApplicationException(builder.ToString(), e);
            }
            finally
            {
                // Runs after a commit or a failure alike, so the connection opened above is closed
                // in every case.
                if (con.State == ConnectionState.Open)
                {
                    con.Close();
                }
            }
            // Reached only after a successful commit, because both catch blocks rethrow.
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), affected);
            }

            return affected;
        }

        private string GetSqlFromCmd(FbCommand cmd)
        {
            var result = cmd.CommandText;

            foreach (FbParameter param in cmd.Parameters)
            {
                result = result.Replace(param.ParameterName, param.Value?.ToString());
            }
            return result;
        }

        /// <summary>
        /// Increments the named generator by 1 and returns the new value. RDB$DATABASE has a single
        /// row, which satisfies the one-cell check in UruchomQueryProste.
        /// </summary>
        public int GenerujId(string nazwaGeneratora)
        {
            return UruchomQueryProste("SELECT gen_id(" + nazwaGeneratora + ", 1) FROM RDB$DATABASE");
        }

        /// <summary>
        /// Advances the generator by liczba and returns the value after the increment; for example,
        /// a generator at 10 with liczba 5 returns 15.
        /// </summary>
        public int GenerujId(string nazwaGeneratora, int liczba)
        {
            return UruchomQueryProste($"SELECT gen_id({nazwaGeneratora}, {liczba}) FROM RDB$DATABASE");
        }

        /// <summary>
        /// Requires exactly one row and one column, and any other shape throws. The cell is
        /// converted through its string form, so a NULL cell (empty string) makes Convert.ToInt32
        /// throw FormatException, and a value outside the int range throws OverflowException.
        /// </summary>
        public int UruchomQueryProste(string query)
        {
            Benchmark benchmark = new Benchmark();
            var result = 0;
            var data = UruchomQuery(query);
            if (data.Rows.Count == 1 && data.Columns.Count == 1)
            {
                result = Convert.ToInt32(data.Rows[0][0].ToString());
            }
            else
            {
                throw new ApplicationException("Niespodziewana odpowiedź serwera FireBird");
            }
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), data?.Rows.Count ?? 0);
            }
            return result;
        }

        /// <summary>
        /// Same one-cell contract but returns a long. A NULL cell renders as an empty string and
        /// yields 0 instead of throwing.
        /// </summary>
        public long UruchomQueryProste2(string query)
        {
            Benchmark benchmark = new Benchmark();

            long result = 0;
            var data = UruchomQuery(query);
            if (data.Rows.Count == 1 && data.Columns.Count == 1)
            {
                if (data.Rows[0][0].ToString() == string.Empty)
                {
                    result = 0;
                }
                else
                {
                    result = long.Parse(data.Rows[0][0].ToString());
                }
            }
            else
            {
                throw new ApplicationException("Niespodziewana odpowiedź serwera FireBird");
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), data?.Rows.Count ?? 0);
            }
            return result;
        }


        /// <summary>
        /// Returns the first column of every row as a string. An empty result gives an empty list,
        /// and the performance entry is logged only when there were rows.
        /// </summary>
        public List<string> UruchomQueryLista(string query)
        {
            Benchmark benchmark = new Benchmark();
            var data = UruchomQuery(query);
            if (data != null && data.Rows.Count > 0)
            {
                var result = new List<string>();

                foreach (DataRow row in data.Rows)
                {
                    result.Add(row[0].ToString());
                }
                if (Loger.Instance.CzyWydajnoscMetody)
                {
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
                }

                return result;
            }

            return new List<string>();
        }

        /// <summary>
        /// Opens a new connection, trims the query text, attaches parametry in the given order and
        /// fills the DataTable through FbDataAdapter inside a transaction. The SQL text is logged
        /// only when the CzySqlWlasny flag is set.
        /// </summary>
        public DataTable UruchomQuery(string query, params FbParameter[] parametry)
        {
            Benchmark benchmark = new Benchmark();
            if (Loger.Instance.CzySqlWlasny)
            {
                Loger.Instance.ZalogujSqlWewnetrzny(query);
            }
            var dataTable = new DataTable();
            var con = new FbConnection(_connectionString);
            try
            {
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                var transaction = con.BeginTransaction();
                var polecenie = new FbCommand(query.Trim(), con, transaction);
                polecenie.Parameters.AddRange(parametry);
                var dap = new FbDataAdapter(polecenie);
                dap.Fill(dataTable);
            }
            catch (Exception e)
            {
                if (Loger.Instance.CzyBlad)
                {
                    Loger.Instance.ZalogujBlad(query, e);
                }
                // A file-open I/O error from the server is turned into a dedicated user-facing
                // exception. Every other exception is rethrown unchanged after logging.
                if (e.Message.Contains("I/O error during \"CreateFile (open)\" operation for file"))
                {
                    throw KomunikatZOpisemExceptionFactory.BladPolaczeniaZBazaProstejPaczki(e);
                }
                throw;
            }
            finally
            {
                // Closes whenever the connection is not already Closed, covering both the success
                // path and the rethrow path.
                if (con.State != ConnectionState.Closed)
                {
                    con.Close();
                }
            }
            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), dataTable?.Rows.Count ?? 0);
            }

            return dataTable;
        }

        /// <summary>
        /// Replaces every occurrence of the configured password text with ######. Example: password
        /// "abc" turns "User=u;Password=abc;" into "User=u;Password=######;". Because the
        /// replacement is textual, the same characters elsewhere in the string are masked too. With
        /// no password configured, the string is returned unchanged.
        /// </summary>
        public string GetHashConnectionString()
        {
            string connectionString = ConnectionString;
            if (!string.IsNullOrEmpty(_konfiguracja.Haslo))
            {
                connectionString = connectionString.Replace(_konfiguracja.Haslo, "######");
            }
            return connectionString;
        }

        public string GetConnectionString()
        {
            return ConnectionString;
        }

        public string GetSciezkaPliku()
        {
            return _konfiguracja.BazaDanych;
        }

        /// <summary>
        /// Any value other than exactly "0", including null or empty, counts as embedded here,
        /// whereas the builder variant maps only "1" to Embedded.
        /// </summary>
        public bool CzyKonfiguracjaEmbedded()
        {
            return _konfiguracja.TypSerwera != "0";
        }

        public string GetAdresSerwera()
        {
            // Returns an empty string instead of null when the configuration or its source is
            // missing.
            return _konfiguracja?.Zrodlo ?? string.Empty;
        }
    }
}
