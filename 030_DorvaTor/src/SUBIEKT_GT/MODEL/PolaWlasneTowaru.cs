/*
 * Serializable holder for eight free-text custom fields of a Subiekt GT product, with a
 * parameterless constructor.
 */
using System;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    [Serializable]
    public class PolaWlasneTowaru
    {
        public PolaWlasneTowaru()
        {

        }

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
