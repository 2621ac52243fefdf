/*
 * Pairs an int ilosc with a sposob value as plain auto-properties, raising no change
 * notifications.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PotwierdzenieOdbioruPaczkowaType
    {

        public int ilosc { get; set; }

        public SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType sposob { get; set; }
    }
}
