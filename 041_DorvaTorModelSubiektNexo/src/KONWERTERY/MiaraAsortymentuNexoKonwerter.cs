/*
 * Turns the rows of a unit-of-measure query result into MiaraAsortymentuNexo objects. The table
 * overload walks the rows in order and hands each one to the row overload, so both use one column
 * mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DorvaTor.Model.SubiektNexo.TOWARY;

namespace DorvaTor.Model.SubiektNexo.KONWERTERY
{
    public static class MiaraAsortymentuNexoKonwerter
    {
        public static List<MiaraAsortymentuNexo> Konwertuj(DataTable dt)
        {
            // A null or row-less table yields a new empty list, so callers never receive null.
            if (dt == null || dt.Rows.Count == 0)
                return new List<MiaraAsortymentuNexo>();

            List<MiaraAsortymentuNexo> wynik = new List<MiaraAsortymentuNexo>();

            foreach (DataRow dr in dt.Rows)
            {
                MiaraAsortymentuNexo miara = Konwertuj(dr);
                wynik.Add(miara);
            }

            return wynik;
        }

        public static MiaraAsortymentuNexo Konwertuj(DataRow dr)
        {
            // Every named column must exist or the indexer throws. The ID columns have no DBNull
            // check, so a null ID makes Convert.ToInt64 throw, while null measures fall back to 0.
            // Flags need exact text: "T" for the first two and "1" for CZY_JM_POR. DBNull prints
            // as empty, so it reads as false.
            return new MiaraAsortymentuNexo()
            {
                IdTowaru = Convert.ToInt64(dr["ID_TOWARU"]),
                IdMiary = Convert.ToInt64(dr["ID_MIARY"]),
                Jm = dr["JM"].ToString(),
                CzyJmMagazynowa = dr["CZY_JM_MAG"].ToString() == "T",
                CzyJmPodstawowa = dr["CZY_JM_PODS"].ToString() == "T",
                CzyJmPorownawcza = dr["CZY_JM_POR"].ToString() == "1",
                Waga = dr["WAGA_SZTUKA"] != DBNull.Value ? Convert.ToDecimal(dr["WAGA_SZTUKA"]) : 0,
                WagaJm = dr["WAGA_SZTUKA_JM"].ToString(),
                Objetosc = dr["OBJETOSC"] != DBNull.Value ? Convert.ToDecimal(dr["OBJETOSC"]) : 0,
                ObjetoscJm = dr["OBJETOSC_JM"].ToString(),
                Dlugosc = dr["DLUGOSC"] != DBNull.Value ? Convert.ToDecimal(dr["DLUGOSC"]) : 0,
                Szerokosc = dr["SZEROKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["SZEROKOSC"]) : 0,
                Wysokosc = dr["WYSOKOSC"] != DBNull.Value ? Convert.ToDecimal(dr["WYSOKOSC"]) : 0,
                WymiaryJm = dr["ROZMIAR_JM"].ToString(),
                KodKreskowy = dr["EAN"].ToString()
            };
        }
    }
}
