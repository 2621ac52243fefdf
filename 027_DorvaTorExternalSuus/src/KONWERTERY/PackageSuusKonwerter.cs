/*
 * Converts one sub-package into the service's Package, turning count, dimension and returnable
 * figures into text while the weight keeps its own type.
 */
using DorvaTor.External.Suus.API;
using DorvaTor.Model.PRZEWOZNIK.SUUS;

namespace DorvaTor.External.Suus.KONWERTERY
{
    public class PackageSuusKonwerter
    {
        public static Package GetPaczka(PodpaczkaSuus podpaczka)
        {
            // Stacking is sent as "1" when allowed and "0" otherwise.
            return new Package()
            {
                symbol = podpaczka.SymbolOpakowania.ToString(),
                quantity = podpaczka.LiczbaOpakowan.ToString(),
                weightKg = podpaczka.Waga,
                lenghtCm = podpaczka.Dlugosc.ToString(),
                widthCm = podpaczka.Szerokosc.ToString(),
                heightCm = podpaczka.Wysokosc.ToString(),
                returnable = podpaczka.LiczbaOpZwrotnych.ToString(),
                stackable = podpaczka.CzyPietrowanie ? "1" : "0"
            };
        }
    }
}
