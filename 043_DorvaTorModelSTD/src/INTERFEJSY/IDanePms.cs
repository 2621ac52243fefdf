/*
 * Four settable properties: the IdPms and NumerPms strings, the Zrodlo value Pms and the NazwaBazy
 * string.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IDanePms
    {
        string IdPms { get; set; }
        Zrodlo Pms { get; set; }
        string NumerPms { get; set; }
        string NazwaBazy { get; set; }
    }
}
