using System;
using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POBIERANIE
{
    /// <summary>
    /// How the additional records are merged into the main one: text columns joined with the
    /// separator, numeric columns summed, and whether their parcels are added. Stored in the
    /// profile's settings as XML.
    /// </summary>
    [Serializable]
    public class UstawieniaLaczeniaTabelDodatkowych
    {
        public List<string> KolumnyLaczone { get; set; } = new List<string>();

        public List<string> KolumnySumowane { get; set; } = new List<string>();

        public string SeparatorLaczenia { get; set; }

        public bool PaczkiSumowane { get; set; }
    }
}
