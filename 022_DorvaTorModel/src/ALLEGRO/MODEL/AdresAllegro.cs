/*
 * Serializable address record for the Allegro module: country id, street, postal code, town, name,
 * company name, phone, tax number, creation date and address type. Every setter compares the new
 * value with the stored one. Only when they differ does it store the value and raise
 * PropertyChanged through OnPropertyChanged. Assigning an unchanged value therefore never notifies
 * listeners.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.ALLEGRO.ENUMS;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class AdresAllegro : INotifyPropertyChanged
    {
        private int idKraju;
        private string ulica;
        private string kodPocztowy;
        private string miejscowosc;
        private string nazwa;
        private string nazwaFirmy;
        private string telefon;
        private string nip;
        private DateTime dataUtworzenia;
        private TypAdresuAllegro typ;
        /// <summary>
        /// The field target puts NonSerialized on the event's generated backing field. Handlers
        /// attached to PropertyChanged are therefore left out when the address is serialized, and a
        /// deserialized copy starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public int IdKraju
        {
            get { return idKraju; }
            set
            {
                if (idKraju == value) return;
                idKraju = value;
                OnPropertyChanged(jq.IdKraju);
            }
        }
        public string Ulica
        {
            get { return ulica; }
            set
            {
                // The static string.Equals is ordinal, case-sensitive and null-aware. Replacing
                // null with null raises nothing, while changing "abc" to "Abc" raises a
                // notification. The other string setters follow the same rule.
                if (string.Equals(ulica, value)) return;
                ulica = value;
                OnPropertyChanged(jq.Ulica);
            }
        }
        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if (string.Equals(kodPocztowy, value)) return;
                kodPocztowy = value;
                OnPropertyChanged(jq.KodPocztowy);
            }
        }
        public string Miejscowosc
        {
            get { return miejscowosc; }
            set
            {
                if (string.Equals(miejscowosc, value)) return;
                miejscowosc = value;
                OnPropertyChanged(jq.Miejscowosc);
            }
        }
        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value)) return;
                nazwa = value;
                OnPropertyChanged(jq.Nazwa);
            }
        }
        public string NazwaFirmy
        {
            get { return nazwaFirmy; }
            set
            {
                if (string.Equals(nazwaFirmy, value)) return;
                nazwaFirmy = value;
                OnPropertyChanged(jq.NazwaFirmy);
            }
        }

        public string Telefon
        {
            get { return telefon; }
            set
            {
                if (string.Equals(telefon, value)) return;
                telefon = value;
                OnPropertyChanged(jq.Telefon);
            }
        }
        public string Nip
        {
            get { return nip; }
            set
            {
                if (string.Equals(nip, value)) return;
                nip = value;
                OnPropertyChanged(jq.Nip);
            }
        }
        public DateTime DataUtworzenia
        {
            get { return dataUtworzenia; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind is treated as unchanged: it is not stored and raises
                // no event.
                if (DateTime.Equals(dataUtworzenia, value)) return;
                dataUtworzenia = value;
                OnPropertyChanged(jq.DataUtworzenia);
            }
        }
        public TypAdresuAllegro Typ
        {
            get { return typ; }
            set
            {
                if (typ == value) return;
                typ = value;
                OnPropertyChanged(jq.Typ);
            }
        }

        /// <summary>
        /// Protected so subclasses can raise notifications as well. With no subscribers attached,
        /// the null check turns the call into a no-op.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, eventArgs);
            }
        }
    }
}
