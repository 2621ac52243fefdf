/*
 * Holds the on/off additional services for a ShipX shipment, plus a delivery-hour setting of type
 * DoreczenieNaGodzineShpiX; it has no behaviour of its own.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class UslugiDodatkoweShipX
    {
        public bool SerwisSms { get; set; }
        public bool SerwisEmail { get; set; }
        public bool DoreczeneiWSobote { get; set; }
        public bool Doreczenie1720 { get; set; }
        public DoreczenieNaGodzineShpiX DoreczenieNaGodzine { get; set; }
        public bool ZwrotDokumentow { get; set; }
        public bool PaczkaWWeekend { get; set; }
    }
}
