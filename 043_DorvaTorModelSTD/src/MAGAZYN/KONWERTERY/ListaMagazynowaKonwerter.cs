/*
 * Builds a ListaMagazynowa model from one DataRow: ID and NUMER become 64-bit integers and
 * NUMER_PELNY becomes text.
 */
using System;
using System.Data;
using ListaMagazynowaModel = DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA.ListaMagazynowa;

namespace DorvaTor.ModelSTD.MAGAZYN.KONWERTERY
{
    public class ListaMagazynowaKonwerter
    {
        public static ListaMagazynowaModel Konwertuj(DataRow dr)
        {
            // No null guard here, and Convert.ToInt64 throws when ID or NUMER is DBNull.
            return new ListaMagazynowaModel()
            {
                Id = Convert.ToInt64(dr["ID"]),
                Numer = Convert.ToInt64(dr["NUMER"]),
                NumerPelny = dr["NUMER_PELNY"].ToString(),
            };
        }
    }
}
