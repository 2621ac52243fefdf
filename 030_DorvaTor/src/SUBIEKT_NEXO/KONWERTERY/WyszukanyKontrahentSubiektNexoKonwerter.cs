/*
 * Maps one row of a contractor search, joined with one address, into a
 * WyszukanyKontrahentSubiektNexo. It fills gaps from other data: the short name replaces an empty
 * address name, and a missing country code is looked up by country name through kraje.
 */
using System;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public class WyszukanyKontrahentSubiektNexoKonwerter
    {
        public static MODEL.WyszukanyKontrahentSubiektNexo Konwertuj(System.Data.DataRow dr, ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow kraje)
        {
            MODEL.WyszukanyKontrahentSubiektNexo result = new MODEL.WyszukanyKontrahentSubiektNexo();
            // Only the two entity ids fall back to 0 on DBNull.
            result.Id = dr["PODM_ID"] != DBNull.Value ? Convert.ToInt64(dr["PODM_ID"]) : 0;
            result.IdHistoria = dr["PODM_HIST_ID"] != DBNull.Value ? Convert.ToInt64(dr["PODM_HIST_ID"]) : 0;
            result.Symbol = dr["PODM_SYGNATURA"].ToString();
            result.NazwaSkrocona = dr["PODM_NAZWA_SKROCONA"].ToString();
            result.Nazwa = dr["PODM_NAZWA"].ToString();
            result.Nazwisko = dr["PODM_NAZWISKO"].ToString();
            result.Imie = dr["PODM_IMIE"].ToString();
            result.Telefon = dr["PODM_TELEFON"].ToString();
            result.Email = dr["PODM_EMAIL"].ToString();
            result.Nip = dr["NIPSformatowany"].ToString();
            // ADR_ID and ADR_TYP_ID have no DBNull fallback, so Convert throws if either is empty.
            result.IdAdresu = Convert.ToInt64(dr["ADR_ID"]);
            result.IdTypuAdresu = Convert.ToInt32(dr["ADR_TYP_ID"]);
            result.TypAdresu = dr["ADR_TYP"].ToString();
            result.AdresNazwa = dr["ADR_NAZWA"].ToString();

            // Whitespace counts as empty; for example, an ADR_NAZWA of ' ' is replaced by
            // PODM_NAZWA_SKROCONA.
            if(String.IsNullOrWhiteSpace(result.AdresNazwa))
            {
                result.AdresNazwa = result.NazwaSkrocona;
            }
            result.KodPanstwa = dr["ADR_PANSTWO_KOD"].ToString();
            result.Panstwo = dr["ADR_PANSTWO"].ToString();

            // kraje is called only when the row's country code is blank.
            if(String.IsNullOrWhiteSpace(result.KodPanstwa))
            {
                result.KodPanstwa=kraje.GetKodIso2(result.Panstwo);
            }

            result.KodPocztowy = dr["ADR_KOD_POCZTOWY"].ToString();
            result.Miejscowosc = dr["ADR_MIEJSCOWOSC"].ToString();
            result.Ulica = dr["ADR_ULICA"].ToString();
            result.NumerDomu = dr["ADR_NUMER_DOMU"].ToString();
            result.NumerLokalu = dr["ADR_NUMER_LOKALU"].ToString();

            return result;
        }
    }
}
