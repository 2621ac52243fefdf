#pragma warning disable
namespace DorvaTor.External.Gls.Ade2Test {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cServicesBool : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool codField;
        
        private bool codFieldSpecified;
        
        private float cod_amountField;
        
        private bool cod_amountFieldSpecified;
        
        private bool cdxField;
        
        private bool cdxFieldSpecified;
        
        private float cdx_amountField;
        
        private bool cdx_amountFieldSpecified;
        
        private string cdx_currencyField;
        
        private bool exwField;
        
        private bool exwFieldSpecified;
        
        private bool rodField;
        
        private bool rodFieldSpecified;
        
        private bool podField;
        
        private bool podFieldSpecified;
        
        private bool s10Field;
        
        private bool s10FieldSpecified;
        
        private bool s12Field;
        
        private bool s12FieldSpecified;
        
        private bool satField;
        
        private bool satFieldSpecified;
        
        private bool owField;
        
        private bool owFieldSpecified;
        
        private bool srsField;
        
        private bool srsFieldSpecified;
        
        private bool sdsField;
        
        private bool sdsFieldSpecified;
        
        private bool excField;
        
        private bool excFieldSpecified;
        
        private bool psField;
        
        private bool psFieldSpecified;
        
        private bool prField;
        
        private bool prFieldSpecified;
        
        public bool cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
                this.RaisePropertyChanged("cod");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool codSpecified {
            get {
                return this.codFieldSpecified;
            }
            set {
                this.codFieldSpecified = value;
                this.RaisePropertyChanged("codSpecified");
            }
        }
        
        public float cod_amount {
            get {
                return this.cod_amountField;
            }
            set {
                this.cod_amountField = value;
                this.RaisePropertyChanged("cod_amount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cod_amountSpecified {
            get {
                return this.cod_amountFieldSpecified;
            }
            set {
                this.cod_amountFieldSpecified = value;
                this.RaisePropertyChanged("cod_amountSpecified");
            }
        }
        
        public bool cdx {
            get {
                return this.cdxField;
            }
            set {
                this.cdxField = value;
                this.RaisePropertyChanged("cdx");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdxSpecified {
            get {
                return this.cdxFieldSpecified;
            }
            set {
                this.cdxFieldSpecified = value;
                this.RaisePropertyChanged("cdxSpecified");
            }
        }
        
        public float cdx_amount {
            get {
                return this.cdx_amountField;
            }
            set {
                this.cdx_amountField = value;
                this.RaisePropertyChanged("cdx_amount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdx_amountSpecified {
            get {
                return this.cdx_amountFieldSpecified;
            }
            set {
                this.cdx_amountFieldSpecified = value;
                this.RaisePropertyChanged("cdx_amountSpecified");
            }
        }
        
        public string cdx_currency {
            get {
                return this.cdx_currencyField;
            }
            set {
                this.cdx_currencyField = value;
                this.RaisePropertyChanged("cdx_currency");
            }
        }
        
        public bool exw {
            get {
                return this.exwField;
            }
            set {
                this.exwField = value;
                this.RaisePropertyChanged("exw");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exwSpecified {
            get {
                return this.exwFieldSpecified;
            }
            set {
                this.exwFieldSpecified = value;
                this.RaisePropertyChanged("exwSpecified");
            }
        }
        
        public bool rod {
            get {
                return this.rodField;
            }
            set {
                this.rodField = value;
                this.RaisePropertyChanged("rod");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rodSpecified {
            get {
                return this.rodFieldSpecified;
            }
            set {
                this.rodFieldSpecified = value;
                this.RaisePropertyChanged("rodSpecified");
            }
        }
        
        public bool pod {
            get {
                return this.podField;
            }
            set {
                this.podField = value;
                this.RaisePropertyChanged("pod");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool podSpecified {
            get {
                return this.podFieldSpecified;
            }
            set {
                this.podFieldSpecified = value;
                this.RaisePropertyChanged("podSpecified");
            }
        }
        
        public bool s10 {
            get {
                return this.s10Field;
            }
            set {
                this.s10Field = value;
                this.RaisePropertyChanged("s10");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s10Specified {
            get {
                return this.s10FieldSpecified;
            }
            set {
                this.s10FieldSpecified = value;
                this.RaisePropertyChanged("s10Specified");
            }
        }
        
        public bool s12 {
            get {
                return this.s12Field;
            }
            set {
                this.s12Field = value;
                this.RaisePropertyChanged("s12");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool s12Specified {
            get {
                return this.s12FieldSpecified;
            }
            set {
                this.s12FieldSpecified = value;
                this.RaisePropertyChanged("s12Specified");
            }
        }
        
        public bool sat {
            get {
                return this.satField;
            }
            set {
                this.satField = value;
                this.RaisePropertyChanged("sat");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool satSpecified {
            get {
                return this.satFieldSpecified;
            }
            set {
                this.satFieldSpecified = value;
                this.RaisePropertyChanged("satSpecified");
            }
        }
        
        public bool ow {
            get {
                return this.owField;
            }
            set {
                this.owField = value;
                this.RaisePropertyChanged("ow");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool owSpecified {
            get {
                return this.owFieldSpecified;
            }
            set {
                this.owFieldSpecified = value;
                this.RaisePropertyChanged("owSpecified");
            }
        }
        
        public bool srs {
            get {
                return this.srsField;
            }
            set {
                this.srsField = value;
                this.RaisePropertyChanged("srs");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool srsSpecified {
            get {
                return this.srsFieldSpecified;
            }
            set {
                this.srsFieldSpecified = value;
                this.RaisePropertyChanged("srsSpecified");
            }
        }
        
        public bool sds {
            get {
                return this.sdsField;
            }
            set {
                this.sdsField = value;
                this.RaisePropertyChanged("sds");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sdsSpecified {
            get {
                return this.sdsFieldSpecified;
            }
            set {
                this.sdsFieldSpecified = value;
                this.RaisePropertyChanged("sdsSpecified");
            }
        }
        
        public bool exc {
            get {
                return this.excField;
            }
            set {
                this.excField = value;
                this.RaisePropertyChanged("exc");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool excSpecified {
            get {
                return this.excFieldSpecified;
            }
            set {
                this.excFieldSpecified = value;
                this.RaisePropertyChanged("excSpecified");
            }
        }
        
        public bool ps {
            get {
                return this.psField;
            }
            set {
                this.psField = value;
                this.RaisePropertyChanged("ps");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool psSpecified {
            get {
                return this.psFieldSpecified;
            }
            set {
                this.psFieldSpecified = value;
                this.RaisePropertyChanged("psSpecified");
            }
        }
        
        public bool pr {
            get {
                return this.prField;
            }
            set {
                this.prField = value;
                this.RaisePropertyChanged("pr");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prSpecified {
            get {
                return this.prFieldSpecified;
            }
            set {
                this.prFieldSpecified = value;
                this.RaisePropertyChanged("prSpecified");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore
