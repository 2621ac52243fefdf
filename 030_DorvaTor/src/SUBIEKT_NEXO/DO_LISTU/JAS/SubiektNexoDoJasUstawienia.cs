using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a JAS FBG order (SubiektNexoDoJasKonwerter):
    /// times and days of delivery, the bank account for cash on delivery, the parcel type and count,
    /// notifications and services, and the texts, weight and dimensions.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoJasUstawienia : INotifyPropertyChanged
    {
        public SubiektNexoDoJasUstawienia()
        {
            LiczbaOpakowan = 1;
            Uwagi = new OpisNexoUstawienia();
            RodzajTowarow = new OpisNexoUstawienia();
            DomyslnaWaga = new WagaNexoUstawienia();
            DomyslneWymiary = new WymiaryNexoUstawienia();
        }

        public string GodzinaNadania { get; set; }

        public string GodzinaDoreczenia { get; set; }

        public int DniNaDostawe { get; set; }

        public string NazwaBanku { get; set; }

        public string NumerKonta { get; set; }

        public TypPaczkiJas TypPaczki { get; set; }

        public int LiczbaOpakowan { get; set; }

        public bool AwizacjaDostawy { get; set; }

        public bool PowiadomieniaEmail { get; set; }

        public bool PowiadomienieSms { get; set; }

        public bool ZwrotPotwierdzonegoListu { get; set; }

        public int LiczbaPaletDoZwrotu { get; set; }

        public OpisNexoUstawienia Uwagi { get; set; }

        public OpisNexoUstawienia RodzajTowarow { get; set; }

        public WagaNexoUstawienia DomyslnaWaga { get; set; }

        public WymiaryNexoUstawienia DomyslneWymiary { get; set; }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
