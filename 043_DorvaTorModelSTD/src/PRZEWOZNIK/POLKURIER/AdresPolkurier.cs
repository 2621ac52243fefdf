/*
 * Holds one address for the Polkurier carrier as eleven string fields and reports each real change
 * of one of them through INotifyPropertyChanged, so a bound view or other listener can refresh.
 * Each setter compares the new value with the stored one, stores it and only then raises
 * PropertyChanged with a prebuilt argument object taken from ArgumentyZmian. The class is marked
 * serializable while the event's backing field is not, so subscribers are kept out of serialized
 * data.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    [Serializable]
    public class AdresPolkurier : INotifyPropertyChanged
    {
        private string _nazwaFirmy;
        private string _osoba;
        private string _ulica;
        private string _numerDomu;
        private string _numerLokalu;
        private string _kodPocztowy;
        private string _miasto;
        private string _email;
        private string _telefon;
        private string _kodKraju;
        private string _kodPunktu;

        public string NazwaFirmy
        {
            get => _nazwaFirmy;
            set
            {
                // The static string.Equals treats two nulls as equal and compares ordinally, so
                // assigning null over null or "Kraków" over "Kraków" raises nothing, while
                // "kraków" over "Kraków" counts as a change and raises the event.
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal)) return;
                _nazwaFirmy = value;
                // The argument objects come from ArgumentyZmian rather than being created per
                // call; the other ten setters follow the same compare, assign, notify order, so a
                // handler that reads the property back already sees the new value.
                OnPropertyChanged(ArgumentyZmian.NazwaFirmy);
            }
        }

        public string Osoba
        {
            get => _osoba;
            set
            {
                if (string.Equals(_osoba, value, StringComparison.Ordinal)) return;
                _osoba = value;
                OnPropertyChanged(ArgumentyZmian.Osoba);
            }
        }

        public string Ulica
        {
            get => _ulica;
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal)) return;
                _ulica = value;
                OnPropertyChanged(ArgumentyZmian.Ulica);
            }
        }

        public string NumerDomu
        {
            get => _numerDomu;
            set
            {
                if (string.Equals(_numerDomu, value, StringComparison.Ordinal)) return;
                _numerDomu = value;
                OnPropertyChanged(ArgumentyZmian.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get => _numerLokalu;
            set
            {
                if (string.Equals(_numerLokalu, value, StringComparison.Ordinal)) return;
                _numerLokalu = value;
                OnPropertyChanged(ArgumentyZmian.NumerLokalu);
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal)) return;
                _kodPocztowy = value;
                OnPropertyChanged(ArgumentyZmian.KodPocztowy);
            }
        }

        public string Miasto
        {
            get => _miasto;
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal)) return;
                _miasto = value;
                OnPropertyChanged(ArgumentyZmian.Miasto);
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal)) return;
                _email = value;
                OnPropertyChanged(ArgumentyZmian.Email);
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;
                _telefon = value;
                OnPropertyChanged(ArgumentyZmian.Telefon);
            }
        }

        public string KodKraju
        {
            get => _kodKraju;
            set
            {
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal)) return;
                _kodKraju = value;
                OnPropertyChanged(ArgumentyZmian.KodKraju);
            }
        }

        public string KodPunktu
        {
            get => _kodPunktu;
            set
            {
                if (string.Equals(_kodPunktu, value, StringComparison.Ordinal)) return;
                _kodPunktu = value;
                OnPropertyChanged(ArgumentyZmian.KodPunktu);
            }
        }

        /// <summary>
        /// NonSerialized on the backing field keeps handler delegates, and the objects they point
        /// to, out of binary serialization; a deserialized instance starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call covers the case of no subscribers, including right after
            // deserialization; handlers run synchronously on the thread that called the setter.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
