/*
 * Parcel kinds, which ParcelItemKonwerter maps to TypPaczkiWza in both directions.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI.ENUMS
{
    public enum PackageType
    {
        PACKAGE,
        DOX,
        PALLET
    }
}
