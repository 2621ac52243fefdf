/*
 * Maps one tracking event from the Omnisell label API into the program's common status record.
 * Only the code "DLVRD" marks the status as final, and the update time is taken from the local
 * clock at conversion.
 */
using DorvaTor.External.Omnisell.API;
using DorvaTor.ModelSTD.COMON;
using System;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL.KONWERTERY
{
    public class StatusOmnisell
    {
        public static RekordStatusu Konwertuj(AppBundleApiModelLabelTracking status)
        {
            // The package number is left empty. The branch symbol joins country and location, so
            // "PL" and "Lodz" give "PL: Lodz".
            RekordStatusu statusParsed = new RekordStatusu()
            {
                CzyKonczacy = status.code == "DLVRD",
                DataAktualizacji = DateTime.Now,
                DataStatusu = status.eventDate,
                NumerPaczki = string.Empty,
                SymbolStatusu = status.code,
                OpisStatusu = status.statusText,
                SymbolOddzialu = status.eventCountry + ": " + status.eventLocation
            };

            return statusParsed;
        }

    }
}
