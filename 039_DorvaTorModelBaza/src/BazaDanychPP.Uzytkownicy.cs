/*
 * Looks up users by code, by id, by a list of ids, or by group membership, opening a new
 * FbDbContext for each call. The rows are turned into Uzytkownik or DaneUzytkownika by
 * UzytkownikKonwerter.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// Whatever its active flag: no match gives null, several users with the code throw.
        /// </summary>
        public Uzytkownik PobierzUzytkownikaPoKodzie(string kod)
        {
            using (var db = new FbDbContext(_connString))
            {
                // All matches are loaded rather than just the first one, so that duplicate codes
                // are detected instead of one being picked at random.
                var rekordy = db.Uzytkownik.Where(x => x.Kod == kod).ToList();
                if (rekordy.Count > 1)
                {
                    throw new KomunikatException($"Zbyt wielu użytkowników o kodzie '{kod}' - {rekordy.Count}");
                }

                return UzytkownikKonwerter.NaUzytkownika(rekordy.FirstOrDefault());
            }
        }

        /// <summary>
        /// Null when no user has this id.
        /// </summary>
        public DaneUzytkownika PobierzUzytkownikaPoId(int id)
        {
            using (var db = new FbDbContext(_connString))
            {
                return UzytkownikKonwerter.NaDaneUzytkownika(db.Uzytkownik.FirstOrDefault(x => x.Id == id));
            }
        }

        public List<DaneUzytkownika> PobierzDaneUzytkownikow(List<int> idUzytkownikow)
        {
            // A null or empty list returns an empty result without opening a connection.
            if (idUzytkownikow == null || !idUzytkownikow.Any())
            {
                return new List<DaneUzytkownika>();
            }

            using (var db = new FbDbContext(_connString))
            {
                var rekordy = new List<DbModels.Uzytkownik>();
                // Duplicate ids are removed first. The ids are then queried in groups built by
                // IntUtils.PodzielNaGrupy with a group size of 1500, so no single query carries
                // the whole id list in its Contains.
                foreach (var grupa in IntUtils.PodzielNaGrupy(idUzytkownikow.Distinct().ToList(), 1500))
                {
                    rekordy.AddRange(db.Uzytkownik.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList());
                }

                // The result follows the order of the grouped queries, not the order of
                // idUzytkownikow.
                return UzytkownikKonwerter.NaDaneUzytkownika(rekordy);
            }
        }

        /// <summary>
        /// The users assigned to the group (Uzytkownik2Grupa).
        /// </summary>
        public List<DaneUzytkownika> PobierzDaneUzytkownikowZGrupy(int idGrupy)
        {
            using (var db = new FbDbContext(_connString))
            {
                // The join runs in the database and yields one user row per assignment row, so a
                // user assigned twice to the group appears twice.
                var rekordy = db.Uzytkownik2Grupa.Where(x => x.IdGrupy == idGrupy)
                    .Join(db.Uzytkownik, przypisanie => przypisanie.IdUzytkownika, uzytkownik => uzytkownik.Id, (przypisanie, uzytkownik) => uzytkownik)
                    .ToList();

                return UzytkownikKonwerter.NaDaneUzytkownika(rekordy);
            }
        }
    }
}
