/*
 * Static helpers that assemble an Oracle connection string from a KonfiguracjaPolaczeniaOracle and
 * run SQL text on it, each call opening and disposing its own connection. UruchomQuery fills a
 * DataTable, and UrchomQueryLista reduces that table to the first column as strings. The two
 * UruchomNonQuery overloads run either one statement or a list of statements inside a single
 * ReadCommitted transaction. Every call reports to the shared Loger singleton: SQL text, timing
 * from a Benchmark, and errors, which are logged and then rethrown. Escape doubles single quotes
 * for values placed inside string literals in the query text.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;

namespace DorvaTor.Model.BAZY.ORACLE
{
    public class OracleService
    {
        public static string GetConnectionString(KonfiguracjaPolaczeniaOracle konfiguracja)
        {
            // Replace substitutes every occurrence of the marker, so "User
            // Id=PP_USER;Password=PP_PASS" with user APP becomes "User Id=APP;Password=PP_PASS"
            // before the password step runs.
            string conn = konfiguracja.ConnectionString.Replace(KonfiguracjaPolaczeniaOracle.PP_USER, konfiguracja.Uzytkownik);
            // Haslo is kept in the form Szyfrowanie.Odszyfruj accepts and is decoded only here,
            // while the string is assembled.
            string haslo = Szyfrowanie.Odszyfruj(konfiguracja.Haslo);
            return conn.Replace(KonfiguracjaPolaczeniaOracle.PP_PASS, haslo);
        }

        public static DataTable UruchomQuery(String query, String connStr)
        {
            var benchmark = new Benchmark();

            if (Loger.Instance.CzySqlZewnetrzny)
                Loger.Instance.ZalogujSqlZewnetrzny(query);

            DataTable dt = new DataTable();

            using (OracleConnection oc = new OracleConnection(connStr))
            {
                try
                {
                    oc.Open();
                    var comOra = new OracleCommand();
                    comOra.Connection = oc;
                    // AddRowid makes ODP.NET add the ROWID to the selected rows, so the returned
                    // table can hold a column the query text did not name.
                    comOra.AddRowid = true;
                    comOra.CommandText = query;
                    comOra.CommandType = CommandType.Text;
                    using (OracleDataAdapter oda = new OracleDataAdapter())
                    {
                        oda.SelectCommand = comOra;
                        // The connection is already open, so Fill leaves it open, and the using
                        // block closes it.
                        oda.Fill(dt);
                    }
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    // A bare throw keeps the original stack trace; the performance log below is
                    // skipped on failure.
                    throw;
                }
            }

            // Timing is logged only after success and only when the switch is on, with the number
            // of rows read.
            if (Loger.Instance.CzyWydajnoscMetody)
                Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), dt?.Rows.Count ?? 0);


            return dt;
        }

        public static List<String> UrchomQueryLista(String query, String connStr)
        {
            DataTable dt = UruchomQuery(query, connStr);

            // An empty result gives a new empty list, never null.
            if (dt == null || dt.Rows.Count == 0)
                return new List<string>();

            var lista = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                // Only column 0 is read, and a DBNull value becomes an empty string through
                // ToString().
                var zawartosc = dr[0].ToString();
                lista.Add(zawartosc);
            }
            return lista;
        }

        public static int UruchomNonQuery(String query, String connStr)
        {
            var benchmark = new Benchmark();

            if (Loger.Instance.CzySqlZewnetrzny)
                Loger.Instance.ZalogujSqlZewnetrzny(query);

            using (OracleConnection oc = new OracleConnection(connStr))
            {
                try
                {
                    oc.Open();
                    OracleCommand comOra = new OracleCommand();
                    comOra.Connection = oc;
                    comOra.CommandText = query;
                    comOra.CommandType = CommandType.Text;
                    var ile = comOra.ExecuteNonQuery();
                    // Unlike UruchomQuery, this path logs timing without checking
                    // CzyWydajnoscMetody, both on success and on failure.
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), ile);
                    return ile;
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad(ex);
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), 0);
                    throw;
                }

            }
        }

        public static int UruchomNonQuery(List<string> queries, String connStr)
        {
            int ile = 0;

            var benchmark = new Benchmark();
            
            // The null-conditional operator keeps this log line from throwing when the list itself
            // is null.
            Loger.Instance.ZalogujInformacje($"Zapis transakcji z zapytań = {queries?.Count}");

            using (OracleConnection oc = new OracleConnection(connStr))
            {
                oc.Open();
                // Every statement is enlisted in this one transaction, so the statements are
                // either committed together or all undone at the first failure.
                OracleTransaction trans = oc.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

                try
                {
                    foreach (var query in queries)
                    {

                        // Each statement's SQL is logged without checking the CzySqlZewnetrzny
                        // switch.
                        Loger.Instance.ZalogujSqlZewnetrzny(query);

                        OracleCommand comOra = new OracleCommand();
                        comOra.Connection = oc;
                        comOra.Transaction = trans;
                        comOra.CommandText = query;
                        comOra.CommandType = CommandType.Text;
                        var r = comOra.ExecuteNonQuery();
                        ile += r;


                        // Each statement logs its own row count r; the call after the commit logs
                        // the total.
                        Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), r);                        
                    }

                    trans.Commit();

                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), ile);
                    return ile;
                }
                catch (Exception ex)
                {
                    // Rollback undoes the statements that already ran, and the count logged is the
                    // partial one. For example, if statements affect 2 and 3 rows and the third
                    // fails, 5 is logged and the exception is rethrown.
                    trans.Rollback();
                    Loger.Instance.ZalogujBlad(ex);
                    Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), ile);
                    throw;
                }

            }
        }

        /// <summary>
        /// Null, empty or whitespace-only input returns String.Empty, so "  " becomes ""; otherwise
        /// each quote is doubled, so it's becomes it''s.
        /// </summary>
        public static String Escape(String tekst)
        {
            if (String.IsNullOrWhiteSpace(tekst))
                return String.Empty;

            return tekst.Replace("'", "''");
        }
    }

}
