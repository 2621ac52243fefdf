namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class subUslugaKurierskaType : przesylkaType {
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private opakowanieKurierskaType opakowanieField;
        
        private bool opakowanieFieldSpecified;
        
        private pobranieType pobranieField;
        
        private string numerNadaniaField;
        
        private ubezpieczenieType ubezpieczenieField;
        
        private bool ostroznieField;
        
        private bool ostroznieFieldSpecified;
        
        private bool ponadgabarytField;
        
        private bool ponadgabarytFieldSpecified;
        
        private string numerPrzesylkiKlientaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int masa {
            get {
                return this.masaField;
            }
            set {
                this.masaField = value;
                this.RaisePropertyChanged("masa");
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
                this.RaisePropertyChanged("masaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
                this.RaisePropertyChanged("wartosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wartoscSpecified {
            get {
                return this.wartoscFieldSpecified;
            }
            set {
                this.wartoscFieldSpecified = value;
                this.RaisePropertyChanged("wartoscSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public opakowanieKurierskaType opakowanie {
            get {
                return this.opakowanieField;
            }
            set {
                this.opakowanieField = value;
                this.RaisePropertyChanged("opakowanie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool opakowanieSpecified {
            get {
                return this.opakowanieFieldSpecified;
            }
            set {
                this.opakowanieFieldSpecified = value;
                this.RaisePropertyChanged("opakowanieSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public pobranieType pobranie {
            get {
                return this.pobranieField;
            }
            set {
                this.pobranieField = value;
                this.RaisePropertyChanged("pobranie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadania {
            get {
                return this.numerNadaniaField;
            }
            set {
                this.numerNadaniaField = value;
                this.RaisePropertyChanged("numerNadania");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ubezpieczenieType ubezpieczenie {
            get {
                return this.ubezpieczenieField;
            }
            set {
                this.ubezpieczenieField = value;
                this.RaisePropertyChanged("ubezpieczenie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ostroznie {
            get {
                return this.ostroznieField;
            }
            set {
                this.ostroznieField = value;
                this.RaisePropertyChanged("ostroznie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ostroznieSpecified {
            get {
                return this.ostroznieFieldSpecified;
            }
            set {
                this.ostroznieFieldSpecified = value;
                this.RaisePropertyChanged("ostroznieSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ponadgabaryt {
            get {
                return this.ponadgabarytField;
            }
            set {
                this.ponadgabarytField = value;
                this.RaisePropertyChanged("ponadgabaryt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ponadgabarytSpecified {
            get {
                return this.ponadgabarytFieldSpecified;
            }
            set {
                this.ponadgabarytFieldSpecified = value;
                this.RaisePropertyChanged("ponadgabarytSpecified");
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
                this.RaisePropertyChanged("numerPrzesylkiKlienta");
            }
        }
    }
}
