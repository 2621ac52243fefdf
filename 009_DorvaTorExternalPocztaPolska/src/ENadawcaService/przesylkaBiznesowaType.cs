namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaBiznesowaType : przesylkaRejestrowanaType {
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private EPOType epoField;
        
        private zasadySpecjalneEnum zasadySpecjalneField;
        
        private bool zasadySpecjalneFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private gabarytBiznesowaType gabarytField;
        
        private bool gabarytFieldSpecified;
        
        private pobranieType pobranieField;
        
        private ubezpieczenieType ubezpieczenieField;
        
        private string numerTransakcjiOdbioruField;
        
        private bool ostroznieField;
        
        private bool ostroznieFieldSpecified;
        
        private bool niestandardowaField;
        
        private bool niestandardowaFieldSpecified;
        
        private object[] ItemsField;
        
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
        public EPOType epo {
            get {
                return this.epoField;
            }
            set {
                this.epoField = value;
                this.RaisePropertyChanged("epo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public zasadySpecjalneEnum zasadySpecjalne {
            get {
                return this.zasadySpecjalneField;
            }
            set {
                this.zasadySpecjalneField = value;
                this.RaisePropertyChanged("zasadySpecjalne");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zasadySpecjalneSpecified {
            get {
                return this.zasadySpecjalneFieldSpecified;
            }
            set {
                this.zasadySpecjalneFieldSpecified = value;
                this.RaisePropertyChanged("zasadySpecjalneSpecified");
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
        public gabarytBiznesowaType gabaryt {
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        public string numerTransakcjiOdbioru {
            get {
                return this.numerTransakcjiOdbioruField;
            }
            set {
                this.numerTransakcjiOdbioruField = value;
                this.RaisePropertyChanged("numerTransakcjiOdbioru");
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
        public bool niestandardowa {
            get {
                return this.niestandardowaField;
            }
            set {
                this.niestandardowaField = value;
                this.RaisePropertyChanged("niestandardowa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool niestandardowaSpecified {
            get {
                return this.niestandardowaFieldSpecified;
            }
            set {
                this.niestandardowaFieldSpecified = value;
                this.RaisePropertyChanged("niestandardowaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("urzadWydaniaEPrzesylki", typeof(urzadWydaniaEPrzesylkiType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        [System.Xml.Serialization.XmlElementAttribute("subPrzesylka", typeof(subPrzesylkaBiznesowaType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public object[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
    }
}
