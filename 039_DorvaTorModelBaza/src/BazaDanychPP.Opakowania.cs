/*
 * Reads and maintains packaging definitions, both simple ones and sets of kind Zbiorcze. A set's
 * component rows in OpakowaniaSkladniki link the set's definition id (IdDefZrodla) to a
 * component's definition id (IdDefSkl). Public reads open their own context and go through
 * PobierzOpakowania, which keeps the active rows and names each kind from the packaging-kind
 * dictionary. Writes build their changes with DodajDefinicjeOpakowania, EdytujDefinicjeOpakowania
 * and DezaktywujSkladniki on one shared context and then call SaveChanges once, so a definition
 * and its components are saved together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        // A packaging definition, simple or a set, is known by its definition id (ID_DEFINICJI), which
        // barcodes and sets refer to. Only its active row counts; removing a definition deactivates it.

        public ZbiorOpakowan GetZbiorOpakowan(int idDefinicji)
        {
            // The result is null when the id is not an active set, for example a simple definition
            // or a removed one.
            return GetZbiorOpakowan(new List<int> { idDefinicji }).FirstOrDefault();
        }

        /// <summary>
        /// The active sets among the definitions, each with its active components and their packages.
        /// </summary>
        public List<ZbiorOpakowan> GetZbiorOpakowan(List<int> idDefinicji)
        {
            using (var db = new FbDbContext(_connString))
            {
                var aktywny = KonwertujFlageBool(true);
                var zbiorcze = (short)RodzajOpakowaniaEnum.Zbiorcze;
                // Only active rows of kind Zbiorcze pass, so ids of simple definitions are
                // dropped. The result is ordered by definition id, not by the order of the given
                // ids.
                var zbiory = db.Opakowania.Where(x => idDefinicji.Contains(x.IdDefinicji) && x.Rodzaj == zbiorcze && x.CzyAktywny == aktywny).OrderBy(x => x.IdDefinicji).ToList();
                // Returning early skips the component and package queries when no set matched.
                if (!zbiory.Any())
                {
                    return new List<ZbiorOpakowan>();
                }

                var idZbiorow = zbiory.Select(x => x.IdDefinicji).ToList();
                // All active components of all matched sets are loaded in one query, ordered by
                // row id so each set's components keep the order in which they were added.
                var skladniki = db.OpakowaniaSkladniki.Where(x => idZbiorow.Contains(x.IdDefZrodla) && x.CzyAktywny == aktywny).OrderBy(x => x.Id).ToList();
                // The packages of every distinct component definition are loaded at once. A null
                // list of kinds allows components of any kind, and a component whose definition is
                // inactive is not among them.
                var opakowaniaSkladnikow = PobierzOpakowania(db, skladniki.Select(x => x.IdDefSkl).Distinct().ToList(), null);

                // Each set picks its own components from the shared list by IdDefZrodla. For sets
                // 4 and 9, the component rows with IdDefZrodla 9 go only to set 9.
                return zbiory.Select(x => OpakowaniaKonwerter.NaZbior(x, skladniki.Where(s => s.IdDefZrodla == x.IdDefinicji).ToList(), opakowaniaSkladnikow)).ToList();
            }
        }

        public List<Opakowanie> GetOpakowania()
        {
            // Passing null for both filters returns every active definition.
            return GetOpakowania(null, null);
        }

        public List<Opakowanie> GetOpakowania(List<RodzajOpakowaniaEnum> tylkoRodzaje)
        {
            return GetOpakowania(null, tylkoRodzaje);
        }

        public List<Opakowanie> GetOpakowania(List<int> idDefinicji)
        {
            return GetOpakowania(idDefinicji, null);
        }

        /// <summary>
        /// The active definitions; a null list of ids or kinds does not narrow the result.
        /// </summary>
        public List<Opakowanie> GetOpakowania(List<int> idDefinicji, List<RodzajOpakowaniaEnum> tylkoRodzaje)
        {
            using (var db = new FbDbContext(_connString))
            {
                return PobierzOpakowania(db, idDefinicji, tylkoRodzaje);
            }
        }

        public void DodajOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                DodajDefinicjeOpakowania(db, opakowanie, idUzytkownika);
                // The helper only adds the new definition to the context, so it is this
                // SaveChanges that writes it.
                db.SaveChanges();
            }
        }

        public void DodajOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // The helper has already assigned the definition id, so the components can refer
                // to it before anything is saved, and they share the definition's creation time.
                var rekord = DodajDefinicjeOpakowania(db, opakowanie, idUzytkownika);
                foreach (var skladnik in opakowanie.Skladniki)
                {
                    db.OpakowaniaSkladniki.Add(OpakowaniaKonwerter.NaSkladnik(skladnik, rekord.IdDefinicji, idUzytkownika, rekord.DataUtworzenia));
                }

                db.SaveChanges();
            }
        }

        public void EdytujOpakowanie(OpakowanieZapis opakowanie, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // A missing or inactive definition throws inside the helper before SaveChanges, so
                // nothing is written.
                EdytujDefinicjeOpakowania(db, opakowanie, idUzytkownika);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The set's components are replaced: the active ones are deactivated and the given ones added.
        /// </summary>
        public void EdytujOpakowanie(ZbiorOpakowanZapis opakowanie, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var rekord = EdytujDefinicjeOpakowania(db, opakowanie, idUzytkownika);
                // The deactivation and the new components both use the definition's modification
                // time, so old and new component rows carry one timestamp. The whole replacement
                // is saved by the single SaveChanges below.
                DezaktywujSkladniki(db, rekord.IdDefinicji, idUzytkownika, rekord.DataModyfikacji);
                foreach (var skladnik in opakowanie.Skladniki)
                {
                    db.OpakowaniaSkladniki.Add(OpakowaniaKonwerter.NaSkladnik(skladnik, rekord.IdDefinicji, idUzytkownika, rekord.DataModyfikacji));
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// The definition and, for a set, its components stay, marked inactive by the user who removed them.
        /// </summary>
        public void UsunOpakowanie(int idDefinicji, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var aktywny = KonwertujFlageBool(true);
                // Every active row with this definition id is deactivated, not just the first one.
                var rekordy = db.Opakowania.Where(x => x.IdDefinicji == idDefinicji && x.CzyAktywny == aktywny).ToList();
                if (!rekordy.Any())
                {
                    throw new InvalidOperationException($"Brak opakowania o id definicji: {idDefinicji}");
                }

                // One timestamp marks the definition rows and their components alike.
                var teraz = DateTime.Now;
                foreach (var rekord in rekordy)
                {
                    rekord.CzyAktywny = KonwertujFlageBool(false);
                    rekord.IdUzytMod = idUzytkownika;
                    rekord.DataModyfikacji = teraz;
                }

                // A simple definition has no component rows, so this step changes nothing for it.
                DezaktywujSkladniki(db, idDefinicji, idUzytkownika, teraz);
                db.SaveChanges();
            }
        }

        public List<WartoscSlownikaNazwa> GetSlownikRodzajowOpakowan()
        {
            return GetWartosciSlownika(SlownikDefionowany.RodzajeOpakowan);
        }

        private List<Opakowanie> PobierzOpakowania(FbDbContext db, List<int> idDefinicji, List<RodzajOpakowaniaEnum> tylkoRodzaje)
        {
            var aktywny = KonwertujFlageBool(true);
            var zapytanie = db.Opakowania.Where(x => x.CzyAktywny == aktywny);
            // A null list leaves the ids unfiltered, while an empty list matches no rows.
            if (idDefinicji != null)
            {
                zapytanie = zapytanie.Where(x => idDefinicji.Contains(x.IdDefinicji));
            }

            if (tylkoRodzaje != null)
            {
                // Kinds are cast to short to match the column type.
                var rodzaje = tylkoRodzaje.Select(x => (short)x).ToList();
                zapytanie = zapytanie.Where(x => rodzaje.Contains(x.Rodzaj));
            }

            var rekordy = zapytanie.OrderBy(x => x.IdDefinicji).ToList();
            // The kind dictionary is read with the same context, so each definition can be given
            // its kind's name.
            var rodzajeOpakowan = WartoscSlownikaKonwerter.KonwertujSkrocone(PobierzAktywneWartosci(db, new List<SlownikDefionowany> { SlownikDefionowany.RodzajeOpakowan }));
            return rekordy.Select(x => OpakowaniaKonwerter.NaOpakowanie(x, rodzajeOpakowan)).ToList();
        }

        /// <summary>
        /// A new definition gets the next definition id, above every id used so far, removed ones included.
        /// </summary>
        private DbModels.Opakowania DodajDefinicjeOpakowania(FbDbContext db, OpakowanieBase opakowanie, int idUzytkownika)
        {
            var teraz = DateTime.Now;
            // The definition id is the largest one in the table plus one, counting inactive rows.
            // With a largest id of 7 the new one is 8, and an empty table gives 1 because the
            // nullable Max returns null.
            var rekord = new DbModels.Opakowania
            {
                DataUtworzenia = teraz,
                DataModyfikacji = teraz,
                IdUzytWpr = idUzytkownika,
                IdUzytMod = idUzytkownika,
                CzyAktywny = KonwertujFlageBool(true),
                IdDefinicji = (db.Opakowania.Max(x => (int?)x.IdDefinicji) ?? 0) + 1
            };
            // The converter fills the remaining fields from the given packaging, after the audit
            // fields set above.
            OpakowaniaKonwerter.Uzupelnij(rekord, opakowanie);
            db.Opakowania.Add(rekord);
            return rekord;
        }

        private DbModels.Opakowania EdytujDefinicjeOpakowania(FbDbContext db, OpakowanieBase opakowanie, int idUzytkownika)
        {
            var aktywny = KonwertujFlageBool(true);
            // Only the active row is edited, in place, so the definition keeps its id and its
            // creation data.
            var rekord = db.Opakowania.FirstOrDefault(x => x.IdDefinicji == opakowanie.IdDefinicji && x.CzyAktywny == aktywny);
            if (rekord == null)
            {
                throw new InvalidOperationException($"Brak opakowania o id definicji: {opakowanie.IdDefinicji}");
            }

            OpakowaniaKonwerter.Uzupelnij(rekord, opakowanie);
            rekord.IdUzytMod = idUzytkownika;
            rekord.DataModyfikacji = DateTime.Now;
            return rekord;
        }

        private void DezaktywujSkladniki(FbDbContext db, int idZbioru, int idUzytkownika, DateTime data)
        {
            var aktywny = KonwertujFlageBool(true);
            // ToList loads the rows before the loop. Each changed component is then written by the
            // caller's SaveChanges with the date it was given.
            foreach (var skladnik in db.OpakowaniaSkladniki.Where(x => x.IdDefZrodla == idZbioru && x.CzyAktywny == aktywny).ToList())
            {
                skladnik.CzyAktywny = KonwertujFlageBool(false);
                skladnik.IdUzytMod = idUzytkownika;
                skladnik.DataModyfikacji = data;
            }
        }
    }
}
