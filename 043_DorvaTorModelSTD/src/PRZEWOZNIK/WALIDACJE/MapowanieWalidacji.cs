using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE
{
    /// <summary>
    /// Reguła walidacji przesyłki przypisana do metody eksportu i konta: rodzaj reguły i jej
    /// graniczna wartość (Parametr1).
    /// </summary>
    [Serializable]
    public class MapowanieWalidacji
    {
        public MetodaEksportuEnum Metoda { get; set; }
        public string GuidKonta { get; set; }
        public RegulaWalidacji Regula { get; set; }
        public decimal Parametr1 { get; set; }
    }
}
