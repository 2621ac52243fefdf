/*
 * Prepares and fills DataTables of warehouse document lines and compares those lines with saved
 * PozycjaKompletacji records. All members are static and the class has no fields, so the only
 * state involved is the tables, rows and lists that callers pass in, and many methods change them
 * in place. The column-setup methods add whatever columns later steps write to. Uzupelnij and
 * UzupelnijPobraneZapisanymi copy saved records onto loaded lines by matching line id and document
 * id, and SprawdzRozbieznosci reports field-level differences between the two sets. The
 * DataSet-level methods visit each known table that is present to prune it to one document, fill
 * MIEJSCE, or sum stock values.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DorvaTor.ModelSTD.MAGAZYN.POZYCJE
{
    public class ZarzadzaniePozycjami
    {
        /// <summary>
        /// Adds only the columns that are missing, so it can be called repeatedly on the same
        /// table. A column that already exists under one of these names keeps whatever type it has.
        /// A null table throws before anything is added.
        /// </summary>
        public static void WstawPotrzebneKolumnyPozycji(DataTable dt)
        {
            if (dt == null)
            {
                throw new ArgumentNullException(nameof(dt), "Nie podano tabeli w której mają zostać dodane potrzebne kolumny");
            }
            if (!dt.Columns.Contains(KolPozMag.ID))
            {
                dt.Columns.Add(KolPozMag.ID, typeof(int));
            }
            if (!dt.Columns.Contains(KolPozMag.ID_POZYCJI))
            {
                dt.Columns.Add(KolPozMag.ID_POZYCJI, typeof(int));
            }            
            if (!dt.Columns.Contains(KolPozMag.DOK_ID))
            {
                dt.Columns.Add(KolPozMag.DOK_ID, typeof(int));
            }
            if (!dt.Columns.Contains(KolPozMag.DOK_NUMER))
            {
                dt.Columns.Add(KolPozMag.DOK_NUMER, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.DOK_NAZWA_BAZY))
            {
                dt.Columns.Add(KolPozMag.DOK_NAZWA_BAZY, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.DOK_ZRODLO))
            {
                dt.Columns.Add(KolPozMag.DOK_ZRODLO, typeof(int));
            }
            if (!dt.Columns.Contains(KolPozMag.MIEJSCE))
            {
                dt.Columns.Add(KolPozMag.MIEJSCE, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.WAGA_SZTUKA))
            {
                dt.Columns.Add(KolPozMag.WAGA_SZTUKA, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.WAGA_SUMA))
            {
                dt.Columns.Add(KolPozMag.WAGA_SUMA, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ILOSC_PODST))
            {
                dt.Columns.Add(KolPozMag.ILOSC_PODST, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.JM_PODS))
            {
                dt.Columns.Add(KolPozMag.JM_PODS, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ILOSC_POR))
            {
                dt.Columns.Add(KolPozMag.ILOSC_POR, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.JM_POR))
            {
                dt.Columns.Add(KolPozMag.JM_POR, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ILOSC_BRAKUJACA))
            {
                dt.Columns.Add(KolPozMag.ILOSC_BRAKUJACA, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ID))
            {
                dt.Columns.Add(KolPozMag.ID, typeof(long));
            }
            if (!dt.Columns.Contains(KolPozMag.STAN))
            {
                dt.Columns.Add(KolPozMag.STAN, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.ID_OPERATORA))
            {
                dt.Columns.Add(KolPozMag.ID_OPERATORA, typeof(int));
            }
            if (!dt.Columns.Contains(KolPozMag.OPERATOR))
            {
                dt.Columns.Add(KolPozMag.OPERATOR, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.UWAGI_STAN))
            {
                dt.Columns.Add(KolPozMag.UWAGI_STAN, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.MIEJSCE))
            {
                dt.Columns.Add(KolPozMag.MIEJSCE, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.M_STAN))
            {
                dt.Columns.Add(KolPozMag.M_STAN, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.M_REZ))
            {
                dt.Columns.Add(KolPozMag.M_REZ, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.SKL_PRZEL))
            {
                dt.Columns.Add(KolPozMag.SKL_PRZEL, typeof(decimal));
            }
        }

        /// <summary>
        /// Ensures the smaller set of location, weight, quantity, unit and stock columns used for
        /// goods tables. It does not add the id, document or status columns that
        /// WstawPotrzebneKolumnyPozycji adds.
        /// </summary>
        public static void WstawPotrzebneKolumnyTowaru(DataTable dt)
        {
            if (dt == null)
            {
                throw new ArgumentNullException(nameof(dt), "Nie podano tabeli w której mają zostać dodane potrzebne kolumny");
            }
            if (!dt.Columns.Contains(KolPozMag.MIEJSCE))
            {
                dt.Columns.Add(KolPozMag.MIEJSCE, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.WAGA_SZTUKA))
            {
                dt.Columns.Add(KolPozMag.WAGA_SZTUKA, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.WAGA_SUMA))
            {
                dt.Columns.Add(KolPozMag.WAGA_SUMA, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ILOSC_PODST))
            {
                dt.Columns.Add(KolPozMag.ILOSC_PODST, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.JM_PODS))
            {
                dt.Columns.Add(KolPozMag.JM_PODS, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.ILOSC_POR))
            {
                dt.Columns.Add(KolPozMag.ILOSC_POR, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.JM_POR))
            {
                dt.Columns.Add(KolPozMag.JM_POR, typeof(decimal));
            }            
            if (!dt.Columns.Contains(KolPozMag.MIEJSCE))
            {
                dt.Columns.Add(KolPozMag.MIEJSCE, typeof(string));
            }
            if (!dt.Columns.Contains(KolPozMag.M_STAN))
            {
                dt.Columns.Add(KolPozMag.M_STAN, typeof(decimal));
            }
            if (!dt.Columns.Contains(KolPozMag.M_REZ))
            {
                dt.Columns.Add(KolPozMag.M_REZ, typeof(decimal));
            }
        }

        /// <summary>
        /// Copies the document's ID, NUMER, NAZWA_BAZY and ZRODLO into the DOK_ columns of a line
        /// row. Both rows must already have these columns, for example through
        /// WstawPotrzebneKolumnyPozycji, or the DataRow indexer throws.
        /// </summary>
        public static void WstawDaneDokumentu(DataRow pozycja, DataRow dokument)
        {
            pozycja[KolPozMag.DOK_ID] = dokument[KolDokMag.ID];
            pozycja[KolPozMag.DOK_NUMER] = dokument[KolDokMag.NUMER];
            pozycja[KolPozMag.DOK_NAZWA_BAZY] = dokument[KolDokMag.NAZWA_BAZY];
            pozycja[KolPozMag.DOK_ZRODLO] = dokument[KolDokMag.ZRODLO];
        }

        /// <summary>
        /// An empty or null table returns before the saved list is checked, so a null saved list is
        /// rejected only when there are rows to fill.
        /// </summary>
        public static void Uzupelnij(DataTable pobrane, List<PozycjaKompletacji> zapisanePozycje)
        {
            if (pobrane == null || pobrane.Rows.Count == 0)
            {
                return;
            }
            if (zapisanePozycje == null)
            {
                throw new ArgumentNullException($"Nie podano zapisanych pozycji do uzupełnienia: {nameof(zapisanePozycje)}");
            }
            // The list holds the table's own DataRow objects, so writes made by the list overload
            // change this table.
            Uzupelnij(pobrane.JakoEnumerable().ToList(), zapisanePozycje);
        }

        public static void Uzupelnij(List<DataRow> pobrane, List<PozycjaKompletacji> zapisanePozycje)
        {
            if (pobrane == null || !pobrane.Any())
            {
                return;
            }
            foreach (var pobrana in pobrane)
            {
                // A null line id becomes 0, so such a row can only match saved records whose
                // IdPozycji is 0.
                long idPozycji = pobrana[KolPozMag.ID_POZYCJI] != DBNull.Value ? Convert.ToInt64(pobrana[KolPozMag.ID_POZYCJI]) : 0;
                // The document id is compared as text against Dokument.Id, so a DOK_ID cell
                // holding 15 matches a saved record whose document id is "15".
                string idDokumentu = pobrana[KolPozMag.DOK_ID].ToString();

                // Collects every saved match instead of the first one, because the count picks
                // among three cases: exactly one copies data, none marks Brak, and more than one
                // marks Rozbieznosc.
                List<PozycjaKompletacji> zapisaneSameDokumentu = zapisanePozycje
                    .Where(x =>
                        x.IdPozycji == idPozycji &&
                        x.Dokument.Id == idDokumentu)
                    .ToList();

                if (zapisaneSameDokumentu.Count == 1)
                {
                    // With a single match, the saved record's id, status, remarks, operator,
                    // operator id and missing quantity overwrite the loaded row's values.
                    PozycjaKompletacji odebrana = zapisaneSameDokumentu[0];
                    pobrana[KolPozMag.STAN] = odebrana.Stan;
                    pobrana[KolPozMag.ID] = odebrana.Id;
                    pobrana[KolPozMag.UWAGI_STAN] = odebrana.Uwagi;
                    pobrana[KolPozMag.OPERATOR] = odebrana.PrzypisanyUzytkownik?.Login;
                    pobrana[KolPozMag.ID_OPERATORA] = odebrana.IdPrzypisanegoUzytkownika;
                    pobrana[KolPozMag.ILOSC_BRAKUJACA] = odebrana.IloscBrakujaca;
                }
                else if (zapisaneSameDokumentu.Count == 0)
                {
                    // With no saved match, only STAN is written and the row's other columns stay
                    // as they were loaded.
                    pobrana[KolPozMag.STAN] = StanKompletacjiPozycji.Brak;
                }
                else if (zapisaneSameDokumentu.Count > 1)
                {
                    // Duplicates are not resolved. The row is flagged, and the remarks, operator
                    // and missing quantity are left unchanged.
                    pobrana[KolPozMag.STAN] = StanKompletacjiPozycji.Rozbieznosc;
                }
            }
        }

        /// <summary>
        /// Object-list counterpart of Uzupelnij. It takes the first saved match, so duplicates are
        /// silently resolved by list order instead of being flagged. Loaded objects with no match
        /// are left completely untouched and are not marked Brak.
        /// </summary>
        public static void UzupelnijPobraneZapisanymi(List<PozycjaKompletacji> pobranePozycje, List<PozycjaKompletacji> zapisanePozycje)
        {
            foreach (var pobrana in pobranePozycje)
            {
                PozycjaKompletacji zapisana = zapisanePozycje.FirstOrDefault(x => x.IdPozycji == pobrana.IdPozycji && x.Dokument.Id == pobrana.Dokument.Id);
                if (zapisana != null)
                {
                    pobrana.Id = zapisana.Id;
                    pobrana.Uwagi = zapisana.Uwagi;
                    pobrana.Stan = zapisana.Stan;
                    pobrana.IdPrzypisanegoUzytkownika = zapisana.IdPrzypisanegoUzytkownika;
                    pobrana.PrzypisanyUzytkownik = zapisana.PrzypisanyUzytkownik;
                    pobrana.IloscBrakujaca = zapisana.IloscBrakujaca;
                }
            }
        }

        /// <summary>
        /// Returns one RozbieznoscPorownaniaPozycji per line that is missing on one side or differs
        /// in a compared field. When uzupelniajStanPobranychPozycji is true, it also changes the
        /// lists. Flagged lines get Stan Rozbieznosc, and saved lines absent from the loaded list
        /// are appended to that list.
        /// </summary>
        public static List<RozbieznoscPorownaniaPozycji> SprawdzRozbieznosci(List<PozycjaKompletacji> pobranePozycje, List<PozycjaKompletacji> zapisanePozycje, bool uzupelniajStanPobranychPozycji)
        {
            List<RozbieznoscPorownaniaPozycji> znalezione = new List<RozbieznoscPorownaniaPozycji>();

            //Jeżeli w pobranych brakuje pozycji, która istnieje w zapisanych tworzymy nowy obiekt z rozbieżnościami i dodajemy go do pozycji pobranych
            foreach (PozycjaKompletacji zapisana in zapisanePozycje)
            {
                // This pass matches on IdPozycji and document. A saved line counts as present only
                // if its own document has a loaded line with the same id.
                PozycjaKompletacji pobrana = pobranePozycje.FirstOrDefault(x => x.IdPozycji == zapisana.IdPozycji && x.Dokument.Id == zapisana.Dokument.Id);
                if (pobrana == null)
                {
                    // Reported as "Była" to "Brak": the line existed in the saved data but is not
                    // among the loaded lines.
                    znalezione.Add(new RozbieznoscPorownaniaPozycji
                    {
                        IdPozycji = zapisana.IdPozycji,
                        Rozbieznosci = new List<Rozbieznosc>
                    {
                        new Rozbieznosc
                        {
                            Pole = "Cała pozycja",
                            WartoscPoprzednia = "Była",
                            WartoscObecna = "Brak",
                        }
                    }
                    });
                    if (uzupelniajStanPobranychPozycji)
                    {
                        // The saved object itself is marked and appended, so the same instance now
                        // sits in both lists and the status change is visible through the caller's
                        // saved list too. In the second pass this appended line matches itself, or
                        // the first saved line with its id, so it normally adds no further entry.
                        zapisana.Stan = StanKompletacjiPozycji.Rozbieznosc;
                        pobranePozycje.Add(zapisana);//Jeżeli w pobranych brakuje, a w zapisanych istnieje to dodajemy ją do pobranych
                    }
                }
            }
            // The second pass works per document present in the loaded list, which now includes
            // any saved lines appended above.
            foreach (string idDokumentow in pobranePozycje.Select(x => x.Dokument.Id).Distinct().ToList())
            {
                List<PozycjaKompletacji> zapisane = zapisanePozycje
                    .Where(x => x.Dokument.Id == idDokumentow)
                    .ToList();

                // A document with no saved lines at all is skipped. Its loaded lines therefore
                // produce no "Brak" to "Jest" entries and keep their status.
                if (zapisane.Any())
                {
                    foreach (PozycjaKompletacji pobrana in pobranePozycje
                        .Where(x => x.Dokument.Id == idDokumentow)
                        .ToList())
                    {
                        // Within one document only IdPozycji is compared, and the first saved line
                        // with that id wins.
                        PozycjaKompletacji zapisana = zapisane.FirstOrDefault(x => x.IdPozycji == pobrana.IdPozycji);

                        if (zapisana != null)
                        {
                            // Each compared field that differs is recorded through Dodaj with the
                            // field name, then the saved value, then the loaded value. For
                            // example, a saved Ilosc of 5 and a loaded Ilosc of 6 adds an Ilosc
                            // entry from 5 to 6.
                            RozbieznoscPorownaniaPozycji rozbiezonsc = new RozbieznoscPorownaniaPozycji();
                            rozbiezonsc.IdPozycji = pobrana.IdPozycji;

                            if (zapisana.IdTowaru != pobrana.IdTowaru)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.IdTowaru), zapisana.IdTowaru.ToString(), pobrana.IdTowaru.ToString());
                            }

                            if (zapisana.Symbol != pobrana.Symbol)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.Symbol), zapisana.Symbol, pobrana.Symbol);
                            }

                            if (zapisana.NazwaTowaru != pobrana.NazwaTowaru)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.NazwaTowaru), zapisana.NazwaTowaru, pobrana.NazwaTowaru);
                            }

                            if (zapisana.Ilosc != pobrana.Ilosc)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.Ilosc), zapisana.Ilosc.ToString(), pobrana.Ilosc.ToString());
                            }

                            if (zapisana.JednostkaMiary != pobrana.JednostkaMiary)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.JednostkaMiary), zapisana.JednostkaMiary, pobrana.JednostkaMiary);
                            }

                            if (zapisana.Ean != pobrana.Ean)
                            {
                                rozbiezonsc.Dodaj(nameof(zapisana.Ean), zapisana.Ean, pobrana.Ean);
                            }

                            // A matched line with no differing field adds nothing and keeps its
                            // status.
                            if (rozbiezonsc.Rozbieznosci.Any())
                            {
                                znalezione.Add(rozbiezonsc);
                                if (uzupelniajStanPobranychPozycji)
                                {
                                    pobrana.Stan = StanKompletacjiPozycji.Rozbieznosc;
                                }
                            }
                        }//Sprawdzamy czy z pobranych skompletowanych, którejś nie ma w zapisanych w bazie danych
                        else
                        {
                            // The document has saved lines, but none with this id, so the line is
                            // reported as "Brak" to "Jest".
                            znalezione.Add(new RozbieznoscPorownaniaPozycji
                            {
                                IdPozycji = pobrana.IdPozycji,
                                Rozbieznosci = new List<Rozbieznosc>
                                {
                                    new Rozbieznosc
                                    {
                                        Pole = "Cała pozycja",
                                        WartoscPoprzednia = "Brak",
                                        WartoscObecna = "Jest",
                                    }
                                }
                            });
                            if (uzupelniajStanPobranychPozycji)
                            {
                                pobrana.Stan = StanKompletacjiPozycji.Rozbieznosc;
                            }
                        }
                    }
                }
            }
            return znalezione;
        }

        /// <summary>
        /// Usuwa wiersze z tabeli pozycji za wyjątkiem pozycji dla dokumentu o odpowienim ID
        /// </summary>
        /// <param name="maZostac">Parametr informujący, dla dokumentu o jakim ID nie mają zostać usunięte pozycje</param>
        public static void UsunDaneInnychDokumentow(DataSet ds, DaneZrodla maZostac)
        {
            // The merged tables are dropped completely instead of being filtered. The other tables
            // keep only rows whose id column, compared as text, equals maZostac.Id.
            if (ds.Tables.Contains(TabMag.POZYCJE_POLACZONE))
            {
                ds.Tables.Remove(TabMag.POZYCJE_POLACZONE);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE))
            {
                ds.Tables.Remove(TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                UsunWiersze(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE], KolPozMag.DOK_ID, maZostac.Id);
            }
            // AcceptChanges commits every pending change in the whole DataSet. After this call,
            // rows that were Added or Modified anywhere become Unchanged, not only the rows
            // touched here.
            ds.AcceptChanges();
            if (ds.Tables.Contains(TabMag.POZYCJE))
            {
                UsunWiersze(ds.Tables[TabMag.POZYCJE], KolPozMag.DOK_ID, maZostac.Id);
            }
            ds.AcceptChanges();
            if (ds.Tables.Contains(TabMag.DOKUMENTY))
            {
                UsunWiersze(ds.Tables[TabMag.DOKUMENTY], KolDokMag.ID, maZostac.Id);
            }
            ds.AcceptChanges();
        }

        private static void UsunWiersze(DataTable dsTable, string nazwaKolukmny, string maZostac)
        {
            // The matching rows are collected into a list before any removal, because removing
            // from Rows while enumerating it would throw. The comparison is textual: a DOK_ID of 7
            // is kept for maZostac "7" but removed for "07".
            foreach (DataRow row in dsTable.JakoEnumerable().Where(r => r[nazwaKolukmny].ToString() != maZostac).ToList())
            {
                dsTable.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Uzupełnia miejsca magazynowe z kolumn wskazanych w ustawieniach
        /// </summary>
        public static void UzupelnijMiejsceMagazynowe(DataSet ds, MiejsceMagazynoweUstawienia ustawienia)
        {
            // Each known line or goods table that is present gets MIEJSCE built from the
            // configured columns. Absent tables are skipped without error.
            if (ds.Tables.Contains(TabMag.POZYCJE))
            {
                UzupelnijMiejsceMagazynowe(ds.Tables[TabMag.POZYCJE], ustawienia);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_POLACZONE))
            {
                UzupelnijMiejsceMagazynowe(ds.Tables[TabMag.POZYCJE_POLACZONE], ustawienia);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                UzupelnijMiejsceMagazynowe(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE], ustawienia);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE))
            {
                UzupelnijMiejsceMagazynowe(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE], ustawienia);
            }
            if (ds.Tables.Contains(TabMag.TOWARY))
            {
                UzupelnijMiejsceMagazynowe(ds.Tables[TabMag.TOWARY], ustawienia);
            }            
        }

        /// <summary>
        /// Uzupełnia miejsca magazynowe z kolumn wskazanych w ustawieniach
        /// </summary>
        public static void UzupelnijMiejsceMagazynowe(DataTable dtPozycji, MiejsceMagazynoweUstawienia ustawienia)
        {
            if (dtPozycji == null)
            {
                return;
            }
            // With no configured source columns, the method returns and leaves MIEJSCE as it is in
            // every row.
            if (!ustawienia.KolumnyZMiejscem.Any())
            {
                return;
            }

            foreach (DataRow drPozycji in dtPozycji.Rows)
            {
                UzupelnijMiejsceMagazynowe(drPozycji, ustawienia);
            }
        }

        /// <summary>
        /// Gathers location parts from each configured column that exists in the row's table, in
        /// configuration order. A column value containing ZnakRozdzielenia is split into several
        /// parts. The row must have a MIEJSCE column.
        /// </summary>
        private static void UzupelnijMiejsceMagazynowe(DataRow drPozycji, MiejsceMagazynoweUstawienia ustawienia)
        {
            if (!ustawienia.KolumnyZMiejscem.Any())
            {
                return;
            }

            List<string> miejsca = new List<string>();
            foreach (string kolumna in ustawienia.KolumnyZMiejscem)
            {
                // Configured columns missing from this table are skipped, so one setting can serve
                // tables with different layouts.
                if (drPozycji.Table.Columns.Contains(kolumna))
                {
                    string dane = drPozycji[kolumna].ToString();
                    // Blank cells add nothing. If every configured column is blank or absent,
                    // MIEJSCE is never written and keeps its earlier value.
                    if (!string.IsNullOrWhiteSpace(dane))
                    {
                        if (!string.IsNullOrEmpty(ustawienia.ZnakRozdzielenia) && dane.Contains(ustawienia.ZnakRozdzielenia))
                        {
                            // StringSplitOptions.None keeps empty pieces, so a value ending with
                            // the separator adds an empty part.
                            foreach (string rozdzielone in dane.Split(new string[] { ustawienia.ZnakRozdzielenia }, StringSplitOptions.None))
                            {
                                miejsca.Add(rozdzielone);
                            }
                        }
                        else
                        {
                            miejsca.Add(dane);
                        }
                        if (!miejsca.Any())
                        {
                            return;
                        }
                        // MIEJSCE is rewritten after each non-blank column with all parts gathered
                        // so far, so the last write holds every column's parts. For example, with
                        // separator "|", column A holding "R1|R2" and column B holding "R3", the
                        // final call receives R1, R2 and R3 to be joined with ";".
                        drPozycji[KolPozMag.MIEJSCE] = Laczenie.ZlaczStringi(miejsca, ";");
                    }
                }        
            }
        }

        /// <summary>
        /// Applies the stock sums to each known line or goods table that is present. All of them
        /// use the same stock table and warehouse id.
        /// </summary>
        public static void UzupelnijStanyMagazynowe(DataSet ds, DataTable stanyMagazynowe, int idMagazynu)
        {
            if (ds.Tables.Contains(TabMag.POZYCJE))
            {
                UzupelnijStanyMagazynowe(ds.Tables[TabMag.POZYCJE], stanyMagazynowe, idMagazynu);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_POLACZONE))
            {
                UzupelnijStanyMagazynowe(ds.Tables[TabMag.POZYCJE_POLACZONE], stanyMagazynowe, idMagazynu);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE))
            {
                UzupelnijStanyMagazynowe(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE], stanyMagazynowe, idMagazynu);
            }
            if (ds.Tables.Contains(TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE))
            {
                UzupelnijStanyMagazynowe(ds.Tables[TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE], stanyMagazynowe, idMagazynu);
            }
            if (ds.Tables.Contains(TabMag.TOWARY))
            {
                UzupelnijStanyMagazynowe(ds.Tables[TabMag.TOWARY], stanyMagazynowe, idMagazynu);
            }
        }

        /// <summary>
        /// Adds the M_STAN and M_REZ columns when they are missing, so rows with no stock match end
        /// up with empty cells in these columns.
        /// </summary>
        private static void UzupelnijStanyMagazynowe(DataTable dtPozycji, DataTable dtStanow, int idMagazynu)
        {
            if (!dtPozycji.Columns.Contains(KolPozMag.M_STAN))
            {
                dtPozycji.Columns.Add(KolPozMag.M_STAN, typeof(decimal));
            }
            if (!dtPozycji.Columns.Contains(KolPozMag.M_REZ))
            {
                dtPozycji.Columns.Add(KolPozMag.M_REZ, typeof(decimal));
            }

            foreach (DataRow dr in dtPozycji.Rows)
            {
                // Scans the whole stock table for each line. It keeps entries whose ID_TOWARU and
                // MAGAZYN_ID match, comparing both as text, so the cost grows with the line count
                // times the stock row count. Both tables must have an ID_TOWARU column.
                List<DataRow> stanyTowaru = dtStanow.JakoEnumerable().Where(x =>
                    x[KolPozMag.ID_TOWARU].ToString() == dr[KolPozMag.ID_TOWARU].ToString() &&
                    x[KolPozMag.MAGAZYN_ID].ToString() == idMagazynu.ToString()
                ).ToList();
                if (stanyTowaru.Any())
                {
                    // Several stock rows for the same goods and warehouse are added together, so
                    // entries of 5 and 3 give 8. Each summed cell must hold a decimal; an empty
                    // cell makes the cast throw.
                    dr[KolPozMag.M_STAN] = stanyTowaru.Sum(x => (decimal)x[KolPozMag.M_STAN]);
                    dr[KolPozMag.M_REZ] = stanyTowaru.Sum(x => (decimal)x[KolPozMag.M_REZ]);
                }
            }
        }
    }
}
