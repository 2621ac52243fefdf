/*
 * Holds the general shipment parameters read from one DataRow, such as the object id and number,
 * cash-on-delivery and insurance amounts, currency, content description, printer, carrier and
 * output folder. The static Odczytaj method takes the column names from a
 * MapowanieParametrowZeZrodla and copies each matching cell into a new instance. A field whose
 * column is not mapped or not present gets a default value instead of an error.
 */
using System;
using System.Data;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class OdczytaneParametrowZeZrodla
    {
        public OdczytaneParametrowZeZrodla()
        {
        }

        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public decimal KwotaPobrania { get; set; }
        public string NumerKontaBankowego { get; set; }
        public decimal KwotaUbezpieczenia { get; set; }
        public string Waluta { get; set; }
        public string OpisZawartosci { get; set; }
        public string NazwaDrukarki { get; set; }
        public string Przewoznik { get; set; }
        public string GuidKontaPrzewoznika { get; set; }
        public string KatalogZapisuEtykiety { get; set; }
        public string UzytkownikObslugujacyZamowienie { get; set; }
        /// <summary>
        /// The mapping is checked before the row, so if both are null the ArgumentNullException
        /// names mapowanie. Each property follows the same rule: the column name comes from the
        /// mapping, and if that name is null or whitespace, or the row's table has no such column,
        /// the property gets string.Empty or decimal.Zero.
        /// </summary>
        public static OdczytaneParametrowZeZrodla Odczytaj(DataRow dr,MapowanieParametrowZeZrodla mapowanie)
        {
            if (mapowanie == null)
            {
                throw new ArgumentNullException(nameof(mapowanie));
            }

            if (dr == null)
            {
                throw new ArgumentNullException(nameof(dr));
            }

            OdczytaneParametrowZeZrodla parametry = new OdczytaneParametrowZeZrodla();
            // A DBNull cell becomes "" here, because DBNull.ToString returns an empty string, so a
            // null cell and a missing column give the same result.
            parametry.IdObiektu = !string.IsNullOrWhiteSpace(mapowanie.IdObiektu) && dr.Table.Columns.Contains(mapowanie.IdObiektu) ? dr[mapowanie.IdObiektu].ToString() : "";
            parametry.NumerObiektu = (!string.IsNullOrWhiteSpace(mapowanie.NumerObiektu) && dr.Table.Columns.Contains(mapowanie.NumerObiektu)) ? dr[mapowanie.NumerObiektu].ToString() : string.Empty;
            // A DBNull cell gives zero. Any other value goes through Convert.ToDecimal, so an int
            // 25 becomes 25m, a string is parsed with the current culture, and a non-numeric value
            // throws. That exception stops the whole read.
            parametry.KwotaPobrania = (!string.IsNullOrWhiteSpace(mapowanie.KwotaPobrania) && dr.Table.Columns.Contains(mapowanie.KwotaPobrania) && dr[mapowanie.KwotaPobrania] != DBNull.Value) ? Convert.ToDecimal(dr[mapowanie.KwotaPobrania]) : decimal.Zero;
            // The column name for the bank account comes from the mapping member
            // NumerRachunkuBankowego, not from a member named after this property.
            parametry.NumerKontaBankowego = (!string.IsNullOrWhiteSpace(mapowanie.NumerRachunkuBankowego) && dr.Table.Columns.Contains(mapowanie.NumerRachunkuBankowego)) ? dr[mapowanie.NumerRachunkuBankowego].ToString() : string.Empty;
            parametry.KwotaUbezpieczenia = (!string.IsNullOrWhiteSpace(mapowanie.KwotaUbezpieczenia) && dr.Table.Columns.Contains(mapowanie.KwotaUbezpieczenia) && dr[mapowanie.KwotaUbezpieczenia] != DBNull.Value) ? Convert.ToDecimal(dr[mapowanie.KwotaUbezpieczenia]) : decimal.Zero;
            // The DBNull check gives the same empty string that ToString would return for DBNull,
            // so Waluta is never null after the read.
            parametry.Waluta = (!string.IsNullOrWhiteSpace(mapowanie.Waluta) && dr.Table.Columns.Contains(mapowanie.Waluta) && dr[mapowanie.Waluta] != DBNull.Value) ? dr[mapowanie.Waluta].ToString() : string.Empty;
            parametry.OpisZawartosci = (!string.IsNullOrWhiteSpace(mapowanie.OpisZawartosci) && dr.Table.Columns.Contains(mapowanie.OpisZawartosci)) ? dr[mapowanie.OpisZawartosci].ToString() : string.Empty;
            parametry.NazwaDrukarki = (!string.IsNullOrWhiteSpace(mapowanie.NazwaDrukarki) && dr.Table.Columns.Contains(mapowanie.NazwaDrukarki)) ? dr[mapowanie.NazwaDrukarki].ToString() : string.Empty;
            parametry.GuidKontaPrzewoznika = (!string.IsNullOrWhiteSpace(mapowanie.GuidKontaPrzewoznika) && dr.Table.Columns.Contains(mapowanie.GuidKontaPrzewoznika)) ? dr[mapowanie.GuidKontaPrzewoznika].ToString() : string.Empty;

            // Przewoznik uses an explicit branch but the same rule as the other text fields: an
            // unmapped, missing or DBNull column gives string.Empty.
            if (!string.IsNullOrWhiteSpace(mapowanie.Przewoznik) && dr.Table.Columns.Contains(mapowanie.Przewoznik) && dr[mapowanie.Przewoznik] != DBNull.Value)
            {
                parametry.Przewoznik = dr[mapowanie.Przewoznik].ToString();
            }
            else
            {
                parametry.Przewoznik = string.Empty;
            }
            parametry.KatalogZapisuEtykiety = (!string.IsNullOrWhiteSpace(mapowanie.KatalogZapisuEtykiety) && dr.Table.Columns.Contains(mapowanie.KatalogZapisuEtykiety)) ? dr[mapowanie.KatalogZapisuEtykiety].ToString() : string.Empty;
            parametry.UzytkownikObslugujacyZamowienie = (!string.IsNullOrWhiteSpace(mapowanie.UzytkownikObslugujacyZamowienie) && dr.Table.Columns.Contains(mapowanie.UzytkownikObslugujacyZamowienie)) ? dr[mapowanie.UzytkownikObslugujacyZamowienie].ToString() : string.Empty;
            // The returned object never has null string properties, but nothing reports which
            // columns were missing.
            return parametry;
        }
    }
}
