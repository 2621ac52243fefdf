/*
 * Holds one item line with its amounts and VAT data and builds it from a DataRow through
 * Konwertuj. Konwertuj reads fixed column names and fills every property except Towar, which
 * callers must set separately.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class PozycjaSubiektGT
    {
        public PozycjaSubiektGT()
        {
        }

        public TowarSubiektGT Towar { get; set; }
        /// <summary>
        /// Typed object although Konwertuj stores a boxed int here, so readers must unbox or
        /// convert. IdDokHand and IdDokMag hold a boxed 0, not null, when their column is DBNull.
        /// </summary>
        public object Id { get; set; }
        public object IdDokHand { get; set; }
        public object IdDokMag { get; set; }
        public int IdTowaru { get; set; }
        public int Ilosc { get; set; }
        public string JednostkaMiary { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscBrutto { get; set; }
        public string VATNazwa { get; set; }
        public decimal VATStawka { get; set; }
        public int VATId { get; set; }
        public string VATSymbol { get; set; }

        /// <summary>
        /// POZ_ID has no DBNull check, so a null id makes Convert.ToInt32 throw
        /// InvalidCastException. The other numeric columns fall back to 0, and text columns go
        /// through ToString, which gives an empty string for DBNull. A column name missing from the
        /// row throws ArgumentException from the DataRow indexer.
        /// </summary>
        public static PozycjaSubiektGT Konwertuj(DataRow dr)
        {
            // Ilosc goes through Convert.ToInt32, which rounds a fractional value to the nearest
            // integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return new PozycjaSubiektGT
            {
                Id = Convert.ToInt32(dr["POZ_ID"]),
                IdDokHand = dr["POZ_ID_DOK_HAND"] != DBNull.Value
                    ? Convert.ToInt32(dr["POZ_ID_DOK_HAND"])
                    : 0,
                IdDokMag = dr["POZ_ID_DOK_MAG"] != DBNull.Value
                    ? Convert.ToInt32(dr["POZ_ID_DOK_MAG"])
                    : 0,
                IdTowaru = dr["POZ_ID_TOW"] != DBNull.Value
                    ? Convert.ToInt32(dr["POZ_ID_TOW"])
                    : 0,
                Ilosc = dr["POZ_ILOSC"] != DBNull.Value
                    ? Convert.ToInt32(dr["POZ_ILOSC"])
                    : 0,
                JednostkaMiary = dr["POZ_JM"].ToString(),
                CenaNetto = dr["POZ_CENA_NETTO"] != DBNull.Value
                    ? Convert.ToDecimal(dr["POZ_CENA_NETTO"])
                    : decimal.Zero,
                CenaBrutto = dr["POZ_CENA_BRUTTO"] != DBNull.Value
                    ? Convert.ToDecimal(dr["POZ_CENA_BRUTTO"])
                    : decimal.Zero,
                WartoscNetto = dr["POZ_WARTOSC_NETTO"] != DBNull.Value
                    ? Convert.ToDecimal(dr["POZ_WARTOSC_NETTO"])
                    : decimal.Zero,
                WartoscBrutto = dr["POZ_WARTOSC_BRUTTO"] != DBNull.Value
                    ? Convert.ToDecimal(dr["POZ_WARTOSC_BRUTTO"])
                    : decimal.Zero,
                VATNazwa = dr["POZ_VAT_NAZWA"].ToString(),
                VATStawka = dr["POZ_VAT_STAWKA"] != DBNull.Value
                    ? Convert.ToDecimal(dr["POZ_VAT_STAWKA"])
                    : decimal.Zero,
                VATId = dr["POZ_VAT_ID"] != DBNull.Value
                    ? Convert.ToInt32(dr["POZ_VAT_ID"])
                    : 0,
                VATSymbol = dr["POZ_VAT_SYMBOL"].ToString()
            };
        }
    }
}
