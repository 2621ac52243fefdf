/*
 * Reads connection settings and an SQL query from two fixed-name files, or takes ready settings,
 * runs that query into a DataTable and turns each row into a record. Pick a constructor first,
 * since both data methods read _set. PobierzDane builds on PobierzDaneDt, numbering rows and
 * stamping each with one import time and the database name from the settings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Documents;
using static DorvaTor.View.COMMON.HELPERS.GridControllHelpers;

namespace DorvaTor.View.INNE_ZRODLO
{
    /// <summary>
    /// Usługa odpowiedzialna za pobieranie danych z innego zrodła
    /// </summary>
    class InneZrodloService
    {
        public static string NAZWA_PLIKU = "inne_zrodlo_ustawienia.xml";
        public static string NAZWA_PLIKU_SELECT = "inne_zrodlo_select.txt";

        private UstawieniaPolaczeniaInneZrodlo _set;

        internal InneZrodloService() {
            _set = UstawieniaPolaczeniaInneZrodlo.Odczytaj(NAZWA_PLIKU, NAZWA_PLIKU_SELECT);
        }

        internal InneZrodloService(UstawieniaPolaczeniaInneZrodlo ustawienia)
        {
            _set = ustawienia;
                       
        }
        /// <summary>
        /// Pobranie danych do <see cref="DataTable"/>
        /// </summary>
        internal DataTable PobierzDaneDt()
        {
            // The caller checks for null, so a null result from UruchomQuery ends as an empty list
            // there.
            return _set.UruchomQuery(_set.ZapytanieSql);
        }
        /// <summary>
        /// Zwraca <see cref="List{RekordInnegoZrodla}"/>
        /// </summary>
        internal List<RekordInnegoZrodla> PobierzDane()
        {
            var d = new List<RekordInnegoZrodla>();
            var dane = PobierzDaneDt();

            // A null or rowless table gives an empty list, never null.
            if (dane != null && dane.Rows.Count > 0)
            {
               // Numbers rows from 1 in table order, so three rows get LP 1, 2 and 3.
               var lp = 1;
               // Read once before the loop so every record in one call shares the same
               // DataImportu.
               var now = DateTime.Now;
                foreach (var item in dane.Rows)
                {

                    var z = new RekordInnegoZrodla((DataRow)item);
                    z.LP = lp;
                    lp++;
                    z.DataImportu = now;
                    z.NazwaBazyDanych = GetNazwaBazy() ;

                    d.Add(z);
                }

            }
           
            return d;
        }
               
      
        public string GetNazwaBazy()
        {
            return _set.NazwaBazy;
        }
    }
}
