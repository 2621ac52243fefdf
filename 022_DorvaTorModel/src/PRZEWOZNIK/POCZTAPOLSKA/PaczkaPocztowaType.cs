/*
 * Describes a postal parcel as change-notifying properties layered on PrzesylkaRejestrowanaType.
 * Each setter compares with its backing field, returns when equal, and otherwise stores the value
 * before calling OnPropertyChanged with the property name. Handlers therefore see the updated
 * state, and duplicate assignments stay silent. This class declares no address field of its own,
 * and GetAdres returns the adres member it inherits. Counts and amounts are plain ints with no
 * limits.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PaczkaPocztowaType : PrzesylkaRejestrowanaType
    {
        /// <summary>
        /// Starts at the default of RodzajeEpoPoczty; assigning a value equal to that default on a
        /// fresh object raises no "epo" notification.
        /// </summary>
        private RodzajeEpoPoczty epoField;
        private bool posteRestanteField;
        private int iloscPotwierdzenOdbioruField;
        private KategoriaType kategoriaField;
        private GabarytType gabarytField;
        private int masaField;
        private bool masaSpecifiedField;
        private int wartoscField;
        private bool zwrotDoslanieField;
        private bool egzemplarzBibliotecznyField;
        private bool dlaOciemnialychField;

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

        public bool posteRestante
        {
            get
            {
                return this.posteRestanteField;
            }
            set
            {
                if (this.posteRestanteField == value)
                {
                    return;
                }
                this.posteRestanteField = value;
                this.OnPropertyChanged("posteRestante");
            }
        }

        /// <summary>
        /// Plain count without bounds: it is 0 by default, and assigning 2 followed by 2 again
        /// raises one event; negative numbers are stored as given.
        /// </summary>
        public int iloscPotwierdzenOdbioru
        {
            get
            {
                return this.iloscPotwierdzenOdbioruField;
            }
            set
            {
                if (this.iloscPotwierdzenOdbioruField == value)
                {
                    return;
                }
                this.iloscPotwierdzenOdbioruField = value;
                this.OnPropertyChanged("iloscPotwierdzenOdbioru");
            }
        }

        /// <summary>
        /// kategoria and gabaryt use the same KategoriaType and GabarytType as the letter classes
        /// and the same == check, so assigning an equal value twice raises one notification.
        /// </summary>
        public KategoriaType kategoria
        {
            get
            {
                return this.kategoriaField;
            }
            set
            {
                if (this.kategoriaField == value)
                {
                    return;
                }
                this.kategoriaField = value;
                this.OnPropertyChanged("kategoria");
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
        /// masa and masaSpecified are separate properties with separate notifications; setting masa
        /// to 500 leaves masaSpecified false until a caller sets it.
        /// </summary>
        public int masa
        {
            get
            {
                return this.masaField;
            }
            set
            {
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
        /// Held as an int, so no fractional amount fits; any value, including a negative one, is
        /// accepted without checks.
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

        public bool zwrotDoslanie
        {
            get
            {
                return this.zwrotDoslanieField;
            }
            set
            {
                if (this.zwrotDoslanieField == value)
                {
                    return;
                }
                this.zwrotDoslanieField = value;
                this.OnPropertyChanged("zwrotDoslanie");
            }
        }

        /// <summary>
        /// Both this flag and dlaOciemnialych default to false and are independent; setting one
        /// never changes the other or raises its notification.
        /// </summary>
        public bool egzemplarzBiblioteczny
        {
            get
            {
                return this.egzemplarzBibliotecznyField;
            }
            set
            {
                if (this.egzemplarzBibliotecznyField == value)
                {
                    return;
                }
                this.egzemplarzBibliotecznyField = value;
                this.OnPropertyChanged("egzemplarzBiblioteczny");
            }
        }

        public bool dlaOciemnialych
        {
            get
            {
                return this.dlaOciemnialychField;
            }
            set
            {
                if (this.dlaOciemnialychField == value)
                {
                    return;
                }
                this.dlaOciemnialychField = value;
                this.OnPropertyChanged("dlaOciemnialych");
            }
        }

        /// <summary>
        /// adres is not declared in this class, so this returns the address kept by
        /// PrzesylkaRejestrowanaType, and setting it goes through that base member.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.adres;
        }
    }
}
