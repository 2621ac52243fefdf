/*
 * Holds one goods record read from a DataRow and maps its numeric kind id to a name from
 * RodzajeTowaruSubiektGT. Konwertuj reads fixed TOW_ columns into every property. Rodzaj is
 * computed on each read from IdRodzaju, so changing IdRodzaju changes Rodzaj.
 */
using System;
using System.Data;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class TowarSubiektGT
    {
        public TowarSubiektGT()
        {
        }

        public bool CzyZablokowany { get; set; }
        public int Id { get; set; }
        public int IdRodzaju { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string JednostkaMiary { get; set; }
        /// <summary>
        /// Masa and the three dimensions default to decimal.Zero on DBNull, so a zero here does not
        /// tell an unknown value from a real zero.
        /// </summary>
        public decimal Masa { get; set; }
        public int VATId { get; set; }
        public string VATNazwa { get; set; }
        public bool CzyUsuniety { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal Szerokosc { get; set; }
        public decimal Glebokosc { get; set; }
        public decimal VATStawka { get; set; }
        public string VATSymbol { get; set; }
        /// <summary>
        /// Net and gross prices are paired for three price levels. Each is read from its own
        /// column; no gross value is computed from a net one or from a VAT rate.
        /// </summary>
        public decimal CenaNettoDetal { get; set; }
        public decimal CenaBruttoDetal { get; set; }
        public decimal CenaNettoHurt { get; set; }
        public decimal CenaBruttoHurt { get; set; }
        public decimal CenaNettoSpecjalna { get; set; }
        public decimal CenaBruttoSpecjalna { get; set; }

        /// <summary>
        /// Recognizes exactly 1, 2, 4 and 8. Every other value, including 0 from a DBNull column
        /// and sums such as 3, gives an empty string. For example, IdRodzaju 4 returns
        /// RodzajeTowaruSubiektGT.Opakowanie, read at call time from that static field.
        /// </summary>
        public string Rodzaj
        {
            get
            {
                if (IdRodzaju == 1)
                    return RodzajeTowaruSubiektGT.Towar;
                else if (IdRodzaju == 2)
                    return RodzajeTowaruSubiektGT.Usluga;
                else if (IdRodzaju == 4)
                    return RodzajeTowaruSubiektGT.Opakowanie;
                else if (IdRodzaju == 8)
                    return RodzajeTowaruSubiektGT.Komplet;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// TOW_ID is read with no DBNull check, so a null id throws InvalidCastException from
        /// Convert.ToInt32, and a column name absent from the row throws ArgumentException. Numeric
        /// nulls become 0 or decimal.Zero, and text columns use ToString, which gives an empty
        /// string for DBNull.
        /// </summary>
        public static TowarSubiektGT Konwertuj(DataRow dr)
        {
            // The two boolean flags short-circuit: DBNull gives false without calling
            // Convert.ToBoolean. A numeric value converts as nonzero meaning true, so 1 gives true
            // and 0 gives false.
            return new TowarSubiektGT
            {
                Id = Convert.ToInt32(dr["TOW_ID"]),
                CzyZablokowany = dr["TOW_CZY_ZABL"] != DBNull.Value &&
                                 Convert.ToBoolean(dr["TOW_CZY_ZABL"]),
                IdRodzaju = dr["TOW_RODZAJ_ID"] != DBNull.Value
                    ? Convert.ToInt32(dr["TOW_RODZAJ_ID"])
                    : 0,
                Symbol = dr["TOW_SYMBOL"].ToString(),
                Nazwa = dr["TOW_NAZWA"].ToString(),
                Opis = dr["TOW_OPIS"].ToString(),
                JednostkaMiary = dr["TOW_JB"].ToString(),
                Masa = dr["TOW_MASA"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_MASA"])
                    : decimal.Zero,
                CenaNettoDetal = dr["TOW_CENA_NETTO_DETAL"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_NETTO_DETAL"])
                    : decimal.Zero,
                CenaBruttoDetal = dr["TOW_CENA_BRUTTO_DETAL"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_BRUTTO_DETAL"])
                    : decimal.Zero,
                CenaNettoHurt = dr["TOW_CENA_NETTO_HURT"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_NETTO_HURT"])
                    : decimal.Zero,
                CenaBruttoHurt = dr["TOW_CENA_BRUTTO_HURT"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_BRUTTO_HURT"])
                    : decimal.Zero,
                CenaNettoSpecjalna = dr["TOW_CENA_NETTO_SPECJALNA"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_NETTO_SPECJALNA"])
                    : decimal.Zero,
                CenaBruttoSpecjalna = dr["TOW_CENA_BRUTTO_SPECJALNA"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_CENA_BRUTTO_SPECJALNA"])
                    : decimal.Zero,
                VATId = dr["TOW_VAT_ID"] != DBNull.Value
                    ? Convert.ToInt32(dr["TOW_VAT_ID"])
                    : 0,
                VATNazwa = dr["TOW_VAT_NAZWA"].ToString(),
                VATStawka = dr["TOW_VAT_STAWKA"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_VAT_STAWKA"])
                    : decimal.Zero,
                VATSymbol = dr["TOW_VAT_SYMBOL"].ToString(),
                CzyUsuniety = dr["TOW_CZY_USUN"] != DBNull.Value &&
                              Convert.ToBoolean(dr["TOW_CZY_USUN"]),
                Wysokosc = dr["TOW_WYSOKOSC"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_WYSOKOSC"])
                    : decimal.Zero,
                Szerokosc = dr["TOW_SZEROKOSC"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_SZEROKOSC"])
                    : decimal.Zero,
                Glebokosc = dr["TOW_GLEBOKOSC"] != DBNull.Value
                    ? Convert.ToDecimal(dr["TOW_GLEBOKOSC"])
                    : decimal.Zero
            };
        }
    }
}
