namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    using DorvaTor.Model.PRZEWOZNIK.TBA.ENUMS;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Ustawienia wydruków
    /// </summary>
    [Serializable()]
    public class UstawieniaWydrukuTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Format wydruku
        /// </summary>
        private FormatWydrukuTba format;

        /// <summary>
        /// Drukarka do wydruku dpp
        /// </summary>
        private string drukarkaDpp;

        /// <summary>
        /// Drukarka do wydruku etykiet
        /// </summary>
        private string drukarkaLp;

        /// <summary>
        /// Drukuj etykiety po eksporcie
        /// </summary>
        private bool drukujEtykietePoEksporcie;

        /// <summary>
        /// Wysyłaj wydruk DPP na drukarkę
        /// </summary>
        private bool wysylajDppNaDrukarke;

        /// <summary>
        /// Wysyłaj etykietę na drukarkę
        /// </summary>
        private bool wysylajEtykieteNaDrukarke;

        /// <summary>
        /// Initializes a new instance of the <see cref="UstawieniaWydrukuTba"/> class.
        /// </summary>
        public UstawieniaWydrukuTba()
        {
            // Printer names start as empty strings, not null. Later assigning null counts as a
            // change, because the ordinal comparison tells null and "" apart.
            this.Format = FormatWydrukuTba.Etykieta;
            this.DrukarkaDpp = string.Empty;
            this.DrukarkaLp = string.Empty;
        }

        #region INotifyPropertyChanged
        /// <inheritdoc/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Gets or sets  Format wydruku
        /// <see cref="format"/>
        /// Format wydruku
        /// </summary>
        public FormatWydrukuTba Format
        {
            get
            {
                return this.format;
            }

            set
            {
                // The enum value is stored as given; nothing checks that it is a defined member of
                // FormatWydrukuTba.
                if (this.format == value)
                {
                    return;
                }

                this.format = value;
                this.OnPropertyChanged(ArgumentyZmian.Format);
            }
        }

        /// <summary>
        /// Gets or sets  Drukarka do wydruku dpp
        /// <see cref="drukarkaDpp"/>
        /// Drukarka do wydruku dpp
        /// </summary>
        public string DrukarkaDpp
        {
            get
            {
                return this.drukarkaDpp;
            }

            set
            {
                // Printer names are compared ordinally, so "HP" and "hp" count as different and
                // raise the event.
                if (string.Equals(this.drukarkaDpp, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.drukarkaDpp = value;
                this.OnPropertyChanged(ArgumentyZmian.DrukarkaDpp);
            }
        }

        /// <summary>
        /// Gets or sets  Drukarka do wydruku etykiet
        /// <see cref="drukarkaLp"/>
        /// Drukarka do wydruku etykiet
        /// </summary>
        public string DrukarkaLp
        {
            get
            {
                return this.drukarkaLp;
            }

            set
            {
                // The same ordinal rule as DrukarkaDpp applies to the label printer name.
                if (string.Equals(this.drukarkaLp, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.drukarkaLp = value;
                this.OnPropertyChanged(ArgumentyZmian.DrukarkaLp);
            }
        }

        /// <summary>
        /// Gets or sets  Drukuj etykiety po eksporcie
        /// <see cref="drukujEtykietePoEksporcie"/>
        /// Drukuj etykiety po eksporcie
        /// </summary>
        public bool DrukujEtykietePoEksporcie
        {
            get
            {
                return this.drukujEtykietePoEksporcie;
            }

            set
            {
                // Unchanged bool values return early, so repeated writes of the same flag raise
                // nothing.
                if (this.drukujEtykietePoEksporcie == value)
                {
                    return;
                }

                this.drukujEtykietePoEksporcie = value;
                this.OnPropertyChanged(ArgumentyZmian.DrukujEtykietePoEksporcie);
            }
        }

        /// <summary>
        /// Gets or sets  Wysyłaj wydruk DPP na drukarkę
        /// <see cref="wysylajDppNaDrukarke"/>
        /// Wysyłaj wydruk DPP na drukarkę
        /// </summary>
        public bool WysylajDppNaDrukarke
        {
            get
            {
                return this.wysylajDppNaDrukarke;
            }

            set
            {
                if (this.wysylajDppNaDrukarke == value)
                {
                    return;
                }

                this.wysylajDppNaDrukarke = value;
                this.OnPropertyChanged(ArgumentyZmian.WysylajDppNaDrukarke);
            }
        }

        /// <summary>
        /// Gets or sets  Wysyłaj etykietę na drukarkę
        /// <see cref="wysylajEtykieteNaDrukarke"/>
        /// Wysyłaj etykietę na drukarkę
        /// </summary>
        public bool WysylajEtykieteNaDrukarke
        {
            get
            {
                return this.wysylajEtykieteNaDrukarke;
            }

            set
            {
                if (this.wysylajEtykieteNaDrukarke == value)
                {
                    return;
                }

                this.wysylajEtykieteNaDrukarke = value;
                this.OnPropertyChanged(ArgumentyZmian.WysylajEtykieteNaDrukarke);
            }
        }

        /// <summary>
        /// Metoda onPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local keeps the null check and the call consistent even if
            // subscribers change meanwhile.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
