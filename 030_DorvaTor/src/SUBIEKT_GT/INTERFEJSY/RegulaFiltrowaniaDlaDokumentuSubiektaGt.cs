/*
 * Holds two enum values, TypReguly and TypDokumentu, in a serializable object that raises
 * PropertyChanged only when a setter actually changes a value.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;
using System;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class RegulaFiltrowaniaDlaDokumentuSubiektaGt
        : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Both enums start at their zero value, and assigning that same value afterwards raises
        /// nothing.
        /// </summary>
        public RegulaFiltrowaniaDlaDokumentuSubiektaGt() : base()
        { }


        #region INotifyPropertyChanged
        /// <summary>
        /// Excluded from serialization so subscribers do not travel with the object.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = PropertyChanged;
            if (propertyChangedHandler != null)
                propertyChangedHandler(this, eventArgs);
        }
        #endregion

        private RegulaFiltrowaniaDokumentowSubiektaGt _typReguly;
        public RegulaFiltrowaniaDokumentowSubiektaGt TypReguly
        {
            get { return _typReguly; }
            set
            {
                // Enum equality compares underlying values, so reassigning the current rule is a
                // no-op with no event.
                if (_typReguly == value)
                    return;

                _typReguly = value;
                NotifyPropertyChanged(propChange.TypReguly);
            }
        }

        private TypDokumentuSubiektGT _typDokumentu;
        public TypDokumentuSubiektGT TypDokumentu
        {
            get { return _typDokumentu; }
            set
            {
                if (_typDokumentu == value)
                    return;

                _typDokumentu = value;
                NotifyPropertyChanged(propChange.TypDokumentu);
            }
        }
    }
}
