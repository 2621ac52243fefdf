/*
 * Maps one payment row from a query result to a PlatnoscSubiektNexo. Id and DokumentId are
 * converted without a DBNull check, so they must hold values. The payment form id, both amounts
 * and TerminDni fall back to 0 on DBNull. The payment form name becomes an empty string on DBNull,
 * because DBNull.ToString() returns String.Empty.
 */
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_NEXO
{
    class PlatnoscSubiektNexoKonwerter
    {
        public static PlatnoscSubiektNexo GetPlatnosc(DataRow dr)
        {
            return new PlatnoscSubiektNexo
            {
                Id = Convert.ToInt32(dr["Id"]),
                IdDokumentu = Convert.ToInt32(dr["DokumentId"]),
                idFormyPlatnosci = dr["FormaPlatnosci_Id"] != DBNull.Value ? Convert.ToInt32(dr["FormaPlatnosci_Id"]) : 0,
                NazwaFormyPlatnosci = dr["FormaPlatnosci_Nazwa"].ToString(),
                KwotaPlatnosci = dr["KwotaPlatnosci"] != DBNull.Value ? Convert.ToDecimal(dr["KwotaPlatnosci"]) : 0,
                KwotaDokumentu = dr["KwotaDokumentu"] != DBNull.Value ? Convert.ToDecimal(dr["KwotaDokumentu"]) : 0,
                TerminDni = dr["TerminDni"] != DBNull.Value ? Convert.ToInt32(dr["TerminDni"]) : 0
            };
        }
    }
}
