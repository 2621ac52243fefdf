/*
 * Two-member enum whose members carry Polish display text through System.ComponentModel
 * Description attributes.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.WYDANIA.ENUMS
{
    public enum RealizujBrakiJako
    {
        [Description("Rozchód wewnętrzny")]
        RW = 0,

        [Description("Przesunięcie międzymagazynowe")]
        MM = 1,
    }
}
