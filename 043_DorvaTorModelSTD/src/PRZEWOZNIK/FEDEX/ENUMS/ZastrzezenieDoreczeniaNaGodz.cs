/*
 * Time-window choices from 1; Description holds the window text, empty for Brak.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum ZastrzezenieDoreczeniaNaGodz
    {
        [Description("")]
        Brak = 1,
        [Description("17-19")]
        Zd_17_19 = 2,
        [Description("19-22")]
        Zd_19_22 = 3
    }
}
