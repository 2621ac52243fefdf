namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaPoleconaKrajowaType : przesylkaRejestrowanaType {
        
        private EPOType epoField;
        
        private kategoriaType kategoriaField;
        
        private bool miejscowaField;
        
        private bool miejscowaFieldSpecified;
        
        private bool obszarMiastoField;
        
        private bool obszarMiastoFieldSpecified;
        
        private bool posteRestanteField;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private bool egzemplarzBibliotecznyField;
        
        private bool egzemplarzBibliotecznyFieldSpecified;
        
        private bool dlaOciemnialychField;
        
        private bool dlaOciemnialychFieldSpecified;
        
        private int iloscPotwierdzenOdbioruField;
        
        private bool zasadySpecjalneSpecifiedField;
        
        private gabarytType gabarytField;
        
        private bool gabarytFieldSpecified;
        
        private formatType formatField;
        
        private bool formatFieldSpecified;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miejscowaSpecified {
            get {
                return this.miejscowaFieldSpecified;
            }
            set {
                this.miejscowaFieldSpecified = value;
                this.RaisePropertyChanged("miejscowaSpecified");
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
        public bool egzemplarzBiblioteczny {
            get {
                return this.egzemplarzBibliotecznyField;
            }
            set {
                this.egzemplarzBibliotecznyField = value;
                this.RaisePropertyChanged("egzemplarzBiblioteczny");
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
                this.RaisePropertyChanged("egzemplarzBibliotecznySpecified");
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
                this.RaisePropertyChanged("dlaOciemnialych");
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
                this.RaisePropertyChanged("dlaOciemnialychSpecified");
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
                this.RaisePropertyChanged("iloscPotwierdzenOdbioru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool zasadySpecjalneSpecified {
            get {
                return this.zasadySpecjalneSpecifiedField;
            }
            set {
                this.zasadySpecjalneSpecifiedField = value;
                this.RaisePropertyChanged("zasadySpecjalneSpecified");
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
        public formatType format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("format");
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
                this.RaisePropertyChanged("formatSpecified");
            }
        }
    }
}
