/*
 * Turns one database row for a FedEx package into a RekordPaczkiFedEx by reading each column by
 * its KPPFedEx name and parsing its text form.
 */
namespace DorvaTor.Model.PRZEWOZNIK.FEDEX
{
    using System;
    using System.Data;

    public static class PaczkaFedExKonwerter
    {
        public static RekordPaczkiFedEx Konwertuj(DataRow wierszPaczki)
        {
            var id = Convert.ToInt32(wierszPaczki[KPPFedEx.LIST_ID].ToString());
            // The flag is stored as an integer, and any nonzero value becomes true, so "1" gives
            // true and "0" gives false.
            var czyKszalt = Convert.ToBoolean(Convert.ToInt32(wierszPaczki[KPPFedEx.CZY_KSZTALT].ToString()));
            var dlugosc = Convert.ToInt32(wierszPaczki[KPPFedEx.DLUGOSC].ToString());
            var numerPP = wierszPaczki[KPPFedEx.NUMER_PP].ToString();
            var numerExt = wierszPaczki[KPPFedEx.NR_EXT].ToString();
            // The stored integer is cast straight to RodzajPaczki, so a value of 2 becomes the
            // member numbered 2.
            var typ = (DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS.RodzajPaczki)Convert.ToInt32(wierszPaczki[KPPFedEx.TYP].ToString());
            var szerokosc = Convert.ToInt32(wierszPaczki[KPPFedEx.SZEROKOSC].ToString());
            // decimal.Parse uses the current culture, and a DBNull column reads as an empty
            // string, which throws FormatException.
            var waga = decimal.Parse(wierszPaczki[KPPFedEx.WAGA].ToString());
            var wagaGabarytowa = decimal.Parse(wierszPaczki[KPPFedEx.WAGA_GABARYTOWA].ToString());
            var wysokosc = Convert.ToInt32(wierszPaczki[KPPFedEx.WYSOKOSC].ToString());

            return new RekordPaczkiFedEx(id, numerPP, waga, typ, dlugosc, szerokosc, wysokosc, czyKszalt, wagaGabarytowa, numerExt);
        }
    }
}
