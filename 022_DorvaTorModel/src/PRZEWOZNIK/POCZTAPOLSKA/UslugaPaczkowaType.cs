/*
 * Describes a parcel service order as change-notifying properties on PrzesylkaRejestrowanaType.
 * The properties cover nested option objects, an untyped Items array, three strings, and counts,
 * flags and typed options. Every setter compares with its backing field, returns on equality, and
 * otherwise stores the value before raising OnPropertyChanged with the property name. The
 * comparison differs by member: object.Equals for the nested objects and the array, ordinal
 * string.Equals for text, and == for everything else. doreczenie and potwierdzenieOdbioru hold
 * classes whose auto-properties raise no notifications, so editing them in place goes unnoticed
 * here.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class UslugaPaczkowaType : PrzesylkaRejestrowanaType
    {
        private PobranieType pobranieField;

        private PotwierdzenieDoreczeniaType potwierdzenieDoreczeniaField;

        private object[] itemsField;

        private PotwierdzenieOdbioruPaczkowaType potwierdzenieOdbioruField;

        private UbezpieczenieType ubezpieczenieField;

        private ZwrotDokumentowPaczkowaType zwrotDokumentowField;

        private DoreczenieUslugaPocztowaType doreczenieField;

        private RodzajeEpoPoczty epoField;

        private int masaField;

        private bool masaSpecifiedField;

        private int wartoscField;

        private bool ponadgabarytField;

        private string zawartoscField;

        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;

        private bool ostroznieField;

        private UiszczaOplateType uiszczaOplateField;

        private TerminPaczkowaType terminField;

        private OpakowaniePocztowaType opakowanieField;

        private string numerPrzesylkiKlientaField;

        private string numerTransakcjiOdbioruField;

        private GabarytType gabarytField;

        public PobranieType pobranie
        {
            get
            {
                return this.pobranieField;
            }
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses the argument's
                // Equals, so clearing an already null pobranie is silent; whether a separate but
                // equal instance counts as a change depends on PobranieType.
                if (object.Equals(this.pobranieField, value))
                {
                    return;
                }
                this.pobranieField = value;
                this.OnPropertyChanged("pobranie");
            }
        }

        public PotwierdzenieDoreczeniaType potwierdzenieDoreczenia
        {
            get
            {
                return this.potwierdzenieDoreczeniaField;
            }
            set
            {
                // The same null-aware check as pobranie: null to null is silent, and any non-null
                // assignment over null raises "potwierdzenieDoreczenia".
                if (object.Equals(this.potwierdzenieDoreczeniaField, value))
                {
                    return;
                }
                this.potwierdzenieDoreczeniaField = value;
                this.OnPropertyChanged("potwierdzenieDoreczenia");
            }
        }

        /// <summary>
        /// Untyped array: its elements can be of any type, and nothing here checks them.
        /// </summary>
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                // Arrays compare by reference under object.Equals, so assigning a new array with
                // the same elements still raises "Items", while replacing an element inside the
                // current array raises nothing.
                if (object.Equals(this.itemsField, value))
                {
                    return;
                }
                this.itemsField = value;
                this.OnPropertyChanged("Items");
            }
        }

        public PotwierdzenieOdbioruPaczkowaType potwierdzenieOdbioru
        {
            get
            {
                return this.potwierdzenieOdbioruField;
            }
            set
            {
                // PotwierdzenieOdbioruPaczkowaType does not override Equals, so only a different
                // instance counts as a change; reassigning the same instance after editing its
                // ilosc or sposob raises no event.
                if (object.Equals(this.potwierdzenieOdbioruField, value))
                {
                    return;
                }
                this.potwierdzenieOdbioruField = value;
                this.OnPropertyChanged("potwierdzenieOdbioru");
            }
        }

        public UbezpieczenieType ubezpieczenie
        {
            get
            {
                return this.ubezpieczenieField;
            }
            set
            {
                if (object.Equals(this.ubezpieczenieField, value))
                {
                    return;
                }
                this.ubezpieczenieField = value;
                this.OnPropertyChanged("ubezpieczenie");
            }
        }

        public ZwrotDokumentowPaczkowaType zwrotDokumentow
        {
            get
            {
                return this.zwrotDokumentowField;
            }
            set
            {
                // Compared with the == operator rather than object.Equals, so whether a value
                // counts as unchanged follows that operator for ZwrotDokumentowPaczkowaType.
                if (this.zwrotDokumentowField == value)
                {
                    return;
                }
                this.zwrotDokumentowField = value;
                this.OnPropertyChanged("zwrotDokumentow");
            }
        }

        public DoreczenieUslugaPocztowaType doreczenie
        {
            get
            {
                return this.doreczenieField;
            }
            set
            {
                // DoreczenieUslugaPocztowaType does not override Equals, so only a different
                // instance counts as a change; editing oczekiwanyTerminDoreczenia or wSobote on
                // the held object raises nothing here.
                if (object.Equals(this.doreczenieField, value))
                {
                    return;
                }
                this.doreczenieField = value;
                this.OnPropertyChanged("doreczenie");
            }
        }

        public RodzajeEpoPoczty epo
        {
            get
            {
                return this.epoField;
            }
            set
            {
                if (this.epoField == value)
                {
                    return;
                }
                this.epoField = value;
                this.OnPropertyChanged("epo");
            }
        }

        public int masa
        {
            get
            {
                return this.masaField;
            }
            set
            {
                // masa starts at 0 and accepts any int; setting it does not set masaSpecified,
                // which callers assign on their own.
                if (this.masaField == value)
                {
                    return;
                }
                this.masaField = value;
                this.OnPropertyChanged("masa");
            }
        }

        public bool masaSpecified
        {
            get
            {
                return this.masaSpecifiedField;
            }
            set
            {
                if (this.masaSpecifiedField == value)
                {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged("masaSpecified");
            }
        }

        /// <summary>
        /// A whole-number int with no bounds; it is 0 by default, and negative amounts are stored
        /// unchanged.
        /// </summary>
        public int wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                if (this.wartoscField == value)
                {
                    return;
                }
                this.wartoscField = value;
                this.OnPropertyChanged("wartosc");
            }
        }

        /// <summary>
        /// Stored independently of gabaryt; nothing keeps this flag and gabaryt consistent with
        /// each other.
        /// </summary>
        public bool ponadgabaryt
        {
            get
            {
                return this.ponadgabarytField;
            }
            set
            {
                if (this.ponadgabarytField == value)
                {
                    return;
                }
                this.ponadgabarytField = value;
                this.OnPropertyChanged("ponadgabaryt");
            }
        }

        public string zawartosc
        {
            get
            {
                return this.zawartoscField;
            }
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" raises
                // "zawartosc", while assigning the identical text again does not, and two nulls
                // compare equal.
                if (string.Equals(this.zawartoscField, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.zawartoscField = value;
                this.OnPropertyChanged("zawartosc");
            }
        }

        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce
        {
            get
            {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
            }
            set
            {
                if (this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField == value)
                {
                    return;
                }
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField = value;
                this.OnPropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorce");
            }
        }

        public bool ostroznie
        {
            get
            {
                return this.ostroznieField;
            }
            set
            {
                if (this.ostroznieField == value)
                {
                    return;
                }
                this.ostroznieField = value;
                this.OnPropertyChanged("ostroznie");
            }
        }

        /// <summary>
        /// uiszczaOplate, termin and opakowanie start at the default of their types; assigning that
        /// default to a fresh object raises no notification.
        /// </summary>
        public UiszczaOplateType uiszczaOplate
        {
            get
            {
                return this.uiszczaOplateField;
            }
            set
            {
                if (this.uiszczaOplateField == value)
                {
                    return;
                }
                this.uiszczaOplateField = value;
                this.OnPropertyChanged("uiszczaOplate");
            }
        }

        public TerminPaczkowaType termin
        {
            get
            {
                return this.terminField;
            }
            set
            {
                if (this.terminField == value)
                {
                    return;
                }
                this.terminField = value;
                this.OnPropertyChanged("termin");
            }
        }

        public OpakowaniePocztowaType opakowanie
        {
            get
            {
                return this.opakowanieField;
            }
            set
            {
                if (this.opakowanieField == value)
                {
                    return;
                }
                this.opakowanieField = value;
                this.OnPropertyChanged("opakowanie");
            }
        }

        public string numerPrzesylkiKlienta
        {
            get
            {
                return this.numerPrzesylkiKlientaField;
            }
            set
            {
                // The same ordinal check as zawartosc, with no trimming or format check, so " 123"
                // and "123" count as different values and each is stored as given.
                if (string.Equals(this.numerPrzesylkiKlientaField, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.numerPrzesylkiKlientaField = value;
                this.OnPropertyChanged("numerPrzesylkiKlienta");
            }
        }

        public string numerTransakcjiOdbioru
        {
            get
            {
                return this.numerTransakcjiOdbioruField;
            }
            set
            {
                // Under the same ordinal rule, assigning null after a value raises
                // "numerTransakcjiOdbioru", and a second null does not.
                if (string.Equals(this.numerTransakcjiOdbioruField, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.numerTransakcjiOdbioruField = value;
                this.OnPropertyChanged("numerTransakcjiOdbioru");
            }
        }

        public GabarytType gabaryt
        {
            get
            {
                return this.gabarytField;
            }
            set
            {
                if (this.gabarytField == value)
                {
                    return;
                }
                this.gabarytField = value;
                this.OnPropertyChanged("gabaryt");
            }
        }

        /// <summary>
        /// adres is inherited from PrzesylkaRejestrowanaType, so the address is stored and replaced
        /// through that base member, not here.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.adres;
        }
    }
}
