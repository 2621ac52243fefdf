/*
 * A registered foreign parcel that adds to PrzesylkaRejestrowanaType flags for poste restante,
 * difficult handling and express, plus a customs reference number, return instructions, mass,
 * value and category. Every setter follows one pattern: compare with the stored value, return when
 * equal, else store it and raise PropertyChanged with the property's name. The return instructions
 * are a separate ZwrotType object with its own change notification. GetAdres returns the address
 * field inherited from the base class.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class PaczkaZagranicznaType : PrzesylkaRejestrowanaType
    {
        private bool _posteRestante;
        private bool _utrudnionaManipulacja;
        private bool _ekspres;
        private string _numerReferencyjnyCelny;
        private ZwrotType _zwrot;
        private int _masa;
        private bool _masaSpecified;
        private int _wartosc;
        private DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType _kategoria;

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
                this.RaisePropertyChanged(nameof (PosteRestante));
            }
        }

        public bool UtrudnionaManipulacja
        {
            get
            {
                return this._utrudnionaManipulacja;
            }
            set
            {
                if (this._utrudnionaManipulacja == value)
                    return;
                this._utrudnionaManipulacja = value;
                this.RaisePropertyChanged(nameof (UtrudnionaManipulacja));
            }
        }

        public bool Ekspres
        {
            get
            {
                return this._ekspres;
            }
            set
            {
                if (this._ekspres == value)
                    return;
                this._ekspres = value;
                this.RaisePropertyChanged(nameof (Ekspres));
            }
        }

        public string NumerReferencyjnyCelny
        {
            get
            {
                return this._numerReferencyjnyCelny;
            }
            set
            {
                if (string.Equals(this._numerReferencyjnyCelny, value, StringComparison.Ordinal))
                    return;
                this._numerReferencyjnyCelny = value;
                this.RaisePropertyChanged(nameof (NumerReferencyjnyCelny));
            }
        }

        /// <summary>
        /// ZwrotType does not override Equals, so object.Equals compares references. Changing
        /// PoLiczbieDni on the current Zwrot raises only ZwrotType's own event, not Zwrot here.
        /// Assigning a new instance, or null, does notify.
        /// </summary>
        public ZwrotType Zwrot
        {
            get
            {
                return this._zwrot;
            }
            set
            {
                if (object.Equals(this._zwrot, value))
                    return;
                this._zwrot = value;
                this.RaisePropertyChanged(nameof (Zwrot));
            }
        }

        /// <summary>
        /// Masa and MasaSpecified are independent. Setting Masa to 0 over 0 raises nothing and
        /// leaves MasaSpecified untouched.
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
                this.RaisePropertyChanged(nameof (Masa));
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
                this.RaisePropertyChanged(nameof (MasaSpecified));
            }
        }

        /// <summary>
        /// Wartosc is a whole number, unlike the decimal declared value on PaczkaMiniType, so the
        /// caller has to convert any fractional amount to int before assigning it.
        /// </summary>
        public int Wartosc
        {
            get
            {
                return this._wartosc;
            }
            set
            {
                if (this._wartosc == value)
                    return;
                this._wartosc = value;
                this.RaisePropertyChanged(nameof (Wartosc));
            }
        }

        public DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.KategoriaType Kategoria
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
                this.RaisePropertyChanged(nameof (Kategoria));
            }
        }

        /// <summary>
        /// Reads the base class field adres directly; this type holds no address of its own.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.adres;
        }
    }
}
