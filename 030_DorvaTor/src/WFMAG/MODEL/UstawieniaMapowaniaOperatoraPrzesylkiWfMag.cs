/*
 * Holds a serializable settings object with one list of MapowanieTekstuNaMetodeEnum entries. The
 * constructor creates that list empty, so a new instance never starts with a null list.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.HELPERS;
using System;

namespace DorvaTor.WFMAG.MODEL
{
    [Serializable]
    public class UstawieniaMapowaniaOperatoraPrzesylkiWfMag
    {
        public UstawieniaMapowaniaOperatoraPrzesylkiWfMag()
        {
            Mapowania = new System.Collections.Generic.List<Model.COMON.MapowanieTekstuNaMetodeEnum>();
        }

        public System.Collections.Generic.List<Model.COMON.MapowanieTekstuNaMetodeEnum> Mapowania { get; set; }
    }
}
