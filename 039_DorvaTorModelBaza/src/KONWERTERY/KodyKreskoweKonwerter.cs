/*
 * Maps stored barcode rows to KodKreskowy models, either one row at a time or as a list that keeps
 * the input order.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using DorvaTor.ModelSTD.KODY_KRESKOWE.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    internal class KodyKreskoweKonwerter
    {
        public static List<KodKreskowy> Konwertuj(List<KodyKreskowe> rekordy)
        {
            // Null or empty input gives a new empty list, never null.
            if (!rekordy?.Any() ?? true)
            {
                return new List<KodKreskowy>();
            }

            List<KodKreskowy> listaWynikowa = new List<KodKreskowy>();
            foreach (var db in rekordy)
            {
                // This resolves to the single-row overload, which has no null check, so a null
                // element throws NullReferenceException.
                KodKreskowy paczka = Konwertuj(db);
                listaWynikowa.Add(paczka);
            }

            return listaWynikowa;
        }

        public static KodKreskowy Konwertuj(DbModels.KodyKreskowe row)
        {
            return new ModelSTD.KODY_KRESKOWE.KodKreskowy()
            {
                IdRekordu = row.Id,
                IdKodu  = row.IdKodu,
                Kod = row.Kod,
                TypObiektu = (TypObiektuEnum)(int)row.TypObiektu,
                IdObiektu = row.IdObiektu
            };
        }
    }
}
