/*
 * DHL 24 package kinds Koperta, Paczka and Paleta, implicitly numbered 0 to 2.
 */
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.PRZEWOZNIK.DHL.ENUMS
{
    public enum TypPaczkiDhl24
    {
        Koperta, Paczka, Paleta
    }
}
