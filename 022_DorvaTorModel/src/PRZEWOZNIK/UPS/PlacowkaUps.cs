using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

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

        /// <summary>
        /// The address lines as UPS takes them: blank lines left out, Polish letters replaced.
        /// </summary>
        public List<string> GetLinieAdresu()
        {
            return new[] { Adres1, Adres2, Adres3 }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(StringUtilsStd.UsunPolskieZnaki).ToList();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
