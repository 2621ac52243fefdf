using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// Short form of a shipment's internal status for lists: the status entry id and date, the id, name and description of the status value, and the comment. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class StatusWewnetrznySkrocony : INotifyPropertyChanged
    {
        public int Id { get; set; }

        public DateTime DataStanu { get; set; }

        public int IdWartosci { get; set; }

        public string NazwaStatusu { get; set; }

        public string OpisStatusu { get; set; }

        public string KomendarzDoStatusu { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
