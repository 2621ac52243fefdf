using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_request:xsd:3")]
    public class TransportStatusRequestType : DocumentType {

        private DocumentReferenceType transportStatusRequestIdentificationField;

        private TransportStatusInformationEnumerationType transportStatusInformationCodeField;

        private TransportStatusObjectEnumerationType transportStatusObjectCodeField;

        private TransactionalPartyType transportStatusRequestorField;

        private TransportStatusRequestShipmentType transportStatusRequestShipmentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DocumentReferenceType transportStatusRequestIdentification {
            get {
                return this.transportStatusRequestIdentificationField;
            }
            set {
                this.transportStatusRequestIdentificationField = value;
                this.RaisePropertyChanged("transportStatusRequestIdentification");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportStatusInformationEnumerationType transportStatusInformationCode {
            get {
                return this.transportStatusInformationCodeField;
            }
            set {
                this.transportStatusInformationCodeField = value;
                this.RaisePropertyChanged("transportStatusInformationCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransportStatusObjectEnumerationType transportStatusObjectCode {
            get {
                return this.transportStatusObjectCodeField;
            }
            set {
                this.transportStatusObjectCodeField = value;
                this.RaisePropertyChanged("transportStatusObjectCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public TransactionalPartyType transportStatusRequestor {
            get {
                return this.transportStatusRequestorField;
            }
            set {
                this.transportStatusRequestorField = value;
                this.RaisePropertyChanged("transportStatusRequestor");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public TransportStatusRequestShipmentType transportStatusRequestShipment {
            get {
                return this.transportStatusRequestShipmentField;
            }
            set {
                this.transportStatusRequestShipmentField = value;
                this.RaisePropertyChanged("transportStatusRequestShipment");
            }
        }
    }
}
