/*
 * Turns one DataRow into a PolaWlasne2Nexo: it takes the document id from the Id column and passes
 * every other non-null column to Dodaj under its column name.
 */
using DorvaTor.Model.SubiektNexo.POLA;
using System;

namespace DorvaTor.SUBIEKT_NEXO.KONWERTERY
{
    public class PoleWlasne2NexoKonwerter
        {
            /// <summary>
            /// Konwertuje do modelu
            /// </summary>
            /// <param name="dr"></param>
            /// <returns></returns>
            public static PolaWlasne2Nexo Konwertuj(System.Data.DataRow dr)
            {
                var result = new PolaWlasne2Nexo();

                result.IdDokumentu = Convert.ToInt32(dr["Id"]);

                foreach(System.Data.DataColumn kol in dr.Table.Columns)
                {
                    // Id and Timestamp are skipped in any letter case because names are compared
                    // upper-cased. DBNull values are skipped, so Dodaj gets only real values.
                    if (kol.ColumnName.ToUpper() == "ID" || kol.ColumnName.ToUpper() == "TIMESTAMP")
                        continue;

                    if (dr[kol.ColumnName] == DBNull.Value)
                        continue;

                    result.Dodaj(kol.ColumnName, dr[kol.ColumnName]);
                }

                return result;
            }
        }
}
