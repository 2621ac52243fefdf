/*
 * Builds a TowarSubiektGt from a document-line row that may or may not point to a catalogue
 * product. With a positive TOW_ID, the TOW_ product columns fill the object. Otherwise the name,
 * description, unit and kind come from the line's own POZ_ columns. Both paths then set
 * RodzajTowaru from IdRodzajuTowaru, copy the eight plain custom fields and attach extended custom
 * fields that DataRowDoDokumentSubiektGt.GetPolaWlasne reads from the same row.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.KONWERTERY
{
    public class TowarSubiektGtKonwerter
    {
        public static TowarSubiektGt Konwertuj(DataRow dr)
        {
            var result = new TowarSubiektGt();

            // A DBNull or zero TOW_ID sends the row down the free-text branch, which takes its
            // data from the POZ_ columns.
            result.IdTowaru = dr["TOW_ID"] != DBNull.Value ? Convert.ToInt32(dr["TOW_ID"]) : 0;

            if (result.IdTowaru > 0)
            {
                result.SymbolTowaru = dr["TOW_SYMBOL"].ToString();
                result.NazwaTowaru = dr["TOW_NAZWA"].ToString();
                result.OpisTowaru = dr["TOW_OPIS"].ToString();
                result.Uwagi = dr["TW_UWAGI"].ToString();
                result.JednostkaMiaryTowaru = dr["TOW_JM"].ToString();
                result.KodKreskowyTowaru = dr["TOW_KOD_KRESKOWY"].ToString();
                result.MasaTowaru = dr["TOW_MASA"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_MASA"]) : 0;
                result.ObjetoscTowaru = dr["TOW_OBJETOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_OBJETOSC"]) : 0;
                result.WysokoscTowaru = dr["TOW_WYSOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_WYSOKOSC"]) : 0;
                result.SzerokoscTowaru = dr["TOW_SZEROKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_SZEROKOSC"]) : 0;
                result.GlebokoscTowaru = dr["TOW_GLEBOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["TOW_GLEBOKOSC"]) : 0;
                result.IdRodzajuTowaru = dr["TOW_RODZAJ"] != DBNull.Value ? Convert.ToInt32(dr["TOW_RODZAJ"]) : 0;
            }
            else
            {
                
                var opis = dr["POZ_OPIS"].ToString();
                // The text is split on '\n' only, so with "\r\n" line endings the name keeps a
                // trailing "\r"; a text with no '\n' gives one part and becomes the whole name.
                var opisArr = opis.Split('\n');
                if(opisArr != null && opisArr.Length == 1)
                {
                    result.NazwaTowaru = dr["POZ_OPIS"].ToString();
                }
                else
                {
                    result.NazwaTowaru = opisArr[0];
                    // Everything after the first line becomes the description, e.g. "Box\nred"
                    // gives name "Box" and description "\nred"; only the leading first line is
                    // dropped.
                    result.OpisTowaru += opis.Substring(opisArr[0].Length);
                }
                
               
                result.JednostkaMiaryTowaru = dr["POZ_JM"].ToString();
                result.IdRodzajuTowaru = dr["POZ_RODZ_TOW"] != DBNull.Value ? Convert.ToInt32(dr["POZ_RODZ_TOW"]) : 0;
                // A position of kind OpłataPostepowaniaUpominawczego is stored as the _MARZA
                // variant of that kind; only this branch remaps, so catalogue products keep their
                // TOW_RODZAJ value.
                if(result.IdRodzajuTowaru == ((int)RodzajTowaruSubiektGt.OpłataPostepowaniaUpominawczego))
                {
                    result.IdRodzajuTowaru = ((int)RodzajTowaruSubiektGt.OpłataPostepowaniaUpominawczego_MARZA);
                }
            }

            // The int is cast straight to the enum, so an id with no matching member still gives
            // an enum value without any error.
            result.RodzajTowaru = (RodzajTowaruSubiektGt)result.IdRodzajuTowaru;

            // POLE1 to POLE8 are read in both branches, so the row must contain these columns even
            // for free-text positions, or the DataRow indexer throws.
            var polaZwykle = new MODEL.TOWAR.PolaWlasneTowaru();
            polaZwykle.Pole1 = dr["POLE1"].ToString();
            polaZwykle.Pole2 = dr["POLE2"].ToString();
            polaZwykle.Pole3 = dr["POLE3"].ToString();
            polaZwykle.Pole4 = dr["POLE4"].ToString();
            polaZwykle.Pole5 = dr["POLE5"].ToString();
            polaZwykle.Pole6 = dr["POLE6"].ToString();
            polaZwykle.Pole7 = dr["POLE7"].ToString();
            polaZwykle.Pole8 = dr["POLE8"].ToString();
            result.PolaZwykle = polaZwykle;

            result.PolaRozszezone = DataRowDoDokumentSubiektGt.GetPolaWlasne(dr);

            return result;
        }
    }
}
