/*
 * Pairs a group with the list of functions assigned to it and raises a change notification when
 * either reference is replaced. The constructor starts `Funkcje` as an empty list, so it is
 * non-null from the start, while `DaneGrupy` stays null until set. Notifications fire only on
 * reassignment; adding or removing items in the existing list raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    public class FunkcjeGrupy : INotifyPropertyChanged
    {
        private Grupa _daneGrupy;
        private List<Funkcja> _Funkcje;

        #region KONSTRUKTORY

        public FunkcjeGrupy()
        {
            Funkcje = new List<Funkcja>();
        }

        #endregion

        public Grupa DaneGrupy
        {
            get { return _daneGrupy; }
            set
            {
                if (Equals(_daneGrupy, value)) return;
                _daneGrupy = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.DaneGrupy);
            }
        }

        public List<Funkcja> Funkcje
        {
            get { return _Funkcje; }
            set
            {
                // `List<T>` does not override `Equals`, so this compares references: assigning the
                // same list instance again is ignored.
                if (Equals(_Funkcje, value)) return;
                _Funkcje = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Funkcje);
            }
        }

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local means a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);

        }	
        #endregion
    }
}
