namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public class listWartosciowyKrajowyType : przesylkaRejestrowanaType {
        
        private string idLibraryForLegalDepositField;
        
        private bool posteRestanteField;

        private bool posteRestanteFieldSpecified;
        
        private int wartoscField;

        private bool wartoscFieldSpecified;
        
        private int iloscPotwierdzenOdbioruField;

        private bool iloscPotwierdzenOdbioruFieldSpecified;
        
        private kategoriaType kategoriaField;

        private bool kategoriaFieldSpecified;
        
        private formatType formatField;

        private bool formatFieldSpecified;
        
        private int masaField;

        private bool masaFieldSpecified;
        
        private string numerWewnetrznyPrzesylkiField;
        
        private bool egzemplarzBibliotecznyField;

        private bool egzemplarzBibliotecznyFieldSpecified;
        
        private bool dlaOciemnialychField;

        private bool dlaOciemnialychFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string idLibraryForLegalDeposit {
            get {
                return this.idLibraryForLegalDepositField;
            }
            set {
                this.idLibraryForLegalDepositField = value;
                RaisePropertyChanged("idLibraryForLegalDeposit");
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
        public int iloscPotwierdzenOdbioru {
            get {
                return this.iloscPotwierdzenOdbioruField;
            }
            set {
                this.iloscPotwierdzenOdbioruField = value;
                RaisePropertyChanged("iloscPotwierdzenOdbioru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscPotwierdzenOdbioruSpecified {
            get {
                return this.iloscPotwierdzenOdbioruFieldSpecified;
            }
            set {
                this.iloscPotwierdzenOdbioruFieldSpecified = value;
                RaisePropertyChanged("iloscPotwierdzenOdbioruSpecified");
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
        public formatType format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                RaisePropertyChanged("format");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool formatSpecified {
            get {
                return this.formatFieldSpecified;
            }
            set {
                this.formatFieldSpecified = value;
                RaisePropertyChanged("formatSpecified");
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
        public string numerWewnetrznyPrzesylki {
            get {
                return this.numerWewnetrznyPrzesylkiField;
            }
            set {
                this.numerWewnetrznyPrzesylkiField = value;
                RaisePropertyChanged("numerWewnetrznyPrzesylki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool egzemplarzBiblioteczny {
            get {
                return this.egzemplarzBibliotecznyField;
            }
            set {
                this.egzemplarzBibliotecznyField = value;
                RaisePropertyChanged("egzemplarzBiblioteczny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool egzemplarzBibliotecznySpecified {
            get {
                return this.egzemplarzBibliotecznyFieldSpecified;
            }
            set {
                this.egzemplarzBibliotecznyFieldSpecified = value;
                RaisePropertyChanged("egzemplarzBibliotecznySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool dlaOciemnialych {
            get {
                return this.dlaOciemnialychField;
            }
            set {
                this.dlaOciemnialychField = value;
                RaisePropertyChanged("dlaOciemnialych");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dlaOciemnialychSpecified {
            get {
                return this.dlaOciemnialychFieldSpecified;
            }
            set {
                this.dlaOciemnialychFieldSpecified = value;
                RaisePropertyChanged("dlaOciemnialychSpecified");
            }
        }
    }
}
