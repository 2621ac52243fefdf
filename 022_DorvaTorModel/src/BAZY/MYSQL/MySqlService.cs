/*
 * Provides static helpers that run SQL against MySQL through MySql.Data. They cover listing
 * databases, building connection strings, reading query results into a DataTable, and running
 * statements singly, in one transaction, or as a GO-separated script. Each method that runs SQL
 * opens its own MySqlConnection and closes it in a finally block. The SQL text is logged before
 * running, and a row count is logged after through Loger.ZalogujSqlZewnetrzny, without Benchmark
 * timing. Server discovery is not supported and returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.BAZY.MYSQL
{
    public class MySqlService
    {
        /// <summary>
        /// Adds every column of every row that SHOW DATABASES returns. System schemas are not
        /// filtered out, unlike in the SQL Server version.
        /// </summary>
        public static List<string> SzukajBazDanych(string connStr)
        {
            const string QUERY = "SHOW DATABASES;";
            var retval = new List<string>();

            var connection = new MySqlConnection(connStr);
            connection.Open();

            var cmd = new MySqlCommand(QUERY, connection);
            var dr = cmd.ExecuteReader();

            try
            {
                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        var row = dr.GetValue(i).ToString();
                        retval.Add(row);
                    }
                }
            }
            finally
            {
                connection.Close();
            }

            return retval;
        }

        public static string GetConnectionString(KonfiguracjaPolaczeniaMySql konf)
        {
            return GetConnectionString(konf.NazwaBazyDanych, konf.Serwer, konf.Uzytkownik, konf.Haslo, konf.Port);
        }

        /// <summary>
        /// Uses MySqlConnectionStringBuilder, so the builder quotes values that contain separators.
        /// Passing true to GetConnectionString keeps the password in the returned string.
        /// </summary>
        public static string GetConnectionString(string bazaDanych, string serwer, string uzytkownik, string haslo,
            uint port)
        {
            var scb = new MySqlConnectionStringBuilder();

            scb.UserID = uzytkownik;
            scb.Password = haslo;
            scb.Server = serwer;

            // A port of 0 leaves the builder's default port in place.
            if (port > 0)
                scb.Port = port;

            scb.Database = bazaDanych;

            return scb.GetConnectionString(true);
        }

        public static DataTable UruchomQuery(string query, string connStr)
        {
            Loger.Instance.ZalogujSqlZewnetrzny(query);
            var retvalue = new DataTable();
            var connection = new MySqlConnection(connStr);
            var cmd = new MySqlCommand(query, connection);

            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                var da = new MySqlDataAdapter(cmd);
                da.Fill(retvalue);
            }
            finally
            {
                connection.Close();
            }

            // The null checks cannot trigger, because retvalue was created above.
            Loger.Instance.ZalogujSqlZewnetrzny($"pobrano: {retvalue?.Rows?.Count ?? 0}");
            return retvalue;
        }

        public static int UruchomNonQuery(string query, string connStr)
        {
            Loger.Instance.ZalogujSqlZewnetrzny(query);

            var result = 0;
            var connection = new MySqlConnection(connStr);
            var cmd = new MySqlCommand(query, connection);

            try
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }

                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                connection.Close();
            }

            Loger.Instance.ZalogujSqlZewnetrzny($"nadpisano: {result}");
            return result;
        }

        /// <summary>
        /// Runs all statements in one transaction, commits after the last one succeeds, and rolls
        /// back and rethrows on any failure. Unlike the SQL Server version, counts are summed, so 3
        /// and 5 return 8.
        /// </summary>
        public static int UruchomNonQuery(List<string> queries, string connStr)
        {
            Loger.Instance.ZalogujSqlZewnetrzny(Laczenie.ZlaczStringi(queries, Environment.NewLine));

            var result = 0;
            var connection = new MySqlConnection(connStr);
            connection.Open();
            var transaction = connection.BeginTransaction();
            try
            {
                foreach (var query in queries)
                {
                    var cmd = new MySqlCommand(query, connection);
                    cmd.Transaction = transaction;
                    result += cmd.ExecuteNonQuery();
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

            Loger.Instance.ZalogujSqlZewnetrzny($"nadpisano: {result}");
            return result;
        }

        /// <summary>
        /// GO is not MySQL syntax and serves here only as a batch separator, split the same way as
        /// in the SQL Server version. The batches run with no transaction. Non-negative counts are
        /// summed, and -1 is skipped.
        /// </summary>
        public static int UruchomSkrypt(string skrypt, string connStr)
        {
            Loger.Instance.ZalogujSqlZewnetrzny(skrypt);

            var result = 0;
            const RegexOptions OPTIONS = RegexOptions.Multiline | RegexOptions.IgnoreCase;
            var queries = Regex.Split(skrypt, @"^\s*GO\s*$", OPTIONS);

            var connection = new MySqlConnection(connStr);
            connection.Open();
            try
            {
                foreach (var query in queries)
                {
                    if (query.Trim() != "")
                    {
                        using (var command = new MySqlCommand(query, connection))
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

            Loger.Instance.ZalogujSqlZewnetrzny($"nadpisano: {result}");
            return result;
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public static List<string> SzukajSerwerow()
        {
            return new List<string>();
        }

        /// <summary>
        /// Null or empty input returns an empty string. Whitespace-only input, unlike in the SQL
        /// Server Escape, is passed on to MySqlHelper.EscapeString, which escapes it for a MySQL
        /// string literal.
        /// </summary>
        public static string Escape(string tekst)
        {
            if (String.IsNullOrEmpty(tekst))
            {
                return string.Empty;
            }

            return MySqlHelper.EscapeString(tekst);
        }
    }
}
