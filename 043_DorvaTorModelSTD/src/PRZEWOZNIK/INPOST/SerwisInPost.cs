/*
 * Represents one InPost service as an ID and a name, and raises PropertyChanged when either
 * changes. Two static factories build the fixed catalogue: the courier services and a single
 * e-commerce service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.INPOST
{
    [System.Serializable]
    public class SerwisInPost : INotifyPropertyChanged
    {
        private int _id;
        public int ID
        {
            get => _id;
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(ArgumentyZmian.ID);
            }
        }

        private string _nazwa;
        public string Nazwa
        {
            get => _nazwa;
            set
            {
                // string.Equals compares ordinally and case-sensitively, so assigning "standard"
                // over "Standard" raises an event.
                if (string.Equals(_nazwa, value)) return;
                _nazwa = value;
                OnPropertyChanged(ArgumentyZmian.Nazwa);
            }
        }

        public SerwisInPost() { }

        public SerwisInPost(int id, string nazwa)
        {
            this.ID = id;
            this.Nazwa = nazwa;
        }

        public static List<SerwisInPost> GetUslugiKurierskie()
        {
            // A new list and new objects are built on every call, so a caller that changes an
            // entry or the list affects no other caller.
            return new List<SerwisInPost> {
                new SerwisInPost(38, "Standard"),
                new SerwisInPost(100, "Express do 10:00"),
                new SerwisInPost(41, "Express do 12:00"),
                new SerwisInPost(50, "Express do 17:00")
            };
        }
        public static SerwisInPost GetUslugaECommerce()
        {
            // The object initializer runs the property setters after the empty constructor, so the
            // result matches new SerwisInPost(111, "E-Commerce Polecony").
            return new SerwisInPost { ID = 111, Nazwa = "E-Commerce Polecony" };
        }

        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
