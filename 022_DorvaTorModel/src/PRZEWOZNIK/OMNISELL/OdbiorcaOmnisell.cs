using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.OMNISELL
{
    /// <summary>
    /// Recipient of a shipment, stored in the ODB_ columns of the list; NumerPunktuOdbioru is the pickup point code when delivered to a point. Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class OdbiorcaOmnisell : INotifyPropertyChanged
    {
        public bool CzyFirma { get; set; }

        public string NazwaFirmy { get; set; }

        public string Nazwisko { get; set; }

        public string Imie { get; set; }

        public string NumerPunktuOdbioru { get; set; }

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
