namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class uslugaPaczkowaType : przesylkaRejestrowanaType {
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private EPOType epoField;
        
        private zasadySpecjalneEnum zasadySpecjalneField;
        
        private bool zasadySpecjalneFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private doreczenieUslugaPocztowaType doreczenieField;
        
        private string numerPrzesylkiKlientaField;
        
        private string numerTransakcjiOdbioruField;
        
        private opakowaniePocztowaType opakowanieField;
        
        private bool opakowanieFieldSpecified;
        
        private bool ostroznieField;
        
        private bool ostroznieFieldSpecified;
        
        private pobranieType pobranieField;
        
        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
        
        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;
        
        private bool ponadgabarytField;
        
        private bool ponadgabarytFieldSpecified;
        
        private potwierdzenieDoreczeniaType potwierdzenieDoreczeniaField;
        
        private potwierdzenieOdbioruPaczkowaType potwierdzenieOdbioruField;
        
        private terminPaczkowaType terminField;
        
        private bool terminFieldSpecified;
        
        private ubezpieczenieType ubezpieczenieField;
        
        private uiszczaOplateType uiszczaOplateField;
        
        private bool uiszczaOplateFieldSpecified;
        
        private string zawartoscField;
        
        private zwrotDokumentowPaczkowaType zwrotDokumentowField;
        
        private bool zwrotDokumentowFieldSpecified;
        
        private bool gabarytSpecifiedField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public doreczenieUslugaPocztowaType doreczenie {
            get {
                return this.doreczenieField;
            }
            set {
                this.doreczenieField = value;
                this.RaisePropertyChanged("doreczenie");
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
                this.RaisePropertyChanged("numerPrzesylkiKlienta");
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
        public opakowaniePocztowaType opakowanie {
            get {
                return this.opakowanieField;
            }
            set {
                this.opakowanieField = value;
                this.RaisePropertyChanged("opakowanie");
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
                this.RaisePropertyChanged("opakowanieSpecified");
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce {
            get {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
            }
            set {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorce");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified {
            get {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;
            }
            set {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ponadgabaryt {
            get {
                return this.ponadgabarytField;
            }
            set {
                this.ponadgabarytField = value;
                this.RaisePropertyChanged("ponadgabaryt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ponadgabarytSpecified {
            get {
                return this.ponadgabarytFieldSpecified;
            }
            set {
                this.ponadgabarytFieldSpecified = value;
                this.RaisePropertyChanged("ponadgabarytSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public potwierdzenieDoreczeniaType potwierdzenieDoreczenia {
            get {
                return this.potwierdzenieDoreczeniaField;
            }
            set {
                this.potwierdzenieDoreczeniaField = value;
                this.RaisePropertyChanged("potwierdzenieDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public potwierdzenieOdbioruPaczkowaType potwierdzenieOdbioru {
            get {
                return this.potwierdzenieOdbioruField;
            }
            set {
                this.potwierdzenieOdbioruField = value;
                this.RaisePropertyChanged("potwierdzenieOdbioru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public terminPaczkowaType termin {
            get {
                return this.terminField;
            }
            set {
                this.terminField = value;
                this.RaisePropertyChanged("termin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminSpecified {
            get {
                return this.terminFieldSpecified;
            }
            set {
                this.terminFieldSpecified = value;
                this.RaisePropertyChanged("terminSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public uiszczaOplateType uiszczaOplate {
            get {
                return this.uiszczaOplateField;
            }
            set {
                this.uiszczaOplateField = value;
                this.RaisePropertyChanged("uiszczaOplate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uiszczaOplateSpecified {
            get {
                return this.uiszczaOplateFieldSpecified;
            }
            set {
                this.uiszczaOplateFieldSpecified = value;
                this.RaisePropertyChanged("uiszczaOplateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zawartosc {
            get {
                return this.zawartoscField;
            }
            set {
                this.zawartoscField = value;
                this.RaisePropertyChanged("zawartosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public zwrotDokumentowPaczkowaType zwrotDokumentow {
            get {
                return this.zwrotDokumentowField;
            }
            set {
                this.zwrotDokumentowField = value;
                this.RaisePropertyChanged("zwrotDokumentow");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zwrotDokumentowSpecified {
            get {
                return this.zwrotDokumentowFieldSpecified;
            }
            set {
                this.zwrotDokumentowFieldSpecified = value;
                this.RaisePropertyChanged("zwrotDokumentowSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool gabarytSpecified {
            get {
                return this.gabarytSpecifiedField;
            }
            set {
                this.gabarytSpecifiedField = value;
                this.RaisePropertyChanged("gabarytSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("urzadWydaniaEPrzesylki", typeof(urzadWydaniaEPrzesylkiType), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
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
