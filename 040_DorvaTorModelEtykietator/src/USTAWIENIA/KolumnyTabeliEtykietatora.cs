/*
 * Gathers the column names of the labeller tables in a DataSet into three lists, one per
 * RodzajTabeliEtykietatora value, and hands back the list for a requested kind. Tables are
 * recognised only by exact equality of their name with the enum's ToString. That is the naming
 * WykonajZapytanie.DlaWszystkichTabel gives them, and a table with any other name is ignored.
 */
using DorvaTor.Model.Etykietator.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.Model.Etykietator.USTAWIENIA
{
    public class KolumnyTabeliEtykietatora
    {
        public KolumnyTabeliEtykietatora(DataSet tabele)
        {
            // Lists start empty, so a kind whose table is absent from the DataSet yields an empty
            // list, not null.
            Glowna = new List<string>();
            Podpaczek = new List<string>();
            Towarow = new List<string>();

            foreach (DataTable dt in tabele.Tables)
            {
                if (dt.TableName == RodzajTabeliEtykietatora.Glowna.ToString())
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        Glowna.Add(dc.ColumnName);
                    }
                }

                if (dt.TableName == RodzajTabeliEtykietatora.Podpaczki.ToString())
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        Podpaczek.Add(dc.ColumnName);
                    }
                }

                if (dt.TableName == RodzajTabeliEtykietatora.Towary.ToString())
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        Towarow.Add(dc.ColumnName);
                    }
                }
            }
        }

        public List<String> Glowna { get; set; }
        public List<String> Podpaczek { get; set; }
        public List<String> Towarow { get; set; }

        public List<String> GetDlaTabeli(RodzajTabeliEtykietatora rodzaj)
        {
            if (rodzaj == RodzajTabeliEtykietatora.Glowna)
                return this.Glowna;

            if (rodzaj == RodzajTabeliEtykietatora.Podpaczki)
                return this.Podpaczek;

            if (rodzaj == RodzajTabeliEtykietatora.Towary)
                return this.Towarow;

            // Only the three handled kinds return a list; any other value, such as an integer cast
            // outside them, throws.
            throw new NotImplementedException(String.Format("Brak obsługi pobierania listy tabel dla rodzaju tabeli: {0}", rodzaj));
        }
    }
}
