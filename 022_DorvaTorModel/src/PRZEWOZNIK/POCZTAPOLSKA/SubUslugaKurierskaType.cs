/*
 * Holds one courier sub-item derived from PrzesylkaType: pobranie, ubezpieczenie, numerNadania,
 * masa with its masaSpecified flag, wartosc, ostroznie, opakowanie, ponadgabaryt and
 * numerPrzesylkiKlienta. Each setter compares the new value with the stored one and returns early
 * on a match. Otherwise it writes the field and then calls OnPropertyChanged with the matching
 * PropertyNames entry. No setter reads or changes another property, and GetAdres returns null, so
 * the item carries no address of its own.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class SubUslugaKurierskaType : PrzesylkaType
    {
        #region Fields

        private PobranieType pobranieField;

        private UbezpieczenieType ubezpieczenieField;

        private string numerNadaniaField;

        private int masaField;

        private bool masaSpecifiedField;

        private int wartoscField;

        private bool ostroznieField;

        private OpakowanieKurierskaType opakowanieField;

        private bool ponadgabarytField;

        private string numerPrzesylkiKlientaField;

        #endregion

        #region Properties

        public PobranieType pobranie
        {
            get
            {
                return pobranieField;
            }
            set
            {
                // object.Equals treats two nulls as equal, so clearing an already-null pobranie
                // raises nothing; for two non-null values the stored object's Equals decides.
                if (object.Equals(this.pobranieField, value))
                {
                    return;
                }
                this.pobranieField = value;
                this.OnPropertyChanged(PropertyNames.pobranie);
            }
        }

        public UbezpieczenieType ubezpieczenie
        {
            get
            {
                return ubezpieczenieField;
            }
            set
            {
                // Same null-aware guard as pobranie; the two objects are held independently, and
                // setting one never clears the other.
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
                // numerNadania and numerPrzesylkiKlienta are separate fields with separate events;
                // writing one never updates the other.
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
                // On a new instance masaField is 0, so assigning 0 raises nothing, and
                // masaSpecified keeps its own value either way.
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
                // The flag notifies under its own name; a listener tracking only masa will not
                // hear it flip.
                if (this.masaSpecifiedField.Equals(value))
                {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.masaSpecified);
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
                // A plain int with no range check, so negative values are stored and reported like
                // any other.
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
                if (this.ostroznieField.Equals(value))
                {
                    return;
                }
                this.ostroznieField = value;
                this.OnPropertyChanged(PropertyNames.ostroznie);
            }
        }

        public ENUMS.OpakowanieKurierskaType opakowanie
        {
            get
            {
                return opakowanieField;
            }
            set
            {
                // Compared through the stored value's Equals, then reported under
                // PropertyNames.opakowanie.
                if (this.opakowanieField.Equals(value))
                {
                    return;
                }
                this.opakowanieField = value;
                this.OnPropertyChanged(PropertyNames.opakowanie);
            }
        }

        public bool ponadgabaryt
        {
            get
            {
                return ponadgabarytField;
            }
            set
            {
                // Starts false like ostroznie, so assigning false on a new instance raises
                // nothing.
                if (this.ponadgabarytField.Equals(value))
                {
                    return;
                }
                this.ponadgabarytField = value;
                this.OnPropertyChanged(PropertyNames.ponadgabaryt);
            }
        }

        public string numerPrzesylkiKlienta
        {
            get
            {
                return numerPrzesylkiKlientaField;
            }
            set
            {
                // Ordinal, case-sensitive comparison, so "X1" replacing "x1" is a change, and so
                // is "" replacing null.
                if (string.Equals(this.numerPrzesylkiKlientaField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.numerPrzesylkiKlientaField = value;
                this.OnPropertyChanged(PropertyNames.numerPrzesylkiKlienta);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null for every instance, matching the other sub-item types here.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return null;
        }

        #endregion
    }
}
