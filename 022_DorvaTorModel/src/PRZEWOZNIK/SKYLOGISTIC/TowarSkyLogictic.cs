using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC
{
    /// <summary>
    /// One goods line of a consignment, stored as a row of SKY_LOGISTIC_TOWAR: declared value and cash on delivery with their currencies and exchange rates, name, notes, customs code, weight and count. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class TowarSkyLogictic : INotifyPropertyChanged
    {
        public int Id { get; set; }

        public int IdListu { get; set; }

        public WartoscSkyLogistic DeklarowanaWartosc { get; set; }

        public WartoscSkyLogistic Pobranie { get; set; }

        public string Nazwa { get; set; }

        public string Uwagi { get; set; }

        public string Codcn { get; set; }

        public decimal Waga { get; set; }

        public int Liczba { get; set; }

        public decimal KursDeklarowanejWartosci { get; set; }

        public decimal KursPobrania { get; set; }

        public decimal KursEUR { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
