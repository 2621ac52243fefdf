using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Source programs whose document ids are integers, so they are also kept in the numeric
    /// column ID_PMS_LI of ZRODLO_STAN and searched there.
    /// </summary>
    public static class ZrodlaLiczbowe
    {
        public static List<Zrodlo> Get()
        {
            return new List<Zrodlo>()
            {
                Zrodlo.SubiektNexo,
                Zrodlo.Sello,
                Zrodlo.WfMagHand,
                Zrodlo.WfMagMag,
                Zrodlo.SubiektGT,
                Zrodlo.WfMagZam
            };
        }
    }
}
