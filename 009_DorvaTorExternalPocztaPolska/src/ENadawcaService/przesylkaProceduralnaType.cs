namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public class przesylkaProceduralnaType : przesylkaRejestrowanaType {
        
        private ubezpieczenieType ubezpieczenieField;
        
        private EPOType epoField;
        
        private urzadWydaniaEPrzesylkiType urzadWydaniaEPrzesylkiField;
        
        private pobranieType pobranieField;
        
        private serwisPrzesylkaProceduralnaType serwisField;

        private bool serwisFieldSpecified;
        
        private string numerNadaniaPowrot1Field;
        
        private string numerNadaniaPowrot2Field;
        
        private int idPrzesylkaZawartoscField;

        private bool idPrzesylkaZawartoscFieldSpecified;
        
        private int idListaCzynnosciField;

        private bool idListaCzynnosciFieldSpecified;
        
        private int masaField;

        private bool masaFieldSpecified;
        
        private opakowaniePrzesylkaProceduralnaType opakowanieField;

        private bool opakowanieFieldSpecified;
        
        private string numerPrzesylkiKlientaField;
        
        private int wartoscField;

        private bool wartoscFieldSpecified;
        
        private int idAdresPrzesylkaPowrotField;

        private bool idAdresPrzesylkaPowrotFieldSpecified;
        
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
        public EPOType epo {
            get {
                return this.epoField;
            }
            set {
                this.epoField = value;
                RaisePropertyChanged("epo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public urzadWydaniaEPrzesylkiType urzadWydaniaEPrzesylki {
            get {
                return this.urzadWydaniaEPrzesylkiField;
            }
            set {
                this.urzadWydaniaEPrzesylkiField = value;
                RaisePropertyChanged("urzadWydaniaEPrzesylki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public pobranieType pobranie {
            get {
                return this.pobranieField;
            }
            set {
                this.pobranieField = value;
                RaisePropertyChanged("pobranie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public serwisPrzesylkaProceduralnaType serwis {
            get {
                return this.serwisField;
            }
            set {
                this.serwisField = value;
                RaisePropertyChanged("serwis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serwisSpecified {
            get {
                return this.serwisFieldSpecified;
            }
            set {
                this.serwisFieldSpecified = value;
                RaisePropertyChanged("serwisSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadaniaPowrot1 {
            get {
                return this.numerNadaniaPowrot1Field;
            }
            set {
                this.numerNadaniaPowrot1Field = value;
                RaisePropertyChanged("numerNadaniaPowrot1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadaniaPowrot2 {
            get {
                return this.numerNadaniaPowrot2Field;
            }
            set {
                this.numerNadaniaPowrot2Field = value;
                RaisePropertyChanged("numerNadaniaPowrot2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int idPrzesylkaZawartosc {
            get {
                return this.idPrzesylkaZawartoscField;
            }
            set {
                this.idPrzesylkaZawartoscField = value;
                RaisePropertyChanged("idPrzesylkaZawartosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idPrzesylkaZawartoscSpecified {
            get {
                return this.idPrzesylkaZawartoscFieldSpecified;
            }
            set {
                this.idPrzesylkaZawartoscFieldSpecified = value;
                RaisePropertyChanged("idPrzesylkaZawartoscSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int idListaCzynnosci {
            get {
                return this.idListaCzynnosciField;
            }
            set {
                this.idListaCzynnosciField = value;
                RaisePropertyChanged("idListaCzynnosci");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idListaCzynnosciSpecified {
            get {
                return this.idListaCzynnosciFieldSpecified;
            }
            set {
                this.idListaCzynnosciFieldSpecified = value;
                RaisePropertyChanged("idListaCzynnosciSpecified");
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
        public opakowaniePrzesylkaProceduralnaType opakowanie {
            get {
                return this.opakowanieField;
            }
            set {
                this.opakowanieField = value;
                RaisePropertyChanged("opakowanie");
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
                RaisePropertyChanged("opakowanieSpecified");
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
                RaisePropertyChanged("wartosc");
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
                RaisePropertyChanged("wartoscSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int idAdresPrzesylkaPowrot {
            get {
                return this.idAdresPrzesylkaPowrotField;
            }
            set {
                this.idAdresPrzesylkaPowrotField = value;
                RaisePropertyChanged("idAdresPrzesylkaPowrot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idAdresPrzesylkaPowrotSpecified {
            get {
                return this.idAdresPrzesylkaPowrotFieldSpecified;
            }
            set {
                this.idAdresPrzesylkaPowrotFieldSpecified = value;
                RaisePropertyChanged("idAdresPrzesylkaPowrotSpecified");
            }
        }
    }
}
