using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    /// <summary>
    /// Sender of a parcel-locker shipment: name, address with voivodeship, e-mail and phone. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class NadawcaPaczkomat : INotifyPropertyChanged
    {
        public string Imie { get; set; }

        public string Nazwisko { get; set; }

        public string Wojewodztwo { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Ulica { get; set; }

        public string NumerDomu { get; set; }

        public string NumerLokalu { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
