/*
 * Builds a PodpaczkaDPD from an Opakowanie by passing its weight and three dimensions through
 * WGoreDoCalkowitej, casting the weight result to decimal.
 */
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.DPD.KONWERTERY
{
    public static class PaczkaDoDpdKonwerter
    {
        /// <summary>
        /// Przygotowanie definicji przesyłki na potrzeby DPD
        /// </summary>
        public static PodpaczkaDPD Konwertuj(Opakowanie opakowanie)
        {
            // Only these four properties are set, so Id, Numer, IdDPD and the rest keep their
            // defaults of 0 or null.
            return new PodpaczkaDPD()
            {
                Waga = (decimal)opakowanie.Waga.WGoreDoCalkowitej(),
                Dlugosc = opakowanie.Wymiary.Dlugosc.WGoreDoCalkowitej(),
                Szerokosc = opakowanie.Wymiary.Szerokosc.WGoreDoCalkowitej(),
                Wysokosc = opakowanie.Wymiary.Wysokosc.WGoreDoCalkowitej(),
            };
        }
    }
}
