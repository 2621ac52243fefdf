/*
 * Fills a DSV shipment header from one database row. Scalar columns are copied into properties
 * through their setters, while units, payment and product are rebuilt as fresh objects on each
 * call. The kultura argument governs how date text is parsed.
 */
using System;
using System.Data;
using System.Globalization;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    public partial class ListDsv
    {
        /// <summary>
        /// Loads the header from a DSV_LIST row, the columns GetInsertQueryList writes. Parties,
        /// references and parcels are stored in their own tables and are not loaded here.
        /// </summary>
        public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty)
        {
            // Convert.ToInt32 throws on a DBNull ID, so a row without one cannot be loaded.
            ID = Convert.ToInt32(dr["ID"]);
            IdOperatora = dr["ID_OPERATORA"].ToString();
            NumerListu = dr["NUMER_LISTU"].ToString();
            // Flags are true only for the text "1"; "0", any other text and DBNull, whose ToString
            // is empty, all give false.
            AutomatycznaRezerwacja = dr["AUTO_REZERW"].ToString() == "1";
            Szablon = dr["SZABLON"].ToString();
            CzyDataOdbioru = dr["CZY_DATA_ODBIORU"].ToString() == "1";
            // A DBNull date becomes DateTime.MinValue; a stored DateTime passes through unchanged,
            // and text is parsed with kultura.
            DataOdbioru = dr["DATA_ODBIORU"] != DBNull.Value ? Convert.ToDateTime(dr["DATA_ODBIORU"], kultura) : DateTime.MinValue;
            GodzinaOdbioruOd = dr["GODZ_ODB_OD"].ToString();
            GodzinaOdbioruDo = dr["GODZ_ODB_DO"].ToString();
            CzyDataDoreczenia = dr["CZY_DATA_DOR"].ToString() == "1";
            DataDoreczenia = dr["DATA_DORECZENIA"] != DBNull.Value ? Convert.ToDateTime(dr["DATA_DORECZENIA"], kultura) : DateTime.MinValue;
            GodzinaDoreczeniaOd = dr["GODZ_DOR_OD"].ToString();
            GodzinaDoreczeniaDo = dr["GODZ_DOR_DO"].ToString();

            // Units, payment code and product are stored as their enum integer values.
            Ustawienia = new UstawieniaDsv
            {
                WymiaryJednostka = (WymiaryJmDsvEnum)Convert.ToInt32(dr["WYMIARY_JM"]),
                MiejscePaletoweJednostka = (MiejscePaletoweJmDsv)Convert.ToInt32(dr["MIEJSCE_PALET_JM"]),
                TemperaturaJednostka = (TemperaturaJmDsv)Convert.ToInt32(dr["TEMP_JM"]),
                ObjetoscJednostka = (ObjetoscJmDsv)Convert.ToInt32(dr["OBJETOSC_JM"]),
                WagaJednostka = (WagaJmDsv)Convert.ToInt32(dr["WAGA_JM"])
            };
            // Payment and product are replaced by new objects, so references to the old ones are
            // not updated.
            Platnosc = new PlatnoscDsv
            {
                Kod = (TypPlatnosciDsvEnum)Convert.ToInt32(dr["PLATNOSC_KOD"]),
                Lokacja = dr["PLATNOSC_LOKACJA"].ToString()
            };
            Produkt = new ProduktDsv
            {
                Nazwa = (ProduktDsvEnum)Convert.ToInt32(dr["PRODUKT_NAZWA"])
            };
        }
    }
}
