#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public class servicesOpenUMLFeV4 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private serviceAmountOpenUMLFeV1 codField;
        
        private serviceAmountOpenUMLFeV1 declaredValueField;
        
        private serviceGuaranteeOpenUMLFeV1 guaranteeField;
        
        private serviceFlagOpenUMLFeV1 inPersField;
        
        private serviceFlagOpenUMLFeV1 privPersField;
        
        private serviceFlagOpenUMLFeV1 rodField;
        
        private serviceFlagOpenUMLFeV1 doxField;
        
        private serviceFlagOpenUMLFeV1 cudField;
        
        private serviceFlagOpenUMLFeV1 carryInField;
        
        private serviceFlagOpenUMLFeV1 palletField;
        
        private serviceAmountOpenUMLFeV1 dutyField;
        
        private serviceDpdPickupOpenUMLFeV1 dpdPickupField;
        
        private serviceSelfColOpenUMLFeV1 selfColField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public serviceAmountOpenUMLFeV1 cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
                this.RaisePropertyChanged("cod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public serviceAmountOpenUMLFeV1 declaredValue {
            get {
                return this.declaredValueField;
            }
            set {
                this.declaredValueField = value;
                this.RaisePropertyChanged("declaredValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public serviceGuaranteeOpenUMLFeV1 guarantee {
            get {
                return this.guaranteeField;
            }
            set {
                this.guaranteeField = value;
                this.RaisePropertyChanged("guarantee");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public serviceFlagOpenUMLFeV1 inPers {
            get {
                return this.inPersField;
            }
            set {
                this.inPersField = value;
                this.RaisePropertyChanged("inPers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public serviceFlagOpenUMLFeV1 privPers {
            get {
                return this.privPersField;
            }
            set {
                this.privPersField = value;
                this.RaisePropertyChanged("privPers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public serviceFlagOpenUMLFeV1 rod {
            get {
                return this.rodField;
            }
            set {
                this.rodField = value;
                this.RaisePropertyChanged("rod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public serviceFlagOpenUMLFeV1 dox {
            get {
                return this.doxField;
            }
            set {
                this.doxField = value;
                this.RaisePropertyChanged("dox");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public serviceFlagOpenUMLFeV1 cud {
            get {
                return this.cudField;
            }
            set {
                this.cudField = value;
                this.RaisePropertyChanged("cud");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public serviceFlagOpenUMLFeV1 carryIn {
            get {
                return this.carryInField;
            }
            set {
                this.carryInField = value;
                this.RaisePropertyChanged("carryIn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public serviceFlagOpenUMLFeV1 pallet {
            get {
                return this.palletField;
            }
            set {
                this.palletField = value;
                this.RaisePropertyChanged("pallet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public serviceAmountOpenUMLFeV1 duty {
            get {
                return this.dutyField;
            }
            set {
                this.dutyField = value;
                this.RaisePropertyChanged("duty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public serviceDpdPickupOpenUMLFeV1 dpdPickup {
            get {
                return this.dpdPickupField;
            }
            set {
                this.dpdPickupField = value;
                this.RaisePropertyChanged("dpdPickup");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public serviceSelfColOpenUMLFeV1 selfCol {
            get {
                return this.selfColField;
            }
            set {
                this.selfColField = value;
                this.RaisePropertyChanged("selfCol");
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
