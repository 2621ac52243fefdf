/*
 * A flat holder of one stock figure. Stan is a non-nullable decimal, so an unset value reads as 0,
 * never null.
 */
using System;

namespace DorvaTor.Model.Baza.DbModels
{
    public class MagTowarStan
    {
        public long Id { get; set; }
        public string IdTowaruExt { get; set; }
        public string Miejsce { get; set; }
        public DateTime Data { get; set; }
        public decimal Stan { get; set; }
        public string IdZrodla { get; set; }
    }
}
