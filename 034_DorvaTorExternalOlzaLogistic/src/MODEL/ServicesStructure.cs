/*
 * Service options of a shipment, mostly booleans. SM2 is a string and INS a decimal; the create
 * factory sets them from AwizacjaSm2 and Ubezpieczenie.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class ServicesStructure
    {

        public bool T12 { get; set; }
        public bool XS { get; set; }
        public bool S12 { get; set; }
        public bool S10 { get; set; }
        public bool SAT;
        public bool PALLET;
        public bool CSP;
        public string SM2;
        public decimal INS;
    }
}
