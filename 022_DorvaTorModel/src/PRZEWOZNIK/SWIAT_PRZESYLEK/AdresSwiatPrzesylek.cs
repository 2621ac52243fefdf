using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK
{
    /// <summary>
    /// Sender or recipient of a shipment: stored in the NAD_ and ODB_ columns of SWIAT_PRZESYLEK_LIST.
    /// Properties raise PropertyChanged (woven by PropertyChanged.Fody).
    /// </summary>
    [Serializable]
    public class AdresSwiatPrzesylek : INotifyPropertyChanged
    {
        public string NazwaFirmy { get; set; }

        public string Nazwisko { get; set; }

        public string Email { get; set; }

        public string Telefon { get; set; }

        public string KodKraju { get; set; }

        public string KodPocztowy { get; set; }

        public string Miejscowosc { get; set; }

        public string Linia1 { get; set; }

        public string Linia2 { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
