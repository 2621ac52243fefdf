/*
 * Maps one tracking entry to RekordStatusu, parsing dataS with Convert.ToDateTime. CzyKonczacy
 * starts false, and callers set it.
 */
using DorvaTor.External.Fedex.API;
using DorvaTor.ModelSTD.COMON;
using System;

namespace DorvaTor.External.Fedex
{
    class StatusFedexKonwerter
    {
        internal static RekordStatusu Konwertuj(paczkaStatus pobranyStatus)
        {
            return new RekordStatusu(Convert.ToDateTime(pobranyStatus.dataS), pobranyStatus.nrP.ToString(),
                pobranyStatus.oddSymbol, pobranyStatus.opis, pobranyStatus.skrot, false);
        }
    }
}
