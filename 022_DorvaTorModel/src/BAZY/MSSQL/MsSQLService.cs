/*
 * Provides static helpers that run SQL against SQL Server through ADO.NET. They cover building
 * connection strings, finding databases and servers, reading query results into a DataTable, and
 * running statements singly, in one transaction, or as a GO-separated script. Each method that
 * runs SQL opens its own SqlConnection from the given string and closes it in a finally block, so
 * no connection is shared between calls. Most of these methods log the SQL text through Loger
 * before running it. When Loger.Instance.CzyWydajnoscMetody is set, they also log the Benchmark
 * time together with a row count. Errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.BAZY.MSSQL
{
    public class MsSQLService
    {
        /// <summary>
        /// Runs sp_databases and returns the first column of each row, skipping the four system
        /// databases. The name match is exact and case-sensitive.
        /// </summary>
        public static List<string> SzukajBazDanych(string connStr)
        {
            const string QUERY = "EXEC sp_databases";
            var retval = new List<string>();
            var dt = new DataTable();
            var con = new SqlConnection(connStr);
            var command = new SqlDataAdapter(QUERY, con);

            try
            {
                con.Open();
                command.Fill(dt);
            }
            finally
            {
                command.Dispose();
                con.Close();
            }

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {

                    var nazwa = dr[0].ToString();
                    if (nazwa != "master" && nazwa != "model" && nazwa != "msdb" && nazwa != "tempdb")
                    {
                        retval.Add(dr[0].ToString());
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Picks one of three forms. With SQL authentication and at least one of database, server
        /// or user given, every part is trimmed and null parts become empty. For example ("Kasa", "
        /// SRV\\SQL ", false, "app", null, 30) gives "Data Source=SRV\SQL;Initial Catalog=Kasa;User
        /// Id=app;Password=;Connection Timeout=30". With Windows authentication, Integrated
        /// Security replaces the user and password. In any other case the result is empty.
        /// </summary>
        public static string GetConnectionString(string bazaDanych, string serwer, bool winAuth, string uzytkownik,
            string haslo, int timeout)
        {
            string retval;
            if (winAuth == false && (bazaDanych != null || serwer != null || uzytkownik != null))
            {
                if (haslo == null)
                {
                    haslo = String.Empty;
                }

                retval = 
                    "Data Source=" + (serwer?.Trim() ?? String.Empty) + 
                    ";Initial Catalog=" + (bazaDanych?.Trim() ?? String.Empty) +
                    ";User Id=" + (uzytkownik?.Trim() ?? String.Empty) +
                    ";Password=" +  (haslo?.Trim() ?? String.Empty);

                // Only a positive timeout is written. For zero or a negative value the string
                // carries no timeout, so SqlClient uses its own default.
                if (timeout > 0)
                {
                    retval += ";Connection Timeout=" + timeout.ToString();
                }
            }
            else if (winAuth)
            {
                retval = "Data Source=" + (serwer?.Trim() ?? String.Empty) +
                         ";Initial Catalog=" + (bazaDanych?.Trim() ?? String.Empty) +
                         ";Integrated Security=True;";

                if (timeout > 0)
                {
                    // The Windows form already ends in ";", so the timeout is appended without a
                    // leading separator and closed with its own ";".
                    retval += "Connection Timeout=" + timeout.ToString() + ";";
                }
            }
            else
            {
                // Reached only when SQL authentication is chosen and database, server and user are
                // all null.
                retval = String.Empty;
            }

            return retval;
        }

        public static DataTable UruchomQuery(string query, string connStr)
        {
            var b = new Benchmark();
            Loger.Instance.ZalogujSqlZewnetrzny(query);
            var retvalue = new DataTable();
            var connection = new SqlConnection(connStr);
            var command = new SqlDataAdapter(query, connection);

            // Ties the command timeout to the Connection Timeout value parsed from the string, so
            // one setting limits both the connect time and the query run time.
            command.SelectCommand.CommandTimeout = connection.ConnectionTimeout;
            try
            {
                connection.Open();
                command.Fill(retvalue);
            }
            catch (Exception e)
            {
                // Logs the query text with the exception, then rethrows with the original stack
                // trace.
                Loger.Instance.ZalogujBlad(query, e);
                throw;
            }
            finally
            {
                command.Dispose();
                connection.Close();
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), retvalue?.Rows.Count ?? 0);
            }

            return retvalue;
        }

        /// <summary>
        /// Returns the ExecuteNonQuery count, which is -1 for statements that affect no rows. If
        /// the connection does not end up open, it returns 0 without running anything.
        /// </summary>
        public static int UruchomNonQuery(string query, string connStr)
        {
            var b = new Benchmark();
            Loger.Instance.ZalogujSqlZewnetrzny(query);
            var result = 0;
            var connection = new SqlConnection(connStr);

            try
            {
                connection.Open();

                if (connection.State == ConnectionState.Open)
                {
                    var command = new SqlCommand(query, connection);
                    result = command.ExecuteNonQuery();
                }
            }
            finally
            {
                connection.Close();
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), result);
            }

            return result;
        }

        /// <summary>
        /// Runs every statement on one connection inside one transaction and commits only after all
        /// of them succeed. A failure in any statement rolls back the whole batch and rethrows. The
        /// result is the count of the last statement only, so counts of 3 and 5 return 5.
        /// </summary>
        public static int UruchomNonQuery(List<string> queries, string connStr)
        {
            var b = new Benchmark();
            Loger.Instance.ZalogujSqlZewnetrzny(Laczenie.ZlaczStringi(queries, Environment.NewLine));
            var result = 0;
            var connection = new SqlConnection(connStr);
            connection.Open();
            var transaction = connection.BeginTransaction();

            try
            {
                foreach (var query in queries)
                {
                    var command = new SqlCommand(query, connection) { Transaction = transaction };
                    result = command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                transaction.Rollback();
                throw;
            }
            finally
            {
                connection.Close();
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), result);
            }

            return result;
        }

        public static string GetConnectionString(KonfiguracjaPolaczeniaMsSql konfiguracja)
        {
            return GetConnectionString(
                konfiguracja.NazwaBazyDanych,
                konfiguracja.Serwer,
                konfiguracja.AutoryzacjaWindows,
                konfiguracja.Uzytkownik,
                konfiguracja.Haslo,
                konfiguracja.Timeout);
        }

        /// <summary>
        /// GO is a client-side batch separator, not T-SQL, so the script is cut at lines that hold
        /// only GO before anything is sent. Non-blank batches run in order with no transaction, so
        /// batches that ran before a failure stay applied. Non-negative counts are summed: batches
        /// returning 2, -1 and 4 give 6.
        /// </summary>
        public static int UruchomSkrypt(string skrypt, string connStr)
        {
            var b = new Benchmark();
            var result = 0;
            const RegexOptions OPTIONS = RegexOptions.Multiline | RegexOptions.IgnoreCase;
            // Multiline lets ^ and $ match at each line break, and IgnoreCase also accepts "go" or
            // "Go".
            var queries = Regex.Split(skrypt, @"^\s*GO\s*$", OPTIONS);

            var connection = new SqlConnection(connStr);
            try
            {
                connection.Open();
                foreach (var query in queries)
                {
                    if (query.Trim() != "")
                    {
                        using (var command = new SqlCommand(query, connection))
                        {
                            var res = command.ExecuteNonQuery();
                            if (res > -1)
                            {
                                result += res;
                            }
                        }
                    }
                }
            }
            finally
            {
                connection.Close();
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), result);
            }

            return result;
        }

        /// <summary>
        /// Lists instances visible on the network as "server\instance". When InstanceName is empty,
        /// the entry ends in a backslash.
        /// </summary>
        public static List<string> SzukajSerwerow()
        {
            var retval = new List<string>();
            var sqlDataSources = SqlDataSourceEnumerator.Instance;

            sqlDataSources.GetDataSources();
            foreach (DataRow row in sqlDataSources.GetDataSources().Rows)
            {
                var serverName = row["ServerName"].ToString();
                var instanceName = row["InstanceName"].ToString();
                var nazwa = String.Format("{0}\\{1}", serverName, instanceName);
                retval.Add(nazwa);
            }

            return retval;
        }

        /// <summary>
        /// Returns the first column of each row as text, with DBNull becoming an empty string.
        /// UruchomQuery logs the query again, so it appears twice in the log.
        /// </summary>
        public static List<string> UrchomQueryLista(string query, string connStr)
        {
            var b = new Benchmark();
            Loger.Instance.ZalogujSqlZewnetrzny(query);
            var res = UruchomQuery(query, connStr);
            var retVal = new List<string>();
            if (res != null && res.Rows.Count > 0)
            {
                foreach (DataRow row in res.Rows)
                {
                    var line = row[0].ToString();
                    retVal.Add(line);
                }
            }

            if (Loger.Instance.CzyWydajnoscMetody)
            {
                Loger.Instance.ZalogujWydajnoscMetody(b.Stop(), res?.Rows.Count ?? 0);
            }

            return retVal;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a T-SQL string literal, turning it's
        /// into it''s. Null, empty or whitespace-only input returns an empty string.
        /// </summary>
        public static string Escape(string tekst)
        {
            if (String.IsNullOrWhiteSpace(tekst))
            {
                return String.Empty;
            }

            return tekst.Replace("'", "''");
        }
    }
}
