namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class paczkaPocztowaType : przesylkaRejestrowanaType {
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private EPOType epoField;
        
        private kategoriaType kategoriaField;
        
        private zasadySpecjalneEnum zasadySpecjalneField;
        
        private bool zasadySpecjalneFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private gabarytType gabarytField;
        
        private bool posteRestanteField;
        
        private int iloscPotwierdzenOdbioruField;
        
        private bool dlaOciemnialychField;
        
        private bool egzemplarzBibliotecznyField;
        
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
    }
}
