using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    /// <summary>
    /// One notification choice: whether email and SMS go to the recipient and to the sender. All
    /// four flags start false. Like its container it is Serializable with the event excluded, so
    /// listeners are lost after deserialization.
    /// </summary>
    [Serializable]
    public class PowiadomienieApaczka : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// low level reference for property OdbiorcyEmail
        /// </summary>
        private bool _odbiorcyEmail;

        /// <summary>
        /// low level reference for property OdbiorcySms
        /// </summary>
        private bool _odbiorcySms;

        /// <summary>
        /// low level reference for property NadawcyEmail
        /// </summary>
        private bool _nadawcyEmail;

        /// <summary>
        /// low level reference for property NadawcySms
        /// </summary>
        private bool _nadawcySms;

        #endregion

        #region Properties Definition

        /// <summary>
        /// Odbiorca Email
        /// </summary>
        public bool OdbiorcyEmail
        {
            get
            {
                return this._odbiorcyEmail;
            }
            set
            {
                PowiadomienieApaczka instance = this;
                // Assigning the current value raises nothing, so a binding that writes back the
                // value it just read causes no extra notification.
                if (this._odbiorcyEmail == value)
                {
                    return;
                }
                this._odbiorcyEmail = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("OdbiorcyEmail"));
            }
        }

        /// <summary>
        /// Odbiorca SMS
        /// </summary>
        public bool OdbiorcySms
        {
            get
            {
                return this._odbiorcySms;
            }
            set
            {
                PowiadomienieApaczka instance = this;
                if (this._odbiorcySms == value)
                {
                    return;
                }
                this._odbiorcySms = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("OdbiorcySms"));
            }
        }

        /// <summary>
        /// Nadawca Email
        /// </summary>
        public bool NadawcyEmail
        {
            get
            {
                return this._nadawcyEmail;
            }
            set
            {
                PowiadomienieApaczka instance = this;
                if (this._nadawcyEmail == value)
                {
                    return;
                }
                this._nadawcyEmail = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("NadawcyEmail"));
            }
        }

        /// <summary>
        /// Nadawca SMS
        /// </summary>
        public bool NadawcySms
        {
            get
            {
                return this._nadawcySms;
            }
            set
            {
                PowiadomienieApaczka instance = this;
                if (this._nadawcySms == value)
                {
                    return;
                }
                this._nadawcySms = value;
                instance.OnPropertyChanged(new PropertyChangedEventArgs("NadawcySms"));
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

        public PowiadomienieApaczka() { }
        #endregion

        #region Raise event methods

        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="eventArgs">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.
        /// </param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raises only when a handler is attached. The event args carry the property name as a
            // string literal, so renaming a property means changing the string in its setter too.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, eventArgs);
            }
        }

        #endregion

    }
}
