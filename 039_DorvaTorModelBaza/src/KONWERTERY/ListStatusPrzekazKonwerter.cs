/*
 * Converts ListStatusPrzekaz database rows into StanObslugiStatusu objects, each describing one
 * attempt to pass on a status change. Konwertuj handles the list and hands each row to
 * KonwertujNaPojedynczy.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListStatusPrzekazKonwerter
    {
        public static List<StanObslugiStatusu> Konwertuj(List<ListStatusPrzekaz> rekordy)
        {
            // A null or empty input gives a new empty list, never null.
            if (rekordy == null || !rekordy.Any())
            {
                return new List<StanObslugiStatusu>();
            }

            List<StanObslugiStatusu> zwrot = new List<StanObslugiStatusu>();
            foreach (ListStatusPrzekaz rekordStatus in rekordy)
            {
                // A null row becomes a null entry, so the result has as many items as the input.
                StanObslugiStatusu poKonwersji = KonwertujNaPojedynczy(rekordStatus);
                zwrot.Add(poKonwersji);
            }

            return zwrot;
        }

        private static StanObslugiStatusu KonwertujNaPojedynczy(ListStatusPrzekaz rekord)
        {
            if (rekord == null)
            {
                return null;
            }

            // Null dates become DateTime.MinValue, and IdMechanizmu is cast to the enum by number.
            // CzySukces is true only for the exact string "1", so null, "0" or any other text give
            // false.
            return new StanObslugiStatusu()
            {
                Id = rekord.Id,
                IdZmianyStatusu = rekord.IdZmiany,
                IdZrodloStan = rekord.IdZrodloStan,
                DataProby = rekord.DataProby ?? System.DateTime.MinValue,
                DataPrzekazania = rekord.DataPrzekazania ?? System.DateTime.MinValue,
                Mechanizm = (MechanizmObslugiStatusu)rekord.IdMechanizmu,
                Wiadomosc = rekord.Wiadomosc,
                CzySukces = rekord.CzyPrzekazano == "1"
            };
        }
    }
}
