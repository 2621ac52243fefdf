/*
 * States of a WZA waybill on the Allegro side, numbered explicitly from Draft = 0.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS
{
    public enum StatusListuWAllegroWza
    {
        Draft = 0,

        Utworzony = 1,

        Anulowany = 2,
    };
}
