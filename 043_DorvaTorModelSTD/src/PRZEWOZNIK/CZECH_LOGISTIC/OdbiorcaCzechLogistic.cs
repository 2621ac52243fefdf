/*
 * Stores a recipient's name, address and contact details as change-notifying string properties and
 * formats them into a three-line address text. Each setter compares ordinally and raises
 * PropertyChanged only when the text actually changes. ListCzechLogistic embeds one instance and
 * reads these fields when building its SQL insert and its history record.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class OdbiorcaCzechLogistic : INotifyPropertyChanged
    {
        private string _nazwa;
        private string _miasto;
        private string _region;
        private string _kodKraju;
        private string _kodPocztowy;
        private string _ulica;
        private string _numerDomu;
        private string _email;
        private string _telefon;

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // Ordinal comparison: null and empty are different values, and a change of letter
                // case counts as a change.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string Miasto
        {
            get { return _miasto; }
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal)) return;
                _miasto = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        public string Region
        {
            get { return _region; }
            set
            {
                if (string.Equals(_region, value, StringComparison.Ordinal)) return;
                _region = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Region)));
            }
        }

        /// <summary>
        /// Written to ODB_KRAJ by the list insert and looked up in the country dictionary when the
        /// history record is built.
        /// </summary>
        public string KodKraju
        {
            get { return _kodKraju; }
            set
            {
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal)) return;
                _kodKraju = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Ulica
        {
            get { return _ulica; }
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal)) return;
                _ulica = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
            }
        }

        public string NumerDomu
        {
            get { return _numerDomu; }
            set
            {
                if (string.Equals(_numerDomu, value, StringComparison.Ordinal)) return;
                _numerDomu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomu)));
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;
                _telefon = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        /// <summary>
        /// Joins the name, then country code, postal code and city, then street and house number,
        /// on three lines separated by Environment.NewLine. For Nazwa 'Firma', KodKraju 'CZ',
        /// KodPocztowy '11000', Miasto 'Praha', Ulica 'Hlavni', NumerDomu '5' the lines are
        /// 'Firma', 'CZ 11000 Praha' and 'Hlavni 5'. Null parts become empty text but the spaces
        /// between them stay.
        /// </summary>
        public string GetAdresNaZestawienie()
        {
            return
                Nazwa + Environment.NewLine +
                KodKraju + " " + KodPocztowy + " " + Miasto + Environment.NewLine +
                Ulica + " " + NumerDomu;
        }

        /// <summary>
        /// Not serialized, so handlers are not written with the object and are gone after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy of the delegate keeps it from becoming null between the check and the
        /// call.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
