/*
 * Delivery kinds that KonwertujTypDostawy maps the internal delivery type onto.
 */
namespace DorvaTor.External.PostInt.MODEL.ENUMS
{
    enum SendType
    {
        Adres,
        Branch,
        Warehouse
    }
}
