/*
 * Day restriction with Brak = 1 and Sobota = 2; the value 0 names no member.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum ZastrzezenieDoreczeniaNaDzien 
    {
        Brak = 1, Sobota = 2
    }
}
