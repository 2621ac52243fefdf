/*
 * Reads and writes carrier types (MagTypNosnik) one short-lived FbDbContext per call, converting
 * rows to TypNosnika for reading. Adding and editing both fill the row through
 * UzupelnijTypNosnika, so the two paths write the same columns and stamp the same modifier.
 * Deletion only clears CzyAktywny, and only the list read filters on that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.MAGAZYN.KONTENERY;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active types; a deleted type stays in the table with CzyAktywny "0" (see UsunTypNosnika).
        /// </summary>
        public List<TypNosnika> PobierzTypyNosnika()
        {
            using (var db = new FbDbContext(_connString))
            {
                // The first ToList runs the filtered query in the database; the conversion to
                // TypNosnika then runs in memory on the loaded rows.
                return db.MagTypNosnik.Where(x => x.CzyAktywny == "1").ToList().Select(TypNosnikaKonwerter.Get).ToList();
            }
        }

        /// <summary>
        /// Null when no type has this id.
        /// </summary>
        public TypNosnika PobierzTypNosnika(int id)
        {
            using (var db = new FbDbContext(_connString))
            {
                // There is no CzyAktywny filter here, so a type deleted by UsunTypNosnika is still
                // found by its id.
                var typ = db.MagTypNosnik.FirstOrDefault(x => x.Id == id);
                if (typ == null)
                {
                    return null;
                }

                return TypNosnikaKonwerter.Get(typ);
            }
        }

        /// <summary>
        /// The id the database gives the new type is written back into nowyTyp.
        /// </summary>
        public void DodajTypNosnika(TypNosnikaDoEdycji nowyTyp, int getIdZalogowanego)
        {
            using (var db = new FbDbContext(_connString))
            {
                var typ = new MagTypNosnik();
                typ.CzyAktywny = "1";
                typ.IdUzytWpr = getIdZalogowanego;
                typ.DataUtworzenia = DateTime.Now;
                // UzupelnijTypNosnika also sets IdUzytMod and DataModyfikacji, so a new row gets
                // the same user as creator and as modifier.
                UzupelnijTypNosnika(typ, nowyTyp, getIdZalogowanego);
                db.MagTypNosnik.Add(typ);
                db.SaveChanges();
                // The id is read after SaveChanges, once the database has filled in the generated
                // key.
                nowyTyp.Id = typ.Id;
            }
        }

        public void EdytujTypNosnika(TypNosnikaDoEdycji edytowanyNosnik, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // There is no active-flag check, so an inactive type can still be edited; only a
                // missing id throws.
                var typ = db.MagTypNosnik.FirstOrDefault(x => x.Id == edytowanyNosnik.Id);
                if (typ == null)
                {
                    throw new InvalidOperationException($"Nie ma w bazie typu nośnika o id: {edytowanyNosnik.Id}");
                }

                UzupelnijTypNosnika(typ, edytowanyNosnik, idUzytkownika);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The type is marked inactive rather than removed, so carriers of this type keep it.
        /// </summary>
        public void UsunTypNosnika(int idNosnika, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var typ = db.MagTypNosnik.FirstOrDefault(x => x.Id == idNosnika);
                if (typ == null)
                {
                    throw new InvalidOperationException($"Nie ma w bazie typu nośnika o id: {idNosnika}");
                }

                // Only the active flag changes; CzyWidoczny and the other columns keep their
                // values.
                typ.CzyAktywny = "0";
                typ.IdUzytMod = idUzytkownika;
                typ.DataModyfikacji = DateTime.Now;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// This helper is shared by DodajTypNosnika and EdytujTypNosnika. It changes only tracked
        /// properties; the caller's SaveChanges writes them.
        /// </summary>
        private static void UzupelnijTypNosnika(MagTypNosnik typ, TypNosnikaDoEdycji dane, int idUzytkownika)
        {
            typ.IdUzytMod = idUzytkownika;
            typ.DataModyfikacji = DateTime.Now;
            typ.CzyWidoczny = KonwertujFlageBool(dane.CzyWidoczny);
            typ.Nazwa = dane.Nazwa;
            typ.Producent = dane.Producent;
            typ.Model = dane.Model;
            typ.DopLadownosc = dane.DopuszczalnaLadownosc;
            typ.DopObjetosc = dane.DopuszczalnaObjetosc;
            typ.DopWysokosc = dane.DopuszczalnaWysokosc;
            typ.Waga = dane.Waga;
            // When WymiaryWewnetrzne is null, all three inner dimension columns are set to null,
            // including on an edit that had values before.
            typ.WwDlugosc = dane.WymiaryWewnetrzne?.Dlugosc;
            typ.WwSzerokosc = dane.WymiaryWewnetrzne?.Szerokosc;
            typ.WwWysokosc = dane.WymiaryWewnetrzne?.Wysokosc;
        }
    }
}
