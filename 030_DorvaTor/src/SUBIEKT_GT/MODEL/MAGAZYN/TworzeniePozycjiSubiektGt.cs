/*
 * Builds one DataSet of warehouse documents and their items for export. DodajDokumenty copies
 * document rows into a DOKUMENTY table. DodajPozycje then attaches each item to the documents it
 * belongs to, writes document data into the item, and moves documents with no items into
 * DokumentyBezPozycji. It then rebuilds the document-to-item relation and a merged-items table
 * keyed by goods. Broken-down items go into their own tables in the same way, and barcodes, goods,
 * stock levels and storage locations are added to the same DataSet. DodajDokumenty must run with
 * rows before DodajPozycje, because DodajPozycje reads DOKUMENTY unconditionally.
 */
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN
{
    public class TworzeniePozycjiSubiektGt
    {
        /// <summary>
        /// Holds every table built here, so later steps and the caller read all results from this
        /// one DataSet.
        /// </summary>
        public DataSet Utworzone { get; private set; }

        /// <summary>
        /// Source data of documents dropped for having no items; it only grows, across every
        /// DodajPozycje call.
        /// </summary>
        public List<DaneZrodla> DokumentyBezPozycji { get; set; }

        public TworzeniePozycjiSubiektGt()
        {
            this.Utworzone = new DataSet();
            this.Utworzone.DataSetName = TabMag.DOKUMENTY_POZYCJE;
            this.DokumentyBezPozycji = new List<DaneZrodla>();
        }

        /// <summary>
        /// DataRows muszą pochodzić z jednej z tabel, tj. mogą to być dane pochodzące z normalnej tabeli dokumentów lub dekompletacji
        /// </summary>
        public void DodajDokumenty(List<DataRow> dokumenty)
        {
            // An empty list returns before DOKUMENTY is created, so the table may still be missing
            // afterwards.
            if (!dokumenty.Any()) return;

            if (!Utworzone.Tables.Contains(TabMag.DOKUMENTY))
            {
                // Clone copies only the schema of the first row's table, so every row passed in
                // must share that schema for ImportRow to keep all values.
                var tb = dokumenty[0].Table.Clone();
                tb.TableName = TabMag.DOKUMENTY;
                Utworzone.Tables.Add(tb);
            }

            foreach (var pozycja in dokumenty)
            {
                Utworzone.Tables[TabMag.DOKUMENTY].ImportRow(pozycja);
            }
        }

        public void DodajPozycje(DataTable dtWszysktiePozycje)
        {
            List<DataRow> pozycje = dtWszysktiePozycje.JakoEnumerable().ToList();
            DodajPozycje(pozycje);
        }

        public void DodajPozycje(List<DataRow> pozycje)
        {
            // With no new items, every document without earlier items counts as one without
            // items and is moved to DokumentyBezPozycji.
            if (!pozycje.Any())
            {
                UsunDokumentyBezPozycji(Utworzone.Tables.Contains(TabMag.POZYCJE)
                    ? Utworzone.Tables[TabMag.POZYCJE].JakoEnumerable().Select(x => x[KolPozMag.DOK_ID].ToString()).ToList()
                    : new List<string>());
                return;
            }

            // Runs on the source table before it is cloned below, so the new POZYCJE table carries
            // whatever columns this adds.
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(pozycje[0].Table);

            if (!Utworzone.Tables.Contains(TabMag.POZYCJE))
            {
                var dt = pozycje[0].Table.Clone();
                dt.TableName = TabMag.POZYCJE;
                Utworzone.Tables.Add(dt);
            }

            var dokumenty = Utworzone.Tables[TabMag.DOKUMENTY].JakoEnumerable();
            List<string> idDokumentowZPozycjami = new List<string>();

            foreach (DataRow pozycja in pozycje)
            {
                // An item may point to a document through either of two ids, and each matching
                // document imports its own copy. With idHand "5" and idMag "9", and both documents
                // present, two rows are imported, each filled with its own document's data. An
                // item matching no document is not imported.
                string idHand = pozycja[KolPozMagGt.POZ_DOK_HAND_ID].ToString();
                string idMag = pozycja[KolPozMagGt.POZ_DOK_MAG_ID].ToString();

                foreach (DataRow dokument in dokumenty.Where(x => (x[KolDokMag.ID].ToString() == idHand) || (x[KolDokMag.ID].ToString() == idMag)))
                {
                    string idDokumentu = dokument[KolDokMag.ID].ToString();
                    idDokumentowZPozycjami.Add(idDokumentu);

                    ZarzadzaniePozycjami.WstawDaneDokumentu(pozycja, dokument);

                    Utworzone.Tables[TabMag.POZYCJE].ImportRow(pozycja);
                }
            }

            // Ids already stored in POZYCJE, including those from earlier calls, are added too, so
            // documents kept by a previous call are not removed now.
            foreach (DataRow zapisana in Utworzone.Tables[TabMag.POZYCJE].Rows)
                idDokumentowZPozycjami.Add(zapisana[KolPozMag.DOK_ID].ToString());

            UsunDokumentyBezPozycji(idDokumentowZPozycjami);

            // DodajPozycje can run more than once, and adding a relation under an existing name
            // throws, so the old one is dropped first.
            if (Utworzone.Relations.Contains("dokumentDoPozycji"))
                Utworzone.Relations.Remove("dokumentDoPozycji");

            // Adding the relation with default constraints also puts a unique constraint on the
            // document ID column.
            DataRelation relacja = new DataRelation("dokumentDoPozycji", Utworzone.Tables[TabMag.DOKUMENTY].Columns[KolDokMag.ID], Utworzone.Tables[TabMag.POZYCJE].Columns[KolPozMag.DOK_ID]);
            Utworzone.Relations.Add(relacja);

            PolaczPozycje();
        }

        private void UsunDokumentyBezPozycji(List<string> idDokumentowZPozycjami)
        {
            // Pozostawiam dokumenty z pozycjami- by móc określić dla tych dokumentów magazyn itd.
            List<string> usunieteDokumenty = new List<string>();

            var tbDokumnetyZhand = Utworzone.Tables[TabMag.DOKUMENTY];
            // After RemoveAt the next row shifts into slot i, so i-- re-checks that slot. With
            // rows A, B, C where only B has items, A goes, B stays, then C goes.
            for (int i = 0; i < tbDokumnetyZhand.Rows.Count; i++)
            {
                string idDokumentu = tbDokumnetyZhand.Rows[i][KolDokMag.ID].ToString();
                if (!idDokumentowZPozycjami.Contains(idDokumentu))
                {
                    // The source data is read while the row is still in the table, because
                    // RemoveAt detaches it.
                    DaneZrodla zrodlo = WyciagnijDaneZrodla.ZDokumentu(tbDokumnetyZhand.Rows[i]);
                    DokumentyBezPozycji.Add(zrodlo);
                    tbDokumnetyZhand.Rows.RemoveAt(i);
                    tbDokumnetyZhand.AcceptChanges();

                    usunieteDokumenty.Add(idDokumentu);

                    i--;
                }
            }

            // Logs the number removed as the message and the removed ids, one per line, as the
            // detail, but only when information logging is on.
            if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje($"Usunięto {usunieteDokumenty.Count}", usunieteDokumenty.ZlaczStringi(Environment.NewLine));
        }

        private void PolaczPozycje()
        {
            LaczeniePozycjiSubiektGt laczeniePozycjiSubiektGt = new LaczeniePozycjiSubiektGt();
            // Adding a table with the same name a second time throws, so the earlier merged table
            // and its relation are removed first.
            if (Utworzone.Relations.Contains("towarPolaczonyDoPozycje"))
            {
                DataRelation staraRelacja = Utworzone.Relations["towarPolaczonyDoPozycje"];
                ForeignKeyConstraint staryKlucz = staraRelacja.ChildKeyConstraint;
                Utworzone.Relations.Remove(staraRelacja);
                if (staryKlucz != null && Utworzone.Tables[TabMag.POZYCJE].Constraints.Contains(staryKlucz.ConstraintName))
                    Utworzone.Tables[TabMag.POZYCJE].Constraints.Remove(staryKlucz);
            }
            // A table that still belongs to a relation cannot be removed, so this runs only after
            // the relation above is gone.
            if (Utworzone.Tables.Contains(TabMag.POZYCJE_POLACZONE))
                Utworzone.Tables.Remove(TabMag.POZYCJE_POLACZONE);
            // The merged table is rebuilt from the whole POZYCJE table each time, not only from
            // the new items.
            DataTable laczoneOstatnie = laczeniePozycjiSubiektGt.PolaczTakieSame(Utworzone.Tables[TabMag.POZYCJE], TabMag.POZYCJE_POLACZONE);
            Utworzone.Tables.Add(laczoneOstatnie);

            // Merged rows are the parent side, so the unique constraint this adds needs
            // PolaczTakieSame to return one row per goods id.
            DataRelation towarPolaczonyDoPozycje = new DataRelation("towarPolaczonyDoPozycje", Utworzone.Tables[TabMag.POZYCJE_POLACZONE].Columns[KolPozMag.ID_TOWARU],  Utworzone.Tables[TabMag.POZYCJE].Columns[KolPozMag.ID_TOWARU]);
            Utworzone.Relations.Add(towarPolaczonyDoPozycje);
        }

        public void DodajPozycjeZdekompletowane(DataTable dtZdekompletowane)
        {
            List<DataRow> pozycje = dtZdekompletowane.JakoEnumerable().ToList();
            DodajPozycjeZdekompletowane(pozycje);
        }

        public void DodajPozycjeZdekompletowane(List<DataRow> zdekompletowane)
        {
            // Empty input adds no table, relation or merged table.
            if (!zdekompletowane.Any()) return;

            if (!Utworzone.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                var dt = zdekompletowane[0].Table.Clone();
                dt.TableName = TabMag.POZYCJE_ZDEKOMPLETOWANE;
                // Unlike DodajPozycje, the needed columns are added to the clone here, not to the
                // source table.
                ZarzadzaniePozycjami.WstawPotrzebneKolumnyPozycji(dt);
                Utworzone.Tables.Add(dt);
            }

            foreach (DataRow pozycja in zdekompletowane)
            {
                Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].ImportRow(pozycja);
            }

            // Links broken-down items to their documents by DOK_ID, the same key the regular items
            // use.
            DataRelation relacja = new DataRelation("dokumentDoPozycjiRozbitej", Utworzone.Tables[TabMag.DOKUMENTY].Columns[KolDokMag.ID], Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE].Columns[KolPozMag.DOK_ID]);
            Utworzone.Relations.Add(relacja);

            PolaczZdekompletowane();
        }

        private void PolaczZdekompletowane()
        {
            LaczeniePozycjiSubiektGt laczeniePozycjiSubiektGt = new LaczeniePozycjiSubiektGt();
            DataTable wynik = laczeniePozycjiSubiektGt.PolaczTakieSame(Utworzone.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE], TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE);
            wynik.TableName = TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE;
            Utworzone.Tables.Add(wynik);
        }

        /// <summary>
        /// The caller's table itself is renamed and added, so it cannot already belong to another
        /// DataSet.
        /// </summary>
        public void DodajKodyKreskowe(DataTable dtKodyKreskowe)
        {
            dtKodyKreskowe.TableName = TabMag.KODY_KRESKOWE;
            Utworzone.Tables.Add(dtKodyKreskowe);
        }

        public void DodajTowary(DataTable dtTowary)
        {
            ZarzadzaniePozycjami.WstawPotrzebneKolumnyTowaru(dtTowary);
            dtTowary.TableName = TabMag.TOWARY;
            Utworzone.Tables.Add(dtTowary);
        }

        /// <summary>
        /// Stock levels are applied to the whole DataSet for the given warehouse id.
        /// </summary>
        public void DodajStanyMagazynowe(DataTable stanyMagazynowe, int idMagazynu)
        {
            ZarzadzaniePozycjami.UzupelnijStanyMagazynowe(Utworzone, stanyMagazynowe, idMagazynu);
        }

        public void UzupelnijMiejsceMagazynowe(MiejsceMagazynoweUstawienia ustawienia)
        {
            ZarzadzaniePozycjami.UzupelnijMiejsceMagazynowe(Utworzone, ustawienia);
        }

        /// <summary>
        /// Returns one "name = row count" line per table, in the DataSet's table order.
        /// </summary>
        public string GetPodsumowanie()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (DataTable tb in Utworzone.Tables)
            {
                sb.AppendLine($"{tb.TableName} = {tb.Rows.Count}");
            }
            return sb.ToString();
        }
    }
}
