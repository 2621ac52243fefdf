/*
 * Holds a Sello parcel's id and symbol and raises PropertyChanged only when a setter gets a value
 * different from the stored one. The event's backing field is not serialized, so subscribers are
 * not written out with the object.
 */
namespace DorvaTor.SELLO.MODEL
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// A Sello parcel found by its list number or symbol: its id and symbol.
    /// </summary>
    [Serializable]
    public class ReferencjaPaczkiSello : INotifyPropertyChanged
    {
        private int _id;
        private string _symbol;

        public int Id
        {
            get { return _id; }
            set
            {
                // Static Equals compares the boxed ints by value, so setting Id to 5 over 5
                // returns early and raises nothing.
                if (Equals(_id, value)) return;
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Symbol
        {
            get { return _symbol; }
            set
            {
                if (Equals(_symbol, value)) return;
                _symbol = value;
                OnPropertyChanged(nameof(Symbol));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
