/*
 * InPost parcel kinds numbered 1 to 3; the value 0 matches none of them.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
namespace DorvaTor.Model.PRZEWOZNIK.INPOST.ENUMS
{
    public enum RodzajPaczkiInPost 
    {
        Koperta = 1, Paczka = 2, Paleta= 3
    }
}
