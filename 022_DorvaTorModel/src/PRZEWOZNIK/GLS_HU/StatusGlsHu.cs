/*
 * Plain mutable holder of one GLS HU status entry: branch city and number, status symbol and
 * description, its time and extra information.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    public class StatusGlsHu
    {
        public string MIastoOddzialu { get; set; }
        public string NumerOddzialu { get; set; }
        public string SymbolStatusu { get; set; }
        public string OpisStatusu { get; set; }
        public DateTime DataStatusu { get; set; }
        public string Informacja { get; set; }
    }
}
