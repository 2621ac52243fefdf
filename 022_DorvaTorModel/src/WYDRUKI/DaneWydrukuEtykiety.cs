/*
 * Keeps the label print choice, made up of the target printer name and whether to send the label
 * to it, as a serializable object that notifies bindings of changes. Each setter raises
 * PropertyChanged only when the stored value actually changes.
 */
namespace DorvaTor.Model.WYDRUKI
{
    using System;
    using System.ComponentModel;

    [Serializable]
    public class DaneWydrukuEtykiety : INotifyPropertyChanged
    {
        private bool _wysylajDoDrukarki;
        private string _nazwaDrukarki;

        public DaneWydrukuEtykiety()
        {
        }

        /// <summary>
        /// The attribute applies to the event's backing field, so subscribers such as views are
        /// left out when the object is serialized, and serialization does not fail on them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        public string NazwaDrukarki
        {
            get
            {
                return this._nazwaDrukarki;
            }
            set
            {
                // The ordinal comparison is case-sensitive, so changing "Zebra" to "zebra" counts
                // as a change. Null and "" also differ, so either assignment raises the event.
                if (!string.Equals(this._nazwaDrukarki, value, StringComparison.Ordinal))
                {
                    this._nazwaDrukarki = value;
                    this.NotifyPropertyChanged(PropertyChangeEventArgsObservable.NazwaDrukarki);
                }
            }
        }

        public bool WysylajDoDrukarki
        {
            get
            {
                return this._wysylajDoDrukarki;
            }
            set
            {
                if (this._wysylajDoDrukarki != value)
                {
                    this._wysylajDoDrukarki = value;
                    this.NotifyPropertyChanged(PropertyChangeEventArgsObservable.WysylajDoDrukarki);
                }
            }
        }
    }
}
