/*
 * Adds posteRestante, masa with its separate masaSpecified flag, and iloscPotwierdzenOdbioru as
 * change-notifying properties on PrzesylkaRejestrowanaType. Each setter skips equal values and
 * otherwise stores the new one before calling OnPropertyChanged with the property name. No address
 * is stored here, and GetAdres hands back the adres member inherited from the base.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PrzesylkaPoleconaZagranicznaType : PrzesylkaRejestrowanaType
    {

        private bool posteRestanteField;

        private int masaField;

        private bool masaSpecifiedField;

        private int iloscPotwierdzenOdbioruField;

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

        /// <summary>
        /// Setting masa does not set this flag, so a mass of 300 with masaSpecified still false is
        /// a reachable state.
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

        /// <summary>
        /// Has no lower or upper bound; a negative count is stored and announced like any other
        /// change.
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

        public override AdresPoczty GetAdres()
        {
            return this.adres;
        }
    }
}
