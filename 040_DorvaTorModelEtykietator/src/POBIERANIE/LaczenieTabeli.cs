/*
 * Merges a main record set with extra record sets into one result built from tabelaGlowna.Copy().
 * For each extra set, in list order, SprawdzPolaczTabele does four steps: it joins the configured
 * text columns of the first rows, adds up the configured numeric columns of the first rows,
 * appends the extra parcel rows (only when the settings enable it) and appends the extra goods
 * rows. Every step reads the settings given to the constructor, and a configured column missing
 * from either side raises InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DorvaTor.Model.Etykietator.POBIERANIE
{
    public class LaczenieTabeli
    {
        /// <summary>
        /// Supplies the joined and summed column lists, the separator and the parcel-summing switch
        /// for every merge done by this instance.
        /// </summary>
        private UstawieniaLaczeniaTabelDodatkowych _ustawienia;

        public LaczenieTabeli(UstawieniaLaczeniaTabelDodatkowych ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public TabeleRekordu SprawdzPolaczTabele(TabeleRekordu tabelaGlowna, List<TabeleRekordu> dodatkoweTabele)
        {
            TabeleRekordu polaczone = tabelaGlowna.Copy();

            // With a null or empty list, the copy is returned with nothing merged into it.
            if (dodatkoweTabele == null || !dodatkoweTabele.Any())
            {
                return polaczone;
            }

            foreach (TabeleRekordu tabela in dodatkoweTabele)
            {
                // Only row 0 of each PobraneRekordy is merged, so both tables need at least one
                // row. Results build up across the loop, so three sets holding "A", "B" and "C" in
                // a joined column with separator ";" give "A;B;C".
                Polacz(polaczone.PobraneRekordy.Rows[0], tabela.PobraneRekordy.Rows[0]);
                Zsumuj(polaczone.PobraneRekordy.Rows[0], tabela.PobraneRekordy.Rows[0]);
                SumujPaczki(polaczone.PobraneRekordyPaczek, tabela.PobraneRekordyPaczek);
                SumujTowary(polaczone.PobraneRekordyTowarow, tabela.PobraneRekordyTowarow);
            }

            return polaczone;
        }

        private void SumujPaczki(DataTable polaczone, DataTable dodatkowe)
        {
            if (_ustawienia.PaczkiSumowane == false)
            {
                return;
            }

            if (dodatkowe == null)
            {
                return;
            }

            // ImportRow adds a copy of each extra row to the merged table, matching columns by
            // name.
            foreach (DataRow row in dodatkowe.Rows)
            {
                polaczone.ImportRow(row);
            }
        }

        private void SumujTowary(DataTable polaczone, DataTable dodatkowe)
        {
            if (dodatkowe == null)
            {
                return;
            }

            foreach (DataRow row in dodatkowe.Rows)
            {
                polaczone.ImportRow(row);
            }
        }

        private void Zsumuj(DataRow glowna, DataRow dodatkowa)
        {
            if (_ustawienia == null || !_ustawienia.KolumnySumowane.Any())
            {
                return;
            }

            foreach (string kolumna in _ustawienia.KolumnySumowane)
            {
                if (!glowna.Table.Columns.Contains(kolumna))
                {
                    throw new InvalidOperationException($"Tabela głowna nie posiada kolumny '{kolumna}', która ma być sumowana z rekordami dodatkowymi");
                }

                if (!dodatkowa.Table.Columns.Contains(kolumna))
                {
                    throw new InvalidOperationException($"Tabela dodatkowa nie posiada kolumny '{kolumna}', która ma być sumowana z rekordami dodatkowymi");
                }

                // A null main value is first set to 0, so the column holds 0 after the merge even
                // when the extra value is null too. For example, null + 5 gives 5, and 10 + null
                // stays 10.
                if (glowna[kolumna] == DBNull.Value)
                {
                    glowna[kolumna] = 0;
                }

                if (dodatkowa[kolumna] != DBNull.Value)
                {
                    // The values are added as decimals, so 2.5 + 3 gives 5.5, and the sum is
                    // written back into the main row.
                    decimal sumaGlowna = Convert.ToDecimal(glowna[kolumna]);
                    decimal sumaDodatkowa = Convert.ToDecimal(dodatkowa[kolumna]);

                    glowna[kolumna] = sumaGlowna + sumaDodatkowa;
                }
            }
        }

        private void Polacz(DataRow glowna, DataRow dodatkowa)
        {
            if (_ustawienia.KolumnyLaczone == null || !_ustawienia.KolumnyLaczone.Any())
            {
                return;
            }

            foreach (string kolumna in _ustawienia.KolumnyLaczone)
            {
                if (!glowna.Table.Columns.Contains(kolumna))
                {
                    throw new InvalidOperationException($"W rekordzie głównym nie ma kolumny, która ma zostać połączona: {kolumna}");
                }

                if (!dodatkowa.Table.Columns.Contains(kolumna))
                {
                    throw new InvalidOperationException($"W rekordzie dodatkowym nie ma kolumny, która ma zostać połączona: {kolumna}");
                }

                DataColumn wzorzec = glowna.Table.Columns[kolumna];

                // Only the main row's column type is checked, and joining requires it to be
                // string.
                if (wzorzec.DataType != typeof(string))
                {
                    throw new InvalidOperationException($"Kolumna '{kolumna}', która ma być połączona nie jest wartością tekstową ({wzorzec.DataType})");
                }

                // A null value becomes an empty string here, so "A" joined with a null value using
                // ";" gives "A;".
                string wGlownej = glowna[kolumna].ToString();
                string wDodatkowej = dodatkowa[kolumna].ToString();

                glowna[kolumna] = wGlownej + _ustawienia.SeparatorLaczenia + wDodatkowej;
            }
        }
    }
}
