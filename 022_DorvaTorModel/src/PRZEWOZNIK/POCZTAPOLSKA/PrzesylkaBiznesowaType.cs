namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PrzesylkaBiznesowaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class PrzesylkaBiznesowaType : PrzesylkaRejestrowanaType {
        
        private PobranieType pobranieField;
        
        private object[] itemsField;
        
        private UbezpieczenieType ubezpieczenieField;
        
        private RodzajeEpoPoczty epoField;
        
        private int masaField;
        
        private bool masaSpecifiedField;
        
        private GabarytBiznesowaType gabarytField;
        
        private int wartoscField;
        
        private bool ostroznieField;
        
        private bool niestandardField;

        public PrzesylkaBiznesowaType() {
            this.pobranie = new PobranieType();
            this.ubezpieczenie = new UbezpieczenieType();
        }
        
        public PobranieType pobranie {
            get {
                return this.pobranieField;
            }
            set {
                PobranieType oldValue = this.pobranieField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.pobranieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("pobranie"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("posteRestante", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("potwierdzenieDoreczenia", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("potwierdzenieOdbioru", typeof(object))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                object[] oldValue = this.itemsField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.itemsField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Items"));
                }
            }
        }
        
        public UbezpieczenieType ubezpieczenie {
            get {
                return this.ubezpieczenieField;
            }
            set {
                UbezpieczenieType oldValue = this.ubezpieczenieField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.ubezpieczenieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ubezpieczenie"));
                }
            }
        }
        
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
        public GabarytBiznesowaType gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                GabarytBiznesowaType oldValue = this.gabarytField;
                if ((oldValue.Equals(value) != true)) {
                    this.gabarytField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("gabaryt"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int wartosc {
            get {
                return this.wartoscField;
            }
            set {
                int oldValue = this.wartoscField;
                if ((oldValue.Equals(value) != true)) {
                    this.wartoscField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("wartosc"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ostroznie {
            get {
                return this.ostroznieField;
            }
            set {
                bool oldValue = this.ostroznieField;
                if ((oldValue.Equals(value) != true)) {
                    this.ostroznieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ostroznie"));
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Niestandard {
            get {
                return this.niestandardField;
            }
            set {
                bool oldValue = this.niestandardField;
                if ((oldValue.Equals(value) != true)) {
                    this.niestandardField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Niestandard"));
                }
            }
        }


        public override AdresPoczty GetAdres() {
            return this.adres;
        }
    }
}
