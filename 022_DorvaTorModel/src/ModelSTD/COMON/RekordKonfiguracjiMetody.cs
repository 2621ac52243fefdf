using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// Configuration of one export method in one source module: whether it is enabled, shown on the
    /// list, and shown in the context menu and its edit variant. Identified by the pair (Modul, Metoda).
    /// </summary>
    [Serializable]
    public class RekordKonfiguracjiMetody
    {
        public RekordKonfiguracjiMetody()
        {
        }

        public RekordKonfiguracjiMetody(MetodaEksportuEnum metoda, Zrodlo modul)
        {
            Metoda = metoda;
            Modul = modul;
        }

        public MetodaEksportuEnum Metoda { get; set; }

        public Zrodlo Modul { get; set; }

        public bool Wlaczona { get; set; }

        public bool WlaczonaNaLiscie { get; set; }

        public bool WlaczonaWMenuKontekstowym { get; set; }

        public bool WlaczonaWMenuKontekstowymEdycja { get; set; }

        /// <summary>
        /// Ids of the carrier accounts assigned to this method in this module; empty when none is assigned.
        /// </summary>
        public List<string> PrzypisaneKonta { get; set; } = new List<string>();
    }
}
