/*
 * Holds a user's id, login, first name and surname as a serializable, cloneable model. Each setter
 * raises PropertyChanged only when the new value differs from the stored one. Display text is
 * built from the name parts, and cloning is handed to SerializacjaXml.KlonujSerializujac.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.UZYTKOWNICY
{
    [Serializable]
    public class DaneUzytkownika : ICloneable, INotifyPropertyChanged
    {
        private int _id;
        private string _login;
        private string _imie;
        private string _nazwisko;

        /// <summary>
        /// Starts every text property as an empty string rather than null, so the display methods
        /// never format null parts; no handler can be attached yet, so these assignments notify no
        /// one.
        /// </summary>
        public DaneUzytkownika()
        {
            Login = string.Empty;
            Imie = string.Empty;
            Nazwisko = string.Empty;
        }

        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value) return;
                _id = value;
                OnPropertyChanged(ArgumentyZmian.ID);
            }
        }

        public string Login
        {
            get { return _login; }
            set
            {
                // string.Equals is ordinal and case-sensitive, so a change in letter case alone
                // still counts as a change and raises the event.
                if (string.Equals(_login, value)) return;
                _login = value;
                OnPropertyChanged(ArgumentyZmian.Login);
            }
        }

        public string Imie
        {
            get { return _imie; }
            set
            {
                if (string.Equals(_imie, value)) return;
                _imie = value;
                OnPropertyChanged(ArgumentyZmian.Imie);
            }
        }

        public string Nazwisko
        {
            get { return _nazwisko; }
            set
            {
                if (string.Equals(_nazwisko, value)) return;
                _nazwisko = value;
                OnPropertyChanged(ArgumentyZmian.Nazwisko);
            }
        }

        public object Clone() => SerializacjaXml.KlonujSerializujac(this);
        /// <summary>
        /// When Imie is null or whitespace only the surname is returned; e.g. Imie "X", Nazwisko
        /// "Y" gives "X Y", while Imie " " gives "Y".
        /// </summary>
        public string GetImieINazwisko() => string.IsNullOrWhiteSpace(Imie) ? Nazwisko : $"{Imie} {Nazwisko}";

        public override string ToString() => $"{GetImieINazwisko()} ({Login})";

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first stops a handler removed between the null check
            // and the call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
