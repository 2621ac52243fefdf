/*
 * Stores one party of an other-carrier shipment as twelve string properties that share one setter
 * pattern. A setter compares the new value ordinally with the stored one and stores it only when
 * it differs. It then raises PropertyChanged with the matching shared notice from
 * ArgumentyZmianyWlasciwosci. Nothing is validated or trimmed, so empty, null and long text are
 * all kept as given.
 */
namespace DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Sender or recipient of a shipment sent with another carrier: name, person, contact and
    /// address. Each setter raises PropertyChanged only when the value changes.
    /// </summary>
    [Serializable]
    public class KontrahentInnegoPrzewoznika : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start as null because the empty constructor sets none of them. A new party
        /// therefore reports null, not empty text, until it is filled.
        /// </summary>
        private string numer;
        private string nazwaFirmy;
        private string imie;
        private string nazwisko;
        private string email;
        private string telefon;
        private string kodKraju;
        private string kodPocztowy;
        private string miasto;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;

        public KontrahentInnegoPrzewoznika()
        {
        }

        public string Numer
        {
            get { return this.numer; }
            set
            {
                // Ordinal comparison means case counts: changing "abc" to "ABC" stores the new
                // value and notifies. Two nulls are equal and return here. Null and "" differ,
                // though, so setting an empty string on a null field still raises the event.
                if (string.Equals(this.numer, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numer = value;
                // Passes the shared notice instead of building a new one. Its name must be Numer
                // for bindings on this property to update.
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Numer);
            }
        }

        public string NazwaFirmy
        {
            get { return this.nazwaFirmy; }
            set
            {
                if (string.Equals(this.nazwaFirmy, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwaFirmy = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.NazwaFirmy);
            }
        }

        public string Imie
        {
            get { return this.imie; }
            set
            {
                if (string.Equals(this.imie, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.imie = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Imie);
            }
        }

        public string Nazwisko
        {
            get { return this.nazwisko; }
            set
            {
                if (string.Equals(this.nazwisko, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nazwisko = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Nazwisko);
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
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Email);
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
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Telefon);
            }
        }

        /// <summary>
        /// Any text is accepted; no length or case rule for country codes is kept here.
        /// </summary>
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
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.KodKraju);
            }
        }

        /// <summary>
        /// Stored as given, so "00-001" replacing "00001" counts as a change and notifies.
        /// </summary>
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
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.KodPocztowy);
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
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Miasto);
            }
        }

        public string Ulica
        {
            get { return this.ulica; }
            set
            {
                if (string.Equals(this.ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.ulica = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.Ulica);
            }
        }

        /// <summary>
        /// Kept as text, so values such as "12A" or "5/7" are stored unchanged.
        /// </summary>
        public string NumerDomu
        {
            get { return this.numerDomu; }
            set
            {
                if (string.Equals(this.numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerDomu = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get { return this.numerLokalu; }
            set
            {
                if (string.Equals(this.numerLokalu, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.numerLokalu = value;
                this.NotifyPropertyChanged(ArgumentyZmianyWlasciwosci.NumerLokalu);
            }
        }

        /// <summary>
        /// Not serialized, so saved parties carry no handlers. After deserialization the event is
        /// null until something subscribes, which the null-conditional call in
        /// NotifyPropertyChanged allows.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived class can raise notices with the same shared arguments. It
        /// raises the event even when no value changed, because the equality check lives only in
        /// the setters.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            this.PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
