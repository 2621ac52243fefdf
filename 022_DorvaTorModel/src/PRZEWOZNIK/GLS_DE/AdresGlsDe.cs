/*
 * Holds one address and its contact data, and keeps bound views informed of changes. Each setter
 * stores a value only when it differs by ordinal comparison, then raises PropertyChanged through
 * OnPropertyChanged. CzyJest reports whether any checked field has content. GetNaManifest and
 * ToString render the stored values as multi-line text in two different layouts. The event field
 * is excluded from serialization, so a deserialized copy starts with no subscribers.
 */
namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Text;
    using DorvaTor.ModelSTD.UTILS;
    using DorvaTor.Model.UTILS;

    /// <summary>
    /// Serializable so the address can be stored inside a serialized parent; every data field below
    /// is a plain string, which serializes directly.
    /// </summary>
    [Serializable]
    public class AdresGlsDe : INotifyPropertyChanged
    {
        private string nazwa1;
        private string nazwa2;
        private string nazwa3;
        private string ulica1;
        private string budynek1;
        private string kodKraju;
        private string kodPocztowy;
        private string stan;
        private string miasto;
        private string uwagi;
        private string osKontaktowa;
        private string email;
        private string telefon;
        private string telefonGsm;

        public AdresGlsDe()
        {
        }

        public string Nazwa1
        {
            get { return this.nazwa1; }

            set
            {
                // Ordinal comparison is case-sensitive: changing "berlin" to "Berlin" counts as a
                // change and raises the event. Assigning the same text, or null over null, returns
                // early without notifying. Every other setter in this class follows the same
                // pattern.
                if (string.Equals(this.nazwa1, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwa1 = value;
                this.OnPropertyChanged(jq.Nazwa1);
            }
        }
        public string Nazwa2
        {
            get { return this.nazwa2; }

            set
            {
                if (string.Equals(this.nazwa2, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwa2 = value;
                this.OnPropertyChanged(jq.Nazwa2);
            }
        }
        public string Nazwa3
        {
            get { return this.nazwa3; }

            set
            {
                if (string.Equals(this.nazwa3, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwa3 = value;
                this.OnPropertyChanged(jq.Nazwa3);
            }
        }
        public string Ulica1
        {
            get { return this.ulica1; }

            set
            {
                if (string.Equals(this.ulica1, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.ulica1 = value;
                this.OnPropertyChanged(jq.Ulica1);
            }
        }
        public string Budynek1
        {
            get { return this.budynek1; }

            set
            {
                if (string.Equals(this.budynek1, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.budynek1 = value;
                this.OnPropertyChanged(jq.Budynek1);
            }
        }
        public string KodKraju
        {
            get { return this.kodKraju; }

            set
            {
                if (string.Equals(this.kodKraju, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kodKraju = value;
                this.OnPropertyChanged(jq.KodKraju);
            }
        }
        public string KodPocztowy
        {
            get { return this.kodPocztowy; }

            set
            {
                if (string.Equals(this.kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.kodPocztowy = value;
                this.OnPropertyChanged(jq.KodPocztowy);
            }
        }
        public string Stan
        {
            get { return this.stan; }

            set
            {
                if (string.Equals(this.stan, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.stan = value;
                this.OnPropertyChanged(jq.Stan);
            }
        }
        public string Miasto
        {
            get { return this.miasto; }

            set
            {
                if (string.Equals(this.miasto, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.miasto = value;
                this.OnPropertyChanged(jq.Miasto);
            }
        }

        public string Uwagi
        {
            get { return this.uwagi; }

            set
            {
                if (string.Equals(this.uwagi, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.uwagi = value;
                this.OnPropertyChanged(jq.Uwagi);
            }
        }
        public string OsKontaktowa
        {
            get { return this.osKontaktowa; }

            set
            {
                if (string.Equals(this.osKontaktowa, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.osKontaktowa = value;
                this.OnPropertyChanged(jq.OsKontaktowa);
            }
        }
        public string Email
        {
            get { return this.email; }

            set
            {
                if (string.Equals(this.email, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.email = value;
                this.OnPropertyChanged(jq.Email);
            }
        }
        public string Telefon
        {
            get { return this.telefon; }

            set
            {
                if (string.Equals(this.telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.telefon = value;
                this.OnPropertyChanged(jq.Telefon);
            }
        }
        public string TelefonGsm
        {
            get { return this.telefonGsm; }

            set
            {
                if (string.Equals(this.telefonGsm, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.telefonGsm = value;
                this.OnPropertyChanged(jq.TelefonGsm);
            }
        }


        /// <summary>
        /// Returns true as soon as one checked field holds something other than null, empty or
        /// whitespace, so an address with only "   " in every field counts as empty. Uwagi is not
        /// among the checked fields, so an address holding only remarks yields false.
        /// </summary>
        public bool CzyJest()
        {
            if (!string.IsNullOrWhiteSpace(this.Nazwa1))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Nazwa2))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Nazwa3))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Ulica1))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Budynek1))
                return true;
            if (!string.IsNullOrWhiteSpace(this.KodKraju))
                return true;
            if (!string.IsNullOrWhiteSpace(this.KodPocztowy))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Miasto))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Stan))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Miasto))
                return true;
            if (!string.IsNullOrWhiteSpace(this.OsKontaktowa))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Email))
                return true;
            if (!string.IsNullOrWhiteSpace(this.Telefon))
                return true;
            if (!string.IsNullOrWhiteSpace(this.TelefonGsm))
                return true;
            return false;
        }

        /// <summary>
        /// Builds three lines: the joined names, the street with building number, then country
        /// code, postcode and city. Each line, the last included, ends with Environment.NewLine.
        /// </summary>
        public string GetNaManifest()
        {
            var sb = new StringBuilder();
            // The three name parts are passed in order with a single space as separator;
            // ZlaczStringi decides how empty or null parts are treated.
            string nazwa = Laczenie.ZlaczStringi(new List<string>() { Nazwa1, Nazwa2, Nazwa3 }, " ");
            sb.AppendLine(nazwa);
            string ulica = StringUtils.GetUlicaZNumerem(Ulica1, Budynek1, string.Empty);
            sb.AppendLine(ulica);
            // Plain concatenation turns null into empty text, so no separator is dropped. "DE",
            // "10115" and "Berlin" give "DE 10115 Berlin", while a null postcode gives "DE
            // Berlin" with two spaces.
            sb.AppendLine(KodKraju + " " + KodPocztowy + " " + Miasto);
            return sb.ToString();
        }

        /// <summary>
        /// Produces a readable block with one value per line. Name parts, email and phones appear
        /// only when not blank, but the postcode line and the street line are always written, even
        /// when empty. Unlike GetNaManifest, the postcode and city line comes before the street.
        /// Stan, Uwagi and OsKontaktowa are not printed.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            if (!string.IsNullOrWhiteSpace(Nazwa1))
            {
                sb.AppendLine(Nazwa1);
            }

            if (!string.IsNullOrWhiteSpace(Nazwa2))
            {
                sb.AppendLine(Nazwa2);
            }

            if (!string.IsNullOrWhiteSpace(Nazwa3))
            {
                sb.AppendLine(Nazwa3);
            }

            sb.AppendLine(KodKraju + " " + KodPocztowy + " " + Miasto);
            // Street and building are joined with one space, so two empty values still produce a
            // line holding a single space.
            sb.AppendLine(Ulica1 + " " + Budynek1);

            if (!string.IsNullOrWhiteSpace(Email))
            {
                sb.AppendLine(Email);
            }

            if (!string.IsNullOrWhiteSpace(Telefon))
            {
                sb.AppendLine(Telefon);
            }

            if (!string.IsNullOrWhiteSpace(TelefonGsm))
            {
                sb.AppendLine(TelefonGsm);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The field: target applies NonSerialized to the compiler-generated delegate field.
        /// Without it, serializing the address would also try to serialize every subscriber.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null to invoke.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }


}
