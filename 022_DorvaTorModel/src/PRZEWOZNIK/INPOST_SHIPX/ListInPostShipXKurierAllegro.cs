/*
 * An Allegro courier shipment variant whose constructor gives it an empty recipient object from
 * the start.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class ListInPostShipXKurierAllegro : ListInPostShipXAllegro
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ListInPostShipXKurierAllegro()
        {
            Odbiorca = new KontrahentInPostShipX();
        }
    }
}
