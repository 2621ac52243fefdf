using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// One collection as the broker returns it: its data and the parcels booked in it.
    /// </summary>
    public class ZbiorCzechLogisticZPaczkami
    {
        public ZbiorInfo DaneZbioru { get; set; }
        public List<ListCzechLogisitcInfo> Paczki { get; set; }

        public ZbiorCzechLogisticZPaczkami()
        {
            Paczki = new List<ListCzechLogisitcInfo>();
        }
    }
}
