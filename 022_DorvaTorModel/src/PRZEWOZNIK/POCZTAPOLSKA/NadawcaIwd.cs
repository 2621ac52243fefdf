/*
 * Keeps a sender's name and address parts, each as a string property that raises a change event
 * only when the new value differs by ordinal comparison. The constructor sets every field except
 * Nazwa to an empty string and gives NumerGuid a new GUID, so a fresh instance has its own
 * identifier and non-null name parts. NazwaSkrocona is computed on every read from Nazwa or, when
 * Nazwa is blank, from Nazwisko and Imie, so the setters of those three also announce
 * NazwaSkrocona. Handlers live in a non-serialized field and do not survive serialization.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Threading;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Daje mozliwosc rejestrowania strony w iwd
    /// </summary>
    [Serializable]
    public class NadawcaIwd : INotifyPropertyChanged
    {
        /// <summary>
        /// Left null by the constructor, unlike the other name parts; NazwaSkrocona treats null the
        /// same as blank.
        /// </summary>
        private string nazwa;
        private string imie;
        private string nazwisko;
        private string ulica;
        private string numerDomu;
        private string numerLokalu;
        private string miejscowosc;
        private string kodPocztowy;
        private string nip;
        private string numerGuid;

        [NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public NadawcaIwd()
        {
            // Name parts start as empty strings rather than null because the fallback branch of
            // NazwaSkrocona reads their Length directly.
            Nazwisko = String.Empty;
            Imie = String.Empty;
            KodPocztowy = String.Empty;
            Miejscowosc = String.Empty;
            Ulica = String.Empty;
            NumerDomu = String.Empty;
            NumerLokalu = String.Empty;
            // Uses the dashed lowercase form of Guid.ToString, unlike PocztaHelper.GetGuid, which
            // gives 32 uppercase hex digits with no dashes.
            NumerGuid = Guid.NewGuid().ToString();
            Nip = String.Empty;
        }

        public string Nazwa {
            get { return nazwa; }
            set
            {
                // Ordinal comparison means a change of letter case alone counts as a change and
                // raises events.
                if ((string.Equals(nazwa, value, StringComparison.Ordinal) != true))
                {
                    this.nazwa = value;
                    // NazwaSkrocona has no setter, so each property it reads must announce it; a
                    // new input to that getter needs the same line in its setter.
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaSkrocona)));
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
                }
            }
        }

        /// <summary>
        /// Builds a short name of at most 10 characters: the first 10 of Nazwa when it has visible
        /// text, otherwise up to 6 of Nazwisko followed by up to 4 of Imie, e.g. Nazwa null,
        /// Nazwisko "Abcdefgh", Imie "Xy" gives "AbcdefXy".
        /// </summary>
        public string NazwaSkrocona
        {
            get
            {
                string nazwa = string.Empty;
                if (!String.IsNullOrWhiteSpace(this.Nazwa))
                {
                    // Example: "ABCDEFGHIJKL" becomes "ABCDEFGHIJ"; a name of 10 characters or
                    // fewer is kept whole.
                    nazwa = Nazwa.Length > 10 ? Nazwa.Substring(0, 10) : Nazwa;
                }
                else
                {
                    // Requires Nazwisko and Imie to be non-null; if either is set to null, this
                    // branch throws whenever Nazwa is blank.
                    if (this.Nazwisko.Length > 6)
                    {
                        nazwa += this.Nazwisko.Substring(0, 6);
                    }
                    else
                    {
                        nazwa += this.Nazwisko;
                    }

                    if (this.Imie.Length > 4)
                    {
                        nazwa += this.Imie.Substring(0, 4);
                    }
                    else
                    {
                        nazwa += this.Imie;
                    }
                }

                return nazwa;
            }
        }

        public string Imie
        {
            get { return imie; }
            set
            {
                if ((string.Equals(imie, value, StringComparison.Ordinal) != true))
                {
                    this.imie = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaSkrocona)));
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Imie)));
                }
            }
        }

        public string Nazwisko
        {
            get { return nazwisko; }
            set
            {
                if ((string.Equals(nazwisko, value, StringComparison.Ordinal) != true))
                {
                    this.nazwisko = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaSkrocona)));
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwisko)));
                }
            }
        }

        /// <summary>
        /// Address fields announce only themselves, since no computed property here reads them.
        /// </summary>
        public string Ulica
        {
            get { return ulica; }
            set
            {
                if ((string.Equals(ulica, value, StringComparison.Ordinal) != true))
                {
                    this.ulica = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
                }
            }
        }

        public string NumerDomu
        {
            get { return numerDomu; }
            set
            {
                if ((string.Equals(numerDomu, value, StringComparison.Ordinal) != true))
                {
                    this.numerDomu = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NumerDomu)));
                }
            }
        }

        public string NumerLokalu
        {
            get { return numerLokalu; }
            set
            {
                if ((string.Equals(numerLokalu, value, StringComparison.Ordinal) != true))
                {
                    this.numerLokalu = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NumerLokalu)));
                }
            }
        }

        public string Miejscowosc
        {
            get { return miejscowosc; }
            set
            {
                if ((string.Equals(miejscowosc, value, StringComparison.Ordinal) != true))
                {
                    this.miejscowosc = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Miejscowosc)));
                }

            }
        }

        public string KodPocztowy
        {
            get { return kodPocztowy; }
            set
            {
                if ((string.Equals(kodPocztowy, value, StringComparison.Ordinal) != true))
                {
                    this.kodPocztowy = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
                }
            }
        }

        public string Nip
        {
            get { return nip; }
            set
            {
                if ((string.Equals(nip, value, StringComparison.Ordinal) != true))
                {
                    this.nip = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Nip)));
                }
            }
        }

        /// <summary>
        /// Setting NumerGuid replaces the identifier given by the constructor; the setter does not
        /// check that the value is a GUID.
        /// </summary>
        public string NumerGuid
        {
            get { return numerGuid; }
            set
            {
                if ((string.Equals(numerGuid, value, StringComparison.Ordinal) != true))
                {
                    this.numerGuid = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NumerGuid)));
                }
            }
        }

        /// <summary>
        /// Uses the same lock-free compare-and-swap loop as KontaPocztyPolskiej: it retries until
        /// the combined delegate replaces exactly the one it was built from.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = propertyChangedEventHandler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, newHandler, comparand);
                }
                while ((object)propertyChangedEventHandler != (object)comparand);
            }
        }

        /// <summary>
        /// Copying the field to a local keeps a concurrent unsubscribe from nulling the handler
        /// between the check and the call.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler eventHandler = this.propertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, eventArgs);
            }
        }
    }
}
