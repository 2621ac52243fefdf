/*
 * Holds a name and a description, each raising PropertyChanged only when the stored text actually
 * changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class DostepnaUslugaDodatkowaWza : INotifyPropertyChanged
    {
        string nazwa;
        public string Nazwa
        {
            get { return nazwa; }
            // Ordinal comparison counts a case change such as "a" to "A" as a change and raises
            // the event; assigning the same text returns before anything is stored or raised.
            set { if (string.Equals(nazwa, value, System.StringComparison.Ordinal)) return; nazwa = value; 
                OnPropertyChanged(ArgumentyZmianWza.Nazwa); }
        }

        string opis;
        public string Opis
        {
            get { return opis; }
            set { if (string.Equals(opis, value, System.StringComparison.Ordinal)) return; opis = value; 
                OnPropertyChanged(ArgumentyZmianWza.Opis); }
        }


        /// <summary>
        /// Kept out of binary serialization so that subscribers are not written with the object; a
        /// deserialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }

    }
}
