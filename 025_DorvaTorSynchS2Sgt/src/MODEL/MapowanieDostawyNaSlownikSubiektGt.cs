/*
 * Holds one serializable mapping from a carrier name and a delivery method, both plain strings, to
 * a Subiekt GT dictionary record. Each setter compares with the stored value and raises
 * PropertyChanged with prebuilt arguments only when it differs. Handlers are not serialized.
 */
using System;

using System.ComponentModel;

using DorvaTor.Model.UTILS;

using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    [Serializable]
    public class MapowanieDostawyNaSlownikSubiektGt : INotifyPropertyChanged
    {
        #region Dostawca
        /// <summary>
        /// Dostawca
        /// </summary>
        private string _Dostawca;
        /// <summary>
        /// Getter /Setter właściwości "Dostawca"
        /// </summary>
        public string Dostawca
        {
            get { return _Dostawca; }
            set
            {
                // The ordinal comparison is case-sensitive and ignores culture, so changing "abc"
                // to "ABC" counts as a change and raises the event. Setting null over null does
                // not.
                if (string.Equals(_Dostawca, value, StringComparison.Ordinal)) return;
                _Dostawca = value;
                RaisePropertyChanged(PropertyChangedArgs.Dostawca);
            }
        }
        #endregion

        #region SposobDostawy
        /// <summary>
        /// Sposób dostawy
        /// </summary>
        private string _SposobDostawy;
        /// <summary>
        /// Getter /Setter właściwości "SposobDostawy"
        /// </summary>
        public string SposobDostawy
        {
            get { return _SposobDostawy; }
            set
            {
                // Uses the same ordinal rule as Dostawca.
                if (string.Equals(_SposobDostawy, value, StringComparison.Ordinal)) return;
                _SposobDostawy = value;
                RaisePropertyChanged(PropertyChangedArgs.SposobDostawy);
            }
        }
        #endregion

        #region RekordSlownika
        /// <summary>
        /// Rekord słownika Subiekta GT
        /// </summary>
        private RekordSlownikaSubiektGT _RekordSlownika;
        /// <summary>
        /// Getter /Setter właściwości "RekordSlownika"
        /// </summary>
        public RekordSlownikaSubiektGT RekordSlownika
        {
            get { return _RekordSlownika; }
            set
            {
                // Null-safe comparison that falls back to reference identity unless
                // RekordSlownikaSubiektGT overrides Equals.
                if (Equals(_RekordSlownika, value)) return;
                _RekordSlownika = value;
                RaisePropertyChanged(PropertyChangedArgs.RekordSlownika);
            }
        }
        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// The event's backing field is left out of serialization along with its subscribers.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local avoids a race between the null check and the invocation.
            var e = this.PropertyChanged;
            if (e != null)
            {
                e(this, eventArgs);
            }
        }
        #endregion

        public MapowanieDostawyNaSlownikSubiektGt()
        {

        }

        /// <summary>
        /// The arguments go through the setters unchanged, so a null carrier or method stays null.
        /// </summary>
        public MapowanieDostawyNaSlownikSubiektGt(string dostawca, string sposobDostawy, RekordSlownikaSubiektGT rekord)
        {
            Dostawca = dostawca;
            SposobDostawy = sposobDostawy;
            RekordSlownika = rekord;
        }
    }
}
