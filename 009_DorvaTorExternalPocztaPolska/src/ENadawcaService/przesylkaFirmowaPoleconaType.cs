namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaFirmowaPoleconaType : przesylkaRejestrowanaType {
        
        private EPOType epoField;
        
        private kategoriaType kategoriaField;
        
        private bool kategoriaFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private bool posteRestanteField;
        
        private bool posteRestanteFieldSpecified;
        
        private bool zasadySpecjalneSpecifiedField;
        
        private int iloscPotwierdzenOdbioruField;
        
        private bool iloscPotwierdzenOdbioruFieldSpecified;
        
        private bool miejscowaField;
        
        private bool miejscowaFieldSpecified;
        
        private bool obszarMiastoField;
        
        private bool obszarMiastoFieldSpecified;
        
        private gabarytType gabarytField;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscPotwierdzenOdbioruSpecified {
            get {
                return this.iloscPotwierdzenOdbioruFieldSpecified;
            }
            set {
                this.iloscPotwierdzenOdbioruFieldSpecified = value;
                this.RaisePropertyChanged("iloscPotwierdzenOdbioruSpecified");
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
        public gabarytType gabaryt {
            get {
                return this.gabarytField;
            }
            set {
                this.gabarytField = value;
                this.RaisePropertyChanged("gabaryt");
            }
        }
    }
}
