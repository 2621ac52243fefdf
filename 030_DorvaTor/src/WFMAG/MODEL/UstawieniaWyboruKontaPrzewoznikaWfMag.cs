/*
 * Carrier account selection settings for WFMAG. They hold a list of
 * MapowanieGrupyWarunkowNaKontoWfMag entries, each tying a condition group to account references
 * per export method, together with one UstawieniaAlternatywyWyboruKonta object. The constructor
 * creates both, so neither property is null after default construction. Setters raise
 * PropertyChanged only when a different object is assigned. Changes inside the list or inside
 * Alternatywa are not reported here. The event is excluded from serialization.
 */
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using System.ComponentModel;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;

namespace DorvaTor.WFMAG.MODEL
{
    [Serializable]
    public class UstawieniaWyboruKontaPrzewoznikaWfMag : INotifyPropertyChanged
    {

        #region Fields
        private List<MapowanieGrupyWarunkowNaKontoWfMag> _mapowania;
        private UstawieniaAlternatywyWyboruKonta _alternatywa;
        #endregion

        #region [C]-tor
        public UstawieniaWyboruKontaPrzewoznikaWfMag()
        {

            // Created through the setter so the object is usable right away. No handler exists
            // yet, so no notification is delivered.
            Alternatywa = new UstawieniaAlternatywyWyboruKonta();

            Mapowania = new List<MapowanieGrupyWarunkowNaKontoWfMag>();
        }
        #endregion

        #region Properties
        public List<MapowanieGrupyWarunkowNaKontoWfMag> Mapowania
        {
            get { return _mapowania; }
            set
            {
                // Reference comparison: adding or removing mappings in the current list does not
                // notify, only assigning another list instance does.
                if (Equals(_mapowania, value))
                    return;

                _mapowania = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => Mapowania));
            }
        }

        

        public UstawieniaAlternatywyWyboruKonta Alternatywa
        {
            get { return _alternatywa; }
            set
            {
                // Relies on Equals, which is reference identity unless
                // UstawieniaAlternatywyWyboruKonta defines otherwise.
                if (Equals(_alternatywa, value))
                    return;

                _alternatywa = value;
                OnPropertyChanged(PropertyChangedEventArgsProvider.Get(() => Alternatywa));
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Applies to the event's backing field, so handlers are not serialized together with these
        /// settings.
        /// </summary>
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
