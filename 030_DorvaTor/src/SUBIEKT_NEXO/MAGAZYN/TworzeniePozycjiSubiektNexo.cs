/*
 * Collects warehouse documents and their items into one DataSet through a fixed order of calls.
 * DodajDokumenty must run first, because DodajPozycje and DodajZdekompletowane look up and relate
 * to the documents table. The items come next and also drop documents left without items. Then
 * come the optional units, barcodes and stock data, and PolaczTabele runs once the item tables
 * exist. Tables are created on first use from the incoming rows' schema and reused on later calls.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.MAGAZYN
{
    /// <summary>
    /// Builds one DataSet from Subiekt nexo warehouse documents and their items (as the Subiekt GT
    /// module does): documents first, then their items (matched by the item's document id),
    /// decompleted items, product units and barcodes; PolaczTabele then joins equal products.
    /// </summary>
    public class TworzeniePozycjiSubiektNexo
    {
        public DataSet Utworzone { get; private set; }

        /// <summary>
        /// Grows with each document dropped for lacking items and is never cleared here.
        /// </summary>
        public List<DaneZrodla> DokumentyBezPozycji { get; set; }

        public TworzeniePozycjiSubiektNexo()
        {
            this.Utworzone = new DataSet();
            this.Utworzone.DataSetName = TabMag.DOKUMENTY_POZYCJE;
            this.DokumentyBezPozycji = new List<DaneZrodla>();
        }

        /// <summary>
        /// The documents table takes the schema of the first row's table; the rows are copied.
        /// </summary>
        public void DodajDokumenty(List<DataRow> dokumenty)
        {
            // An empty list adds nothing, not even the table, so a later DodajPozycje with items
            // finds no documents table.
            if (!dokumenty.Any()) return;

            if (!Utworzone.Tables.Contains(TabMag.DOKUMENTY))
            {
                // Clone copies the columns and constraints but no rows; ImportRow then copies each
                // row, so the caller's rows stay in their own table.
                var tb = dokumenty[0].Table.Clone();
                tb.TableName = TabMag.DOKUMENTY;
                Utworzone.Tables.Add(tb);
            }

            foreach (var dokument in dokumenty)
            {
                Utworzone.Tables[TabMag.DOKUMENTY].ImportRow(dokument);
            }
        }

        public void DodajPozycje(DataTable dtWszystkiePozycje)
        {
            DodajPozycje(dtWszystkiePozycje.JakoEnumerable().ToList());
        }

        /// <summary>
        /// Items are matched to the documents already added by their document id (DOK_ID); a
        /// document left without items moves to DokumentyBezPozycji.
        /// </summary>
        public void DodajPozycje(List<DataRow> pozycje)
        {
            // With no items, every document already added is dropped into DokumentyBezPozycji,
            // because the list of ids with items is empty.
            if (!pozycje.Any())
            {
                UsunDokumentyBezPozycji(new List<string>());
                return;
            }

            // Columns are added to the source table before it is cloned, so the clone and every
            // imported row carry them.
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(pozycje[0].Table);

            // Only the first call's schema is used; later calls append rows to the same table.
            if (!Utworzone.Tables.Contains(TabMag.POZYCJE))
            {
                var dt = pozycje[0].Table.Clone();
                dt.TableName = TabMag.POZYCJE;
                Utworzone.Tables.Add(dt);
            }

            var dokumenty = Utworzone.Tables[TabMag.DOKUMENTY].JakoEnumerable().ToList();
            List<string> idDokumentowZPozycjami = new List<string>();

            foreach (DataRow pozycja in pozycje)
            {
                string idDokumentuPozycji = pozycja[KolPozMag.DOK_ID].ToString();
                // Ids are compared as strings, so a numeric 5 and the text "5" match.
                DataRow dokument = dokumenty.FirstOrDefault(x => x[KolDokMag.ID].ToString() == idDokumentuPozycji);
                if (dokument == null)
                {
                    continue;
                }
                idDokumentowZPozycjami.Add(idDokumentuPozycji);
                // Document data is written into the caller's item row before the row is copied, so
                // the imported copy carries it.
                ZarzadzaniePozycjami.WstawDaneDokumentu(pozycja, dokument);
                Utworzone.Tables[TabMag.POZYCJE].ImportRow(pozycja);
            }

            // Example: documents 1, 2 and 3 with items for 1, 1, 3 and 7 leave the item for 7
            // unimported and document 2 dropped; the repeated 1 does no harm.
            UsunDokumentyBezPozycji(idDokumentowZPozycjami);

            // The relation is rebuilt on each call. By default DataRelation also adds a unique
            // constraint on the document ID and a foreign key on the items, so document ids must
            // be unique.
            if (Utworzone.Relations.Contains("dokumentDoPozycji"))
                Utworzone.Relations.Remove("dokumentDoPozycji");
            Utworzone.Relations.Add(new DataRelation("dokumentDoPozycji", Utworzone.Tables[TabMag.DOKUMENTY].Columns[KolDokMag.ID], Utworzone.Tables[TabMag.POZYCJE].Columns[KolPozMag.DOK_ID]));
        }

        /// <summary>
        /// With no items found, the item tables (plain, joined, decompleted and their joined form)
        /// are made empty from the query's schema, so readers find every table.
        /// </summary>
        public void DodajPusteTabeleNaPodstawiePozycji(DataTable pozycje)
        {
            // Columns are added to the query's table before cloning, and tables already present
            // are left as they are.
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(pozycje);
            foreach (var nazwa in new[] { TabMag.POZYCJE, TabMag.POZYCJE_POLACZONE, TabMag.POZYCJE_ZDEKOMPLETOWANE, TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE })
            {
                if (!Utworzone.Tables.Contains(nazwa))
                {
                    var dt = pozycje.Clone();
                    dt.TableName = nazwa;
                    Utworzone.Tables.Add(dt);
                }
            }
        }

        public void DodajZdekompletowane(DataTable dtZdekompletowane)
        {
            DodajZdekompletowane(dtZdekompletowane?.JakoEnumerable().ToList() ?? new List<DataRow>());
        }

        public void DodajZdekompletowane(List<DataRow> zdekompletowane)
        {
            if (!zdekompletowane.Any()) return;

            if (!Utworzone.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                var dt = zdekompletowane[0].Table.Clone();
                dt.TableName = TabMag.POZYCJE_ZDEKOMPLETOWANE;
                // Here the columns are added to the clone, not to the source rows before import.
                ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(dt);
                Utworzone.Tables.Add(dt);
            }

            foreach (DataRow pozycja in zdekompletowane)
            {
                Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].ImportRow(pozycja);
            }

            // Unlike the items relation, this one is added once and kept; it needs the documents
            // table already in place.
            if (!Utworzone.Relations.Contains("dokumentDoPozycjiRozbitej"))
            {
                Utworzone.Relations.Add(new DataRelation("dokumentDoPozycjiRozbitej", Utworzone.Tables[TabMag.DOKUMENTY].Columns[KolDokMag.ID], Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].Columns[KolPozMag.DOK_ID]));
            }
        }

        /// <summary>
        /// The products' units; a table of another DataSet is copied.
        /// </summary>
        public void DodajJednostkiAsortymentow(DataTable dtJednostki)
        {
            if (dtJednostki == null) return;
            // A table that already belongs to a DataSet cannot be added to another, so it is
            // copied. A free table is taken as is, renamed and becomes part of Utworzone.
            var dt = dtJednostki.DataSet != null ? dtJednostki.Copy() : dtJednostki;
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyTowaru(dt);
            dt.TableName = TabMag.TOWARY;
            // Adding a second table under this name throws, so this method is meant to run once.
            Utworzone.Tables.Add(dt);
        }

        /// <summary>
        /// Joins equal products of the items (and of the decompleted items) into the joined
        /// tables, the items linked to their joined row by product id.
        /// </summary>
        public void PolaczTabele()
        {
            // The joining logic comes from the Subiekt GT module and is applied to the nexo
            // tables.
            var laczenie = new LaczeniePozycjiSubiektGt();
            // Each joined table is built only when its source exists and the joined table does
            // not, so a repeat call changes nothing.
            if (Utworzone.Tables.Contains(TabMag.POZYCJE) && !Utworzone.Tables.Contains(TabMag.POZYCJE_POLACZONE))
            {
                Utworzone.Tables.Add(laczenie.PolaczTakieSame(Utworzone.Tables[TabMag.POZYCJE], TabMag.POZYCJE_POLACZONE));
                // The joined table is the parent by product id, so by default it must hold each
                // product id once.
                Utworzone.Relations.Add(new DataRelation("towarPolaczonyDoPozycje", Utworzone.Tables[TabMag.POZYCJE_POLACZONE].Columns[KolPozMag.ID_TOWARU], Utworzone.Tables[TabMag.POZYCJE].Columns[KolPozMag.ID_TOWARU]));
            }
            if (Utworzone.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE) && !Utworzone.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE))
            {
                var wynik = laczenie.PolaczTakieSame(Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE], TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE);
                // No relation is added for the decompleted items.
                wynik.TableName = TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE;
                Utworzone.Tables.Add(wynik);
            }
        }

        /// <summary>
        /// The barcodes; a table of another DataSet is copied.
        /// </summary>
        public void DodajKodyKreskowe(DataTable dtKodyKreskowe)
        {
            if (dtKodyKreskowe == null) return;
            var dt = dtKodyKreskowe.DataSet != null ? dtKodyKreskowe.Copy() : dtKodyKreskowe;
            dt.TableName = TabMag.KODY_KRESKOWE;
            Utworzone.Tables.Add(dt);
        }

        public void DodajStanyMagazynowe(DataTable stanyMagazynowe, int idMagazynu)
        {
            // Passes the whole DataSet, so only tables added before this call are seen; the same
            // holds for UzupelnijMiejsceMagazynowe.
            ZarzadzaniePozycjami.UzupelnijStanyMagazynowe(Utworzone, stanyMagazynowe, idMagazynu);
        }

        public void UzupelnijMiejsceMagazynowe(MiejsceMagazynoweUstawienia ustawienia)
        {
            ZarzadzaniePozycjami.UzupelnijMiejsceMagazynowe(Utworzone, ustawienia);
        }

        private void UsunDokumentyBezPozycji(List<string> idDokumentowZPozycjami)
        {
            if (!Utworzone.Tables.Contains(TabMag.DOKUMENTY)) return;
            List<string> usunieteDokumenty = new List<string>();
            var tbDokumenty = Utworzone.Tables[TabMag.DOKUMENTY];
            // Walks backwards so RemoveAt never shifts a row not yet visited.
            for (int i = tbDokumenty.Rows.Count - 1; i >= 0; i--)
            {
                string idDokumentu = tbDokumenty.Rows[i][KolDokMag.ID].ToString();
                if (!idDokumentowZPozycjami.Contains(idDokumentu))
                {
                    // The source data is read before the row is removed.
                    DokumentyBezPozycji.Add(WyciagnijDaneZrodla.ZDokumentu(tbDokumenty.Rows[i]));
                    tbDokumenty.Rows.RemoveAt(i);
                    usunieteDokumenty.Add(idDokumentu);
                }
            }
            // Commits the row states left by ImportRow, so the remaining documents read as
            // unchanged.
            tbDokumenty.AcceptChanges();

            // Logs the count and the dropped ids, one per line, only when informational logging is
            // on.
            if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje($"Usunięto {usunieteDokumenty.Count}", usunieteDokumenty.ZlaczStringi(Environment.NewLine));
        }
    }
}
