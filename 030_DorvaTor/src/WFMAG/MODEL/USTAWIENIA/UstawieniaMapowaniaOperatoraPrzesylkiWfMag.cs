/*
 * Serializable holder for a list of MapowanieTekstuNaMetodeEnum entries.
 */
using DorvaTor.Model.COMON;
using System;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [Serializable]
    public class UstawieniaMapowaniaOperatoraPrzesylkiWfMag
    {
        public UstawieniaMapowaniaOperatoraPrzesylkiWfMag()
        {
            // Starts with an empty list rather than null.
            Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
        }

        public List<MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get;
            set;
        }
    }
}
