
/*
 * Holds the status of a shipment cancellation command, read through three checks on status.
 * IN_PROGRESS counts as accepted and in progress; SUCCESS counts as accepted and cancelled.
 * Comparisons are exact and case-sensitive, so any other value, null included, makes all three
 * checks false.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class CancelShipmentStatusResponse
    {
        private const string SUCCESS = "SUCCESS";

        public string commandId { get; set; }
        public string status { get; set; }
        public List<ErrorComplex> errors { get; set; }
        private const string inProgress = "IN_PROGRESS";

        public string shipmentId { get; set; }

        public bool CzyPrzyjete()
        {
            return status == inProgress || status == SUCCESS;
        }

        public IEnumerable<string> GetBledy()
        {
            return errors.Select(x => x.ToString()).ToList();
        }

        public bool CzyAnulowano()
        {
            return status == SUCCESS;
        }

        public bool CzyWTrakcie()
        {
            return status == inProgress;
        }
    }
}
