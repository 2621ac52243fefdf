using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    /// <summary>
    /// Sender of a shipment, stored in the NAD_ columns of the list. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class NadawcaOmnisell : INotifyPropertyChanged
    {
        public bool CzyFirma { get; set; }

        public string NazwaFirmy { get; set; }

        public string Nazwisko { get; set; }

        public string Imie { get; set; }

        public string KodKraju { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Ulica { get; set; }

        public string NumerDomu { get; set; }

        public string NumerLokalu { get; set; }

        public string Region { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string OsobaKontaktowa { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
