namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public class globalExpresType : przesylkaRejestrowanaType {
        
        private ubezpieczenieType ubezpieczenieField;
        
        private potwierdzenieDoreczeniaType potwierdzenieDoreczeniaField;
        
        private deklaracjaCelna2Type deklaracjaCelna2Field;
        
        private sposobDoreczeniaType sposobDoreczeniaField;
        
        private int masaField;

        private bool masaFieldSpecified;
        
        private bool posteRestanteField;

        private bool posteRestanteFieldSpecified;
        
        private string zawartoscField;
        
        private kategoriaType kategoriaField;

        private bool kategoriaFieldSpecified;
        
        private string numerPrzesylkiKlientaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ubezpieczenieType ubezpieczenie {
            get {
                return this.ubezpieczenieField;
            }
            set {
                this.ubezpieczenieField = value;
                RaisePropertyChanged("ubezpieczenie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public potwierdzenieDoreczeniaType potwierdzenieDoreczenia {
            get {
                return this.potwierdzenieDoreczeniaField;
            }
            set {
                this.potwierdzenieDoreczeniaField = value;
                RaisePropertyChanged("potwierdzenieDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public deklaracjaCelna2Type deklaracjaCelna2 {
            get {
                return this.deklaracjaCelna2Field;
            }
            set {
                this.deklaracjaCelna2Field = value;
                RaisePropertyChanged("deklaracjaCelna2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public sposobDoreczeniaType sposobDoreczenia {
            get {
                return this.sposobDoreczeniaField;
            }
            set {
                this.sposobDoreczeniaField = value;
                RaisePropertyChanged("sposobDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int masa {
            get {
                return this.masaField;
            }
            set {
                this.masaField = value;
                RaisePropertyChanged("masa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masaSpecified {
            get {
                return this.masaFieldSpecified;
            }
            set {
                this.masaFieldSpecified = value;
                RaisePropertyChanged("masaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool posteRestante {
            get {
                return this.posteRestanteField;
            }
            set {
                this.posteRestanteField = value;
                RaisePropertyChanged("posteRestante");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool posteRestanteSpecified {
            get {
                return this.posteRestanteFieldSpecified;
            }
            set {
                this.posteRestanteFieldSpecified = value;
                RaisePropertyChanged("posteRestanteSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zawartosc {
            get {
                return this.zawartoscField;
            }
            set {
                this.zawartoscField = value;
                RaisePropertyChanged("zawartosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public kategoriaType kategoria {
            get {
                return this.kategoriaField;
            }
            set {
                this.kategoriaField = value;
                RaisePropertyChanged("kategoria");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kategoriaSpecified {
            get {
                return this.kategoriaFieldSpecified;
            }
            set {
                this.kategoriaFieldSpecified = value;
                RaisePropertyChanged("kategoriaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerPrzesylkiKlienta {
            get {
                return this.numerPrzesylkiKlientaField;
            }
            set {
                this.numerPrzesylkiKlientaField = value;
                RaisePropertyChanged("numerPrzesylkiKlienta");
            }
        }
    }
}
