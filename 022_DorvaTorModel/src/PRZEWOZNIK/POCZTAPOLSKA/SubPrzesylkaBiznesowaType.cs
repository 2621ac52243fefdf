/*
 * Holds one sub-item derived from PrzesylkaType: ubezpieczenie, numerNadania, masa with its
 * masaSpecified flag, gabaryt, wartosc, and the booleans ostroznie and Niestandard. Every setter
 * skips a value equal to the stored one, and otherwise writes the field and then calls
 * OnPropertyChanged with the matching PropertyNames entry, so listeners see only real changes.
 * GetAdres is overridden to return null, so the item never supplies an address of its own.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class SubPrzesylkaBiznesowaType : PrzesylkaType
    {
        #region Fields

        private UbezpieczenieType ubezpieczenieField;

        private string numerNadaniaField;

        private int masaField;

        private bool masaSpecifiedField;

        private GabarytBiznesowaType gabarytField;

        private int wartoscField;

        private bool ostroznieField;

        private bool niestandardField;

        #endregion

        #region Properties

        public UbezpieczenieType ubezpieczenie
        {
            get
            {
                return ubezpieczenieField;
            }
            set
            {
                // object.Equals accepts null on either side, so clearing an already-null
                // ubezpieczenie raises nothing; otherwise the stored object's own Equals decides.
                if (object.Equals(this.ubezpieczenieField, value))
                {
                    return;
                }
                this.ubezpieczenieField = value;
                this.OnPropertyChanged(PropertyNames.ubezpieczenie);
            }
        }

        public string numerNadania
        {
            get
            {
                return numerNadaniaField;
            }
            set
            {
                // Ordinal, case-sensitive comparison, so "a1" replacing "A1" is reported as a
                // change.
                if (string.Equals(this.numerNadaniaField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.numerNadaniaField = value;
                this.OnPropertyChanged(PropertyNames.numerNadania);
            }
        }

        public int masa
        {
            get
            {
                return masaField;
            }
            set
            {
                // masa and masaSpecified are written separately; setting masa = 250 leaves the
                // flag false until it is assigned as well.
                if (this.masaField.Equals(value))
                {
                    return;
                }
                this.masaField = value;
                this.OnPropertyChanged(PropertyNames.masa);
            }
        }

        public bool masaSpecified
        {
            get
            {
                return masaSpecifiedField;
            }
            set
            {
                if (this.masaSpecifiedField.Equals(value))
                {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.masaSpecified);
            }
        }

        public GabarytBiznesowaType gabaryt
        {
            get
            {
                return gabarytField;
            }
            set
            {
                // Compared through the stored gabaryt value's Equals before the field is
                // overwritten.
                if (this.gabarytField.Equals(value))
                {
                    return;
                }
                this.gabarytField = value;
                this.OnPropertyChanged(PropertyNames.gabaryt);
            }
        }

        public int wartosc
        {
            get
            {
                return wartoscField;
            }
            set
            {
                if (this.wartoscField.Equals(value))
                {
                    return;
                }
                this.wartoscField = value;
                this.OnPropertyChanged(PropertyNames.wartosc);
            }
        }

        public bool ostroznie
        {
            get
            {
                return ostroznieField;
            }
            set
            {
                // Both boolean markers start false, so assigning false on a new instance raises
                // nothing.
                if (this.ostroznieField.Equals(value))
                {
                    return;
                }
                this.ostroznieField = value;
                this.OnPropertyChanged(PropertyNames.ostroznie);
            }
        }

        public bool Niestandard
        {
            get
            {
                return niestandardField;
            }
            set
            {
                if (this.niestandardField.Equals(value))
                {
                    return;
                }
                this.niestandardField = value;
                // Notifies under PropertyNames.Niestandard, which follows the capitalised property
                // name rather than the field name.
                this.OnPropertyChanged(PropertyNames.Niestandard);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null for every instance, so code that asks each PrzesylkaType for an address has
        /// to handle null from this type.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return null;
        }

        #endregion
    }
}
