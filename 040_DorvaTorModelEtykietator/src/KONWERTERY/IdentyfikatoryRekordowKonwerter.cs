/*
 * Gathers the Id and Numer of the main record, and of each additional record in a fetched set,
 * into one identifiers object; the additional ones keep their source order.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POBIERANIE;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public class IdentyfikatoryRekordowKonwerter
    {
        public static IdentyfikatoryRekordow OdczytajIdentyfikatoryObiektow(PobraneRekordy pobraneRekordy)
        {
            var identyfikatory = new IdentyfikatoryRekordow();

            identyfikatory.Glowny = new IdentyfikatoryRekordu();
            identyfikatory.Glowny.Id = pobraneRekordy.RekordGlowny.Parametry.IdObiektu;
            identyfikatory.Glowny.Numer = pobraneRekordy.RekordGlowny.Parametry.NumerObiektu;

            // With no additional records nothing is appended, so Dodatkowe stays as the new object
            // created it.
            if (pobraneRekordy.RekordyDodatkowe.Any())
            {
                foreach (var r in pobraneRekordy.RekordyDodatkowe)
                {
                    var dodatkowy = new IdentyfikatoryRekordu();
                    dodatkowy.Id = r.Parametry.IdObiektu;
                    dodatkowy.Numer = r.Parametry.NumerObiektu;
                    identyfikatory.Dodatkowe.Add(dodatkowy);
                }
            }

            return identyfikatory;
        }

    }
}
