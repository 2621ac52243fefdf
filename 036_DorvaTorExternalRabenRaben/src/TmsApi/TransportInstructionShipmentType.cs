using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public class TransportInstructionShipmentType : object, System.ComponentModel.INotifyPropertyChanged {

        private AdditionalShipmentIdentificationType[] additionalShipmentIdentificationField;

        private Description500Type[] noteField;

        private TransactionalPartyType shipperField;

        private TransactionalPartyType shipFromField;

        private TransactionalPartyType receiverField;

        private TransactionalPartyType shipToField;

        private TransportInstructionTermsType transportInstructionTermsField;

        private LogisticEventType plannedDespatchField;

        private LogisticEventType plannedDeliveryField;

        private TransportInstructionShipmentItemType[] transportInstructionShipmentItemField;

        private DeliveryTermsType deliveryTermsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalShipmentIdentification", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AdditionalShipmentIdentificationType[] additionalShipmentIdentification {
            get {
                return this.additionalShipmentIdentificationField;
            }
            set {
                this.additionalShipmentIdentificationField = value;
                this.RaisePropertyChanged("additionalShipmentIdentification");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("note", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public Description500Type[] note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
                this.RaisePropertyChanged("note");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransactionalPartyType shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
                this.RaisePropertyChanged("shipper");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public TransactionalPartyType shipFrom {
            get {
                return this.shipFromField;
            }
            set {
                this.shipFromField = value;
                this.RaisePropertyChanged("shipFrom");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public TransactionalPartyType receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
                this.RaisePropertyChanged("receiver");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public TransactionalPartyType shipTo {
            get {
                return this.shipToField;
            }
            set {
                this.shipToField = value;
                this.RaisePropertyChanged("shipTo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public TransportInstructionTermsType transportInstructionTerms {
            get {
                return this.transportInstructionTermsField;
            }
            set {
                this.transportInstructionTermsField = value;
                this.RaisePropertyChanged("transportInstructionTerms");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public LogisticEventType plannedDespatch {
            get {
                return this.plannedDespatchField;
            }
            set {
                this.plannedDespatchField = value;
                this.RaisePropertyChanged("plannedDespatch");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public LogisticEventType plannedDelivery {
            get {
                return this.plannedDeliveryField;
            }
            set {
                this.plannedDeliveryField = value;
                this.RaisePropertyChanged("plannedDelivery");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportInstructionShipmentItem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=9)]
        public TransportInstructionShipmentItemType[] transportInstructionShipmentItem {
            get {
                return this.transportInstructionShipmentItemField;
            }
            set {
                this.transportInstructionShipmentItemField = value;
                this.RaisePropertyChanged("transportInstructionShipmentItem");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=10)]
        public DeliveryTermsType deliveryTerms {
            get {
                return this.deliveryTermsField;
            }
            set {
                this.deliveryTermsField = value;
                this.RaisePropertyChanged("deliveryTerms");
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
