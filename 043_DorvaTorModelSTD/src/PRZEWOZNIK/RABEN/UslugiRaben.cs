/*
 * A bag of extra Raben service options for a shipment: a KwotaPobrania amount with its currency,
 * on/off flags for single services, and three options typed by Raben service enums. It has only
 * auto-properties, so unlike the other classes here its changes raise no notifications.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    public class UslugiRaben
    {
        public decimal KwotaPobrania { get; set; }
        public string KwotaPobraniaWaluta { get; set; }
        public bool ZwrotPaletRop { get; set; }
        public bool ZwrotDokumentowRod { get; set; }
        public bool AwizacjaTelefonicznaCall { get; set; }
        public bool ZaladunekHlo { get; set; }
        public bool RozladunekHun { get; set; }
        public bool AwizacjaSmsIsms { get; set; }
        public bool DoreczenieWSoboteSat { get; set; }
        public UslugaHmdRaben DoreczenieDoPrywatnejHmd { get; set; }
        public UslugaNdRaben NextDay { get; set; }
        public UslugaFixRaben DoreczenieOGodzinieFix { get; set; }
        public UslugiRaben()
        {

        }
    }
}
