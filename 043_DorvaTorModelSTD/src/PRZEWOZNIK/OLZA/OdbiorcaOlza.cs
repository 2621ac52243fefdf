/*
 * Holds an Olza recipient's name, contact details, address and KodPunktu as a serializable object.
 * Setters raise PropertyChanged only on real changes, with strings compared ordinally so that
 * letter case and null versus empty both count. GetWieloliniowy turns the postal parts into a
 * multi-line block, skipping anything blank. The setters and GetWieloliniowy share only the
 * backing fields, and formatting always reflects the current values.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Odbiorca przesyłki Olza.
    /// </summary>
    [Serializable]
    public class OdbiorcaOlza : INotifyPropertyChanged
    {
        /// <summary>
        /// Imie and Nazwisko form the first address line. OsobaKontaktowa, Email, Telefon, Region,
        /// KodPunktu and ZwrotDoMagazynu never appear in GetWieloliniowy.
        /// </summary>
        private string _imie;
        private string _nazwisko;
        private string _osobaKontaktowa;
        private string _email;
        private string _telefon;
        /// <summary>
        /// Printed as given on the last address line; the code is neither looked up nor
        /// reformatted.
        /// </summary>
        private string _kodKraju;
        private string _kodPocztowy;
        private string _miasto;
        private string _adres;
        private string _region;
        private string _kodPunktu;
        /// <summary>
        /// The only non-string field; false by default and compared by value in its setter.
        /// </summary>
        private bool _zwrotDoMagazynu;

        public string Imie
        {
            get => _imie;
            set
            {
                if (string.Equals(_imie, value, StringComparison.Ordinal)) return;
                _imie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Imie)));
            }
        }

        public string Nazwisko
        {
            get => _nazwisko;
            set
            {
                if (string.Equals(_nazwisko, value, StringComparison.Ordinal)) return;
                _nazwisko = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwisko)));
            }
        }

        public string OsobaKontaktowa
        {
            get => _osobaKontaktowa;
            set
            {
                if (string.Equals(_osobaKontaktowa, value, StringComparison.Ordinal)) return;
                _osobaKontaktowa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OsobaKontaktowa)));
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;
                _telefon = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
            }
        }

        public string KodKraju
        {
            get => _kodKraju;
            set
            {
                // Ordinal, so changing "pl" to "PL" counts as a change and raises PropertyChanged.
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal)) return;
                _kodKraju = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal)) return;
                _miasto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        public string Adres
        {
            get => _adres;
            set
            {
                if (string.Equals(_adres, value, StringComparison.Ordinal)) return;
                _adres = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Adres)));
            }
        }

        public string Region
        {
            get => _region;
            set
            {
                if (string.Equals(_region, value, StringComparison.Ordinal)) return;
                _region = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Region)));
            }
        }

        public string KodPunktu
        {
            get => _kodPunktu;
            set
            {
                if (string.Equals(_kodPunktu, value, StringComparison.Ordinal)) return;
                _kodPunktu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPunktu)));
            }
        }

        public bool ZwrotDoMagazynu
        {
            get => _zwrotDoMagazynu;
            set
            {
                if (_zwrotDoMagazynu == value) return;
                _zwrotDoMagazynu = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZwrotDoMagazynu)));
            }
        }

        /// <summary>
        /// Adres w kilku liniach: osoba, ulica, kod z miastem, kraj. Puste linie są pomijane.
        /// </summary>
        public string GetWieloliniowy()
        {
            // Builds four candidate lines. The name and postcode-with-city lines drop blank parts
            // before joining with a space, so KodPocztowy "" with Miasto "Gdynia" gives "Gdynia"
            // with no leading space.
            var linie = new List<string>
            {
                string.Join(" ", new[] { Imie, Nazwisko }.Where(x => !string.IsNullOrWhiteSpace(x))),
                Adres,
                string.Join(" ", new[] { KodPocztowy, Miasto }.Where(x => !string.IsNullOrWhiteSpace(x))),
                KodKraju
            };
            // Whitespace-only lines are dropped, but kept lines are not trimmed. A recipient with
            // only KodKraju "PL" gives "PL", and one with nothing set gives an empty string.
            // Environment.NewLine makes the separator "\r\n" on Windows and "\n" elsewhere.
            return string.Join(Environment.NewLine, linie.Where(x => !string.IsNullOrWhiteSpace(x)));
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of serialization; a
        /// deserialized recipient has no listeners until they subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call makes raising safe to do with no subscribers; nothing
            // happens then.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
