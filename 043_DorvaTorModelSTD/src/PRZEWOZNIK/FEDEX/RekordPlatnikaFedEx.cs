/*
 * Holds two strings, Numer and Telefon, and raises PropertyChanged through OnPropertyChanged only
 * when a setter receives a value that differs by ordinal comparison. The parameterless constructor
 * leaves both null.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class RekordPlatnikaFedEx : INotifyPropertyChanged
    {
        private string numer;
        private string telefon;

        public RekordPlatnikaFedEx() { }

        /// <summary>
        /// Assigns through the setters, so null arguments leave the fields null and raise nothing.
        /// </summary>
        public RekordPlatnikaFedEx(string numer, string telefon)
        {
            Numer = numer;
            Telefon = telefon;
        }

        public string Numer
        {
            get { return numer; }
            set
            {
                if (string.Equals(numer, value, StringComparison.Ordinal)) return;
                numer = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value, StringComparison.Ordinal)) return;
                telefon = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        /// <summary>
        /// NonSerialized keeps subscribers out of binary serialization, so a deserialized record
        /// has no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
