/*
 * Holds a pair of strings, Typ and Numer, in a serializable object. It raises PropertyChanged when
 * either setter stores a value ordinally different from the current one.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class ReferencjaPekaes : INotifyPropertyChanged
    {
        private string f_Typ;
        private string f_Numer;

        public string Typ
        {
            get
            {
                return this.f_Typ;
            }
            set
            {
                // Typ is an unchecked string, so any text, including null or empty, is stored.
                if (string.Equals(this.f_Typ, value, StringComparison.Ordinal))
                    return;
                this.f_Typ = value;
                this.OnPropertyChanged(jq.Typ);
            }
        }

        public string Numer
        {
            get
            {
                return this.f_Numer;
            }
            set
            {
                if (string.Equals(this.f_Numer, value, StringComparison.Ordinal))
                    return;
                this.f_Numer = value;
                this.OnPropertyChanged(jq.Numer);
            }
        }

        /// <summary>
        /// Handlers are not serialized with the object, so a deserialized instance must be
        /// subscribed to again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
