/*
 * A serializable settings holder for a list of warehouse condition groups; it notifies listeners
 * when the list is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class GrupyWarunkowWydaniaUstawienia : INotifyPropertyChanged
    {
        public GrupyWarunkowWydaniaUstawienia()
        {
            Grupy = new List<GrupaAtrybutowWarunkowychMagazyn>();
        }

        private List<GrupaAtrybutowWarunkowychMagazyn> _grupy;

        public List<GrupaAtrybutowWarunkowychMagazyn> Grupy
        {
            get { return _grupy; }
            set
            {
                // Equals here compares list references, so assigning a different list with equal
                // contents raises the event, while adding or removing groups in the current list
                // raises nothing.
                if (Equals(_grupy, value)) return;

                _grupy = value;
                OnPropertyChanged(ArgumentyZmian.Grupy);
            }
        }

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
