/*
 * Holds two strings, Numer and Nazwa, in a serializable object. It raises PropertyChanged only
 * when a setter receives a value that differs ordinally from the stored one.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class PlatnikPekaes : INotifyPropertyChanged
    {
        private string f_Numer;
        private string f_Nazwa;

        public string Numer
        {
            get
            {
                return this.f_Numer;
            }
            set
            {
                // Because string.Equals handles nulls, setting an already-null Numer to null does
                // nothing, while clearing a set value notifies.
                if (string.Equals(this.f_Numer, value, StringComparison.Ordinal))
                    return;
                this.f_Numer = value;
                this.OnPropertyChanged(jq.Numer);
            }
        }

        public string Nazwa
        {
            get
            {
                return this.f_Nazwa;
            }
            set
            {
                if (string.Equals(this.f_Nazwa, value, StringComparison.Ordinal))
                    return;
                this.f_Nazwa = value;
                this.OnPropertyChanged(jq.Nazwa);
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is protected so a subclass can raise the event. With no subscribers it
        /// returns without doing anything.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
