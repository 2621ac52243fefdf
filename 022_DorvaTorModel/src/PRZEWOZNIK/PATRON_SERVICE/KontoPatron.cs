namespace DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE
{
    using ModelSTD.COMMON;
    using ModelSTD.COMMON.ENUMS;
    using ModelSTD.INTERFEJSY;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Klasa <see cref="KontoPatron"/>.
    /// </summary>
    [Serializable()]
    public class KontoPatron : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        private string login;
        private string haslo;
        private LokacjaPatron daneNadawcy;
        /// <summary>
        /// Initializes a new instance of the <see cref="KontoPatron"/> class.
        /// </summary>
        public KontoPatron() : base()
        {
            // The "N" format gives 32 hex digits without hyphens. KontaPatron matches ids by exact
            // string equality, so ids must keep one format.
            this.Id = Guid.NewGuid().ToString("N");
            // Sender data is never null on a new account.
            this.DaneNadawcy = new LokacjaPatron();
        }

        /// <summary>
        /// Gets or sets the Login
        /// Login 
        /// </summary>
        public string Login
        {
            get
            {
                return this.login;
            }

            set
            {
                // Ordinal comparison: a login differing only in letter case counts as a change.
                if (string.Equals(this.login, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.login = value;
                this.OnPropertyChanged(ArgumentyZmian.Login);
            }
        }

        /// <summary>
        /// Gets or sets the Haslo
        /// Hasło do logowania
        /// </summary>
        public string Haslo
        {
            get
            {
                return this.haslo;
            }

            set
            {
                if (string.Equals(this.haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.haslo = value;
                this.OnPropertyChanged(ArgumentyZmian.Haslo);
            }
        }

        /// <summary>
        /// Gets or sets a value of DaneNadawcy
        /// Property description LokacjaPatron DaneNadawcy.
        /// </summary>
        public LokacjaPatron DaneNadawcy
        {
            get
            {
                return this.daneNadawcy;
            }

            set
            {
                if (object.Equals(this.daneNadawcy, value))
                {
                    return;
                }

                this.daneNadawcy = value;
                this.OnPropertyChanged(ArgumentyZmian.DaneNadawcy);
            }
        }

        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method OnPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local before the call. The event is NonSerialized, so it
            // starts out null after deserialization.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

    }
}
