#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public class parcelOpenUMLFeV1 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string contentField;
        
        private string customerData1Field;
        
        private int sizeXField;
        
        private bool sizeXFieldSpecified;
        
        private int sizeYField;
        
        private bool sizeYFieldSpecified;
        
        private int sizeZField;
        
        private bool sizeZFieldSpecified;
        
        private double weightField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("content");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string customerData1 {
            get {
                return this.customerData1Field;
            }
            set {
                this.customerData1Field = value;
                this.RaisePropertyChanged("customerData1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int sizeX {
            get {
                return this.sizeXField;
            }
            set {
                this.sizeXField = value;
                this.RaisePropertyChanged("sizeX");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeXSpecified {
            get {
                return this.sizeXFieldSpecified;
            }
            set {
                this.sizeXFieldSpecified = value;
                this.RaisePropertyChanged("sizeXSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public int sizeY {
            get {
                return this.sizeYField;
            }
            set {
                this.sizeYField = value;
                this.RaisePropertyChanged("sizeY");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeYSpecified {
            get {
                return this.sizeYFieldSpecified;
            }
            set {
                this.sizeYFieldSpecified = value;
                this.RaisePropertyChanged("sizeYSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public int sizeZ {
            get {
                return this.sizeZField;
            }
            set {
                this.sizeZField = value;
                this.RaisePropertyChanged("sizeZ");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sizeZSpecified {
            get {
                return this.sizeZFieldSpecified;
            }
            set {
                this.sizeZFieldSpecified = value;
                this.RaisePropertyChanged("sizeZSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public double weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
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

#pragma warning restore 1591
