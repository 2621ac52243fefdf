/*
 * Turns one DHL track-and-trace event into a RekordStatusu and decides whether its status symbol
 * marks the end of tracking.
 */
using DorvaTor.External.Dhl.WebApi;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DorvaTor.External.Dhl.KONWERTERY
{
    public class StatusDhlDoRekordStatusu
    {
        /// <summary>
        /// The timestamp must match yyyy-MM-dd HH:mm:ss exactly, or ParseExact throws
        /// FormatException. DataAktualizacji is the local conversion time, not the event time.
        /// </summary>
        public static RekordStatusu Konwertuj(TrackAndTraceEvent statusDhl, string numerListu)
        {
            return new RekordStatusu
            {
                SymbolStatusu = statusDhl.status,
                OpisStatusu = statusDhl.description,
                DataAktualizacji = DateTime.Now,
                SymbolOddzialu = statusDhl.terminal,
                DataStatusu = DateTime.ParseExact(statusDhl.timestamp,"yyyy-MM-dd HH:mm:ss",CultureInfo.InvariantCulture),
                NumerPaczki = numerListu,
                CzyKonczacy = CzyKonczacy(statusDhl.status)
            };
        }

        /// <summary>
        /// Returns true only for an exact, case-sensitive match with one of the eight listed
        /// symbols: DOR_SAS matches, dor_sas does not, and null returns false. The list is rebuilt
        /// on every call.
        /// </summary>
        public static bool CzyKonczacy(string symbol)
        {
            List<string> symboleKonczace = new List<string>()
            {
                "DOR",
                "DOR_LOK",
                "DOR_OTH",
                "DOR_OWL",
                "DOR_POC",
                "DOR_RDZ",
                "DOR_SAS",
                "SP_DOR"
            };

            if (symboleKonczace.Contains(symbol))
                return true;
            else
                return false;
        }
    }
}
