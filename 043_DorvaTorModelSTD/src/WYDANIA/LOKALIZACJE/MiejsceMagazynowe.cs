using DorvaTor.ModelSTD.WYDANIA.ENUMS;

namespace DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE
{
    /// <summary>
    /// Lokalizacja towaru: kod miejsca w danej strefie.
    /// </summary>
    public class MiejsceMagazynowe
    {
        public string Kod { get; set; }
        public RodzajStrefy RodzajStrefy { get; set; }
    }
}
