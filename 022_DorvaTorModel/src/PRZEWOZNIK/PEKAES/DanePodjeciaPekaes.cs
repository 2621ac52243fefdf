using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// Pickup of the shipment: suggested date, time window (HH:mm texts) and whether the sender
    /// brings the goods to the terminal. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class DanePodjeciaPekaes : INotifyPropertyChanged
    {
        public DateTime SugerowanaData { get; set; }

        public string GodzinaOd { get; set; }

        public string GodzinaDo { get; set; }

        public bool DowozDoTerminala { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
