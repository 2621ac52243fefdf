/*
 * Envelope or parcel, implicitly 0 and 1, so Koperta is the default.
 */
namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS
{
    public enum TypPaczkiDhlParcelShop
    {
        Koperta,
        Paczka
    }
}
