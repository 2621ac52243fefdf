/*
 * Wraps a list of MapowanieTekstuNaMetodeEnum entries, which pair remark text with the way that
 * text is used, in an XML-serializable, change-notifying class. Its one setting is the Mapowania
 * list. The list starts empty and raises PropertyChanged only when the list instance is replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.SUBIEKT_NEXO.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Reprezentuje ustawienia sterowania uwagami Subiekta Nexo. To znaczy ustawienia obejmujące
    /// uwagi typu: Opis dokumentu \ Uwagi wewnętrzne\ Wartość dla kupującego
    /// </summary>
    [XmlType("UstawieniaSterowaniaUwagamiSubiektNexo")]
    [XmlRoot("UstawieniaSterowaniaUwagamiSubiektNexo")]
    [System.Serializable()]
    public class UstawieniaSterowaniaUwagamiSubiektNexo : INotifyPropertyChanged
    {

        /// <summary>
        /// Mapowania pomiędzy zwartościami poszczególnych uwag (nagłówek) a metodą ich użycia
        /// </summary>
        [XmlArray("Mapowania")]
        [XmlArrayItem("Mapowania", typeof(MapowanieTekstuNaMetodeEnum))]
        public List<MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get { return _Mapowania; }
            set
            {
                // Equality is by reference, so editing entries inside the existing list does not
                // notify. Assign a new list to signal a change.
                if (Equals(_Mapowania, value)) return;
                _Mapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
            }
        }
        private List<MapowanieTekstuNaMetodeEnum> _Mapowania;
        



        /// <summary>
        /// Starts with an empty, non-null list, so callers can add mappings without checking for
        /// null.
        /// </summary>
        public UstawieniaSterowaniaUwagamiSubiektNexo()
        {
            Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
        }
        #region Implementation of INotifyPropertyChanged

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
