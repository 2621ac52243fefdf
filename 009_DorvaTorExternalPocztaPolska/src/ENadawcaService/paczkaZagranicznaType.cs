namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class paczkaZagranicznaType : przesylkaRejestrowanaType {
        
        private bool posteRestanteField;
        
        private bool posteRestanteFieldSpecified;
        
        private bool ekspresField;
        
        private bool ekspresFieldSpecified;
        
        private bool utrudnionaManipulacjaField;
        
        private bool utrudnionaManipulacjaFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private kategoriaType kategoriaField;
        
        private string numerReferencyjnyCelnyField;
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private zwrotType zwrotField;
        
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
        public bool ekspres {
            get {
                return this.ekspresField;
            }
            set {
                this.ekspresField = value;
                this.RaisePropertyChanged("ekspres");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ekspresSpecified {
            get {
                return this.ekspresFieldSpecified;
            }
            set {
                this.ekspresFieldSpecified = value;
                this.RaisePropertyChanged("ekspresSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool utrudnionaManipulacja {
            get {
                return this.utrudnionaManipulacjaField;
            }
            set {
                this.utrudnionaManipulacjaField = value;
                this.RaisePropertyChanged("utrudnionaManipulacja");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool utrudnionaManipulacjaSpecified {
            get {
                return this.utrudnionaManipulacjaFieldSpecified;
            }
            set {
                this.utrudnionaManipulacjaFieldSpecified = value;
                this.RaisePropertyChanged("utrudnionaManipulacjaSpecified");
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerReferencyjnyCelny {
            get {
                return this.numerReferencyjnyCelnyField;
            }
            set {
                this.numerReferencyjnyCelnyField = value;
                this.RaisePropertyChanged("numerReferencyjnyCelny");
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public zwrotType zwrot {
            get {
                return this.zwrotField;
            }
            set {
                this.zwrotField = value;
                this.RaisePropertyChanged("zwrot");
            }
        }
    }
}
