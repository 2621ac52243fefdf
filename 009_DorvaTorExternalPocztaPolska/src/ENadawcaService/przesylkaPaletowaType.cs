namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaPaletowaType : przesylkaRejestrowanaType {
        
        private int wartoscField;
        
        private bool wartoscFieldSpecified;
        
        private int masaField;
        
        private bool masaFieldSpecified;
        
        private pobranieType pobranieField;
        
        private string zawartoscField;
        
        private System.DateTime dataDostawyField;
        
        private bool dataDostawyFieldSpecified;
        
        private System.DateTime dataZaladunkuField;
        
        private bool dataZaladunkuFieldSpecified;
        
        private int iloscZwracanychPaletEURField;
        
        private bool iloscZwracanychPaletEURFieldSpecified;
        
        private adresType miejsceDoreczeniaField;
        
        private adresType miejsceOdbioruField;
        
        private paletaType paletaField;
        
        private string powiadomienieNadawcyField;
        
        private eSposobPowiadomieniaType powiadomienieOdbiorcyField;
        
        private bool powiadomienieOdbiorcyFieldSpecified;
        
        private string zalaczonaFVField;
        
        private string zalaczoneInneField;
        
        private string zalaczonyWZField;
        
        private string zwracanaFVField;
        
        private string zwracaneInneField;
        
        private string zwracanyWZField;
        
        private subPrzesylkaPaletowaType[] subPaletaField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime dataDostawy {
            get {
                return this.dataDostawyField;
            }
            set {
                this.dataDostawyField = value;
                this.RaisePropertyChanged("dataDostawy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataDostawySpecified {
            get {
                return this.dataDostawyFieldSpecified;
            }
            set {
                this.dataDostawyFieldSpecified = value;
                this.RaisePropertyChanged("dataDostawySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime dataZaladunku {
            get {
                return this.dataZaladunkuField;
            }
            set {
                this.dataZaladunkuField = value;
                this.RaisePropertyChanged("dataZaladunku");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataZaladunkuSpecified {
            get {
                return this.dataZaladunkuFieldSpecified;
            }
            set {
                this.dataZaladunkuFieldSpecified = value;
                this.RaisePropertyChanged("dataZaladunkuSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int iloscZwracanychPaletEUR {
            get {
                return this.iloscZwracanychPaletEURField;
            }
            set {
                this.iloscZwracanychPaletEURField = value;
                this.RaisePropertyChanged("iloscZwracanychPaletEUR");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscZwracanychPaletEURSpecified {
            get {
                return this.iloscZwracanychPaletEURFieldSpecified;
            }
            set {
                this.iloscZwracanychPaletEURFieldSpecified = value;
                this.RaisePropertyChanged("iloscZwracanychPaletEURSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public adresType miejsceDoreczenia {
            get {
                return this.miejsceDoreczeniaField;
            }
            set {
                this.miejsceDoreczeniaField = value;
                this.RaisePropertyChanged("miejsceDoreczenia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public adresType miejsceOdbioru {
            get {
                return this.miejsceOdbioruField;
            }
            set {
                this.miejsceOdbioruField = value;
                this.RaisePropertyChanged("miejsceOdbioru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public paletaType paleta {
            get {
                return this.paletaField;
            }
            set {
                this.paletaField = value;
                this.RaisePropertyChanged("paleta");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string powiadomienieNadawcy {
            get {
                return this.powiadomienieNadawcyField;
            }
            set {
                this.powiadomienieNadawcyField = value;
                this.RaisePropertyChanged("powiadomienieNadawcy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public eSposobPowiadomieniaType powiadomienieOdbiorcy {
            get {
                return this.powiadomienieOdbiorcyField;
            }
            set {
                this.powiadomienieOdbiorcyField = value;
                this.RaisePropertyChanged("powiadomienieOdbiorcy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool powiadomienieOdbiorcySpecified {
            get {
                return this.powiadomienieOdbiorcyFieldSpecified;
            }
            set {
                this.powiadomienieOdbiorcyFieldSpecified = value;
                this.RaisePropertyChanged("powiadomienieOdbiorcySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zalaczonaFV {
            get {
                return this.zalaczonaFVField;
            }
            set {
                this.zalaczonaFVField = value;
                this.RaisePropertyChanged("zalaczonaFV");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zalaczoneInne {
            get {
                return this.zalaczoneInneField;
            }
            set {
                this.zalaczoneInneField = value;
                this.RaisePropertyChanged("zalaczoneInne");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zalaczonyWZ {
            get {
                return this.zalaczonyWZField;
            }
            set {
                this.zalaczonyWZField = value;
                this.RaisePropertyChanged("zalaczonyWZ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zwracanaFV {
            get {
                return this.zwracanaFVField;
            }
            set {
                this.zwracanaFVField = value;
                this.RaisePropertyChanged("zwracanaFV");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zwracaneInne {
            get {
                return this.zwracaneInneField;
            }
            set {
                this.zwracaneInneField = value;
                this.RaisePropertyChanged("zwracaneInne");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zwracanyWZ {
            get {
                return this.zwracanyWZField;
            }
            set {
                this.zwracanyWZField = value;
                this.RaisePropertyChanged("zwracanyWZ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subPaleta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public subPrzesylkaPaletowaType[] subPaleta {
            get {
                return this.subPaletaField;
            }
            set {
                this.subPaletaField = value;
                this.RaisePropertyChanged("subPaleta");
            }
        }
    }
}
