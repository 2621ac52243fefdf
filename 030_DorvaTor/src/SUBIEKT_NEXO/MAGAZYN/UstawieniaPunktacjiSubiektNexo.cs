using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.ModelSTD.MAGAZYN;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Scoring of Subiekt nexo documents for picking: points for flags and for the realization
    /// date, each switched on separately.
    /// </summary>
    [Serializable]
    public class UstawieniaPunktacjiSubiektNexo : INotifyPropertyChanged
    {
        public UstawieniaPunktacjiSubiektNexo()
        {
            PunktacjaFlag = new List<PunktacjaFlagiSubiektNexo>();
            TerminRealizacji = new List<PunktacjaTerminuRealizacji>();
        }

        public bool CzyNaliczanieDlaFlag { get; set; }

        public List<PunktacjaFlagiSubiektNexo> PunktacjaFlag { get; set; }

        public bool CzyNaliczanieDlaTerminow { get; set; }

        public List<PunktacjaTerminuRealizacji> TerminRealizacji { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
