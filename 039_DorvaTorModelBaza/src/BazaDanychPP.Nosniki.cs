using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.Baza.KONWERTERY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.NOSNIKI;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The documents linked to the carriers, one entry per link, each with its carrier's id.
        /// </summary>
        private List<DokumentDoNosnika> PobierzDokumentyDoNosnika(FbDbContext db, List<int> idNosnikow)
        {
            var przypisania = db.MagNosnik2Dok.Where(x => idNosnikow.Contains(x.IdNosnika)).ToList();
            if (!przypisania.Any())
            {
                return new List<DokumentDoNosnika>();
            }

            var wydania = new List<MagWydania>();
            foreach (var grupa in przypisania.Select(x => x.IdDokumentu).Distinct().ToList().PodzielNaGrupy(1500))
            {
                wydania.AddRange(db.MagWydania.Where(x => grupa.Identyfikatory.Contains(x.Id)).ToList());
            }

            return MagNosnik2DokKonwerter.KonwertujNaDokumentDoNosnika(przypisania, wydania);
        }

        /// <summary>
        /// The goods lying in the carriers, each with its carrier's id.
        /// </summary>
        private List<TowarWNosniku> PobierzTowaryDoNosnika(FbDbContext db, List<int> idNosnikow)
        {
            return MagNosnik2TowKonwerter.Konwertuj(db.MagNosnik2Tow.Where(x => idNosnikow.Contains(x.IdNosnik)).ToList());
        }
    }
}
