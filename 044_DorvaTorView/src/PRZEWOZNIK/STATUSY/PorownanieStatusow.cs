/*
 * Decides whether a carrier tracking status has changed by comparing only the status symbol and
 * the status description. Dates, parcel number and all other fields are ignored, so a newer record
 * with the same symbol and text counts as unchanged.
 */
using DorvaTor.External.Apaczka;
using DorvaTor.External.Dhl;
using DorvaTor.External.Dpd;
using DorvaTor.External.Eurohermes;
using DorvaTor.External.Fedex;
using DorvaTor.External.Ruch;
using DorvaTor.External.Jas;
using DorvaTor.External.OlzaLogistic;
using DorvaTor.External.Packeta;
using DorvaTor.External.PatronService;
using DorvaTor.External.Polkurier;
using DorvaTor.External.InPost.Manager;
using DorvaTor.External.PocztaPolska;
using DorvaTor.External.PostInt;
using DorvaTor.External.PharmaLink;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.External.CzechLogistic;
using DorvaTor.External.Suus;
using DorvaTor.External.SkyLogistic;
using DorvaTor.External.Raben.Raben;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.Gls;
using DorvaTor.External.GlsCz;
using DorvaTor.External.GlsDe;
using DorvaTor.External.GlsHu;
using DorvaTor.External.Geis;
using DorvaTor.External.Allegro;
using DorvaTor.External.Schenker;
using DorvaTor.External.Dsv;
using DorvaTor.External.Ups;
using DorvaTor.External.UpsRest;

namespace DorvaTor.View.PRZEWOZNIK.STATUSY
{
    public class PorownanieStatusow
    {

        /// <summary>
        /// Uses string equality, so two null values are equal while null and an empty string
        /// differ. Example: both records have symbol 'Sort' and their descriptions differ only in
        /// letter case, which returns true.
        /// </summary>
        public static bool CzySieZmienil(RekordStatusu zapisany, RekordStatusu aktualny)
        {
            if (zapisany.SymbolStatusu != aktualny.SymbolStatusu)
            {
                return true;
            }
            if (zapisany.OpisStatusu != aktualny.OpisStatusu)
            {
                return true;
            }

            return false;
        }

    }
}
