/*
 * Holds the filters for fetching documents, in the same XML-serializable, change-notifying shape
 * as ParametryImportuZSubiektaNexoMagazyn but with its own file name and no warehouse list. Flags
 * turn on the document-name and status filters, the two lists hold their values, and RodzajDaty
 * selects the kind of date. Setters raise PropertyChanged only when the stored value differs. The
 * constructor leaves both lists empty rather than null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Reprezentuje parametry pobierania dokumentów z Subiekta Nexo
    /// </summary>
    [XmlType("ParametryPodejmowaniaZSubiektaNexoMagazyn")]
    [XmlRoot("ParametryPodejmowaniaZSubiektaNexoMagazyn")]
    [System.Serializable()]
    public class ParametryPodejmowaniaZSubiektaNexoMagazyn : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        
        /// <summary>
        /// This file name differs from the import settings, so the two configurations live in
        /// separate XML files. Being static and not readonly, it is shared by all instances and can
        /// be reassigned.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_magazyn_Konfiguracja_podejmowania.xml";



        /// <summary>
        /// Ogranicza pobierane dokumenty wg wybranych pól
        /// </summary>
        [XmlElement("OgraniczPobieraneDokumenty", Type = typeof(bool))]
        public bool OgraniczPobieraneDokumenty
        {
            get { return _OgraniczPobieraneDokumenty; }
            set
            {
                // Returning early keeps a repeated assignment of the same flag from raising a
                // second PropertyChanged.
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
                // Equality here is by reference. A new list instance always notifies, even if its
                // items are identical, while adding items to the existing list never does.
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
        /// Rodzaj daty dokumentu, wg którego wybierane są dokumenty (do pobrania)
        /// i na podstawie których generowane są przesyłki
        /// </summary>
        [XmlElement("RodzajDaty", Type = typeof(RodzajDatySubiektNexo))]
        public RodzajDatySubiektNexo RodzajDaty
        {
            get { return _RodzajDaty; }
            set
            {
                // Compares enum values, so assigning the kind already stored does not notify.
                if (_RodzajDaty == value) return;
                _RodzajDaty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(RodzajDaty)));
            }
        }

        private RodzajDatySubiektNexo _RodzajDaty;



        /// <summary>
        /// XmlSerializer uses this parameterless constructor. A new instance starts with empty
        /// lists, and an XML file without these elements leaves them empty.
        /// </summary>
        public ParametryPodejmowaniaZSubiektaNexoMagazyn()
        {
            PobieraneDokumenty = new List<string>();
            PobierajTylkoZeStatusamiStatusy = new List<StatusDokumentuSubiektNexo>();
        }
        /// <summary>
        /// Returns the static NAZWA_PLIKU, so every instance reports the same file name.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Excludes the handler list from binary serialization, so subscribers are not serialized
        /// along with the settings.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter calls this after updating the field, so a handler that reads the property
        /// sees the new value.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
