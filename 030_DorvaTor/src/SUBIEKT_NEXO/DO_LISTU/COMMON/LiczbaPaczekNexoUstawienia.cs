using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON
{
    /// <summary>
    /// Where the number of parcels comes from (LiczbaPaczekNexoService): a fixed number, a numeric
    /// or a text custom field (with an optional regex), or the weight divided by a divisor.
    /// </summary>
    [Serializable]
    public class LiczbaPaczekNexoUstawienia : INotifyPropertyChanged
    {
        public LiczbaPaczekNexoUstawienia()
        {
            CzyStala = true;
            CzyStalaLiczba = 1;
            CzyZPolaLiczbowegoPola = new List<PoleWlasne2Nexo>();
            CzyZPolaTekstowegoPola = new List<PoleWlasne2Nexo>();
        }

        public bool CzyStala { get; set; }

        public int CzyStalaLiczba { get; set; }

        public bool CzyZPolaLiczbowego { get; set; }

        public List<PoleWlasne2Nexo> CzyZPolaLiczbowegoPola { get; set; }

        public bool CzyZPolaTekstowego { get; set; }

        public List<PoleWlasne2Nexo> CzyZPolaTekstowegoPola { get; set; }

        public string CzyZPolaTekstowegoRegex { get; set; }

        public bool DzielonaZWagi { get; set; }

        public decimal DzielonaZWagiDzielnik { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
