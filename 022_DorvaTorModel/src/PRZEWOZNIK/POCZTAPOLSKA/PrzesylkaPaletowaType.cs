/*
 * Holds one pallet shipment's data as properties over private backing fields, adding to what
 * PrzesylkaRejestrowanaType already carries. Every setter compares the incoming value with the
 * stored one and returns early on a match. Otherwise it writes the field and then calls
 * OnPropertyChanged with the matching PropertyNames entry, so listeners hear only of real changes.
 * Nested items sit in the subPaleta array of SubPrzesylkaPaletowaType, which repeats paleta,
 * zawartosc, masa and masaSpecified at item level. The value-and-flag pairs masa, dataZaladunku
 * and dataDostawy are written independently. GetAdres returns the inherited adres rather than
 * either address held here.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PrzesylkaPaletowaType : PrzesylkaRejestrowanaType
    {
        #region Fields

        private AdresPoczty miejsceOdbioruField;

        private AdresPoczty miejsceDoreczeniaField;

        private PaletaType paletaField;

        private PlatnikType platnikField;

        private PobranieType pobranieField;

        /// <summary>
        /// Null until assigned, because nothing in this class allocates it, so readers of subPaleta
        /// have to allow for null as well as an empty array.
        /// </summary>
        private SubPrzesylkaPaletowaType[] subPaletaField;

        private string zawartoscField;

        private int masaField;

        /// <summary>
        /// Kept apart from masaField, and nothing here ties the two together, so both masa = 0 with
        /// the flag true and masa = 500 with the flag false are reachable states.
        /// </summary>
        private bool masaSpecifiedField;

        /// <summary>
        /// Starts at DateTime.MinValue, so dataZaladunkuSpecifiedField is the only way to tell an
        /// unset date from a real one equal to MinValue.
        /// </summary>
        private System.DateTime dataZaladunkuField;

        private bool dataZaladunkuSpecifiedField;

        private System.DateTime dataDostawyField;

        private bool dataDostawySpecifiedField;

        private int wartoscField;

        private int iloscZwracanychPaletEURField;

        private string zalaczonaFVField;

        private string zalaczonyWZField;

        private string zalaczoneInneField;

        private string zwracanaFVField;

        private string zwracanyWZField;

        private string zwracaneInneField;

        private string powiadomienieNadawcyField;

        private ENUMS.ESposobPowiadomieniaType powiadomienieOdbiorcyField;

        #endregion

        #region Constructors

        /// <summary>
        /// Adds nothing to the base constructor, so every field here starts at its default: null
        /// references, 0, false, DateTime.MinValue and the default of ESposobPowiadomieniaType.
        /// </summary>
        public PrzesylkaPaletowaType()
            : base()
        {
        }

        #endregion

        #region Properties

        public AdresPoczty miejsceOdbioru
        {
            get
            {
                return miejsceOdbioruField;
            }
            set
            {
                // object.Equals treats two nulls as equal and null against a value as unequal, and
                // otherwise defers to the stored address's Equals; assigning null over null
                // therefore raises nothing.
                if (object.Equals(this.miejsceOdbioruField, value))
                {
                    return;
                }
                this.miejsceOdbioruField = value;
                // Raised only after the field is written, so a handler that reads miejsceOdbioru
                // already sees the new value.
                this.OnPropertyChanged(PropertyNames.miejsceOdbioru);
            }
        }

        public AdresPoczty miejsceDoreczenia
        {
            get
            {
                return miejsceDoreczeniaField;
            }
            set
            {
                // Same guard as miejsceOdbioru; the two addresses are stored separately, and
                // neither setter touches the other.
                if (object.Equals(this.miejsceDoreczeniaField, value))
                {
                    return;
                }
                this.miejsceDoreczeniaField = value;
                this.OnPropertyChanged(PropertyNames.miejsceDoreczenia);
            }
        }

        public PaletaType paleta
        {
            get
            {
                return paletaField;
            }
            set
            {
                // PaletaType does not override Equals, so this is a reference check: a new
                // PaletaType with identical sizes still raises the event, while editing szerokosc
                // on the stored instance raises nothing here.
                if (object.Equals(this.paletaField, value))
                {
                    return;
                }
                this.paletaField = value;
                this.OnPropertyChanged(PropertyNames.paleta);
            }
        }

        public PlatnikType platnik
        {
            get
            {
                return platnikField;
            }
            set
            {
                // PlatnikType has no Equals override either, so only reassigning the same instance
                // is skipped; changing its Item in place goes unreported.
                if (object.Equals(this.platnikField, value))
                {
                    return;
                }
                this.platnikField = value;
                this.OnPropertyChanged(PropertyNames.platnik);
            }
        }

        public PobranieType pobranie
        {
            get
            {
                return pobranieField;
            }
            set
            {
                if (object.Equals(this.pobranieField, value))
                {
                    return;
                }
                this.pobranieField = value;
                this.OnPropertyChanged(PropertyNames.pobranie);
            }
        }

        public SubPrzesylkaPaletowaType[] subPaleta
        {
            get
            {
                return subPaletaField;
            }
            set
            {
                // Arrays compare by reference, so assigning a fresh array with the same elements
                // raises the event, whereas replacing an element inside the stored array does not.
                if (object.Equals(this.subPaletaField, value))
                {
                    return;
                }
                this.subPaletaField = value;
                this.OnPropertyChanged(PropertyNames.subPaleta);
            }
        }

        public string zawartosc
        {
            get
            {
                return zawartoscField;
            }
            set
            {
                // Ordinal comparison is case-sensitive and culture-free: "ABC" over "abc" counts
                // as a change, and so does "" over null.
                if (string.Equals(this.zawartoscField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zawartoscField = value;
                this.OnPropertyChanged(PropertyNames.zawartosc);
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
                // On a new instance masaField is 0, so setting masa to 0 raises nothing; the
                // setter also leaves masaSpecified untouched.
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
                // Toggling the flag notifies under its own name, not under masa, so a listener
                // watching only masa misses it.
                if (this.masaSpecifiedField.Equals(value))
                {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.masaSpecified);
            }
        }

        public DateTime dataZaladunku
        {
            get
            {
                return dataZaladunkuField;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so assigning the same
                // instant with a different Kind is skipped and the stored value keeps its old
                // Kind.
                if (System.DateTime.Equals(this.dataZaladunkuField, value))
                {
                    return;
                }
                this.dataZaladunkuField = value;
                this.OnPropertyChanged(PropertyNames.dataZaladunku);
            }
        }

        public bool dataZaladunkuSpecified
        {
            get
            {
                return dataZaladunkuSpecifiedField;
            }
            set
            {
                if (this.dataZaladunkuSpecifiedField.Equals(value))
                {
                    return;
                }
                this.dataZaladunkuSpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.dataZaladunkuSpecified);
            }
        }

        public DateTime dataDostawy
        {
            get
            {
                return dataDostawyField;
            }
            set
            {
                // Uses the same tick-only comparison as dataZaladunku; this class does not compare
                // dataDostawy with dataZaladunku in any way.
                if (System.DateTime.Equals(this.dataDostawyField, value))
                {
                    return;
                }
                this.dataDostawyField = value;
                this.OnPropertyChanged(PropertyNames.dataDostawy);
            }
        }

        public bool dataDostawySpecified
        {
            get
            {
                return dataDostawySpecifiedField;
            }
            set
            {
                // Independent of dataDostawy; setting the date does not flip this flag, and
                // clearing the flag keeps the stored date.
                if (this.dataDostawySpecifiedField.Equals(value))
                {
                    return;
                }
                this.dataDostawySpecifiedField = value;
                this.OnPropertyChanged(PropertyNames.dataDostawySpecified);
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

        public int iloscZwracanychPaletEUR
        {
            get
            {
                return iloscZwracanychPaletEURField;
            }
            set
            {
                // Unlike masa, this count has no Specified companion, so a stored 0 cannot be told
                // apart from a value that was never set.
                if (this.iloscZwracanychPaletEURField.Equals(value))
                {
                    return;
                }
                this.iloscZwracanychPaletEURField = value;
                this.OnPropertyChanged(PropertyNames.iloscZwracanychPaletEUR);
            }
        }

        public string zalaczonaFV
        {
            get
            {
                return zalaczonaFVField;
            }
            set
            {
                // zalaczonaFV, zalaczonyWZ, zalaczoneInne, zwracanaFV, zwracanyWZ and zwracaneInne
                // are six independent strings, each with the same ordinal guard as zawartosc; null
                // is a valid stored value.
                if (string.Equals(this.zalaczonaFVField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zalaczonaFVField = value;
                this.OnPropertyChanged(PropertyNames.zalaczonaFV);
            }
        }

        public string zalaczonyWZ
        {
            get
            {
                return zalaczonyWZField;
            }
            set
            {
                if (string.Equals(this.zalaczonyWZField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zalaczonyWZField = value;
                this.OnPropertyChanged(PropertyNames.zalaczonyWZ);
            }
        }

        public string zalaczoneInne
        {
            get
            {
                return zalaczoneInneField;
            }
            set
            {
                if (string.Equals(this.zalaczoneInneField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zalaczoneInneField = value;
                this.OnPropertyChanged(PropertyNames.zalaczoneInne);
            }
        }

        public string zwracanaFV
        {
            get
            {
                return zwracanaFVField;
            }
            set
            {
                if (string.Equals(this.zwracanaFVField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zwracanaFVField = value;
                this.OnPropertyChanged(PropertyNames.zwracanaFV);
            }
        }

        public string zwracanyWZ
        {
            get
            {
                return zwracanyWZField;
            }
            set
            {
                if (string.Equals(this.zwracanyWZField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zwracanyWZField = value;
                this.OnPropertyChanged(PropertyNames.zwracanyWZ);
            }
        }

        public string zwracaneInne
        {
            get
            {
                return zwracaneInneField;
            }
            set
            {
                if (string.Equals(this.zwracaneInneField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.zwracaneInneField = value;
                this.OnPropertyChanged(PropertyNames.zwracaneInne);
            }
        }

        public string powiadomienieNadawcy
        {
            get
            {
                return powiadomienieNadawcyField;
            }
            set
            {
                // Kept as free text, while powiadomienieOdbiorcy uses ESposobPowiadomieniaType,
                // and no conversion links the two.
                if (string.Equals(this.powiadomienieNadawcyField, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                this.powiadomienieNadawcyField = value;
                this.OnPropertyChanged(PropertyNames.powiadomienieNadawcy);
            }
        }

        public ESposobPowiadomieniaType powiadomienieOdbiorcy
        {
            get
            {
                return powiadomienieOdbiorcyField;
            }
            set
            {
                // On a new instance the field holds its type's default, so assigning that same
                // default raises no event.
                if (this.powiadomienieOdbiorcyField.Equals(value))
                {
                    return;
                }
                this.powiadomienieOdbiorcyField = value;
                this.OnPropertyChanged(PropertyNames.powiadomienieOdbiorcy);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the inherited adres as it stands; miejsceOdbioru and miejsceDoreczenia are not
        /// consulted, so changing them does not alter the result.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return adres;
        }

        #endregion
    }
}
