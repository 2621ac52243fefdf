/*
 * Describes a carrier service as an ID with a display name. A static method returns the fixed set
 * of services the model knows about, and each setter raises PropertyChanged only when its value
 * changes.
 */
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    [Serializable]
    public class SerwisPatron : System.ComponentModel.INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;

        public SerwisPatron() //! KONSTRUKTOR DOMYŚLNY
        {
        }

        /// <summary>
        /// Both values go through the setters. Passing 0 and null leaves the defaults untouched and
        /// raises nothing.
        /// </summary>
        public SerwisPatron(int id, string nazwa) //! KONSTRUKTOR WŁASNY
        {
            ID = id;
            Nazwa = nazwa;
        }

        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(EventArgsCache.ID);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (String.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(EventArgsCache.Nazwa);
            }
        }

        #region Static methods

        /// <summary>
        /// Pobiera listę wszystkich dostępnych usług Service Patrona.
        /// </summary>
        public static List<SerwisPatron> GetWszystkieUslugi()
        {
            // A new list with eight new instances is built on every call, so a caller can modify
            // it without affecting other callers. The class does not override Equals. A stored
            // selection therefore has to be matched against this list by ID, not by reference.
            return new List<SerwisPatron>
            {
                new SerwisPatron(38, "Krajowy Standard"),
                new SerwisPatron(41, "Krajowy Express do 12:00"),
                new SerwisPatron(100, "Krajowy Express do 9:00"),
                new SerwisPatron(42, "Krajowa Paleta"),
                new SerwisPatron(112, "Miejski Standard"),
                new SerwisPatron(113, "Miejski Express"),
                new SerwisPatron(115, "Miejski Next Day"),
                new SerwisPatron(116, "Miejska Paleta")
            };
        }

        #endregion

        #region INotifyPropertyChanged Support

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }

        #endregion
    }
}
