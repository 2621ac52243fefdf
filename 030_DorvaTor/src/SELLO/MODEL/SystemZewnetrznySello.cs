/*
 * Holds an external system's id, name and database name. GetZrodlo turns the stored name into a
 * Zrodlo value by passing it to KonwerterRodzajuZrodla.Go, so the result depends entirely on that
 * converter's mapping of nazwa.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.SELLO.KONWERTERY;

    [Serializable]
    public class SystemZewnetrznySello
    {
        public SystemZewnetrznySello()
        {
        }

        public int Id { get; set; }
        public  string nazwa { get; set; }
        public  string BazaDanych { get; set; }

        public Zrodlo GetZrodlo()
        {
            return KonwerterRodzajuZrodla.Go(nazwa);
        }

    }

  


}
