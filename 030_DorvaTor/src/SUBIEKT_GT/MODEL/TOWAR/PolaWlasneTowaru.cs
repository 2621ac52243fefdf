/*
 * Holds eight plain custom text fields of an item, which TowarSubiektGt reads when an attribute
 * asks for TowarPole1 to TowarPole8.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL.TOWAR
{
    /// <summary>
    /// Standardowe pola własne towaru
    /// </summary>
    [Serializable]
    public class PolaWlasneTowaru
    {
        public string Pole1 { get; set; }
        public string Pole2 { get; set; }
        public string Pole3 { get; set; }
        public string Pole4 { get; set; }
        public string Pole5 { get; set; }
        public string Pole6 { get; set; }
        public string Pole7 { get; set; }
        public string Pole8 { get; set; }
    }
}
