/*
 * Models an ordinary unregistered letter as change-notifying properties on top of
 * PrzesylkaNieRejestrowanaType. Every setter follows one sequence: compare with the backing field,
 * return on equality, assign, then call OnPropertyChanged with the property name, so repeating the
 * same value is silent. The address lives in adresField behind the Adres property and reaches
 * base-type callers through the GetAdres override. Fields start at the default of their types,
 * such as a null address, false flags and a mass of 0, and nothing here validates them.
 */
using System;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class ListZwyklyType : PrzesylkaNieRejestrowanaType
    {

        private AdresPoczty adresField;

        private bool posteRestanteField;

        /// <summary>
        /// KategoriaType and GabarytType are reached through the ENUMS namespace prefix because
        /// this file imports only System.
        /// </summary>
        private ENUMS.KategoriaType kategoriaField;

        private ENUMS.GabarytType gabarytField;

        private int masaField;

        private bool masaSpecifiedField;

        private bool egzemplarzBibliotecznyField;

        private bool dlaOciemnialychField;

        private bool obszarMiastoField;

        private bool miejscowaField;

        public AdresPoczty Adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                // object.Equals returns true for two nulls and otherwise calls AdresPoczty's
                // Equals, so whether a separate but equal address instance raises an event depends
                // on that type's equality.
                if (object.Equals(this.adresField, value))
                {
                    return;
                }
                this.adresField = value;
                // The notification name is "Adres" with a capital A, matching this property,
                // whereas ListZwyklyFirmowyType raises "adres"; handlers that filter by name must
                // use the exact casing.
                this.OnPropertyChanged("Adres");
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

        public ENUMS.KategoriaType kategoria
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

        public ENUMS.GabarytType gabaryt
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

        public int masa
        {
            get
            {
                return this.masaField;
            }
            set
            {
                // Example: with masa at 100, assigning 100 returns here with no event, while
                // assigning 120 stores it and raises "masa". Negative values pass too, since
                // nothing limits the range.
                if (this.masaField == value)
                {
                    return;
                }
                this.masaField = value;
                this.OnPropertyChanged("masa");
            }
        }

        /// <summary>
        /// Set separately from masa; changing masa never touches this flag.
        /// </summary>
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

        public bool obszarMiasto
        {
            get
            {
                return this.obszarMiastoField;
            }
            set
            {
                if (this.obszarMiastoField == value)
                {
                    return;
                }
                this.obszarMiastoField = value;
                this.OnPropertyChanged("obszarMiasto");
            }
        }

        public bool miejscowa
        {
            get
            {
                return this.miejscowaField;
            }
            set
            {
                if (this.miejscowaField == value)
                {
                    return;
                }
                this.miejscowaField = value;
                this.OnPropertyChanged("miejscowa");
            }
        }

        /// <summary>
        /// Reads through the Adres property rather than the field, which returns the same stored
        /// value.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return this.Adres;
        }
    }
}
