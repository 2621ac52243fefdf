/*
 * Reads barcode rows with their unit factors from a DataTable into
 * KodKreskowyPrzelicznikSubiektNexo objects, then converts those into KodKreskowyTowaru and
 * PrzelicznikOpakowaniaZbiorczego models. Each public list method hands its items one by one to a
 * private per-item method and keeps the input order. NaJednostkiPodstawowe restates each factor
 * against the product's base unit, using per-product unit data and
 * PrzeliczenieMiarTowaruNexoService. The class has no fields, so calls share no state.
 */
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public static class KodKreskowyPrzelicznikSubiektNexoKonwerter
    {
        #region w lewo

        /// <summary>
        /// Konwertuje datatable na KodKreskowyPrzelicznikSubiektNexo
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<KodKreskowyPrzelicznikSubiektNexo> ZBazy(System.Data.DataTable dt)
        {
            // A null table yields an empty list, not null.
            if (dt == null)
                return new List<KodKreskowyPrzelicznikSubiektNexo>();

            var result = new List<KodKreskowyPrzelicznikSubiektNexo>();

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                var hlpObj = ZBazy(dr);
                result.Add(hlpObj);
            }

            return result;
        }

        /// <summary>
        /// Konwertuje datarow na KodKreskowyPrzelicznikSubiektNexo
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        static KodKreskowyPrzelicznikSubiektNexo ZBazy(System.Data.DataRow dr)
        {
            if (dr == null)
                return null;

            // Only PRZEL, ID_MIARY_PODST and ID_TOWARU fall back to 0 on DBNull. A DBNull in
            // ID_KODU or ID_MIARY makes Convert.ToInt64 throw, and the text columns turn DBNull
            // into an empty string.
            return new KodKreskowyPrzelicznikSubiektNexo
            {
                IdKodu = Convert.ToInt64(dr["ID_KODU"]),
                Kod = dr["KOD_KRESKOWY"].ToString(),
                JmKodu = dr["JM"].ToString(),
                PrzelicznikJm = dr["PRZEL"] != DBNull.Value ? Convert.ToDecimal(dr["PRZEL"]) : 0,
                JmPrzeliczana = dr["JM_PRZEL"].ToString(),
                JmPodstawowa = dr["JM_PODST"].ToString(),
                IdMiaryKodu = Convert.ToInt64(dr["ID_MIARY"]),
                IdMiaryPodstawowej = dr["ID_MIARY_PODST"] != DBNull.Value ? Convert.ToInt64(dr["ID_MIARY_PODST"]) : 0,
                IdTowaru = dr["ID_TOWARU"] != DBNull.Value ? Convert.ToInt64(dr["ID_TOWARU"]) : 0,
                SymbolTowaru = dr["SYMBOL_TOW"].ToString()
            };
        }

        #endregion w lewo

        #region w prawo

        /// <summary>
        /// Konwersja na model używany w modułach
        /// </summary>
        /// <param name="zSubiekta"></param>
        /// <returns></returns>
        public static List<KodKreskowyTowaru> NaKodKreskowyTowaru(List<KodKreskowyPrzelicznikSubiektNexo> zSubiekta)
        {
            // Null or empty input gives an empty list. A null element becomes a null entry, since
            // the private overload returns null for it.
            if (zSubiekta?.Any() != true)
                return new List<KodKreskowyTowaru>();

            List<KodKreskowyTowaru> result = new List<KodKreskowyTowaru>();

            foreach (var item in zSubiekta)
            {
                var hlpObj = NaKodKreskowyTowaru(item);
                result.Add(hlpObj);
            }

            return result;
        }

        /// <summary>
        /// Ilosc is how many base units one code stands for: 1 when the code's unit is the base
        /// unit, otherwise PrzelicznikJm. For example, an 'opak' code with factor 12 and base 'szt'
        /// gives Ilosc 12 in 'szt'.
        /// </summary>
        static KodKreskowyTowaru NaKodKreskowyTowaru(KodKreskowyPrzelicznikSubiektNexo zSubiekta)
        {
            if (zSubiekta == null)
                return null;

            return new KodKreskowyTowaru
            {
                Ilosc = (zSubiekta.JmKodu == zSubiekta.JmPodstawowa) ? 1 : zSubiekta.PrzelicznikJm,
                Kod = zSubiekta.Kod,
                IdTowaru = zSubiekta.IdTowaru.ToString(),
                JednostkaMiary = zSubiekta.JmPodstawowa
            };
        }

        /// <summary>
        /// Konwersja do modelu używanego w modułach
        /// </summary>
        /// <param name="kody"></param>
        /// <returns></returns>
        public static List<PrzelicznikOpakowaniaZbiorczego> NaPrzelicznikOpakowan(List<KodKreskowyPrzelicznikSubiektNexo> kody)
        {
            // Unlike NaKodKreskowyTowaru, a null element here throws ArgumentNullException instead
            // of adding null.
            if (kody?.Any() != true)
                return new List<PrzelicznikOpakowaniaZbiorczego>();

            List<PrzelicznikOpakowaniaZbiorczego> result = new List<PrzelicznikOpakowaniaZbiorczego>();

            foreach (var item in kody)
            {
                var hlpObj = NaPrzelicznikOpakowania(item);
                result.Add(hlpObj);
            }

            return result;
        }

        static PrzelicznikOpakowaniaZbiorczego NaPrzelicznikOpakowania(KodKreskowyPrzelicznikSubiektNexo kod)
        {
            if (kod == null)
                throw new ArgumentNullException(nameof(kod));

            // JmPodstawowa is taken from JmPrzeliczana, the unit that PrzelicznikJm is stated in,
            // so factor and unit stay paired; after NaJednostkiPodstawowe that unit is the base
            // unit. IdTowaru is narrowed from long to int.
            return new PrzelicznikOpakowaniaZbiorczego
            {
                IdTowaru = (int)kod.IdTowaru,
                KodKreskowy = kod.Kod,
                IloscPodstawowejJm = kod.PrzelicznikJm,
                JmPodstawowa = kod.JmPrzeliczana
            };
        }

        /// <summary>
        /// Konwersja kodow kreskowych wszystkich do jednostek podstawowych
        /// </summary>
        /// <param name="kody"></param>
        /// <param name="miaryAsortymentow"></param>
        /// <param name="przelicznikiMiar"></param>
        /// <returns></returns>
        public static List<KodKreskowyPrzelicznikSubiektNexo> NaJednostkiPodstawowe(List<KodKreskowyPrzelicznikSubiektNexo> kody, List<MiaraAsortymentuNexo> miaryAsortymentow, List<PrzelicznikMiarySubiektNexo> przelicznikiMiar)
        {
            // kody is enumerated without a null check. miaryAsortymentow and przelicznikiMiar are
            // read only in the recalculation branch.
            var result = new List<KodKreskowyPrzelicznikSubiektNexo>();

            foreach (var k in kody)
            {
                // Edits below go to the object KlonujSerializujac returns, not to k.
                var nowa = SerializacjaXml.KlonujSerializujac(k);

                // There are three cases. A code in the base unit gets factor 1, a factor stated in
                // a non-base unit is recalculated, and a factor already stated in the base unit is
                // kept.
                if (nowa.JmKodu == nowa.JmPodstawowa)
                    nowa.PrzelicznikJm = 1;
                else if (nowa.JmPrzeliczana != nowa.JmPodstawowa)//trzeba przeliczyc na jednostke podstawowa
                {
                    // Both lists are filtered to this product anew for each code that needs
                    // recalculating.
                    var moje_miary_jm = miaryAsortymentow.Where(x => x.IdTowaru == nowa.IdTowaru).ToList();
                    var moje_przeliczniki = przelicznikiMiar.Where(x => x.IdAsortymentu == nowa.IdTowaru).ToList();
                    var nowaIlosc = new PrzeliczenieMiarTowaruNexoService().GetPrzelicznik(nowa.IdTowaru, nowa.JmKodu, nowa.JmPodstawowa, moje_miary_jm, moje_przeliczniki);
                    // Unit and factor change together. For example, a 'karton' code whose factor
                    // was in 'opak' ends with JmPrzeliczana 'szt' and whatever factor
                    // GetPrzelicznik returned for karton to szt.
                    nowa.JmPrzeliczana = nowa.JmPodstawowa;
                    nowa.PrzelicznikJm = nowaIlosc;
                }

                result.Add(nowa);
            }

            return result;
        }

        #endregion w prawo
    }
}
