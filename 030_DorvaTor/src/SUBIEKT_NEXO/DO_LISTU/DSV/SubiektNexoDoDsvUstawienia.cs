/*
 * Holds the defaults for turning a Subiekt nexo document into a DSV order as one serializable
 * object. The constructor creates every nested text, weight, dimension and parcel count setting,
 * so a new instance can go straight to the Konfiguruj methods of
 * UstawieniaPrzetwarzaniaNexoViewModelBase, which work on a clone.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a DSV order (SubiektNexoDoDsv): the
    /// default country, product, payment code, parcel type, template and pickup hours, and the
    /// references, description, weight, dimensions and parcel count.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoDsvUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoDsvUstawienia()
        {
            // Each text starts empty, so CzyUstawioneCokolwiek returns false for it until a part
            // is switched on.
            ReferencjaFaktury = new OpisNexoUstawienia();
            ReferencjaZamowienia = new OpisNexoUstawienia();
            OpisPrzesylki = new OpisNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wymiary = new WymiaryNexoUstawienia();
            // Its own constructor sets a fixed count of 1 parcel.
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
        }

        public string DomyslnyKodKraju { get; set; }

        public ProduktDsvEnum DomyslnyProdukt { get; set; }

        public TypIncotermDsvEnum DomyslnyKodPlatnosci { get; set; }

        public TypPaczkiDsvEnum DomyslnyTypPaczki { get; set; }

        public string DomyslnySzablon { get; set; }

        public bool CzyAutomatycznaRezerwacja { get; set; }

        /// <summary>
        /// The pickup hours are plain text, and nothing here checks their format.
        /// </summary>
        public string DomyslnaGodzinaOdbioruOd { get; set; }

        public string DomyslnaGodzinaOdbioruDo { get; set; }

        public OpisNexoUstawienia ReferencjaFaktury { get; set; }

        public OpisNexoUstawienia ReferencjaZamowienia { get; set; }

        public OpisNexoUstawienia OpisPrzesylki { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public WymiaryNexoUstawienia Wymiary { get; set; }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek { get; set; }

        /// <summary>
        /// The attribute keeps the event's subscribers out of a binary-serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
