/*
 * Serializable defaults for the GLS Germany conversion. Unlike the DHL and DPD settings, it
 * carries no dimensions and takes the parcel count from a LiczbaPaczekNexoUstawienia object. The
 * constructor creates all seven nested settings, while the incoterm and the service flags keep
 * their type defaults.
 */
using System;
using System.ComponentModel;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a GLS Germany list (SubiektNexoDoGlsDe):
    /// the texts, weight, parcel count and insurance, the incoterm and the services to order.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoGlsDeUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoGlsDeUstawienia()
        {
            Ubezpieczenie = new UbezpieczenieNexoUstawienia();
            // Each of the four text settings gets its own instance, so each one is configured
            // independently of the others.
            ReferencjeList = new OpisNexoUstawienia();
            ReferencjePaczek = new OpisNexoUstawienia();
            UwagiPaczka = new OpisNexoUstawienia();
            ReferencjaPobrania = new OpisNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
        }

        public UbezpieczenieNexoUstawienia Ubezpieczenie { get; set; }

        public OpisNexoUstawienia ReferencjeList { get; set; }

        public OpisNexoUstawienia ReferencjePaczek { get; set; }

        public OpisNexoUstawienia UwagiPaczka { get; set; }

        public OpisNexoUstawienia ReferencjaPobrania { get; set; }


        public WagaNexoUstawienia Waga { get; set; }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek { get; set; }

        /// <summary>
        /// Free text with no check here; it is null on a new instance.
        /// </summary>
        public string Incoterm { get; set; }

        /// <summary>
        /// All eight service flags are false on a new instance.
        /// </summary>
        public bool Guaranteed24 { get; set; }

        public bool FlexDelivery { get; set; }

        public bool ThinkGreen { get; set; }

        public bool DocumentReturn { get; set; }

        public bool Proof { get; set; }

        public bool PrivateDelivery { get; set; }

        public bool ExWorks { get; set; }

        public bool Exchange { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
