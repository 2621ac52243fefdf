/*
 * Result of checking a shipment creation command: the status text, any errors and the shipmentId,
 * with helpers for the status values SUCCESS, IN_PROGRESS and ERROR.
 */
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Allegro.REST.MODEL.PRZESYLKI
{
    public class GetShipmentCreateStatusResponse
    {
        public string commandId { get; set; }
        public string status { get; set; }
        public List<ErrorComplex> errors { get; set; }
        public string shipmentId { get; set; }

        /// <summary>
        /// A non-null but empty list counts as no errors.
        /// </summary>
        public bool CzySaBledy()
        {
            List<ErrorComplex> errors = this.errors;
            return errors != null && errors.Any();
        }

        public bool CzySukces()
        {
            return status == "SUCCESS";
        }

        public bool CzyJeszczeTworzony()
        {
            return status == "IN_PROGRESS";
        }

        public List<string> GetBledy()
        {
            List<ErrorComplex> errors = this.errors;
            // Each ErrorComplex becomes its ToString() text; null errors give an empty list, never
            // null.
            return errors != null ? errors.Select(x => x.ToString()).ToList() : new List<string>();
        }

        public bool CzyBlad() { return status == "ERROR"; }
    }
}
