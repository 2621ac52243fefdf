/*
 * Stores which related documents are printed. CzyWszystkie selects every type, while
 * CzyTylkoDozwolone limits printing to the names in DozwoloneTypyDokumentow. The object can be
 * written to XML and each setter raises PropertyChanged only when the value actually changes. A
 * new instance defaults to all types with an empty allow-list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// Reprezentuje ustawienia Wydruku Powiązanych. Wybieramy tutaj wydruk pozycji (dokumenty, które powstały konsekwencji realizacji zamówienia).
    /// </summary>
    [XmlType("UstawieniaWydrukuPowiazanych")]
    [XmlRoot("UstawieniaWydrukuPowiazanych")]
    [System.Serializable()]
    public class UstawieniaWydrukuPowiazanych : INotifyPropertyChanged
    {

        /// <summary>
        /// Pobierz wszystkie typy dokumentu jakie są (inwentaryzacja pomijana)
        /// </summary>
        [XmlElement("CzyWszystkie", Type = typeof(bool))]
        public bool CzyWszystkie
        {
            get { return _CzyWszystkie; }
            set
            {
                if (_CzyWszystkie == value) return;
                _CzyWszystkie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWszystkie)));
            }
        }

        private bool _CzyWszystkie;


        /// <summary>
        /// Pobieraj tylko dokumenty wybrane w liście
        /// </summary>
        [XmlElement("CzyTylkoDozwolone", Type = typeof(bool))]
        public bool CzyTylkoDozwolone
        {
            get { return _CzyTylkoDozwolone; }
            set
            {
                // The two flags are stored independently: setting this one does not clear
                // CzyWszystkie, so both can be true at once.
                if (_CzyTylkoDozwolone == value) return;
                _CzyTylkoDozwolone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyTylkoDozwolone)));
            }
        }

        private bool _CzyTylkoDozwolone;

        /// <summary>
        /// Dozwolone typy dokumentów, powstałych w konsekwencji realizacji zamowienia
        /// </summary>
        [XmlArray("DozwoloneTypyDokumentow")]
        [XmlArrayItem("DozwoloneTypyDokumentow", typeof(string))]
        public List<string> DozwoloneTypyDokumentow
        {
            get { return _DozwoloneTypyDokumentow; }
            set
            {
                // Replacing the list notifies because the comparison is by reference; changing its
                // items in place does not.
                if (Equals(_DozwoloneTypyDokumentow, value)) return;
                _DozwoloneTypyDokumentow = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DozwoloneTypyDokumentow)));
            }
        }
        private List<string> _DozwoloneTypyDokumentow;

        

        /// <summary>
        /// This runs before XmlSerializer reads the file. A file with no CzyWszystkie element
        /// therefore still yields true, and one with no DozwoloneTypyDokumentow element yields an
        /// empty list.
        /// </summary>
        public UstawieniaWydrukuPowiazanych()
        {
            DozwoloneTypyDokumentow = new List<string>();
            CzyWszystkie = true;
        }
        #region Implementation of INotifyPropertyChanged

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called after the backing field changes, so handlers see the new value. With no
        /// subscribers the call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion Implementation of INotifyPropertyChanged
    }
}
