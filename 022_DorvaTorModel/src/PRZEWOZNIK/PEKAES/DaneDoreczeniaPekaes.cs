using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// Delivery of the shipment: suggested date and whether it applies, time window (HH:mm texts)
    /// and whether the recipient collects at the terminal. Properties raise PropertyChanged (woven
    /// by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class DaneDoreczeniaPekaes : INotifyPropertyChanged
    {
        public DateTime SugerowanaData { get; set; }

        public bool SugerowanaDataAktywna { get; set; }

        public string GodzinaOd { get; set; }

        public string GodzinaDo { get; set; }

        public bool OdbiorWTerminalu { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
