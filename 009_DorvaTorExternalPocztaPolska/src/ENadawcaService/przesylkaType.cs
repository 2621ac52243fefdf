namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMSType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(globalExpresType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listWartosciowyKrajowyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listZwyklyFirmowyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listZwyklyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaPocztowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaZagranicznaPremiumType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaBiznesowaPlusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaBiznesowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotPaczkaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotValrovia2021Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotValroviaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaFirmowaPoleconaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaHandlowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaListowaZadeklarowanaWartoscType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaNierejestrowanaKrajowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaNierejestrowanaZNumeremType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPaletowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPoleconaKrajowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPoleconaZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaRejestrowanaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaZadeklarowanaWartoscZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subPrzesylkaBiznesowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subPrzesylkaPaletowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subUslugaKurierskaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subValrovia2021KurierType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subValrovia2021NaDzisType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(subValrovia2021Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uslugaKurierskaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uslugaPaczkowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021KurierType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021NaDzisType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valroviaKrajowyType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public abstract partial class przesylkaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string opisField;
        
        private string guidField;
        
        private string opakowanieGuidField;
        
        private string pakietGuidField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string opis {
            get {
                return this.opisField;
            }
            set {
                this.opisField = value;
                this.RaisePropertyChanged("opis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("guid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string opakowanieGuid {
            get {
                return this.opakowanieGuidField;
            }
            set {
                this.opakowanieGuidField = value;
                this.RaisePropertyChanged("opakowanieGuid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pakietGuid {
            get {
                return this.pakietGuidField;
            }
            set {
                this.pakietGuidField = value;
                this.RaisePropertyChanged("pakietGuid");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
