/*
 * A PrzesylkaType subtype that, unlike the registered types here, keeps its own recipient address
 * in an Adres property. It also holds a sending number, content kind, declared value, two
 * insurance flags, contact phone and email, and category. Every setter skips equal values;
 * otherwise it stores the new one and raises PropertyChanged through the base class's
 * RaisePropertyChanged. GetAdres exposes Adres so code working with the base type can read the
 * address.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PaczkaMiniType : PrzesylkaType
    {
        private AdresPoczty _adres;
        private string _numerNadawczy;
        private PaczkaMiniZawartosc _rodzajZawartosci;
        private decimal _deklarowanaWartosc;
        private bool _ubezpieczenie;
        private bool _oplaconeUbezpieczenie;
        private string _telefon;
        private string _email;
        private KategoriaType _kategoria;

        public AdresPoczty Adres
        {
            get
            {
                return this._adres;
            }
            set
            {
                // AdresPoczty does not override Equals, so object.Equals compares references here:
                // assigning a different instance with identical fields still notifies. The setter
                // does not subscribe to the address's own PropertyChanged, so edits inside it are
                // not reported as a change of Adres.
                if (object.Equals(this._adres, value))
                    return;
                this._adres = value;
                this.RaisePropertyChanged(nameof(Adres));
            }
        }

        public string NumerNadawczy
        {
            get
            {
                return this._numerNadawczy;
            }
            set
            {
                if (string.Equals(this._numerNadawczy, value, StringComparison.Ordinal))
                    return;
                this._numerNadawczy = value;
                this.RaisePropertyChanged(nameof(NumerNadawczy));
            }
        }

        public PaczkaMiniZawartosc RodzajZawartosci
        {
            get
            {
                return this._rodzajZawartosci;
            }
            set
            {
                if (this._rodzajZawartosci == value)
                    return;
                this._rodzajZawartosci = value;
                this.RaisePropertyChanged(nameof(RodzajZawartosci));
            }
        }

        public decimal DeklarowanaWartosc
        {
            get
            {
                return this._deklarowanaWartosc;
            }
            set
            {
                // decimal.Equals compares numeric value, not scale, so replacing 10.0 with 10.00
                // raises nothing, while 10.00 to 10.01 notifies.
                if (decimal.Equals(this._deklarowanaWartosc, value))
                    return;
                this._deklarowanaWartosc = value;
                this.RaisePropertyChanged(nameof(DeklarowanaWartosc));
            }
        }

        /// <summary>
        /// Ubezpieczenie and OplaconeUbezpieczenie are two independent flags. Neither setter
        /// touches the other flag or DeklarowanaWartosc.
        /// </summary>
        public bool Ubezpieczenie
        {
            get
            {
                return this._ubezpieczenie;
            }
            set
            {
                if (this._ubezpieczenie == value)
                    return;
                this._ubezpieczenie = value;
                this.RaisePropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public bool OplaconeUbezpieczenie
        {
            get
            {
                return this._oplaconeUbezpieczenie;
            }
            set
            {
                if (this._oplaconeUbezpieczenie == value)
                    return;
                this._oplaconeUbezpieczenie = value;
                this.RaisePropertyChanged(nameof(OplaconeUbezpieczenie));
            }
        }

        /// <summary>
        /// Telefon and Email are stored on the shipment itself and are separate from Adres.Telefon
        /// and Adres.Email. Changing one does not change the other.
        /// </summary>
        public string Telefon
        {
            get
            {
                return this._telefon;
            }
            set
            {
                if (string.Equals(this._telefon, value, StringComparison.Ordinal))
                    return;
                this._telefon = value;
                this.RaisePropertyChanged(nameof(Telefon));
            }
        }

        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if (string.Equals(this._email, value, StringComparison.Ordinal))
                    return;
                this._email = value;
                this.RaisePropertyChanged(nameof(Email));
            }
        }

        public KategoriaType Kategoria
        {
            get
            {
                return this._kategoria;
            }
            set
            {
                if (this._kategoria == value)
                    return;
                this._kategoria = value;
                this.RaisePropertyChanged(nameof(Kategoria));
            }
        }

        /// <summary>
        /// Goes through the Adres getter, so the result is null when no address was assigned.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.Adres;
        }
    }
}
