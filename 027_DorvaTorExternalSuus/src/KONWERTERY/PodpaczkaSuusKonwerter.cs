/*
 * Converts one PodpaczkaSuus into an API Package for the SUUS carrier request, copying each field
 * across.
 */
namespace DorvaTor.External.Suus.KONWERTERY {
    using DorvaTor.External.Suus.API;
    using DorvaTor.Model.PRZEWOZNIK.SUUS;

    public class PodpaczkaSuusKonwerter 
    {
        /// <summary>
        /// The podpaczka argument is dereferenced without a null check, so passing null throws
        /// NullReferenceException.
        /// </summary>
        public static Package GetPaczka(PodpaczkaSuus podpaczka) 
        {
            // Waga is assigned unchanged. The other counts and dimensions pass through ToString,
            // and CzyPietrowanie becomes "1" when true and "0" when false.
            return new Package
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
