/*
 * Describes one parcel as a PrzesylkaType. It has cash-on-delivery and insurance parts, integer
 * mass and value, two flags, a format enum and a client parcel number. Every setter skips
 * unchanged values; otherwise it stores the new one and calls OnPropertyChanged inherited from
 * PrzesylkaType, so listeners see only real changes. The constructor fills both nested parts, so a
 * new instance never starts with a null Pobranie or Ubezpieczenie.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.Xml.Serialization;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

    [Serializable()]
    public class SubValrovia2021Type : PrzesylkaType
    {
        private PobranieType pobranieField;

        private UbezpieczenieType ubezpieczenieField;

        private int masaField;

        private int wartoscField;

        private bool ostroznieField;

        private bool ponadGabarytField;

        private FormatValrovia2021Type formatField;

        private string numerPrzesylkiKlientaField;

        public SubValrovia2021Type()
        {
            // Set through the properties, so the inherited notification path also runs during
            // construction.
            this.Pobranie = new PobranieType();
            this.Ubezpieczenie = new UbezpieczenieType();
        }

        public PobranieType Pobranie
        {
            get
            {
                return this.pobranieField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // object.Equals compares the nested objects, with two nulls counting as equal.
                // Edits made inside the existing PobranieType raise nothing at this level.
                if (object.Equals(this.pobranieField, value))
                {
                    return;
                }

                this.pobranieField = value;
                self.OnPropertyChanged(jq.Pobranie);
            }
        }

        public UbezpieczenieType Ubezpieczenie
        {
            get
            {
                return this.ubezpieczenieField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // Replacing with null is allowed and notifies if the current value is not null.
                if (object.Equals(this.ubezpieczenieField, value))
                {
                    return;
                }

                this.ubezpieczenieField = value;
                self.OnPropertyChanged(jq.Ubezpieczenie);
            }
        }

        public int Masa
        {
            get
            {
                return this.masaField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // Plain integer comparison with no range check, so zero or negative values are
                // stored as given.
                if ((this.masaField == value))
                {
                    return;
                }

                this.masaField = value;
                self.OnPropertyChanged(jq.Masa);
            }
        }

        public int Wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // Same rule as Masa: only a different integer notifies.
                if ((this.wartoscField == value))
                {
                    return;
                }

                this.wartoscField = value;
                self.OnPropertyChanged(jq.Wartosc);
            }
        }

        public bool Ostroznie
        {
            get
            {
                return this.ostroznieField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // Setting true twice raises at most one event, on the first change from false.
                if ((this.ostroznieField == value))
                {
                    return;
                }

                this.ostroznieField = value;
                self.OnPropertyChanged(jq.Ostroznie);
            }
        }

        public bool PonadGabaryt
        {
            get
            {
                return this.ponadGabarytField;
            }
            set
            {
                SubValrovia2021Type self = this;
                if ((this.ponadGabarytField == value))
                {
                    return;
                }

                this.ponadGabarytField = value;
                self.OnPropertyChanged(jq.PonadGabaryt);
            }
        }

        public FormatValrovia2021Type Format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // Enum comparison by underlying value. Values outside the named members are stored
                // without complaint.
                if ((this.formatField == value))
                {
                    return;
                }

                this.formatField = value;
                self.OnPropertyChanged(jq.Format);
            }
        }

        public string NumerPrzesylkiKlienta
        {
            get
            {
                return this.numerPrzesylkiKlientaField;
            }
            set
            {
                SubValrovia2021Type self = this;
                // An ordinal, case-sensitive comparison decides whether the number changed.
                if (string.Equals(this.numerPrzesylkiKlientaField, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                this.numerPrzesylkiKlientaField = value;
                self.OnPropertyChanged(jq.NumerPrzesylkiKlienta);
            }
        }
    }
}
