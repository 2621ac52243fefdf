/*
 * A registered shipment variant that adds category, mass, poste restante, delivery confirmation,
 * insurance, content and a client parcel number to PrzesylkaRejestrowanaType. Each setter stores a
 * value only when it differs from the current one, then calls RaisePropertyChanged with the
 * property name, so listeners hear only about real changes. GetAdres hands out the address held by
 * the base class.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class GlobalExpresType : PrzesylkaRejestrowanaType
    {
        private KategoriaType _kategoria;
        private int _masa;
        private bool _masaSpecified;
        private bool _posteRestante;
        private PotwierdzenieDoreczeniaType _potwierdzenieDoreczenia;
        private UbezpieczenieType _ubezpieczenie;
        private string _zawartosc;
        private string _numerPrzesylkiKlienta;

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
        /// Masa and MasaSpecified are stored separately. Setting a mass does not set the flag, so
        /// code that relies on MasaSpecified has to set both.
        /// </summary>
        public int Masa
        {
            get
            {
                return this._masa;
            }
            set
            {
                if (this._masa == value)
                    return;
                this._masa = value;
                this.RaisePropertyChanged(nameof(Masa));
            }
        }

        public bool MasaSpecified
        {
            get
            {
                return this._masaSpecified;
            }
            set
            {
                if (this._masaSpecified == value)
                    return;
                this._masaSpecified = value;
                this.RaisePropertyChanged(nameof(MasaSpecified));
            }
        }

        public bool PosteRestante
        {
            get
            {
                return this._posteRestante;
            }
            set
            {
                if (this._posteRestante == value)
                    return;
                this._posteRestante = value;
                this.RaisePropertyChanged(nameof(PosteRestante));
            }
        }

        public PotwierdzenieDoreczeniaType PotwierdzenieDoreczenia
        {
            get
            {
                return this._potwierdzenieDoreczenia;
            }
            set
            {
                // object.Equals returns true when both values are null or the same reference, and
                // otherwise defers to the type's Equals. If PotwierdzenieDoreczeniaType keeps
                // default equality, editing the current instance in place raises nothing here;
                // only assigning a different instance notifies.
                if (object.Equals(this._potwierdzenieDoreczenia, value))
                    return;
                this._potwierdzenieDoreczenia = value;
                this.RaisePropertyChanged(nameof(PotwierdzenieDoreczenia));
            }
        }

        public UbezpieczenieType Ubezpieczenie
        {
            get
            {
                return this._ubezpieczenie;
            }
            set
            {
                // The same rule applies to the insurance object: replacing it notifies, mutating
                // it does not.
                if (object.Equals(this._ubezpieczenie, value))
                    return;
                this._ubezpieczenie = value;
                this.RaisePropertyChanged(nameof(Ubezpieczenie));
            }
        }

        public string Zawartosc
        {
            get
            {
                return this._zawartosc;
            }
            set
            {
                // With ordinal comparison, a change of letter case alone in the content text
                // counts as a change and notifies.
                if (string.Equals(this._zawartosc, value, StringComparison.Ordinal))
                    return;
                this._zawartosc = value;
                this.RaisePropertyChanged(nameof(Zawartosc));
            }
        }

        public string NumerPrzesylkiKlienta
        {
            get
            {
                return this._numerPrzesylkiKlienta;
            }
            set
            {
                if (string.Equals(this._numerPrzesylkiKlienta, value, StringComparison.Ordinal))
                    return;
                this._numerPrzesylkiKlienta = value;
                this.RaisePropertyChanged(nameof(NumerPrzesylkiKlienta));
            }
        }

        /// <summary>
        /// Returns the base class field adres directly, not through a property, so reading it
        /// raises nothing.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.adres;
        }
    }
}
