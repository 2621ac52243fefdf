using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY
{
    /// <summary>
    /// Konwerter klasy z modelu standardu paczki
    /// do klasy paczkiPocztyPolskiej, celem wysłania
    /// paczki do Poczty Polskej.
    /// </summary>
    public class PaczkaPocztykonwerter
    {
        /// <summary>
        /// Maps a generic package to the postal parcel format; each dimension is rounded up to a
        /// whole number, so a 30.2 length is sent as 31. Mass and the non-standard flag pass
        /// through unchanged.
        /// </summary>
        public static PodpaczkaPoczty Konwertuj(Opakowanie opakowanie)
        {
            return new PodpaczkaPoczty
            {
                Niestandard = opakowanie.CzyNiestandard,
                Masa = opakowanie.Waga,
                Dlugosc = opakowanie.Wymiary.Dlugosc.WGoreDoCalkowitej(),
                Szerokosc = opakowanie.Wymiary.Szerokosc.WGoreDoCalkowitej(),
                Wysokosc = opakowanie.Wymiary.Wysokosc.WGoreDoCalkowitej()
            };
        }
    }
}
