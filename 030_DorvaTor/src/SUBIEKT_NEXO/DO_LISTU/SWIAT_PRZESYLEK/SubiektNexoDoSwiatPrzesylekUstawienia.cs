using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Swiat Przesylek list (SubiektNexoDoSwiatPrzesylek):
    /// the pickup kind, the courier pickup, the bank account and currency for cash on delivery, and the
    /// texts, value, weight, dimensions and parcel count.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoSwiatPrzesylekUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoSwiatPrzesylekUstawienia()
        {
            DomyslnaWaluta = "PLN";
            Referencja = new OpisNexoUstawienia();
            Zawartosc = new OpisNexoUstawienia();
            Wartosc = new UbezpieczenieNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wymiary = new WymiaryNexoUstawienia();
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
        }

        public RodzajPodjeciaSwiatPrzesylek PreRoutingSposobPodjecia { get; set; }

        public bool NonRoutingOdbiorPrzezKuriera { get; set; }

        public string DomyslnyNumerKonta { get; set; }

        public string DomyslnaWaluta { get; set; }

        public OpisNexoUstawienia Referencja { get; set; }

        public OpisNexoUstawienia Zawartosc { get; set; }

        public UbezpieczenieNexoUstawienia Wartosc { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public WymiaryNexoUstawienia Wymiary { get; set; }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
