/*
 * Static helpers for a SQLite database file: they build a connection string from a file path and
 * run a query or a non-query, each on a new connection that is disposed at the end. Unlike
 * OracleService, nothing here logs, times or catches anything, so exceptions reach the caller
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace DorvaTor.Model.BAZY.SQLITE
{
    public class SQLiteService 
    { 

        public static List<String> SzukajBazDanych(String connStr)
        {
            return new List<String>();
        }

        public static String GetConnectionString(String bazaDanych)
        {
            // The builder quotes the path where needed, so a path containing a semicolon still
            // yields a valid connection string.
            SQLiteConnectionStringBuilder stringBuilder = new SQLiteConnectionStringBuilder();
            stringBuilder.DataSource = bazaDanych;
            return stringBuilder.ConnectionString;
        }

        public static DataTable UruchomQuery(String query, String connStr)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            using (var command = new SQLiteCommand(query, conn))
            {
                conn.Open();
                using (SQLiteDataReader dr = command.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    // Load reads every row before the reader and connection are disposed, so the
                    // returned table stays usable after the connection closes.
                    dt.Load(dr);
                    return dt;
                }
            }
        }

        public static int UruchomNonQuery(String query, String connStr)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connStr))
            using (var command = new SQLiteCommand(query, conn))
            {
                conn.Open();
                // The result is the affected-row count reported by SQLite for this single command.
                return command.ExecuteNonQuery();
            }
        }

        public static int UruchomSkrypt(String skrypt, String connStr)
        {
            throw new NotImplementedException("Brak obsługi instalacji skryptów dla bazy SQLite");
        }

        public static List<String> SzukajSerwerow()
        {
            return new List<String>();
        }
    }

}
