using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// Holds four notification groups, one per shipment event. For serialization every field must
    /// be serializable, which PowiadomienieApaczka is. The event is excluded, so a deserialized
    /// copy starts with no listeners.
    /// </summary>
    [Serializable]
    public class PowiadomieniaApaczka : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// low level reference for property ODoreczeniu
        /// </summary>
        private PowiadomienieApaczka _oDoreczeniu;

        /// <summary>
        /// low level reference for property OWyjatku
        /// </summary>
        private PowiadomienieApaczka _oWyjatku;

        /// <summary>
        /// low level reference for property ONowym
        /// </summary>
        private PowiadomienieApaczka _oNowym;

        /// <summary>
        /// low level reference for property OWyslaniu
        /// </summary>
        private PowiadomienieApaczka _oWyslaniu;
        #endregion

        #region Properties Definition

        /// <summary>
        /// Powiadomienie o doreczeniu
        /// </summary>
        public PowiadomienieApaczka ODoreczeniu
        {
            get
            {
                return this._oDoreczeniu;
            }
            set
            {
                PowiadomieniaApaczka instance = this;
                // PowiadomienieApaczka does not override Equals, so this compares references.
                // Assigning the same instance raises nothing. Toggling a flag inside the current
                // instance never raises ODoreczeniu here; bind to the inner object to see those
                // changes.
                if (object.Equals(this._oDoreczeniu, value))
                {
                    return;
                }
                this._oDoreczeniu = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("ODoreczeniu"));
            }
        }

        /// <summary>
        /// Powiadomienie o wyjatku
        /// </summary>
        public PowiadomienieApaczka OWyjatku
        {
            get
            {
                return this._oWyjatku;
            }
            set
            {
                PowiadomieniaApaczka instance = this;
                if (object.Equals(this._oWyjatku, value))
                {
                    return;
                }
                this._oWyjatku = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("OWyjatku"));
            }
        }

        /// <summary>
        /// Powiadomienie o utworzeniu nowego listu przewozowego
        /// </summary>
        public PowiadomienieApaczka ONowym
        {
            get
            {
                return this._oNowym;
            }
            set
            {
                PowiadomieniaApaczka instance = this;
                if (object.Equals(this._oNowym, value))
                {
                    return;
                }
                this._oNowym = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("ONowym"));
            }
        }

        /// <summary>
        /// Powiadomienie o wyslaniu paczki
        /// </summary>
        public PowiadomienieApaczka OWyslaniu
        {
            get
            {
                return this._oWyslaniu;
            }
            set
            {
                PowiadomieniaApaczka instance = this;
                if (object.Equals(this._oWyslaniu, value))
                {
                    return;
                }
                this._oWyslaniu = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("OWyslaniu"));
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

        /// <summary>
        /// Fills every group so the getters return an object and bound screens need no null checks.
        /// The events raised here reach nobody, because no handler can be attached yet.
        /// </summary>
        public PowiadomieniaApaczka()
        {
            ODoreczeniu = new PowiadomienieApaczka();
            OWyjatku = new PowiadomienieApaczka();
            ONowym = new PowiadomienieApaczka();
            OWyslaniu = new PowiadomienieApaczka();
        }
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raising does nothing until something subscribes.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }
        #endregion
    }
}
