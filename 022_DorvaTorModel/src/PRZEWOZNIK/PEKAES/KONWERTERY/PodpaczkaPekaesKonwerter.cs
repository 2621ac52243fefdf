/*
 * Turns one Opakowanie into a PodpaczkaPekaes. It copies the weight, divides each of the three
 * dimensions by 100 and always sets the package count to 1. The caller supplies the packaging
 * symbol. A null opakowanie or Wymiary throws a NullReferenceException.
 */
using DorvaTor.Model.PRZEWOZNIK.PEKAES.KONWERTERY;
using DorvaTor.ModelSTD.OPAKOWANIA;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES.KONWERTERY
{
    public class PodpaczkaPekaesKonwerter
    {
        public static PodpaczkaPekaes Konwertuj(Opakowanie opakowanie, string symbolOpakowania)
        {
            var pekaescPodpaczka = new PodpaczkaPekaes()
            {
                SymbolOpakowania = symbolOpakowania,
                Waga = opakowanie.Waga,
                Dlugosc = opakowanie.Wymiary.Dlugosc / 100,
                Szerokosc = opakowanie.Wymiary.Szerokosc / 100,
                Wysokosc = opakowanie.Wymiary.Wysokosc / 100,
                LiczbaOpakowan = 1
            };
            // This runs only after every field above is assigned, so it works on the already
            // divided dimensions.
            pekaescPodpaczka.PrzeliczWartosciCalkowite();
            return pekaescPodpaczka;
        }
    }
}
