#pragma warning disable 1591

namespace DorvaTor.External.Fedex.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://poland.fedex.com/fdsWs/")]
    public class listV2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uslugaDodatkowa[] additionalServicesField;
        
        private pobranieV2 codField;
        
        private ubezpieczenieV2 insuranceField;
        
        private string mpkField;
        
        private string nrExtField;
        
        private paczkaV2[] parcelsField;
        
        private platnikV2 payerField;
        
        private string payerTypeField;
        
        private string paymentFormField;
        
        private potwierdzenieNadaniaV2 proofOfDispatchField;
        
        private odbiorcaV2 receiverField;
        
        private string remarksField;
        
        private nadawcaV2 senderField;
        
        private string shipmentTypeField;
        
        private string waybillField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalServices", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public uslugaDodatkowa[] additionalServices {
            get {
                return this.additionalServicesField;
            }
            set {
                this.additionalServicesField = value;
                this.RaisePropertyChanged("additionalServices");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public pobranieV2 cod {
            get {
                return this.codField;
            }
            set {
                this.codField = value;
                this.RaisePropertyChanged("cod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public ubezpieczenieV2 insurance {
            get {
                return this.insuranceField;
            }
            set {
                this.insuranceField = value;
                this.RaisePropertyChanged("insurance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public string mpk {
            get {
                return this.mpkField;
            }
            set {
                this.mpkField = value;
                this.RaisePropertyChanged("mpk");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public string nrExt {
            get {
                return this.nrExtField;
            }
            set {
                this.nrExtField = value;
                this.RaisePropertyChanged("nrExt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public paczkaV2[] parcels {
            get {
                return this.parcelsField;
            }
            set {
                this.parcelsField = value;
                this.RaisePropertyChanged("parcels");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public platnikV2 payer {
            get {
                return this.payerField;
            }
            set {
                this.payerField = value;
                this.RaisePropertyChanged("payer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public string payerType {
            get {
                return this.payerTypeField;
            }
            set {
                this.payerTypeField = value;
                this.RaisePropertyChanged("payerType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public string paymentForm {
            get {
                return this.paymentFormField;
            }
            set {
                this.paymentFormField = value;
                this.RaisePropertyChanged("paymentForm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public potwierdzenieNadaniaV2 proofOfDispatch {
            get {
                return this.proofOfDispatchField;
            }
            set {
                this.proofOfDispatchField = value;
                this.RaisePropertyChanged("proofOfDispatch");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public odbiorcaV2 receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
                this.RaisePropertyChanged("receiver");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=11)]
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
                this.RaisePropertyChanged("remarks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=12)]
        public nadawcaV2 sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
                this.RaisePropertyChanged("sender");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=13)]
        public string shipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
                this.RaisePropertyChanged("shipmentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=14)]
        public string waybill {
            get {
                return this.waybillField;
            }
            set {
                this.waybillField = value;
                this.RaisePropertyChanged("waybill");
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
