/*
 * Holds the filters for importing documents as an object that can be written to XML and that
 * reports its own changes. Flags turn the filters on. The lists hold the allowed document names,
 * statuses and warehouses, and RodzajDaty picks which document date is used. Each setter compares
 * the new value with its backing field and raises PropertyChanged only on a real change. The
 * constructor seeds empty lists, and GetNazwaPliku returns the XML file name from the shared
 * static field.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.MAGAZYN;
using DorvaTor.SUBIEKT_NEXO.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Reprezentuje parametry importu z Subiekta
    /// </summary>
    [XmlType("ParametryImportuZSubiektaNexoMagazyn")]
    [XmlRoot("ParametryImportuZSubiektaNexoMagazyn")]
    [System.Serializable()]
    public class ParametryImportuZSubiektaNexoMagazyn : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {

        /// <summary>
        /// Because the field is static, XmlSerializer does not write it and every instance shares
        /// it. It is not readonly, so assigning it changes what GetNazwaPliku returns for all
        /// instances.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_magazyn_Konfiguracja_importu.xml";



        /// <summary>
        /// Ogranicza pobierane dokumenty wg wybranych pól
        /// </summary>
        [XmlElement("OgraniczPobieraneDokumenty", Type = typeof(bool))]
        public bool OgraniczPobieraneDokumenty
        {
            get { return _OgraniczPobieraneDokumenty; }
            set
            {
                // Returns early when the value is unchanged, so setting true twice raises
                // PropertyChanged only on the first call.
                if (_OgraniczPobieraneDokumenty == value) return;
                _OgraniczPobieraneDokumenty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OgraniczPobieraneDokumenty)));
            }
        }

        private bool _OgraniczPobieraneDokumenty;

        /// <summary>
        /// Pobiera tylko dokumenty wg zdefiniowanego filtru
        /// </summary>
        [XmlArray("PobieraneDokumenty")]
        [XmlArrayItem("PobieraneDokumenty", typeof(string))]
        public List<string> PobieraneDokumenty
        {
            get { return _PobieraneDokumenty; }
            set
            {
                // Equals on a List compares references. Assigning the same instance does nothing,
                // and Add or Remove on the current list changes its contents without raising
                // PropertyChanged. A null value is compared without throwing.
                if (Equals(_PobieraneDokumenty, value)) return;
                _PobieraneDokumenty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobieraneDokumenty)));
            }
        }
        private List<string> _PobieraneDokumenty;


        /// <summary>
        /// Czy pobierać tylko dokumenty o określonym statusie
        /// </summary>
        [XmlElement("PobierajTylkoZeStatusami", Type = typeof(bool))]
        public bool PobierajTylkoZeStatusami
        {
            get { return _PobierajTylkoZeStatusami; }
            set
            {
                if (_PobierajTylkoZeStatusami == value) return;
                _PobierajTylkoZeStatusami = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajTylkoZeStatusami)));
            }
        }

        private bool _PobierajTylkoZeStatusami;

        /// <summary>
        /// Mechanizm ten nie jest używany bo Subiekt nie ma edytora statusów
        /// </summary>
        [XmlArray("PobierajTylkoZeStatusamiStatusy")]
        [XmlArrayItem("PobierajTylkoZeStatusamiStatusy", typeof(StatusDokumentuSubiektNexo))]
        public List<StatusDokumentuSubiektNexo> PobierajTylkoZeStatusamiStatusy
        {
            get { return _PobierajTylkoZeStatusamiStatusy; }
            set
            {
                if (Equals(_PobierajTylkoZeStatusamiStatusy, value)) return;
                _PobierajTylkoZeStatusamiStatusy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajTylkoZeStatusamiStatusy)));
            }
        }
        private List<StatusDokumentuSubiektNexo> _PobierajTylkoZeStatusamiStatusy;


        /// <summary>
        /// Pobiera tylko dokumenty z wybranych magazynów
        /// </summary>
        [XmlArray("PobierajTylkoZMagazynow")]
        [XmlArrayItem("PobierajTylkoZMagazynow", typeof(MagazynSubiektNexo))]
        public List<MagazynSubiektNexo> PobierajTylkoZMagazynow
        {
            get { return _PobierajTylkoZMagazynow; }
            set
            {
                // Uses the same reference check as the other lists: replacing the list notifies,
                // but changing it in place does not.
                if (Equals(_PobierajTylkoZMagazynow, value)) return;
                _PobierajTylkoZMagazynow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajTylkoZMagazynow)));
            }
        }
        private List<MagazynSubiektNexo> _PobierajTylkoZMagazynow;


        /// <summary>
        /// Rodzaj daty dokumentu, wg którego wybierane są dokumenty (do pobrania)
        /// i na podstawie których generowane są przesyłki
        /// </summary>
        [XmlElement("RodzajDaty", Type = typeof(RodzajDatySubiektNexo))]
        public RodzajDatySubiektNexo RodzajDaty
        {
            get { return _RodzajDaty; }
            set
            {
                if (_RodzajDaty == value) return;
                _RodzajDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajDaty)));
            }
        }

        private RodzajDatySubiektNexo _RodzajDaty;
        



        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It runs before any element is
        /// read, so a list missing from the XML stays empty rather than null. The setters raise
        /// PropertyChanged here, but no handler can be attached yet, so nothing is notified.
        /// </summary>
        public ParametryImportuZSubiektaNexoMagazyn()
        {
            PobieraneDokumenty = new List<string>();
            PobierajTylkoZeStatusamiStatusy = new List<StatusDokumentuSubiektNexo>();
            PobierajTylkoZMagazynow = new List<MagazynSubiektNexo>();
        }
        /// <summary>
        /// Returns the current value of the static NAZWA_PLIKU, not a name stored per instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Keeps the subscriber delegates out of binary serialization under [Serializable]. Without
        /// it, serializing the settings would also try to serialize every listening object.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the event once, so raising it with no subscribers does
        /// nothing and throws no exception.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
