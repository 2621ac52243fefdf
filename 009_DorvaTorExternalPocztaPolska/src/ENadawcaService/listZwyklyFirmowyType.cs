namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class listZwyklyFirmowyType : przesylkaType {
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private adresType adresField;
        
        private gabarytType gabarytField;
        
        private bool gabarytFieldSpecified;
        
        private kategoriaType kategoriaField;
        
        private bool kategoriaFieldSpecified;
        
        private bool posteRestanteField;
        
        private bool posteRestanteFieldSpecified;
        
        private bool obszarMiastoField;
        
        private bool obszarMiastoFieldSpecified;
        
        private bool miejscowaField;
        
        private int iloscField;
        
        private bool iloscFieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public adresType adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
                this.RaisePropertyChanged("adres");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public gabarytType gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                this.gabarytField = value;
                this.RaisePropertyChanged("gabaryt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gabarytSpecified {
            get {
                return this.gabarytFieldSpecified;
            }
            set {
                this.gabarytFieldSpecified = value;
                this.RaisePropertyChanged("gabarytSpecified");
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
                this.RaisePropertyChanged("kategoria");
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
                this.RaisePropertyChanged("kategoriaSpecified");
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
                this.RaisePropertyChanged("posteRestante");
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
                this.RaisePropertyChanged("posteRestanteSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool obszarMiasto {
            get {
                return this.obszarMiastoField;
            }
            set {
                this.obszarMiastoField = value;
                this.RaisePropertyChanged("obszarMiasto");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool obszarMiastoSpecified {
            get {
                return this.obszarMiastoFieldSpecified;
            }
            set {
                this.obszarMiastoFieldSpecified = value;
                this.RaisePropertyChanged("obszarMiastoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool miejscowa {
            get {
                return this.miejscowaField;
            }
            set {
                this.miejscowaField = value;
                this.RaisePropertyChanged("miejscowa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
                this.RaisePropertyChanged("ilosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscSpecified {
            get {
                return this.iloscFieldSpecified;
            }
            set {
                this.iloscFieldSpecified = value;
                this.RaisePropertyChanged("iloscSpecified");
            }
        }
    }
}
