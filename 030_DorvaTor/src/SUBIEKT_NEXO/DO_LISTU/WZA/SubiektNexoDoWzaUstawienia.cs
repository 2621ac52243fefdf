/*
 * Serializable defaults for one "Wysyłam z Allegro" delivery service, saved through
 * IUstawienieZapisywalneDoPliku under the file name each instance carries. The XmlInclude
 * attribute lets XmlSerializer handle SubiektNexoDoWzaPunktyUstawienia wherever this type is
 * expected. The protected ZglosZmiane lets derived types raise the change event.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a "Wysyłam z Allegro" list for one
    /// delivery service (SubiektNexoDoWzaKonwerter); kept in its own file per service
    /// (NazwaPlikuUstawienUslugiWzaSubiektNexo), whose name is held in NazwaPliku.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SubiektNexoDoWzaPunktyUstawienia))]
    public class SubiektNexoDoWzaUstawienia : INotifyPropertyChanged, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// XmlSerializer runs this constructor before reading, so an element missing from a saved
        /// file leaves the nested setting created here instead of null.
        /// </summary>
        public SubiektNexoDoWzaUstawienia()
        {
            LiczbaPaczek = new LiczbaPaczekNexoUstawienia();
            DomyslnaWaga = new WagaNexoUstawienia();
            DomyslneWymiary = new WymiaryNexoUstawienia();
            WartoscPaczki = new UbezpieczenieNexoUstawienia();
            WalutaWartosciPaczki = new OpisNexoUstawienia();
            OpisPaczki = new OpisNexoUstawienia();
            Referencja = new OpisNexoUstawienia();
        }

        /// <summary>
        /// Null on a new instance. GetNazwaPliku returns it unchanged, so until it is set the
        /// interface receives null.
        /// </summary>
        public string NazwaPliku { get; set; }

        public TypPaczkiWza DomyslnyTypPaczki { get; set; }

        public LiczbaPaczekNexoUstawienia LiczbaPaczek { get; set; }

        public WagaNexoUstawienia DomyslnaWaga { get; set; }

        public WymiaryNexoUstawienia DomyslneWymiary { get; set; }

        public UbezpieczenieNexoUstawienia WartoscPaczki { get; set; }

        public OpisNexoUstawienia WalutaWartosciPaczki { get; set; }

        public OpisNexoUstawienia OpisPaczki { get; set; }

        public OpisNexoUstawienia Referencja { get; set; }

        public string NumerRachunku { get; set; }

        public string WlascicielKonta { get; set; }

        public string GetNazwaPliku()
        {
            return NazwaPliku;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, the null-conditional call does nothing.
        /// </summary>
        protected void ZglosZmiane(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
