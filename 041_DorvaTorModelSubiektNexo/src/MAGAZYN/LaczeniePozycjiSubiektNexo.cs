/*
 * Merges position rows that share a product id into one row per product, expressed in base units.
 * PolaczTakieSame copies the table's schema and walks the input rows. The first row for each
 * product is rewritten to base units and imported. Each later row adds its base quantity to that
 * imported row, which then takes its unit data from the product's base-unit row and drops any
 * source, operator or position id that the merged rows do not share.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN
{
    public class LaczeniePozycjiSubiektNexo
    {
        public DataTable PolaczTakieSame(DataTable pozycje,
                                                          string nazwaTabeli,
                                                          List<DataRow> miaryAsortymentow)
        {
            // Clone copies only the schema, so the result starts empty and rows enter it through
            // ImportRow.
            var rozwiazanieLacznikowe = pozycje.Clone();
            rozwiazanieLacznikowe.TableName = nazwaTabeli;

            foreach (DataRow pozycja in pozycje.Rows)
            {
                // Runs a linear search over the rows already merged, comparing ids as text, so
                // each input row costs one pass over the result.
                var istniejacy = rozwiazanieLacznikowe.JakoEnumerable().FirstOrDefault(x => x[KolPozMag.ID_TOWARU].ToString() == pozycja[KolPozMag.ID_TOWARU].ToString());

                if (istniejacy != null)
                {
                    // Null base quantities add as zero. Example: rows holding 3 and 5 give 8,
                    // which also becomes ILOSC, with JM set to the base unit.
                    var istniejacaIlosc = istniejacy[KolPozMag.ILOSC_PODST] != DBNull.Value ? Convert.ToDecimal(istniejacy[KolPozMag.ILOSC_PODST]) : 0;
                    var dodawanaIlosc = pozycja[KolPozMag.ILOSC_PODST] != DBNull.Value ? Convert.ToDecimal(pozycja[KolPozMag.ILOSC_PODST]) : 0;
                    var iloscPodst = istniejacaIlosc + dodawanaIlosc;
                    istniejacy[KolPozMag.ILOSC_PODST] = iloscPodst;
                    istniejacy[KolPozMag.ILOSC] = istniejacy[KolPozMag.ILOSC_PODST];
                    istniejacy[KolPozMag.JM] = istniejacy[KolPozMag.JM_PODS];
                    // A merged row stands for several positions, so its position id is reset to 0.
                    istniejacy[KolPozMag.ID_POZYCJI] = 0;
                    // The unit id comes from the incoming row's ID_MIARY_PODST column, which is
                    // read by literal name.
                    istniejacy[KolPozMag.ID_MIARY] = pozycja["ID_MIARY_PODST"];

                    // Unit data is refreshed from the row flagged CZY_JM_PODS = "T". When no such
                    // row is found, the existing values stay.
                    var miaraPodstawowa = ZnajdzMiarePodstawowa(istniejacy[KolPozMag.ID_TOWARU].ToString(), miaryAsortymentow);
                    NadpiszDaneMiaraPodstawowa(istniejacy, miaraPodstawowa);

                    var wagaIstniejacy = istniejacy[KolPozMag.WAGA_SZTUKA] != DBNull.Value ? Convert.ToDecimal(istniejacy[KolPozMag.WAGA_SZTUKA]) : 0;
                    // Total weight uses the refreshed per-unit weight, so 8 units at 0.5 give 4.
                    // Rows that are never merged keep their original WAGA_SUMA.
                    istniejacy[KolPozMag.WAGA_SUMA] = iloscPodst * wagaIstniejacy;

                    var zrodloIstniejacy = WyciagnijDaneZrodla.ZPozycji(istniejacy);
                    var zrodloPozycji = WyciagnijDaneZrodla.ZPozycji(pozycja);

                    // Each differing source field is cleared on its own, so a merged row can keep
                    // a shared document type while losing the document id and number.
                    if (zrodloIstniejacy.Id != zrodloPozycji.Id) istniejacy[KolPozMag.DOK_ID] = 0;
                    if (zrodloIstniejacy.Numer != zrodloPozycji.Numer) istniejacy[KolPozMag.DOK_NUMER] = string.Empty;
                    if (zrodloIstniejacy.Rodzaj != zrodloPozycji.Rodzaj) istniejacy[KolPozMag.DOK_ZRODLO] = 0;
                    if (zrodloIstniejacy.NazwaBazy != zrodloPozycji.NazwaBazy) istniejacy[KolPozMag.DOK_NAZWA_BAZY] = string.Empty;

                    // A null operator id counts as 0. Differing operators clear both the id and
                    // the name.
                    var opeIstniejacyId = istniejacy[KolPozMag.ID_OPERATORA] != DBNull.Value ? Convert.ToInt32(istniejacy[KolPozMag.ID_OPERATORA]) : 0;
                    var opePozycjaId = pozycja[KolPozMag.ID_OPERATORA] != DBNull.Value ? Convert.ToInt32(pozycja[KolPozMag.ID_OPERATORA]) : 0;
                    if (opeIstniejacyId != opePozycjaId)
                    {
                        istniejacy[KolPozMag.ID_OPERATORA] = 0;
                        istniejacy[KolPozMag.OPERATOR] = string.Empty;
                    }

                }
                else
                {
                    // The input row itself is rewritten before ImportRow copies it, so the
                    // caller's table also ends up in base units.
                    pozycja[KolPozMag.ILOSC] = pozycja[KolPozMag.ILOSC_PODST];
                    pozycja[KolPozMag.ID_MIARY] = pozycja["ID_MIARY_PODST"];
                    pozycja[KolPozMag.JM] = pozycja[KolPozMag.JM_PODS];
                    rozwiazanieLacznikowe.ImportRow(pozycja);
                }
            }


            return rozwiazanieLacznikowe;
        }

        private DataRow ZnajdzMiarePodstawowa(string idAsortymentu, List<DataRow> miaryAsortymentu)
        {
            // A null or empty list returns null, which NadpiszDaneMiaraPodstawowa treats as
            // nothing to overwrite.
            if (miaryAsortymentu == null || !miaryAsortymentu.Any()) return null;

            return miaryAsortymentu.FirstOrDefault(x => x[KolPozMag.ID_TOWARU].ToString() == idAsortymentu && x[KolPozMagNexo.CZY_JM_PODS].ToString() == "T");
        }

        private void NadpiszDaneMiaraPodstawowa(DataRow istniejacy, DataRow miaraPodstawowa)
        {
            if (miaraPodstawowa != null)
            {
                istniejacy[KolPozMag.EAN] = miaraPodstawowa[KolPozMag.EAN];
                istniejacy[KolPozMag.WAGA_SZTUKA] = miaraPodstawowa[KolPozMag.WAGA_SZTUKA];
                istniejacy[KolPozMagNexo.WAGA_SZTUKA_JM] = miaraPodstawowa[KolPozMagNexo.WAGA_SZTUKA_JM];
                istniejacy[KolPozMagNexo.OBJETOSC] = miaraPodstawowa[KolPozMagNexo.OBJETOSC];
                istniejacy[KolPozMagNexo.OBJETOSC_JM] = miaraPodstawowa[KolPozMagNexo.OBJETOSC_JM];
                istniejacy[KolPozMagNexo.DLUGOSC] = miaraPodstawowa[KolPozMagNexo.DLUGOSC];
                istniejacy[KolPozMagNexo.SZEROKOSC] = miaraPodstawowa[KolPozMagNexo.SZEROKOSC];
                istniejacy[KolPozMagNexo.WYSOKOSC] = miaraPodstawowa[KolPozMagNexo.WYSOKOSC];
                istniejacy[KolPozMagNexo.ROZMIAR_JM] = miaraPodstawowa[KolPozMagNexo.ROZMIAR_JM];
                istniejacy[KolPozMagNexo.CZY_JM_MAG] = miaraPodstawowa[KolPozMagNexo.CZY_JM_MAG];
            }
        }
    }
}
