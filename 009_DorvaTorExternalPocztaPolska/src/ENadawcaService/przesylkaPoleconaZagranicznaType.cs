namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaPoleconaZagranicznaType : przesylkaRejestrowanaType {
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private bool posteRestanteField;
        
        private int iloscPotwierdzenOdbioruField;
        
        private bool iloscPotwierdzenOdbioruFieldSpecified;
        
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
    }
}
