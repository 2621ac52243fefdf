/*
 * JAS payer codes Zleceniodawca = 3 and Odbiorca = 2; no member holds 0 or 1.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.JAS.ENUMS
{
    public enum PlatnikJasEnum         {

        Zleceniodawca = 3,  Odbiorca = 2

    }
}
