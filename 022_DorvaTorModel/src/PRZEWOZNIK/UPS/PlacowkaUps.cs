using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    /// <summary>
    /// Pickup point (Access Point) the parcel is delivered to, stored in the AP_ columns of the list.
    /// Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class PlacowkaUps : INotifyPropertyChanged
    {
        public string Id { get; set; }

        public string Nazwa { get; set; }

        public string Adres1 { get; set; }

        public string Adres2 { get; set; }

        public string Adres3 { get; set; }

        public string Miasto { get; set; }

        public string KodPocztowy { get; set; }

        public string KodKraju { get; set; }

        /// <summary>
        /// True when no point was chosen (no point id).
        /// </summary>
        public bool CzyPusta()
        {
            return string.IsNullOrWhiteSpace(Id);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
