/*
 * Save form of a packaging set: the shared definition fields plus components reduced to count and
 * packaging id, with the list started empty.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    [Serializable]
    public class ZbiorOpakowanZapis : OpakowanieBase
    {
        public ZbiorOpakowanZapis()
        {
            Skladniki = new List<SkladnikOpakowaniaZapis>();
        }

        /// <summary>
        /// Lista opakowań wchodzących w skład zbioru
        /// </summary>
        public List<SkladnikOpakowaniaZapis> Skladniki { get; set; }
    }
}
