/*
 * Builds the pickup and delivery part of a booking request from a ListDsv. Dates are written as
 * year-month-day strings and seconds are appended to the stored hours. Each pair is left null when
 * its flag is off.
 */
using DorvaTor.External.Dsv.MODEL;

namespace DorvaTor.External.Dsv.KONWERTERY
{
    public class DateTimeKonwerter
    {

        public static DateTimeDto Go(DorvaTor.Model.PRZEWOZNIK.DSV.ListDsv list) {

            // Suffix that adds seconds; a start hour held as 08:30 becomes 08:30:00.
            var koncowkaFormatki = ":00";

            DateTimeDto dt = new DateTimeDto();

            if (list.CzyDataOdbioru)
            {
                // Each date part is formatted separately and joined with hyphens, giving
                // four-digit year, two-digit month and two-digit day.
                dt.pickupDate = $"{list.DataOdbioru:yyyy}-{list.DataOdbioru:MM}-{list.DataOdbioru:dd}";

                dt.pickupTimeStart = list.GodzinaOdbioruOd + koncowkaFormatki;
                dt.pickupTimeEnd = list.GodzinaOdbioruDo + koncowkaFormatki;
            }
            else
            {
                // Nulls let the request carry no pickup window when no pickup date was chosen;
                // delivery below follows the same rule.
                dt.pickupDate = null;
                dt.pickupTimeStart = null;
                dt.pickupTimeEnd = null;
            }
      
            if (list.CzyDataDoreczenia)
            {
                dt.deliveryDate = $"{list.DataDoreczenia:yyyy}-{list.DataDoreczenia:MM}-{list.DataDoreczenia:dd}";
                dt.deliveryTimeStart = list.GodzinaDoreczeniaOd + koncowkaFormatki;
                dt.deliveryTimeEnd = list.GodzinaDoreczeniaDo + koncowkaFormatki;
            }
           else
            {
                dt.deliveryDate = null;
                dt.deliveryTimeStart = null;
                dt.deliveryTimeEnd = null;
            }


          

            return dt;



        }
    }
}
