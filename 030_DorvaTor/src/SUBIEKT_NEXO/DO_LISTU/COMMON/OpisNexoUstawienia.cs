using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Which parts make a text (description, remarks, reference) of a shipment built from a
    /// Subiekt nexo document: fixed text, document numbers, custom fields of both kinds and
    /// attributes (OpisNexoService joins them).
    /// </summary>
    [Serializable]
    public class OpisNexoUstawienia : INotifyPropertyChanged
    {
        public OpisNexoUstawienia()
        {
            ZawartoscPolWlasnychPola = new List<PoleWlasneSubiektNexo>();
            ZawartoscPolWlasnych2Pola = new List<PoleWlasne2Nexo>();
            Atrybuty = new List<AtrybutSubiektNexoBase>();
        }

        public string StalyTekst { get; set; }

        public bool NumerDokumentu { get; set; }

        public bool NumerZewnetrzny { get; set; }

        public bool ZawartoscPolWlasnych { get; set; }

        public List<PoleWlasneSubiektNexo> ZawartoscPolWlasnychPola { get; set; }

        public bool ZawartoscPolWlasnych2 { get; set; }

        public List<PoleWlasne2Nexo> ZawartoscPolWlasnych2Pola { get; set; }

        public List<AtrybutSubiektNexoBase> Atrybuty { get; set; }

        /// <summary>
        /// A text made of the document's number only (the default of several texts).
        /// </summary>
        public static OpisNexoUstawienia ZNumeremDokumentu()
        {
            return new OpisNexoUstawienia { NumerDokumentu = true };
        }

        /// <summary>
        /// Whether any part of the text is switched on, so OpisNexoService would build something.
        /// </summary>
        public bool CzyUstawioneCokolwiek()
        {
            return !string.IsNullOrWhiteSpace(StalyTekst)
                   || NumerDokumentu
                   || NumerZewnetrzny
                   || (ZawartoscPolWlasnych && ZawartoscPolWlasnychPola != null && ZawartoscPolWlasnychPola.Count > 0)
                   || (ZawartoscPolWlasnych2 && ZawartoscPolWlasnych2Pola != null && ZawartoscPolWlasnych2Pola.Count > 0)
                   || (Atrybuty != null && Atrybuty.Count > 0);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
