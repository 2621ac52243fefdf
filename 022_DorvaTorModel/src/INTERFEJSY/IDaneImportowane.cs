/*
 * Settable source descriptors: the Zrodlo kind, an integer id, a database name and a number.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IDaneImportowane
    {
        Zrodlo Zrodlo { get; set; }
        int IdZrodla { get; set; }
        string ZrodloNazwaBazy { get; set; }
        string NumerZrodla { get; set; }
    }
}
