/*
 * Holds one mapping between an Allegro method's identifier and name and a local export method.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.ALLEGRO
{
    public class MapowanieMetody
    {
        public string IdAllegro { get; set; }
        public string NazwaAllegro { get; set; }
        public MetodaEksportuEnum Metoda { get; set; }
    }
}
