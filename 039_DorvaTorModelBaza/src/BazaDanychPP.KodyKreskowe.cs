/*
 * Reads and writes barcode rows, each tied to an object by its kind (TypObiektu, stored as a
 * short) and its id. Every public method opens its own FbDbContext. Writes end in a single
 * SaveChanges, so the changes from one call are saved together. Removal only marks a row inactive,
 * and every read filters on the active flag, so a removed code drops out of results while its row
 * stays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// Active barcodes of one object.
        /// </summary>
        public List<KodKreskowy> PobierzKodyKreskowe(TypObiektuEnum rodzaj, long idObiektu)
        {
            using (var db = new FbDbContext(_connString))
            {
                // The enum is cast to short before the query because the column holds the kind as
                // a short, so the query compares against a plain local value.
                var typ = (short)rodzaj;
                // The active flag is converted once to the column's stored form and then compared
                // as a value inside the query.
                var aktywny = KonwertujFlageBool(true);
                return KodyKreskoweKonwerter.Konwertuj(db.KodyKreskowe.Where(x => x.TypObiektu == typ && x.IdObiektu == idObiektu && x.CzyAktywny == aktywny).ToList());
            }
        }

        /// <summary>
        /// Active barcodes of every object of the given kinds.
        /// </summary>
        public List<KodKreskowy> PobierzKodyKreskowe(List<TypObiektuEnum> rodzaje)
        {
            using (var db = new FbDbContext(_connString))
            {
                // An empty list of kinds matches no rows and gives an empty result.
                var typy = rodzaje.Select(x => (short)x).ToList();
                var aktywny = KonwertujFlageBool(true);
                return KodyKreskoweKonwerter.Konwertuj(db.KodyKreskowe.Where(x => typy.Contains(x.TypObiektu) && x.CzyAktywny == aktywny).ToList());
            }
        }

        /// <summary>
        /// Active barcodes of the given kind whose code is exactly kod.
        /// </summary>
        private List<KodKreskowy> PobierzKodyKreskowePoKodzie(FbDbContext db, TypObiektuEnum rodzaj, string kod)
        {
            var typ = (short)rodzaj;
            var aktywny = KonwertujFlageBool(true);
            // The code must match exactly, and a code shared by several objects of the kind
            // returns one entry for each of them.
            return KodyKreskoweKonwerter.Konwertuj(db.KodyKreskowe.Where(x => x.TypObiektu == typ && x.Kod == kod && x.CzyAktywny == aktywny).ToList());
        }

        public bool SpradzCzyJestKod(TypObiektuEnum rodzaj, string kod)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Only active codes count here, so a removed code is not reported and can be added
                // again.
                return PobierzKodyKreskowePoKodzie(db, rodzaj, kod).Any();
            }
        }

        public void DodajKodKreskowy(List<KodKreskowyZapis> noweKody, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // Each new code is only added to the context in this loop. Nothing reaches the
                // database until the SaveChanges after it, so the whole list is saved in one call,
                // and an empty list saves nothing.
                foreach (var nowyKod in noweKody)
                {
                    db.KodyKreskowe.Add(NowyRekordKodu(nowyKod, idUzytkownika));
                }

                db.SaveChanges();
            }
        }

        public void DodajKodKreskowy(KodKreskowyZapis nowyKod, int idUzytkownika)
        {
            // A single code goes through the list version, so both overloads take the same path
            // and save the same way.
            DodajKodKreskowy(new List<KodKreskowyZapis> { nowyKod }, idUzytkownika);
        }

        public void EdytujKodKreskowy(KodKreskowy edytowany, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                // The row is found by its record id whether it is active or not, and a missing row
                // is an error rather than a silent no-op.
                var rekord = db.KodyKreskowe.FirstOrDefault(x => x.Id == edytowany.IdRekordu);
                if (rekord == null)
                {
                    throw new InvalidOperationException($"Brak kodu kreskowego o id: {edytowany.IdRekordu}");
                }

                rekord.IdKodu = edytowany.IdKodu;
                rekord.IdObiektu = edytowany.IdObiektu;
                rekord.TypObiektu = (short)edytowany.TypObiektu;
                rekord.Kod = edytowany.Kod;
                // CzyAktywny, DataUtworzenia and IdUzytWpr are left as they were, so editing keeps
                // the creator and does not bring a removed code back.
                rekord.IdUzytMod = idUzytkownika;
                rekord.DataModyfikacji = DateTime.Now;

                db.SaveChanges();
            }
        }

        /// <summary>
        /// The row stays, marked inactive by the user who removed it.
        /// </summary>
        public void UsunKodKreskowy(long idRekordu, int idUzytkownika)
        {
            using (var db = new FbDbContext(_connString))
            {
                var rekord = db.KodyKreskowe.FirstOrDefault(x => x.Id == idRekordu);
                if (rekord == null)
                {
                    throw new InvalidOperationException($"Brak kodu kreskowego o id: {idRekordu}");
                }

                rekord.CzyAktywny = KonwertujFlageBool(false);
                rekord.IdUzytMod = idUzytkownika;
                rekord.DataModyfikacji = DateTime.Now;

                db.SaveChanges();
            }
        }

        private static DbModels.KodyKreskowe NowyRekordKodu(KodKreskowyZapis kod, int idUzytkownika)
        {
            // One timestamp is taken, so a new row's creation and modification times are equal.
            var teraz = DateTime.Now;
            return new DbModels.KodyKreskowe
            {
                DataUtworzenia = teraz,
                DataModyfikacji = teraz,
                IdUzytWpr = idUzytkownika,
                IdUzytMod = idUzytkownika,
                CzyAktywny = KonwertujFlageBool(true),
                IdKodu = kod.IdKodu,
                IdObiektu = kod.IdObiektu,
                TypObiektu = (short)kod.TypObiektu,
                Kod = kod.Kod
            };
        }
    }
}
