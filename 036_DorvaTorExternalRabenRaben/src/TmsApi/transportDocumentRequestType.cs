using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_document_common:xsd:3")]
    public class transportDocumentRequestType : DocumentType {

        private EntityIdentificationType transportDocumentRequestIdentificationField;

        private TransportDocumentInformationEnumerationType transportDocumentInformationCodeField;

        private TransportDocumentObjectEnumerationType transportDocumentObjectCodeField;

        private TransportDocumentRequestShipmentType transportDocumentRequestShipmentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public EntityIdentificationType transportDocumentRequestIdentification {
            get {
                return this.transportDocumentRequestIdentificationField;
            }
            set {
                this.transportDocumentRequestIdentificationField = value;
                this.RaisePropertyChanged("transportDocumentRequestIdentification");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportDocumentInformationEnumerationType transportDocumentInformationCode {
            get {
                return this.transportDocumentInformationCodeField;
            }
            set {
                this.transportDocumentInformationCodeField = value;
                this.RaisePropertyChanged("transportDocumentInformationCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransportDocumentObjectEnumerationType transportDocumentObjectCode {
            get {
                return this.transportDocumentObjectCodeField;
            }
            set {
                this.transportDocumentObjectCodeField = value;
                this.RaisePropertyChanged("transportDocumentObjectCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public TransportDocumentRequestShipmentType transportDocumentRequestShipment {
            get {
                return this.transportDocumentRequestShipmentField;
            }
            set {
                this.transportDocumentRequestShipmentField = value;
                this.RaisePropertyChanged("transportDocumentRequestShipment");
            }
        }
    }
}
