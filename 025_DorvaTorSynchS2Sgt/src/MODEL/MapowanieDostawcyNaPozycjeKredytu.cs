/*
 * Holds one serializable mapping from a Sello supplier to a Subiekt GT dictionary record. Both
 * setters skip equal values and raise PropertyChanged only on change. The event is excluded from
 * serialization.
 */
using System;

using System.ComponentModel;

using DorvaTor.Model.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    [Serializable]
    public class MapowanieDostawcyNaPozycjeKredytu : INotifyPropertyChanged
    {
        #region Dostawca
        /// <summary>
        /// Dostawca w Sello
        /// </summary>
        private DostawcaSello _Dostawca;
        /// <summary>
        /// Getter /Setter właściwości "Dostawca"
        /// </summary>
        public DostawcaSello Dostawca
        {
            get { return _Dostawca; }
            set
            {
                // Null-safe comparison that uses DostawcaSello's Equals override if it has one,
                // otherwise reference identity.
                if (Equals(_Dostawca, value)) return;
                _Dostawca = value;
                RaisePropertyChanged(PropertyChangedArgs.Dostawca);
            }
        }
        #endregion

        #region Pozycja
        /// <summary>
        /// Pozycja słownika Subiekta GT
        /// </summary>
        private RekordSlownikaSubiektGT _Pozycja;
        /// <summary>
        /// Getter /Setter właściwości "Pozycja"
        /// </summary>
        public RekordSlownikaSubiektGT Pozycja
        {
            get { return _Pozycja; }
            set
            {
                if (Equals(_Pozycja, value)) return;
                _Pozycja = value;
                RaisePropertyChanged(PropertyChangedArgs.Pozycja);
            }
        }
        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Keeps handlers out of the serialized data, so a deserialized copy has no subscribers.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate.
            var e = this.PropertyChanged;
            if (e != null)
            {
                e(this, eventArgs);
            }
        }
        #endregion

        public MapowanieDostawcyNaPozycjeKredytu()
        {

        }

        /// <summary>
        /// Both values pass through the setters. No subscribers exist yet, so nothing is raised.
        /// </summary>
        public MapowanieDostawcyNaPozycjeKredytu(DostawcaSello dostawca, RekordSlownikaSubiektGT pozycja)
        {
            Dostawca = dostawca;
            Pozycja = pozycja;
        }
    }
}
