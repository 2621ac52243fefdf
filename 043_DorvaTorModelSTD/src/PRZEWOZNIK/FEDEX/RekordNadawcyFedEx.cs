/*
 * Holds six strings as a record that tells listeners when it changes. Each property setter
 * compares the new value with the stored one using ordinal comparison, and only when they differ
 * does it store the value and raise PropertyChanged through OnPropertyChanged. Instances start
 * empty, take six strings, or copy from a DaneNadawcyFedEx. The event's backing field is
 * NonSerialized, so binary serialization of the record does not try to write its subscribers.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class RekordNadawcyFedEx : INotifyPropertyChanged
    {
        private string email;
        private string imie;
        private string nazwa;
        private string nazwisko;
        private string numer;
        private string telefon;

        public RekordNadawcyFedEx() { }

        /// <summary>
        /// Assigns through the properties, so each non-null argument raises PropertyChanged. No
        /// handler can be attached during construction, so these events reach nobody.
        /// </summary>
        public RekordNadawcyFedEx(string email, string imie, string nazwa, string nazwisko, string numer, string telefon)
        {
            Email = email;
            Imie = imie;
            Nazwa = nazwa;
            Nazwisko = nazwisko;
            Numer = numer;
            Telefon = telefon;
        }

        /// <summary>
        /// Copies field by field, with NazwaFirmy going to Nazwa and NumerKlienta going to Numer. A
        /// null daneNadawcy throws NullReferenceException on the first read.
        /// </summary>
        public RekordNadawcyFedEx(DaneNadawcyFedEx daneNadawcy)
        {
            Email = daneNadawcy.Email;
            Imie = daneNadawcy.Imie;
            Nazwa = daneNadawcy.NazwaFirmy;
            Nazwisko = daneNadawcy.Nazwisko;
            Numer = daneNadawcy.NumerKlienta;
            Telefon = daneNadawcy.Telefon;
        }

        public string Numer
        {
            get { return numer; }
            set
            {
                // The static string.Equals treats two nulls as equal and compares
                // case-sensitively. Setting "abc" over "ABC" raises the event, while setting null
                // over null does not.
                if (string.Equals(numer, value, StringComparison.Ordinal)) return;
                numer = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        public string Email
        {
            get { return email; }
            set
            {
                if (string.Equals(email, value, StringComparison.Ordinal)) return;
                email = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Imie
        {
            get { return imie; }
            set
            {
                if (string.Equals(imie, value, StringComparison.Ordinal)) return;
                imie = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Imie)));
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Nazwisko
        {
            get { return nazwisko; }
            set
            {
                if (string.Equals(nazwisko, value, StringComparison.Ordinal)) return;
                nazwisko = value;
                OnPropertyChanged(eventArgs: new PropertyChangedEventArgs(nameof(Nazwisko)));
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

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the delegate once, so with no subscribers nothing
        /// happens and no NullReferenceException is thrown.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) =>
            PropertyChanged?.Invoke(this, eventArgs);
    }
}
