/*
 * Merges position rows that share a product ID into one row per product, returned in a new table
 * with the input's schema and the given name. The first row for each product is imported as it is.
 * Later rows with that product add their base quantity, comparative quantity and weight sum into
 * it. A merged row's sales quantity and unit are reset to the base figures, and its position id is
 * zeroed. Document, source and operator fields are cleared wherever the merged rows disagree. The
 * input table's rows are not modified.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System;
using System.Data;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    public class LaczeniePozycjiSubiektGt
    {
        #region Konstruktor
        public LaczeniePozycjiSubiektGt() : base()
        {
        }
        #endregion
        #region Metody
        /// <summary>
        /// Łączy takie same pozycje w jedną pozycję - suma ilości podstawowych i ilości porównawczych
        /// </summary>
        public System.Data.DataTable PolaczTakieSame(System.Data.DataTable pozycje, string nazwaTabeli)
        {
            // Clone copies the schema without rows, so the result starts empty but has every input
            // column.
            System.Data.DataTable dtAktualnePozycje = pozycje.Clone();
            dtAktualnePozycje.TableName = nazwaTabeli;

            foreach (System.Data.DataRow pozycja in pozycje.Rows)
            {
                // Searches the rows merged so far for the same ID_TOWARU compared as strings,
                // which costs a linear scan per input row. DBNull's string form is empty, so all
                // rows with a null product ID merge into one.
                System.Data.DataRow pozycjaIstniejaca = dtAktualnePozycje.JakoEnumerable().FirstOrDefault(x => x[KolPozMag.ID_TOWARU].ToString() == pozycja[KolPozMag.ID_TOWARU].ToString());
                if (pozycjaIstniejaca != null)
                {
                    //Sumuj Ilosc podstawowa
                    var iloscPodstawowaPoSumowaniu = Convert.ToDecimal(pozycjaIstniejaca[KolPozMag.ILOSC_PODST]);
                    var ilsocPodstawowaDodawanej = Convert.ToDecimal(pozycja[KolPozMag.ILOSC_PODST]);
                    pozycjaIstniejaca[KolPozMag.ILOSC_PODST] = iloscPodstawowaPoSumowaniu + ilsocPodstawowaDodawanej;
                    //Ilosc sprzedaży
                    pozycjaIstniejaca[KolPozMag.ILOSC] = pozycjaIstniejaca[KolPozMag.ILOSC_PODST];
                    //Jm sprzedazy
                    pozycjaIstniejaca[KolPozMag.JM] = pozycjaIstniejaca[KolPozMag.JM_PODS];
                    //Sumuj ilosc porownawcza
                    decimal ilpor = pozycjaIstniejaca[KolPozMag.ILOSC_POR] != DBNull.Value ? Convert.ToDecimal(pozycjaIstniejaca[KolPozMag.ILOSC_POR]) : 0;
                    decimal dodawanailpor = pozycja[KolPozMag.ILOSC_POR] != DBNull.Value ? Convert.ToDecimal(pozycja[KolPozMag.ILOSC_POR]) : 0;
                    pozycjaIstniejaca[KolPozMag.ILOSC_POR] = ilpor + dodawanailpor;
                    // Once rows merge, ID_POZYCJI becomes 0, so the merged row is no longer tied
                    // to any single source position.
                    pozycjaIstniejaca[KolPozMag.ID_POZYCJI] = 0;


                    decimal sumaWagDod = pozycjaIstniejaca[KolPozMag.WAGA_SUMA] != DBNull.Value ? Convert.ToDecimal(pozycjaIstniejaca[KolPozMag.WAGA_SUMA]) : 0;
                    decimal sumaWagPoz = pozycja[KolPozMag.WAGA_SUMA] != DBNull.Value ? Convert.ToDecimal(pozycja[KolPozMag.WAGA_SUMA]) : 0;
                    pozycjaIstniejaca[KolPozMag.WAGA_SUMA] = sumaWagDod + sumaWagPoz;


                    // Source data of the accumulated row and the added row is compared field by
                    // field. Each differing field is set to 0 or empty and matching fields are
                    // kept, so a cleared field stays cleared for later rows with real values.
                    var daneDod = WyciagnijDaneZrodla.ZPozycji(pozycjaIstniejaca);
                    var danePoz = WyciagnijDaneZrodla.ZPozycji(pozycja);

                    if(daneDod.Id != danePoz.Id)
                    {
                        pozycjaIstniejaca[KolPozMag.DOK_ID] = 0;
                    }
                    if(daneDod.Numer != danePoz.Numer)
                    {
                        pozycjaIstniejaca[KolPozMag.DOK_NUMER] = string.Empty;
                    }
                    if(daneDod.Rodzaj != danePoz.Rodzaj)
                    {
                        pozycjaIstniejaca[KolPozMag.DOK_ZRODLO] = 0;
                    }
                    if(daneDod.NazwaBazy != danePoz.NazwaBazy)
                    {
                        pozycjaIstniejaca[KolPozMag.DOK_NAZWA_BAZY] = string.Empty;
                    }

                    // A null operator id counts as 0; a mismatch clears both the id and the
                    // operator name together.
                    int idOperataraDod = pozycjaIstniejaca[KolPozMag.ID_OPERATORA] != DBNull.Value ? Convert.ToInt32(pozycjaIstniejaca[KolPozMag.ID_OPERATORA]) : 0;
                    int idOperataraPoz = pozycja[KolPozMag.ID_OPERATORA] != DBNull.Value ? Convert.ToInt32(pozycja[KolPozMag.ID_OPERATORA]) : 0;
                    if(idOperataraDod != idOperataraPoz)
                    {
                        pozycjaIstniejaca[KolPozMag.ID_OPERATORA] = 0;
                        pozycjaIstniejaca[KolPozMag.OPERATOR] = string.Empty;
                    }

                }
                else
                {
                    // ImportRow adds a copy of the input row, so later merges change this copy and
                    // leave the input table untouched.
                    dtAktualnePozycje.ImportRow(pozycja);
                }
            }
            return dtAktualnePozycje;
        }
        #endregion
    }
}
