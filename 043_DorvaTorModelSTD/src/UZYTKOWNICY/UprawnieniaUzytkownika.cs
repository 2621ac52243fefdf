/*
 * Gathers one user's permissions: the user record, the groups they belong to and the functions
 * they may run. `CzyMaUprawnieniaDo` decides access by letting administrators through and matching
 * everyone else against `Funkcje`. `GrupyUzytkownika` is derived from `Grupy`, so the `Grupy`
 * setter also raises a change for that property, which lets bindings refresh the joined text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    public class UprawnieniaUzytkownika : INotifyPropertyChanged
    {
        private Uzytkownik _daneUzytkownika;
        private List<Grupa> _grupy;
        private List<Funkcja> _Funkcje;

        #region KONSTRUKTORY

        public UprawnieniaUzytkownika()
        {
            Grupy = new List<Grupa>();
            Funkcje = new List<Funkcja>();
        }

        #endregion

        public Uzytkownik DaneUzytkownika
        {
            get { return _daneUzytkownika; }
            set
            {
                if (Equals(_daneUzytkownika, value)) return;
                _daneUzytkownika = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.DaneUzytkownika);
            }
        }

        public List<Grupa> Grupy
        {
            get { return _grupy; }
            set
            {
                if (Equals(_grupy, value)) return;
                _grupy = value;
                // `GrupyUzytkownika` has no setter of its own, so this is its only change
                // notification, and it fires only when the whole list is replaced.
                OnPropertyChanged(ArgumentyZmianUzytkownikow.GrupyUzytkownika);
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Grupy);
            }
        }

        public List<Funkcja> Funkcje
        {
            get { return _Funkcje; }
            set
            {
                if (Equals(_Funkcje, value)) return;
                _Funkcje = value;
                OnPropertyChanged(ArgumentyZmianUzytkownikow.Funkcje);
            }
        }

        public string GrupyUzytkownika
        {
            get
            {
                // Passes group names in list order with `Environment.NewLine` as the separator; a
                // group with a null `Nazwa` contributes a null entry.
                return
                    Laczenie.ZlaczStringi(Grupy.Select(x => x.Nazwa).ToList(), Environment.NewLine);
            }
        }

        public bool CzyMaUprawnieniaDo(COMMON.ENUMS.FunkcjaAplikacji uruchamianaFunkcja)
        {
            // `DaneUzytkownika` must be set before this call, or it throws. An administrator
            // passes without any check of `Funkcje`; for everyone else an empty `Funkcje` list
            // denies every function.
            if (this.DaneUzytkownika.CzyAdministrator == true)
                return true;
            else
                return Funkcje.Exists(x => x.Id == uruchamianaFunkcja);
        }

        #region INotifyPropertyChanged Members
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);

        }	
        #endregion
    }
}
