/*
 * Builds a media metadata record from one database row by reading each value from its named
 * column.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_NEXO.MODEL.ZDJECIA
{
    public static class DaneMediaSubiektNexoKonwerter
    {
        public static DaneMediaSubiektNexo ZBazy(DataRow dr)
        {
            // Convert.To* throws on DBNull in the numeric columns, while ToString turns DBNull
            // into an empty string. The main-photo flag is true only when the column text equals
            // "true" in any casing.
            return new DaneMediaSubiektNexo
            {
                IdObiektu = Convert.ToInt64(dr["Obiekt_Id"]),
                CzyZdjecieGlowne = dr["ZdjecieGlowne"].ToString().ToUpper()=="TRUE",
                IdMediaDokument = dr["MediaDokument_Id"].ToString(),
                Szerokosc = Convert.ToInt32(dr["Szerokosc"]),
                Wysokosc = Convert.ToInt32(dr["Wysokosc"]),
                Link = dr["Link"].ToString(),
                Nazwa = dr["Nazwa"].ToString(),
                Rozmiar = Convert.ToInt64(dr["Rozmiar"]),
                Typ = dr["Typ"].ToString()
            };
        }


    }
}
