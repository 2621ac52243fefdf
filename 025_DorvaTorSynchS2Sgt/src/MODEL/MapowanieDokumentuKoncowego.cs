/*
 * Holds one serializable mapping from a Sello final-document type, plus whether the customer has a
 * NIP, to a Subiekt GT dictionary record. Each setter returns early on an equal value, so
 * PropertyChanged is raised only on a real change. It passes prebuilt arguments from
 * PropertyChangedArgs. Handlers are left out of serialization, so a deserialized copy starts with
 * none.
 */
using System;
using System.ComponentModel;

using DorvaTor.Model.UTILS;

using DorvaTor.SELLO.ENUMS;

using DorvaTor.SUBIEKT_GT.INTERFEJSY;

namespace DorvaTor.Synch.S2Sgt.MODEL
{
    [Serializable]
    public class MapowanieDokumentuKoncowego : INotifyPropertyChanged
    {
        #region TypSello
        /// <summary>
        /// Typ dokumentu końcowego w Sello
        /// </summary>
        private TypDokumentuKoncowegoSello _TypSello;
        /// <summary>
        /// Getter /Setter właściwości "TypSello"
        /// </summary>
        public TypDokumentuKoncowegoSello TypSello
        {
            get { return _TypSello; }
            set
            {
                if (_TypSello == value) return;
                _TypSello = value;
                RaisePropertyChanged(PropertyChangedArgs.TypSello);
            }
        }
        #endregion

        #region CzyJestNIP
        /// <summary>
        /// Czy kontrahent posiada NIP
        /// </summary>
        private bool _CzyJestNIP;
        /// <summary>
        /// Getter /Setter właściwości "CzyJestNIP"
        /// </summary>
        public bool CzyJestNIP
        {
            get { return _CzyJestNIP; }
            set
            {
                if (_CzyJestNIP == value) return;
                _CzyJestNIP = value;
                RaisePropertyChanged(PropertyChangedArgs.CzyJestNIP);
            }
        }
        #endregion

        #region PozycjaSlownika
        /// <summary>
        /// Pozycja słownika Subiekta GT
        /// </summary>
        private RekordSlownikaSubiektGT _PozycjaSlownika;
        /// <summary>
        /// Getter /Setter właściwości "PozycjaSlownika"
        /// </summary>
        public RekordSlownikaSubiektGT PozycjaSlownika
        {
            get { return _PozycjaSlownika; }
            set
            {
                // The static Equals handles null on either side. It uses RekordSlownikaSubiektGT's
                // own Equals if that type overrides it, otherwise reference identity.
                if (Equals(_PozycjaSlownika, value)) return;
                _PozycjaSlownika = value;
                RaisePropertyChanged(PropertyChangedArgs.PozycjaSlownika);
            }
        }
        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Applies NonSerialized to the event's hidden backing field, so subscribers are not
        /// serialized along with the mapping.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first, so one removed between the null check and
            // the call cannot cause a NullReferenceException.
            var e = this.PropertyChanged;
            if (e != null)
            {
                e(this, eventArgs);
            }
        }
        #endregion

        public MapowanieDokumentuKoncowego()
        {

        }

        /// <summary>
        /// Values go through the setters, but no handler can be attached yet during construction,
        /// so no event fires.
        /// </summary>
        public MapowanieDokumentuKoncowego(TypDokumentuKoncowegoSello typ, bool czyJestNIP, RekordSlownikaSubiektGT pozycjaSlownika)
        {
            TypSello = typ;
            CzyJestNIP = czyJestNIP;
            PozycjaSlownika = pozycjaSlownika;
        }
    }
}
