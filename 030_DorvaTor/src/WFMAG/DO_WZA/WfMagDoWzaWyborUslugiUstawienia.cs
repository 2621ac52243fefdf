/*
 * Holds two lists, of WF-MAG attributes and of text-to-reference mappings, which both start empty.
 * The settings object is serializable, gives its file name through GetNazwaPliku and raises
 * PropertyChanged when either list is replaced, but not when a list's contents change.
 */
namespace DorvaTor.WFMAG.DO_WZA
{
    #region usingTypes

    using System;
    using System.ComponentModel;
    using System.Collections.Generic;

    using ModelSTD.PRZEWOZNIK.WZA;

    using WFMAG.MODEL.ATRYBUTY;

    #endregion
    [Serializable]
    public class WfMagDoWzaWyborUslugiUstawienia : ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// GetNazwaPliku returns this field, so reassigning this static changes the file name for
        /// every instance.
        /// </summary>
        public static String NAZWA_PLIKU = "wfmag_wza_wybor_uslugi.xml";
        public WfMagDoWzaWyborUslugiUstawienia()
        {
            // Both lists start empty so callers can add items without a null check, though the
            // setters still accept null.
            SposobDostawy = new List<AtrybutWfMagBase>();
            Mapowania = new List<TekstNaReferencjeSposobuDostawyWza>();
        }

        #region public List<AtrybutWfMagBase> SposobDostawy

        private List<AtrybutWfMagBase> _SposobDostawy;

        public List<AtrybutWfMagBase> SposobDostawy
        {
            get { return _SposobDostawy; }
            set
            {
                WfMagDoWzaWyborUslugiUstawienia _this = this;
                // object.Equals compares list references here: assigning the same instance raises
                // no event, while a different list with equal items still does.
                if (object.Equals(_SposobDostawy, value)) return;
                _SposobDostawy = value;
                _this.NotifyPropertyChanged(PropertyChangedArgsCache.SposobDostawy);
            }
        }

        #endregion
        #region public List<TekstNaReferencjeSposobuDostawyWza> Mapowania

        private List<TekstNaReferencjeSposobuDostawyWza> _Mapowania;

        public List<TekstNaReferencjeSposobuDostawyWza> Mapowania
        {
            get { return _Mapowania; }
            set
            {
                WfMagDoWzaWyborUslugiUstawienia _this = this;
                if (object.Equals(_Mapowania, value)) return;
                _Mapowania = value;
                _this.NotifyPropertyChanged(PropertyChangedArgsCache.Mapowania);
            }
        }

        #endregion

        #region IUstawienieZapisywalneDoPliku

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps subscribers out of binary serialization, so a deserialized instance starts with no
        /// handlers.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local keeps a handler that unsubscribes after the null check from
            // causing a null call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
