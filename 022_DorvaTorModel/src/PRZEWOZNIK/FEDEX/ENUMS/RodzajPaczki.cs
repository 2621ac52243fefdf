/*
 * FedEx parcel kinds numbered 1 to 3; an unset field holds 0, which names no member.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.FEDEX.ENUMS
{
    public enum RodzajPaczki 
    {
        Koperta = 1, Paczka  = 2, Paleta = 3
    }
}
