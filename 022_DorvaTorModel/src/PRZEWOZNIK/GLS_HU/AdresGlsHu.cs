/*
 * Keeps one GLS HU address and contact as ten string properties that raise PropertyChanged only
 * when a value actually changes, and renders part of them as three lines of text. Each setter
 * compares the old and new value, stores the new one and passes a prebuilt event-args value to
 * OnPropertyChanged, which forwards it to subscribers. The class is serializable, while the
 * event's backing field is excluded so subscribers are not carried along.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
    [Serializable]
    public class AdresGlsHu : INotifyPropertyChanged
    {
        private string nazwa;
        private string email;
        private string osobaKontaktowa;
        private string telefon;
        private string kodKraju;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerDomuInfo;

        public string Nazwa
        {
            get => this.nazwa;

            set
            {
                // Ordinal comparison is case-sensitive, so changing "budapest" to "Budapest"
                // counts as a change and notifies. Assigning null over null, or the same text
                // again, returns without an event. Every setter below follows this same guard.
                if (string.Equals(this.nazwa, value, StringComparison.Ordinal)) { return; }

                this.nazwa = value;
                this.OnPropertyChanged(jq.Nazwa);
            }
        }

        public string Email
        {
            get => this.email;

            set
            {
                if (string.Equals(this.email, value, StringComparison.Ordinal)) { return; }

                this.email = value;
                this.OnPropertyChanged(jq.Email);
            }
        }

        public string OsobaKontaktowa
        {
            get => this.osobaKontaktowa;

            set
            {
                if (string.Equals(this.osobaKontaktowa, value, StringComparison.Ordinal)) { return; }

                this.osobaKontaktowa = value;
                this.OnPropertyChanged(jq.OsobaKontaktowa);
            }
        }

        public string Telefon
        {
            get => this.telefon;

            set
            {
                if (string.Equals(this.telefon, value, StringComparison.Ordinal)) { return; }

                this.telefon = value;
                this.OnPropertyChanged(jq.Telefon);
            }
        }

        public string KodKraju
        {
            get => this.kodKraju;

            set
            {
                if (string.Equals(this.kodKraju, value, StringComparison.Ordinal)) { return; }

                this.kodKraju = value;
                this.OnPropertyChanged(jq.KodKraju);
            }
        }

        public string KodPocztowy
        {
            get => this.kodPocztowy;

            set
            {
                if (string.Equals(this.kodPocztowy, value, StringComparison.Ordinal)) { return; }

                this.kodPocztowy = value;
                this.OnPropertyChanged(jq.KodPocztowy);
            }
        }

        public string Miasto
        {
            get => this.miasto;

            set
            {
                if (string.Equals(this.miasto, value, StringComparison.Ordinal)) { return; }

                this.miasto = value;
                this.OnPropertyChanged(jq.Miasto);
            }
        }

        public string Ulica
        {
            get => this.ulica;

            set
            {
                if (string.Equals(this.ulica, value, StringComparison.Ordinal)) { return; }

                this.ulica = value;
                this.OnPropertyChanged(jq.Ulica);
            }
        }

        public string NumerDomu
        {
            get => this.numerDomu;

            set
            {
                if (string.Equals(this.numerDomu, value, StringComparison.Ordinal)) { return; }

                this.numerDomu = value;
                this.OnPropertyChanged(jq.NumerDomu);
            }
        }

        public string NumerDomuInfo
        {
            get => this.numerDomuInfo;

            set
            {
                if (string.Equals(this.numerDomuInfo, value, StringComparison.Ordinal)) { return; }

                this.numerDomuInfo = value;
                this.OnPropertyChanged(jq.NumerDomuInfo);
            }
        }

        /// <summary>
        /// Builds three lines: name and contact person, then country code, postcode and city, then
        /// street and house number. Null parts become empty text but the spaces stay, so with only
        /// Nazwa "X" set the first line is "X ". Email, Telefon and NumerDomuInfo are not included.
        /// </summary>
        public string GetAdres()
        {
         return this.Nazwa + " " + this.OsobaKontaktowa + Environment.NewLine +
                    this.KodKraju + " " + this.KodPocztowy + " " + this.Miasto + Environment.NewLine +
                    this.Ulica + " " + this.NumerDomu;
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event, so
        /// serializing an address does not try to serialize the objects whose handlers are
        /// attached.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first means a handler removed by another thread
            // after the null check cannot turn the call into a null dereference.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
