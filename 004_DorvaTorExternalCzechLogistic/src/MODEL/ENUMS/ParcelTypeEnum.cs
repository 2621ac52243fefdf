/*
 * Parcel types for Czech Logistic; the converter sends the member name as text.
 */
namespace DorvaTor.External.CzechLogistic.MODEL.ENUMS
{
    public enum ParcelTypeEnum
    {
        parcel,
        office,
        point,
        pallet,
        halfpalle0t,
        letter,
        balikdobalikovny,
        baliknapostu,
        geispoint
    }
}
