/*
 * Turns document-item rows into PozycjaDokumentuWfMag objects, and those into PozycjaDoKompletacji
 * items. The table overload loops over the rows through the row overload. The row overload reads
 * POZ_ columns for the item and ART_ columns for its article, and maps the article kind text with
 * KonwertujRodzaj. The same rodzajDokumentu is stamped on every item.
 */
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.WFMAG.KONWERTERY
{
    public class PozycjaDokumentuWfMagKonwerter
    {
        /// <summary>
        /// A null or row-less table gives a new empty list. Otherwise items follow row order, and
        /// one row with an unmapped ART_RODZAJ aborts the whole call with the exception from
        /// KonwertujRodzaj.
        /// </summary>
        public static List<PozycjaDokumentuWfMag> Konwertuj(DataTable pozycje, RodzajDokumentuWfMag rodzajDokumentu)
        {
            if (pozycje == null || pozycje.Rows.Count == 0)
                return new List<PozycjaDokumentuWfMag>();

            var ret = new List<PozycjaDokumentuWfMag>();
            foreach (DataRow row in pozycje.Rows)
            {
                var pozycja = Konwertuj(row, rodzajDokumentu);
                ret.Add(pozycja);
            }

            return ret;
        }

        public static PozycjaDokumentuWfMag Konwertuj(DataRow dr, RodzajDokumentuWfMag rodzajDokumentu)
        {
            if (dr == null)
                return null;

            // Numeric columns read DBNull as 0 and text columns read it as an empty string. A
            // column missing from the table makes the DataRow indexer throw ArgumentException.
            var ret = new PozycjaDokumentuWfMag()
            {
                Id = dr["POZ_ID"] != DBNull.Value ? Convert.ToInt32(dr["POZ_ID"]) : 0,
                IdDokumentu = dr["POZ_ID_DOKUMENTU"] != DBNull.Value ? Convert.ToInt32(dr["POZ_ID_DOKUMENTU"]) : 0,
                RodzajDokumentu = rodzajDokumentu,
                IdArtykulu = dr["POZ_ID_ARTYKULU"] != DBNull.Value ? Convert.ToInt32(dr["POZ_ID_ARTYKULU"]) : 0,
                IdWariantu = dr["POZ_ID_WARIANTU"] != DBNull.Value ? Convert.ToInt32(dr["POZ_ID_WARIANTU"]) : 0,
                PrzelicznikPozycji = dr["POZ_PRZELICZNIK"] != DBNull.Value ? Convert.ToDecimal(dr["POZ_PRZELICZNIK"]) : 0,
                JednostkaPozycji = dr["POZ_JEDNOSTKA"].ToString(),
                TypPozycji = dr["POZ_TYP"] != DBNull.Value ? Convert.ToInt32(dr["POZ_TYP"]) : 0,
                OpisPozycji = dr["POZ_OPIS"].ToString(),
                Zamowiono = dr["POZ_ZAMOWIONO"] != DBNull.Value ? Convert.ToDecimal(dr["POZ_ZAMOWIONO"]) : 0,
                IdJednostkiArtykulu = dr["ART_ID_JEDN"] != DBNull.Value ? Convert.ToInt32(dr["ART_ID_JEDN"]) : 0,
                NazwaArtykulu = dr["ART_NAZWA"].ToString(),
                IndeksKatalogowy = dr["ART_INDEKS"].ToString()
            };

            // ART_RODZAJ is read as text, so DBNull becomes an empty string and falls into
            // KonwertujRodzaj's default branch, which throws.
            string rodzaj = dr["ART_RODZAJ"].ToString();
            ret.RodzajArtykulu = KonwertujRodzaj(rodzaj);

            ret.KodKreskowy = dr["ART_KOD_KRESKOWY"].ToString();
            ret.LokalizacjaArtykulu = dr["ART_LOKALIZACJA"].ToString();
            ret.OpisArtykulu = dr["ART_OPIS"].ToString();
            ret.Uwagi = dr["ART_UWAGI"].ToString();
            ret.JednostkaArtykulu = dr["ART_JEDNOSTKA"].ToString();
            ret.PrzelicznikArtykulu = dr["ART_JEDNOSTKA_PRZELICZNIK"] != DBNull.Value ? Convert.ToDecimal(dr["ART_JEDNOSTKA_PRZELICZNIK"]):0;

            return ret;
        }

        /// <summary>
        /// Exact, case-sensitive match on the Polish kind names, diacritics included. For example,
        /// "Usługa" maps to Usługa, while "usługa" or "Usluga" throws InvalidOperationException.
        /// </summary>
        private static RodzajTowaruWfMag KonwertujRodzaj(string rodzaj)
        {
            switch (rodzaj)
            {
                case "Materiał":
                    return RodzajTowaruWfMag.Material;
                case "Opakowanie":
                    return RodzajTowaruWfMag.Opakowanie;
                case "Produkt":
                    return RodzajTowaruWfMag.Produkt;
                case "Towar":
                    return RodzajTowaruWfMag.Towar;
                case "Usługa":
                    return RodzajTowaruWfMag.Usługa;
                case "Zestaw":
                    return RodzajTowaruWfMag.Zestaw;
                default:
                    throw new InvalidOperationException("Brak mapowania rodzaju towaru WAPRO Mag: " + rodzaj);
            }
        }



        /// <summary>
        /// Builds the PozycjaDoKompletacji from the article data. IdArtykulu 42 becomes the string
        /// "42", the quantity is Zamowiono as stored, and the unit is the article unit. Grouping is
        /// always on and the extra codes list starts empty. A null pozycja throws.
        /// </summary>
        public static PozycjaDoKompletacji KonwertujNaPozycjeDoKompletacji(PozycjaDokumentuWfMag pozycja)
        {
            return new PozycjaDoKompletacji()
            {
                OpisPozycji = pozycja.OpisPozycji,
                Symbol = pozycja.IndeksKatalogowy,
                Nazwa = pozycja.NazwaArtykulu,
                OpisTowaru = pozycja.OpisArtykulu,
                IdAsortymentu = pozycja.IdArtykulu.ToString(),
                JednostkaMiary = pozycja.JednostkaArtykulu,
                Ilosc = pozycja.Zamowiono,
                CzyGrupowac = true,
                Kod = pozycja.KodKreskowy,
                DodatkoweKody= new List<string>()
            };
        }
    }
}
