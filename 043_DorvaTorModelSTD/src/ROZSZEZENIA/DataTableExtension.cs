/*
 * Copies a DataTable's rows, in row order, into a new list returned as IEnumerable. A null table
 * throws ArgumentNullException and an empty table gives an empty list; rows added to the table
 * later are not in the list.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class DataTableExtension
    {
        public static IEnumerable<DataRow> JakoEnumerable(this DataTable table)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            var lista = new List<DataRow>();

            if (table.Rows.Count == 0)
            {
                return lista;
            }

            for (int i = 0; i < table.Rows.Count; i++)
            {
                lista.Add(table.Rows[i]);
            }

            return lista;
        }
    }
}
