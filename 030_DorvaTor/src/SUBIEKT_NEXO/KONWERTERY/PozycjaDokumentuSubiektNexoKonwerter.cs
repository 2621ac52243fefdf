/*
 * Reads document position rows from a DataTable into PozycjaDokumentuSubiektNexo objects, one per
 * row and in row order. It then turns a single position into an item for picking. That step
 * decides whether the item is grouped, based on its assortment kind, and attaches its barcodes
 * from a supplied barcode list. The barcodes are matched either by product or by the position's
 * unit of measure.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.Model.SubiektNexo.TOWARY.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    class PozycjaDokumentuSubiektNexoKonwerter
    {
        public static List<PozycjaDokumentuSubiektNexo> Konwertuj(System.Data.DataTable dt)
        {
            // A null or empty table gives an empty list, not null.
            if (dt == null || dt.Rows.Count == 0) return new List<PozycjaDokumentuSubiektNexo>();
            List<PozycjaDokumentuSubiektNexo> result = new List<PozycjaDokumentuSubiektNexo>();
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                PozycjaDokumentuSubiektNexo pozycja = Konwertuj(dr);
                result.Add(pozycja);
            }
            return result;
        }
        public static PozycjaDokumentuSubiektNexo Konwertuj(System.Data.DataRow dr)
        {
            // Columns without a DBNull check must hold values, because
            // Convert.ToInt64/ToInt32/ToDecimal throw InvalidCastException on DBNull. The checked
            // ID and quantity columns become 0 when null. Text columns read DBNull as an empty
            // string through ToString.
            return new PozycjaDokumentuSubiektNexo()
            {
                IdDokumentu = Convert.ToInt64(dr["DOK_ID"]),
                NumerDokumentu = dr["DOK_NR"].ToString(),
                Id = Convert.ToInt64(dr["POZ_ID"]),
                LP = Convert.ToInt32(dr["POZ_LP"]),
                Ilosc = Convert.ToDecimal(dr["ILOSC"]),
                Jm = dr["JM"].ToString(),
                IdMiary = dr["MIARA_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["MIARA_ID"]),
                IloscPodstawowa = dr["ILOSC_PODST"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["ILOSC_PODST"]),
                JmPodstawowa = dr["JM_PODST"].ToString(),
                IdAsortymentu = dr["ASORTYMENT_ID"] == DBNull.Value ? 0 : Convert.ToInt64(dr["ASORTYMENT_ID"]),
                Symbol = dr["ASORTYMENT_SYMBOL"].ToString(),
                Nazwa = dr["ASORTYMENT_NAZWA"].ToString(),
                Opis = dr["POZ_OPIS"].ToString(),
                IdRodzaju = dr["ASORTYMENT_RODZAJ_ID"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ASORTYMENT_RODZAJ_ID"]),
                Rodzaj = dr["ASORTYMENT_RODZAJ"].ToString()
            };
        }

        /// <summary>
        /// rodzajeTowarowDoGrupowania is only read when grupujTylkoWybraneRodzaje is true, and
        /// kodyKreskowe must be non-null.
        /// </summary>
        public static IPozycjaDoKompletacji NaPozycjeKompletacji(PozycjaDokumentuSubiektNexo pozycja, bool grupujTylkoWybraneRodzaje, List<RodzajAsortymentuSubiektNexo> rodzajeTowarowDoGrupowania, List<KodKreskowyPrzelicznikSubiektNexo> kodyKreskowe, bool przypiszWszystkieKodyTowaru)
        {
            PozycjaDoKompletacji pozycjaDoKompletacji = new PozycjaDoKompletacji();
            pozycjaDoKompletacji.Kod = string.Empty;

            pozycjaDoKompletacji.IdPozycji = pozycja.Id.ToString();
            pozycjaDoKompletacji.IdAsortymentu = pozycja.IdAsortymentu.ToString();
            pozycjaDoKompletacji.Nazwa = pozycja.Nazwa;
            pozycjaDoKompletacji.OpisPozycji = pozycja.Opis;
            pozycjaDoKompletacji.Symbol = pozycja.Symbol;
            pozycjaDoKompletacji.Ilosc = pozycja.Ilosc;
            pozycjaDoKompletacji.JednostkaMiary = pozycja.Jm;


            // In selective mode, a position whose kind ID is not in the list leaves CzyGrupowac
            // untouched. Outside that mode, every position is grouped.
            if (grupujTylkoWybraneRodzaje)
            {
                if (rodzajeTowarowDoGrupowania.Select(x => x.Id).ToList().Contains(pozycja.IdRodzaju))
                {
                    pozycjaDoKompletacji.CzyGrupowac = true;
                }
            }
            else
            {
                pozycjaDoKompletacji.CzyGrupowac = true;
            }

            // With przypiszWszystkieKodyTowaru set, all codes of the product are taken, matched on
            // IdTowaru. Otherwise only codes of this position's unit are taken, matched on
            // IdMiaryKodu. The list keeps the barcode list's order.
            List<string> kodyProduktu = przypiszWszystkieKodyTowaru ? kodyKreskowe.Where(x => x.IdTowaru == pozycja.IdAsortymentu).Select(x => x.Kod).ToList() : kodyKreskowe.Where(x => x.IdMiaryKodu == pozycja.IdMiary).Select(x => x.Kod).ToList();

            pozycjaDoKompletacji.Kod = kodyProduktu.FirstOrDefault() ?? string.Empty;

            // The first code becomes Kod, or an empty string when there are none. With more than
            // one code, the rest go to DodatkoweKody minus any copies of the first; e.g. [A, B, A]
            // gives Kod A and DodatkoweKody [B]. With a single code, DodatkoweKody is not
            // assigned.
            if (kodyProduktu.Count > 1)
            {
                pozycjaDoKompletacji.DodatkoweKody = kodyProduktu.Where(x => x != pozycjaDoKompletacji.Kod).ToList();
            }


            return pozycjaDoKompletacji;
        }
    }
}
