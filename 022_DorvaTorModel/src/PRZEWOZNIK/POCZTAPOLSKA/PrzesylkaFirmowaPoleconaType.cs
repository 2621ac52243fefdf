namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PrzesylkaFirmowaPoleconaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class PrzesylkaFirmowaPoleconaType : PrzesylkaRejestrowanaType {
        
        private RodzajeEpoPoczty epoField;
        
        private bool posteRestanteField;
        
        private int iloscPotwierdzenOdbioruField;
        
        private int masaField;
        
        private bool masaSpecifiedField;
        
        private bool miejscowaField;
        
        private bool obszarMiastoField;
        
        private KategoriaType kategoriaField;
        
        private GabarytType gabarytField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RodzajeEpoPoczty epo {
            get {
                return this.epoField;
            }
            set {
                RodzajeEpoPoczty oldValue = this.epoField;
                if ((oldValue.Equals(value) != true)) {
                    this.epoField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("epo"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool posteRestante {
            get {
                return this.posteRestanteField;
            }
            set {
                bool oldValue = this.posteRestanteField;
                if ((oldValue.Equals(value) != true)) {
                    this.posteRestanteField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("posteRestante"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int iloscPotwierdzenOdbioru {
            get {
                return this.iloscPotwierdzenOdbioruField;
            }
            set {
                int oldValue = this.iloscPotwierdzenOdbioruField;
                if ((oldValue.Equals(value) != true)) {
                    this.iloscPotwierdzenOdbioruField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("iloscPotwierdzenOdbioru"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int masa {
            get {
                return this.masaField;
            }
            set {
                int oldValue = this.masaField;
                if ((oldValue.Equals(value) != true)) {
                    this.masaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("masa"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masaSpecified {
            get {
                return this.masaSpecifiedField;
            }
            set {
                bool oldValue = this.masaSpecifiedField;
                if ((oldValue.Equals(value) != true)) {
                    this.masaSpecifiedField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("masaSpecified"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool miejscowa {
            get {
                return this.miejscowaField;
            }
            set {
                bool oldValue = this.miejscowaField;
                if ((oldValue.Equals(value) != true)) {
                    this.miejscowaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("miejscowa"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool obszarMiasto {
            get {
                return this.obszarMiastoField;
            }
            set {
                bool oldValue = this.obszarMiastoField;
                if ((oldValue.Equals(value) != true)) {
                    this.obszarMiastoField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("obszarMiasto"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public KategoriaType kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                KategoriaType oldValue = this.kategoriaField;
                if ((oldValue.Equals(value) != true)) {
                    this.kategoriaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("kategoria"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public GabarytType gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                GabarytType oldValue = this.gabarytField;
                if ((oldValue.Equals(value) != true)) {
                    this.gabarytField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("gabaryt"));
                }
            }
        }

        public override AdresPoczty GetAdres() {
            return this.adres;
        }
    }
}
