/*
 * Links one GrupaAtrybutowWarunkowychWfMag to a list of ReferencjaKontaNaMetode entries, each of
 * which carries a Metoda. CzyDlaMetody reports whether any entry in that list targets a given
 * export method. The constructor starts with an empty list, so a freshly built object answers
 * false rather than failing. Both setters notify only when a different object is assigned. Adding
 * to or removing from the existing list raises nothing.
 */
using DevExpress.Mvvm;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.USTAWIENIA
{
    [Serializable]
    public class MapowanieGrupyWarunkowNaKontoWfMag : INotifyPropertyChanged
    {
        #region Fields
        private GrupaAtrybutowWarunkowychWfMag _grupa;
        private List<ReferencjaKontaNaMetode> _mapowania;
        #endregion

        #region [C]-tor
        public MapowanieGrupyWarunkowNaKontoWfMag()
        {
            // Set through the property so the field is never null after default construction.
            // CzyDlaMetody depends on that.
            Mapowania = new List<ReferencjaKontaNaMetode>();
        }
        #endregion

        #region Properties
        public GrupaAtrybutowWarunkowychWfMag Grupa
        {
            get { return _grupa; }
            set
            {
                if (Equals(_grupa, value))
                    return;

                _grupa = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => Grupa));
            }
        }
        public List<ReferencjaKontaNaMetode> Mapowania
        {
            get { return _mapowania; }
            set
            {
                // For a List, Equals is reference identity. Replacing the list with another
                // instance notifies, even when its contents are equal. Changing the items in place
                // does not notify.
                if (Equals(_mapowania, value))
                    return;

                _mapowania = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => Mapowania));
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Any stops at the first entry whose Metoda matches. An empty list gives false. If
        /// Mapowania has been set to null, the call throws.
        /// </summary>
        public bool CzyDlaMetody(MetodaEksportuEnum metoda)
        {
            return Mapowania.Any(x => x.Metoda == metoda);
        }
        #endregion

        #region Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
