using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Default drop-off (Nadania) and pickup (Odbioru) points, held as plain strings. Both are null
    /// until set, and nothing here checks their content.
    /// </summary>
    [Serializable]
    public class PunktyOdbioruApaczka : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// low level reference for property Nadania
        /// </summary>
        private string _nadania;

        /// <summary>
        /// low level reference for property Odbioru
        /// </summary>
        private string _odbioru;
        #endregion

        #region Properties Definition

        /// <summary>
        /// domyslna placowka nadania
        /// </summary>
        public string Nadania
        {
            get
            {
                return this._nadania;
            }
            set
            {
                PunktyOdbioruApaczka instance = this;
                // Ordinal and case-sensitive, so changing only the letter case raises a change.
                // Null to null and empty to empty raise nothing, but null to empty does.
                if (string.Equals(this._nadania, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._nadania = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Nadania"));
            }
        }

        /// <summary>
        /// domyslna placowka odbioru
        /// </summary>
        public string Odbioru
        {
            get
            {
                return this._odbioru;
            }
            set
            {
                PunktyOdbioruApaczka instance = this;
                if (string.Equals(this._odbioru, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._odbioru = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Odbioru"));
            }
        }
        #endregion

        #region Events Definition

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Constructors

        public PunktyOdbioruApaczka() { }
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raises only when a handler is attached. The event is not serialized, so restored
            // copies have none.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }
        #endregion

    }
}
