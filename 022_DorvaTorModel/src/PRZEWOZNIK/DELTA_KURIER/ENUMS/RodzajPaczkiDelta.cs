/*
 * Parcel kind, envelope, parcel or pallet, numbered 1 to 3 with no zero member.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS
{
    public enum RodzajPaczkiDelta
    {
        Koperta = 1,
        Paczka = 2, 
        Paleta = 3
    }
}
