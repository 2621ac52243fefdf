using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    /// <summary>
    /// The single parcel of a shipment: type, weight and dimensions, oversize flag and note, plus its id in the history once saved. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class PodpaczkaOmnisell : INotifyPropertyChanged
    {
        public TypPaczkiOmnisell Typ { get; set; }

        public decimal Waga { get; set; }

        public decimal Dlugosc { get; set; }

        public decimal Szerokosc { get; set; }

        public decimal Wysokosc { get; set; }

        public bool Nadgabaryt { get; set; }

        public string Notatka { get; set; }

        public long IdHistorii { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
