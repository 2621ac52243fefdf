/*
 * Pairs the metadata read from a media row with that row's raw binary content.
 */
using System;
using

System.Data;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA
{
    public static class MediaSubiektNexoKonwerter
    {
        public static MediaSubiektNexo ZBazy(DataRow dr)
        {
            // A NULL Dane column gives null content instead of failing the byte-array cast.
            return new MediaSubiektNexo
            {
                Dane = DaneMediaSubiektNexoKonwerter.ZBazy(dr),
                Zawartosc = (dr["Dane"] != DBNull.Value) ? (byte[])dr["Dane"] : null
            };
        }
    }
}
