/*
 * Describes how a label is saved. Five flags select which document and waybill values are used,
 * and KatalogZapisu holds the target directory. CzyPodanePrzynajmniejJednoPole lets a caller check
 * that at least one flag is on. Like the other settings classes, it can be written to XML and
 * raises PropertyChanged from each setter only when the value differs.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Definiuje w jaki sposób zapisywać etykietę na podstawie wystąpienia dokumentu (styuacji z dokumentu) w Subiekcie Nexo.
    /// </summary>
    [XmlType("UstawieniaZapisuEtykietSubiektNexo")]
    [XmlRoot("UstawieniaZapisuEtykietSubiektNexo")]
    [System.Serializable()]
    public class UstawieniaZapisuEtykietSubiektNexo : INotifyPropertyChanged
    {

        /// <summary>
        /// Zapisuj dzięki podaniu numeru dokumentu
        /// </summary>
        [XmlElement("NumerDokumentu", Type = typeof(bool))]
        public bool NumerDokumentu
        {
            get { return _NumerDokumentu; }
            set
            {
                // Returns early when the flag already holds the requested value, so no
                // PropertyChanged is raised.
                if (_NumerDokumentu == value) return;
                _NumerDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDokumentu)));
            }
        }

        private bool _NumerDokumentu;


        /// <summary>
        /// Zapisuj dzięki podaniu Podtytułu Dokumentu
        /// </summary>
        [XmlElement("PodtytulDokumentu", Type = typeof(bool))]
        public bool PodtytulDokumentu
        {
            get { return _PodtytulDokumentu; }
            set
            {
                if (_PodtytulDokumentu == value) return;
                _PodtytulDokumentu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodtytulDokumentu)));
            }
        }

        private bool _PodtytulDokumentu;

        /// <summary>
        /// Zapisuj dzięki podaniu Podtytułu Dokumentu
        /// </summary>
        [XmlElement("PodtytulDokumentuNiestandaryzowany", Type = typeof(bool))]
        public bool PodtytulDokumentuNiestandaryzowany
        {
            get { return _PodtytulDokumentuNiestandaryzowany; }
            set
            {
                if (_PodtytulDokumentuNiestandaryzowany == value) return;
                _PodtytulDokumentuNiestandaryzowany = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PodtytulDokumentuNiestandaryzowany)));
            }
        }

        private bool _PodtytulDokumentuNiestandaryzowany;


        /// <summary>
        /// Zapisuj dzięki podaniu Numeru Listu Przewozowego
        /// </summary>
        [XmlElement("NumerListu", Type = typeof(bool))]
        public bool NumerListu
        {
            get { return _NumerListu; }
            set
            {
                if (_NumerListu == value) return;
                _NumerListu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerListu)));
            }
        }

        private bool _NumerListu;


        /// <summary>
        /// Zapisuj dzięki podaniu Numeru Listu Przewozowego
        /// </summary>
        [XmlElement("NumerListuNiestandaryzowany", Type = typeof(bool))]
        public bool NumerListuNiestandaryzowany
        {
            get { return _NumerListuNiestandaryzowany; }
            set
            {
                if (_NumerListuNiestandaryzowany == value) return;
                _NumerListuNiestandaryzowany = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerListuNiestandaryzowany)));
            }
        }

        private bool _NumerListuNiestandaryzowany;

        /// <summary>
        /// Katalog zapisu plików
        /// </summary>
        [XmlElement("KatalogZapisu", Type = typeof(string))]
        public string KatalogZapisu
        {
            get { return _KatalogZapisu; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "Etykiety" to "etykiety"
                // counts as a change and notifies. The static string.Equals handles null on either
                // side without throwing.
                if (string.Equals(_KatalogZapisu, value, StringComparison.Ordinal)) return;
                _KatalogZapisu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KatalogZapisu)));
            }
        }

        /// <summary>
        /// Null until assigned, because the constructor does not set it.
        /// </summary>
        private string _KatalogZapisu;


        /// <summary>
        /// Sprawdza czy podane zostało przynajmniej jedno pole
        /// </summary>
        /// <returns></returns>
        public bool CzyPodanePrzynajmniejJednoPole()
        {
            // Combines the five flags with a short-circuiting OR and ignores KatalogZapisu. A new
            // instance returns false. With only NumerListu set, the method checks three false
            // flags and stops at NumerListu with true.
            return NumerDokumentu || PodtytulDokumentu || PodtytulDokumentuNiestandaryzowany || NumerListu || NumerListuNiestandaryzowany;
        }
        /// <summary>
        /// Leaves every flag false and KatalogZapisu null, so CzyPodanePrzynajmniejJednoPole
        /// returns false until a flag is set or read from XML. XmlSerializer needs this public
        /// parameterless constructor.
        /// </summary>
        public UstawieniaZapisuEtykietSubiektNexo()
        {
            
        }



        #region Implementation of INotifyPropertyChanged

        /// <summary>
        /// Excludes subscribers from binary serialization under [Serializable], so saving the
        /// settings does not also serialize the listening objects.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after the field is updated, so a handler that reads the property gets the new
        /// value.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
