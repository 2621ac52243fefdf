using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    /// <summary>
    /// Address of the sender or recipient: three address lines, country code, postal code, city and
    /// state. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class AdresUps : INotifyPropertyChanged
    {
        public string Linia1 { get; set; }

        public string Linia2 { get; set; }

        public string Linia3 { get; set; }

        public string KodKraju { get; set; }

        public string KodPocztowy { get; set; }

        public string Miasto { get; set; }

        public string Stan { get; set; }

        /// <summary>
        /// The address lines as UPS takes them: blank lines left out, Polish letters replaced.
        /// </summary>
        public List<string> GetLinieAdresu()
        {
            return new[] { Linia1, Linia2, Linia3 }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(StringUtilsStd.UsunPolskieZnaki).ToList();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
