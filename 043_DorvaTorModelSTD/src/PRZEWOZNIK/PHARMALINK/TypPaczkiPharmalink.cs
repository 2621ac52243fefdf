/*
 * Package kinds numbered 0 to 4 with Polish display names as Description; Dokument is the default.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    public enum TypPaczkiPharmalink
    {
        [Description("Dokument")]
        Dokument,
        [Description("Karton")]
        Karton,
        [Description("Lodówka")]
        Lodowka,
        [Description("Półpaleta")]
        Polpaleta,
        [Description("Paleta")]
        Paleta
    }
}
