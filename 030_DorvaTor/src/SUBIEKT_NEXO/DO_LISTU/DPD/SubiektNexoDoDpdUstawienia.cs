/*
 * Plain serializable data for the DPD conversion. The constructor gives each text, insurance,
 * weight and dimension setting its own instance. The service flags and the pickup option keep
 * their defaults.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a DPD list (SubiektNexoDoDpd): the three
    /// references, the content description, weight, dimensions, insurance and the services to order.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoDpdUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoDpdUstawienia()
        {
            // Each reference gets a separate instance, so configuring one reference does not touch
            // the other two.
            Referencja1 = new OpisNexoUstawienia();
            Referencja2 = new OpisNexoUstawienia();
            Referencja3 = new OpisNexoUstawienia();
            Opis = new OpisNexoUstawienia();
            Ubezpieczenie = new UbezpieczenieNexoUstawienia();
            Waga = new WagaNexoUstawienia();
            Wymiary = new WymiaryNexoUstawienia();
        }

        public OpisNexoUstawienia Referencja1 { get; set; }

        public OpisNexoUstawienia Referencja2 { get; set; }

        public OpisNexoUstawienia Referencja3 { get; set; }

        public OpisNexoUstawienia Opis { get; set; }

        public UbezpieczenieNexoUstawienia Ubezpieczenie { get; set; }

        public WagaNexoUstawienia Waga { get; set; }

        public WymiaryNexoUstawienia Wymiary { get; set; }

        /// <summary>
        /// Not set in the constructor, so a new instance holds the zero value of the OdbiorWlasny
        /// enum.
        /// </summary>
        public OdbiorWlasny OdbiorWlasny { get; set; }

        /// <summary>
        /// These service flags all start false on a new instance.
        /// </summary>
        public bool DoRakWlasnych { get; set; }

        public bool ZwrotDokumentow { get; set; }

        public bool DoreczenieDoOsobyFizycznej { get; set; }

        public bool PaczkaDox { get; set; }

        public bool UslugaWniesienia { get; set; }

        /// <summary>
        /// Kept out of serialization, so stored settings carry no event subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
