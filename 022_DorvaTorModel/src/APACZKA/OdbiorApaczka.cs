using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Pickup slot: the day and the hour range. Data is DateTime.MinValue until set. GodzinaOd and
    /// GodzinaDo are null until set, and their format is only documented, never checked, so any
    /// text is stored.
    /// </summary>
    [Serializable]
    public class OdbiorApaczka : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// low level reference for property Data
        /// </summary>
        private DateTime _data;

        /// <summary>
        /// low level reference for property GodzinaOd
        /// </summary>
        private string _godzinaOd;

        /// <summary>
        /// low level reference for property GodzinaDo
        /// </summary>
        private string _godzinaDo;
        #endregion

        #region Properties Definition

        /// <summary>
        /// dzien odbioru
        /// </summary>
        public DateTime Data
        {
            get
            {
                return this._data;
            }
            set
            {
                OdbiorApaczka instance = this;
                // DateTime.Equals compares ticks only, so the same moment with a different Kind
                // counts as unchanged and raises nothing. A different time of day on the same date
                // does raise.
                if (DateTime.Equals(this._data, value))
                {
                    return;
                }
                this._data = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }

        /// <summary>
        /// w formacie 14:15
        /// </summary>
        public string GodzinaOd
        {
            get
            {
                return this._godzinaOd;
            }
            set
            {
                OdbiorApaczka instance = this;
                // Ordinal comparison: "9:00" and "09:00" differ, so changing one to the other
                // raises a change.
                if (string.Equals(this._godzinaOd, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._godzinaOd = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("GodzinaOd"));
            }
        }

        /// <summary>
        /// w formacie 14:15
        /// </summary>
        public string GodzinaDo
        {
            get
            {
                return this._godzinaDo;
            }
            set
            {
                OdbiorApaczka instance = this;
                if (string.Equals(this._godzinaDo, value, StringComparison.Ordinal))
                {
                    return;
                }
                this._godzinaDo = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("GodzinaDo"));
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

        public OdbiorApaczka() { }
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }

        #endregion

    }
}
