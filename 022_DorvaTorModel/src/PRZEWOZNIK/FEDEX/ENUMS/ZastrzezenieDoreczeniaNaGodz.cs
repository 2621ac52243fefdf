/*
 * Hour-window restriction with values 1 to 3. Each Description holds the window text, and Brak's
 * text is empty.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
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
