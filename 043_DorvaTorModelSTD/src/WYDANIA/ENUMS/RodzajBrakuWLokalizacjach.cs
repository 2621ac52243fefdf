/*
 * Three-member enum numbered 0 to 2, with a Polish display label on each member through
 * Description attributes.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RodzajBrakuWLokalizacjach
    {
        [Description("Brak")]
        Brak = 0,

        [Description("Częściowy")]
        Czesciowy = 1,

        [Description("Całkowity")]
        Calkowity = 2,
    }
}
