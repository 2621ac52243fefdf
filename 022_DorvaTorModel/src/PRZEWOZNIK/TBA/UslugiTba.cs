namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Dodatkowe usługi TBA
    /// </summary>
    [Serializable()]
    public class UslugiTba : INotifyPropertyChanged
    {
        /// <summary>
        /// Pobranie za pomocą przelewu
        /// </summary>
        private PobranieTba pobranie;

        /// <summary>
        /// Kwota ubezpieczenia
        /// </summary>
        private decimal kwotaUbezpieczenia;

        /// <summary>
        /// Opis zawartości
        /// </summary>
        private string opisZawartosci;

        /// <summary>
        /// Carrier return
        /// Zwrot faktur VAT, List CMR, duplikat listu przewozowego
        /// </summary>
        private bool zwrotDokumentow;

        /// <summary>
        /// Zastrzeżenie
        /// </summary>
        private ZastrzezenieDoreczeniaTba zastrzezenie;

        /// <summary>
        /// Doręczenie na adres prywatny
        /// </summary>
        private bool doreczenieNaAdresPrywatny;

        /// <summary>
        /// Doręczenie do sieci handlowej
        /// </summary>
        private bool doreczenieDoSieciHandlowej;

        /// <summary>
        /// Potwierdzenie doręczenia na e-mail
        /// </summary>
        private bool potwierdzenieDorNaEmail;

        /// <summary>
        /// Paleta next day
        /// </summary>
        private bool paletaNextDay;

        /// <summary>
        /// Serwis sms
        /// </summary>
        private bool serwisSms;

        /// <summary>
        /// Potwierdzenie doręczenia SMS
        /// </summary>
        private bool potwierdzeneiDoreczeniaSms;

        /// <summary>
        /// Initializes a new instance of the <see cref="UslugiTba"/> class.
        /// </summary>
        public UslugiTba()
        {
            // The constructor creates both nested objects, so a new instance never has a null
            // Zastrzezenie or Pobranie. The setters run here, but nobody can have subscribed yet,
            // so no handler is called.
            this.Zastrzezenie = new ZastrzezenieDoreczeniaTba();
            this.Pobranie = new PobranieTba();
        }

        #region INotifyPropertyChanged

        /// <inheritdoc/>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Gets or sets  Pobranie za pomocą przelewu
        /// <see cref="pobranie"/>
        /// Pobranie za pomocą przelewu
        /// </summary>
        public PobranieTba Pobranie
        {
            get
            {
                return this.pobranie;
            }

            set
            {
                // object.Equals is also true when both sides are null. This event fires only when
                // the PobranieTba instance is replaced. Changes made inside the same instance
                // raise nothing here, so listeners must subscribe to the nested object itself.
                if (object.Equals(this.pobranie, value))
                {
                    return;
                }

                this.pobranie = value;
                this.OnPropertyChanged(ArgumentyZmian.Pobranie);
            }
        }

        /// <summary>
        /// Gets or sets  Kwota ubezpieczenia
        /// <see cref="kwotaUbezpieczenia"/>
        /// Kwota ubezpieczenia
        /// </summary>
        public decimal KwotaUbezpieczenia
        {
            get
            {
                return this.kwotaUbezpieczenia;
            }

            set
            {
                // decimal.Equals compares numeric value and ignores scale. Setting 100.00m over
                // 100m is treated as no change: the field keeps the old scale and no event is
                // raised.
                if (decimal.Equals(this.kwotaUbezpieczenia, value))
                {
                    return;
                }

                this.kwotaUbezpieczenia = value;
                this.OnPropertyChanged(ArgumentyZmian.KwotaUbezpieczenia);
            }
        }

        /// <summary>
        /// Gets or sets  Opis zawartości
        /// <see cref="opisZawartosci"/>
        /// Opis zawartości
        /// </summary>
        public string OpisZawartosci
        {
            get
            {
                return this.opisZawartosci;
            }

            set
            {
                // The ordinal comparison counts case differences as a change. It also treats null
                // and an empty string as different, so assigning "" over null raises the event.
                if (string.Equals(this.opisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.opisZawartosci = value;
                this.OnPropertyChanged(ArgumentyZmian.OpisZawartosci);
            }
        }

        /// <summary>
        /// Gets or sets  Carrier return
        /// Zwrot faktur VAT, List CMR, duplikat listu przewozowego
        /// <see cref="zwrotDokumentow"/>
        /// Carrier return
        /// Zwrot faktur VAT, List CMR, duplikat listu przewozowego
        /// </summary>
        public bool ZwrotDokumentow
        {
            get
            {
                return this.zwrotDokumentow;
            }

            set
            {
                // Every bool setter returns early when the value is unchanged, so a binding that
                // writes back the same value raises no event.
                if (this.zwrotDokumentow == value)
                {
                    return;
                }

                this.zwrotDokumentow = value;
                this.OnPropertyChanged(ArgumentyZmian.ZwrotDokumentow);
            }
        }

        /// <summary>
        /// Gets or sets  Zastrzeżenie
        /// <see cref="zastrzezenie"/>
        /// Zastrzeżenie
        /// </summary>
        public ZastrzezenieDoreczeniaTba Zastrzezenie
        {
            get
            {
                return this.zastrzezenie;
            }

            set
            {
                // The event fires only when the restriction object is replaced, not when its
                // DoGodziny or NaDzien change.
                if (object.Equals(this.zastrzezenie, value))
                {
                    return;
                }

                this.zastrzezenie = value;
                this.OnPropertyChanged(ArgumentyZmian.Zastrzezenie);
            }
        }

        /// <summary>
        /// Gets or sets  Doręczenie na adres prywatny
        /// <see cref="doreczenieNaAdresPrywatny"/>
        /// Doręczenie na adres prywatny
        /// </summary>
        public bool DoreczenieNaAdresPrywatny
        {
            get
            {
                return this.doreczenieNaAdresPrywatny;
            }

            set
            {
                if (this.doreczenieNaAdresPrywatny == value)
                {
                    return;
                }

                this.doreczenieNaAdresPrywatny = value;
                this.OnPropertyChanged(ArgumentyZmian.DoreczenieNaAdresPrywatny);
            }
        }

        /// <summary>
        /// Gets or sets  Doręczenie do sieci handlowej
        /// <see cref="doreczenieDoSieciHandlowej"/>
        /// Doręczenie do sieci handlowej
        /// </summary>
        public bool DoreczenieDoSieciHandlowej
        {
            get
            {
                return this.doreczenieDoSieciHandlowej;
            }

            set
            {
                if (this.doreczenieDoSieciHandlowej == value)
                {
                    return;
                }

                this.doreczenieDoSieciHandlowej = value;
                this.OnPropertyChanged(ArgumentyZmian.DoreczenieDoSieciHandlowej);
            }
        }

        /// <summary>
        /// Gets or sets  Potwierdzenie doręczenia na e-mail
        /// <see cref="potwierdzenieDorNaEmail"/>
        /// Potwierdzenie doręczenia na e-mail
        /// </summary>
        public bool PotwierdzenieDorNaEmail
        {
            get
            {
                return this.potwierdzenieDorNaEmail;
            }

            set
            {
                if (this.potwierdzenieDorNaEmail == value)
                {
                    return;
                }

                this.potwierdzenieDorNaEmail = value;
                this.OnPropertyChanged(ArgumentyZmian.PotwierdzenieDorNaEmail);
            }
        }

        /// <summary>
        /// Gets or sets  Paleta next day
        /// <see cref="paletaNextDay"/>
        /// Paleta next day
        /// </summary>
        public bool PaletaNextDay
        {
            get
            {
                return this.paletaNextDay;
            }

            set
            {
                if (this.paletaNextDay == value)
                {
                    return;
                }

                this.paletaNextDay = value;
                this.OnPropertyChanged(ArgumentyZmian.PaletaNextDay);
            }
        }

        /// <summary>
        /// Gets or sets  Serwis sms
        /// <see cref="serwisSms"/>
        /// Serwis sms
        /// </summary>
        public bool SerwisSms
        {
            get
            {
                return this.serwisSms;
            }

            set
            {
                if (this.serwisSms == value)
                {
                    return;
                }

                this.serwisSms = value;
                this.OnPropertyChanged(ArgumentyZmian.SerwisSms);
            }
        }

        /// <summary>
        /// Gets or sets  Potwierdzenie doręczenia SMS
        /// <see cref="potwierdzeneiDoreczeniaSms"/>
        /// Potwierdzenie doręczenia SMS
        /// </summary>
        public bool PotwierdzeneiDoreczeniaSms
        {
            get
            {
                return this.potwierdzeneiDoreczeniaSms;
            }

            set
            {
                if (this.potwierdzeneiDoreczeniaSms == value)
                {
                    return;
                }

                this.potwierdzeneiDoreczeniaSms = value;
                this.OnPropertyChanged(ArgumentyZmian.PotwierdzeneiDoreczeniaSms);
            }
        }

        /// <summary>
        /// Metoda onPropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null invocation. The event field is
            // NonSerialized, so it is null after deserialization until someone subscribes.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
