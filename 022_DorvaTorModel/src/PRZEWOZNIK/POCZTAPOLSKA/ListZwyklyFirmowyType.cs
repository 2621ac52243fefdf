/*
 * Models an unregistered letter variant as change-notifying properties layered on
 * PrzesylkaNieRejestrowanaType, which contributes the ilosc count. Each setter compares the
 * incoming value with its backing field and returns early on a match. Otherwise it stores the
 * value and then calls OnPropertyChanged with the property's own name, so listeners hear once per
 * real change. The address is kept in this class's own field and handed to base-type callers
 * through the GetAdres override.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class ListZwyklyFirmowyType : PrzesylkaNieRejestrowanaType
    {
        private AdresPoczty adresField;
        private bool posteRestanteField;
        private bool miejscowaField;
        private int masaField;
        private bool masaSpecifiedField;
        private bool obszarMiastoField;
        private KategoriaType kategoriaField;
        private GabarytType gabarytField;
        private bool egzemplarzBibliotecznyField;
        private bool dlaOciemnialychField;

        public AdresPoczty adres {
            get {
                return this.adresField;
            }
            set {
                // object.Equals treats two nulls as equal and otherwise defers to AdresPoczty's
                // Equals, so reassigning null to an unset address raises no event.
                if (object.Equals(this.adresField, value)) {
                    return;
                }
                // The field is updated before the notification so that handlers reading adres see
                // the new address.
                this.adresField = value;
                this.OnPropertyChanged("adres");
            }
        }

        public bool posteRestante {
            get {
                return this.posteRestanteField;
            }
            set {
                if (this.posteRestanteField == value) {
                    return;
                }
                this.posteRestanteField = value;
                this.OnPropertyChanged("posteRestante");
            }
        }

        public bool miejscowa {
            get {
                return this.miejscowaField;
            }
            set {
                if (this.miejscowaField == value) {
                    return;
                }
                this.miejscowaField = value;
                this.OnPropertyChanged("miejscowa");
            }
        }

        /// <summary>
        /// No range check: any int, including a negative one, is stored. On a new object masa is 0,
        /// so assigning 0 raises nothing, while assigning 250 stores it and raises "masa" once.
        /// </summary>
        public int masa {
            get {
                return this.masaField;
            }
            set {
                if (this.masaField == value) {
                    return;
                }
                this.masaField = value;
                this.OnPropertyChanged("masa");
            }
        }

        /// <summary>
        /// Independent of masa: setting masa leaves masaSpecified unchanged, so a caller that needs
        /// both must set each one.
        /// </summary>
        public bool masaSpecified {
            get {
                return this.masaSpecifiedField;
            }
            set {
                if (this.masaSpecifiedField == value) {
                    return;
                }
                this.masaSpecifiedField = value;
                this.OnPropertyChanged("masaSpecified");
            }
        }

        public bool obszarMiasto {
            get {
                return this.obszarMiastoField;
            }
            set {
                if (this.obszarMiastoField == value) {
                    return;
                }
                this.obszarMiastoField = value;
                this.OnPropertyChanged("obszarMiasto");
            }
        }

        /// <summary>
        /// A new object holds the default value of KategoriaType, so first assigning a value equal
        /// to that default raises no event.
        /// </summary>
        public KategoriaType kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                if (this.kategoriaField == value) {
                    return;
                }
                this.kategoriaField = value;
                this.OnPropertyChanged("kategoria");
            }
        }

        public GabarytType gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                if (this.gabarytField == value) {
                    return;
                }
                this.gabarytField = value;
                this.OnPropertyChanged("gabaryt");
            }
        }

        public bool egzemplarzBiblioteczny {
            get {
                return this.egzemplarzBibliotecznyField;
            }
            set {
                if (this.egzemplarzBibliotecznyField == value) {
                    return;
                }
                this.egzemplarzBibliotecznyField = value;
                this.OnPropertyChanged("egzemplarzBiblioteczny");
            }
        }

        public bool dlaOciemnialych {
            get {
                return this.dlaOciemnialychField;
            }
            set {
                if (this.dlaOciemnialychField == value) {
                    return;
                }
                this.dlaOciemnialychField = value;
                this.OnPropertyChanged("dlaOciemnialych");
            }
        }

        /// <summary>
        /// Returns this class's adres property, so the address set through adres is what callers of
        /// the base GetAdres receive.
        /// </summary>
        public override AdresPoczty GetAdres() {
            return this.adres;
        }
    }

}
