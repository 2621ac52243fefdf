/*
 * Stores automation events as rows of the AutomatLog table and reads or deletes them by group
 * guid. Each public method opens its own FbDbContext from the stored connection string and
 * disposes it before returning, so the connection string is the only state kept between calls.
 * DodajZdarzenie maps an InformacjaOZdarzeniu onto an AutomatLog row, and KonwertujZdarzenie maps
 * rows back. Along the way the success flag becomes the text "1" or "0" and the task kind becomes
 * a short.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Automat.MODEL;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model.Baza;
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Automat
{
    public class HistoriaAutomat : IZapisZdarzenia
    {
        private readonly string _connectionString;

        public HistoriaAutomat(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Adds exactly one row per call and saves it at once. Id is not set here, so the stored
        /// row gets it from the context or database.
        /// </summary>
        public void DodajZdarzenie(InformacjaOZdarzeniu zdarzenie)
        {
            using (var f = new FbDbContext(_connectionString))
            {
                var tmp = new AutomatLog();
                tmp.DataWykonania = zdarzenie.Data;
                tmp.GuidGrupy = zdarzenie.GuidGrupy;
                // Before storing, the group name goes through Przytnij with a limit of 255 and the
                // message with a limit of 3000.
                tmp.NazwaGrupy = StringUtilsStd.Przytnij(zdarzenie.NazwaGrupy, 255);
                tmp.GuidZadania = zdarzenie.GuidZadania;
                tmp.GuidWykonania = zdarzenie.GuidWykonania;
                tmp.GuidUstawienia = zdarzenie.GuidUstawienia;
                // The enum is stored as a short and cast back in KonwertujZdarzenie, so the round
                // trip holds only for values that fit in a short.
                tmp.RodzajZadania = (short) zdarzenie.RodzajZadania;
                // Only "1" reads back as success in KonwertujZdarzenie, so any other stored text
                // is read as a failure.
                tmp.CzySukces = zdarzenie.CzySukces ? "1" : "0";
                tmp.Wiadomosc = StringUtilsStd.Przytnij(zdarzenie.Wiadomosc, 3000);

                f.AutomatLog.Add(tmp);
                f.SaveChanges();
            }
        }

        public List<InformacjaOZdarzeniu> PobierzDlaGrupy(string guidGrupy)
        {
            using (var f = new FbDbContext(_connectionString))
            {
                // Sorted by Id descending, so rows with Ids 3, 7 and 5 come back as 7, 5, 3.
                var rekordy = f.AutomatLog.Where(x => x.GuidGrupy == guidGrupy)
                    .OrderByDescending(x => x.Id)
                    .ToList();

                // ToList gives an empty list rather than null when nothing matches, so an unknown
                // guid returns a new empty list.
                if (rekordy == null || !rekordy.Any())
                {
                    return new List<InformacjaOZdarzeniu>();
                }


                return KonwertujZdarzenie(rekordy);

            }
        }

        /// <summary>
        /// Loads every row of the group before removing them. If no row matches, SaveChanges runs
        /// with nothing to delete.
        /// </summary>
        public void UsunZdarzeniaGrupy(string guidGrupy)
        {
            using (var f = new FbDbContext(_connectionString))
            {
                var rekordy = f.AutomatLog.Where(x => x.GuidGrupy == guidGrupy)
                    .ToList();

                f.AutomatLog.RemoveRange(rekordy);
                f.SaveChanges();
            }
        }



        /// <summary>
        /// Keeps the input order and copies Id, which DodajZdarzenie never sets on its input.
        /// </summary>
        private List<InformacjaOZdarzeniu> KonwertujZdarzenie(List<AutomatLog> rekordy)
        {
            var rv = new List<InformacjaOZdarzeniu>();

            foreach (var rekord in rekordy)
            {
                var el = new InformacjaOZdarzeniu();
                el.GuidGrupy = rekord.GuidGrupy;
                el.NazwaGrupy = rekord.NazwaGrupy;
                el.Data = rekord.DataWykonania;
                el.Id = rekord.Id;
                el.GuidZadania = rekord.GuidZadania;
                el.GuidUstawienia = rekord.GuidUstawienia;
                el.GuidWykonania = rekord.GuidWykonania;
                el.CzySukces = rekord.CzySukces == "1";
                el.Wiadomosc = rekord.Wiadomosc;
                el.RodzajZadania = (RodzajZadania) rekord.RodzajZadania;
                rv.Add(el);
            }


            return rv;
        }
    }
}
