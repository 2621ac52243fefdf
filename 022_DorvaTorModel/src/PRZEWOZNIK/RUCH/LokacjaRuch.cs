using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH
{
    /// <summary>
    /// Pickup point of the network: its code, address, services, opening hours, type and coordinates, as read from the point list. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class LokacjaRuch : INotifyPropertyChanged
    {
        public string Kod { get; set; }

        public string Ulica { get; set; }

        public string NumerDomu { get; set; }

        public string Miasto { get; set; }

        public string Region { get; set; }

        public string Wojewodztwo { get; set; }

        public bool CzyObslugaPobrania { get; set; }

        public string Dostepnosc { get; set; }

        public string Lokacja { get; set; }

        public string PSD { get; set; }

        public string GodzinyOtwarcia { get; set; }

        public TypPunktuPWR TypPunktu { get; set; }

        public string DlugoscGeograficzna { get; set; }

        public string SzerokoscGeograficzna { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
