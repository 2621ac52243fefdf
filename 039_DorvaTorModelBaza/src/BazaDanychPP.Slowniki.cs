/*
 * Reads the active values of one or more dictionaries, always through PobierzAktywneWartosci, and
 * hands them to WartoscSlownikaKonwerter in the shape each caller needs.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The active values of one dictionary.
        /// </summary>
        public List<WartoscSlownikaNazwa> GetWartosciSlownika(SlownikDefionowany slownik)
        {
            using (var db = new FbDbContext(_connString))
            {
                return WartoscSlownikaKonwerter.KonwertujSkrocone(PobierzAktywneWartosci(db, new List<SlownikDefionowany> { slownik }));
            }
        }

        /// <summary>
        /// The active values of several dictionaries, each knowing its dictionary (IdSlownika).
        /// </summary>
        public List<WartoscSlownikaNazwaOpisId> GetWartosciSlownikow(List<SlownikDefionowany> slowniki)
        {
            using (var db = new FbDbContext(_connString))
            {
                return WartoscSlownikaKonwerter.KonwertujNazwaOpisId(PobierzAktywneWartosci(db, slowniki));
            }
        }

        private List<WartoscSlownikaNazwaOpis> GetWartosciSlownikaNazwaOpis(FbDbContext db, SlownikDefionowany slownik)
        {
            return WartoscSlownikaKonwerter.KonwertujNazwaOpis(PobierzAktywneWartosci(db, new List<SlownikDefionowany> { slownik }));
        }

        private static List<DbModels.SloWartosc> PobierzAktywneWartosci(FbDbContext db, List<SlownikDefionowany> slowniki)
        {
            // The enum values are cast to int and used as dictionary ids, so each
            // SlownikDefionowany member must equal its dictionary's IdSlownika.
            var idSlownikow = slowniki.Select(x => (int)x).ToList();
            var aktywna = KonwertujFlageBool(true);
            // Values are ordered by row id, so they come back in the order they were added, and an
            // empty list of dictionaries matches no rows.
            return db.SloWartosc.Where(x => idSlownikow.Contains(x.IdSlownika) && x.CzyAktywny == aktywna).OrderBy(x => x.Id).ToList();
        }
    }
}
